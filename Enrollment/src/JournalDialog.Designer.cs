namespace Enrollment
{
	partial class JournalDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			listBoxJournal = new System.Windows.Forms.ListBox();
			buttonClose = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// listBoxJournal
			// 
			listBoxJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			listBoxJournal.HorizontalScrollbar = true;
			listBoxJournal.IntegralHeight = false;
			listBoxJournal.Name = "listBoxJournal";
			listBoxJournal.TabIndex = 0;
			// 
			// buttonClose
			// 
			buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonClose.Dock = System.Windows.Forms.DockStyle.Bottom;
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new System.Drawing.Size(484, 27);
			buttonClose.TabIndex = 1;
			buttonClose.Text = "Close";
			buttonClose.UseVisualStyleBackColor = true;
			// 
			// JournalDialog
			// 
			AcceptButton = buttonClose;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonClose;
			ClientSize = new System.Drawing.Size(484, 361);
			Controls.Add(listBoxJournal);
			Controls.Add(buttonClose);
			MinimizeBox = false;
			Name = "JournalDialog";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Journal";
			ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox listBoxJournal;
		private System.Windows.Forms.Button buttonClose;
	}
}
