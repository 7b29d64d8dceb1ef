namespace Enrollment
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;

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
			components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label9;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			pictureBox = new System.Windows.Forms.PictureBox();
			textBoxResultUrl = new System.Windows.Forms.TextBox();
			textBoxMk = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			textBoxSid = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			textBoxKeyName = new System.Windows.Forms.TextBox();
			checkAuthRequired = new System.Windows.Forms.CheckBox();
			numericUpDownUid = new System.Windows.Forms.NumericUpDown();
			toolTip = new System.Windows.Forms.ToolTip(components);
			textBoxEmail = new System.Windows.Forms.TextBox();
			textBoxRsaPublicKey = new System.Windows.Forms.TextBox();
			buttonPrint = new System.Windows.Forms.Button();
			buttonEnroll = new System.Windows.Forms.Button();
			buttonCopyToClipboard = new System.Windows.Forms.Button();
			buttonMail = new System.Windows.Forms.Button();
			buttonNext = new System.Windows.Forms.Button();
			checkBoxAutologoutTimer = new System.Windows.Forms.CheckBox();
			buttonCopyImageToClipboard = new System.Windows.Forms.Button();
			errorProvider = new System.Windows.Forms.ErrorProvider(components);
			buttonPasswordShowHide = new System.Windows.Forms.Button();
			groupBoxUser = new System.Windows.Forms.GroupBox();
			groupBoxSystem = new System.Windows.Forms.GroupBox();
			groupBoxResult = new System.Windows.Forms.GroupBox();
			timer = new System.Windows.Forms.Timer(components);
			toolStrip = new System.Windows.Forms.ToolStrip();
			toolStripButtonClearPassword = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonJournal = new System.Windows.Forms.ToolStripButton();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownUid).BeginInit();
			((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
			groupBoxUser.SuspendLayout();
			groupBoxSystem.SuspendLayout();
			groupBoxResult.SuspendLayout();
			toolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(325, 25);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(25, 15);
			label3.TabIndex = 2;
			label3.Text = "Uid";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(7, 25);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(56, 15);
			label4.TabIndex = 0;
			label4.Text = "Keyname";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(7, 83);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(86, 15);
			label5.TabIndex = 7;
			label5.Text = "RSA Public Key";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(311, 56);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(39, 15);
			label9.TabIndex = 5;
			label9.Text = "Email:";
			// 
			// pictureBox
			// 
			pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pictureBox.Location = new System.Drawing.Point(6, 135);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new System.Drawing.Size(672, 185);
			pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			pictureBox.DoubleClick += pictureBox_DoubleClick;
			// 
			// textBoxResultUrl
			// 
			textBoxResultUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxResultUrl.Location = new System.Drawing.Point(6, 22);
			textBoxResultUrl.Multiline = true;
			textBoxResultUrl.Name = "textBoxResultUrl";
			textBoxResultUrl.PlaceholderText = "This line will contain a the key link.";
			textBoxResultUrl.ReadOnly = true;
			textBoxResultUrl.Size = new System.Drawing.Size(632, 107);
			textBoxResultUrl.TabIndex = 0;
			toolTip.SetToolTip(textBoxResultUrl, "This is the generated key. Share by link/mail or QR code.\r\n\r\nTo import the key into the Hisac Phone App scan the qr-code\\nor transfer the generated url to the smartphone and open it.");
			textBoxResultUrl.DoubleClick += copyToClipboard_Click;
			// 
			// textBoxMk
			// 
			textBoxMk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxMk.Location = new System.Drawing.Point(110, 45);
			textBoxMk.MaxLength = 16;
			textBoxMk.Name = "textBoxMk";
			textBoxMk.PasswordChar = '*';
			textBoxMk.PlaceholderText = "16 digit masterkey";
			textBoxMk.Size = new System.Drawing.Size(528, 23);
			textBoxMk.TabIndex = 3;
			toolTip.SetToolTip(textBoxMk, "16 digit master key. Keep this key private.\r\nThis key enables someone to create RFID keys with any user id.\r\nThe generated key only is valid for Hisac-Readers configured with the same masterkey.");
			textBoxMk.UseSystemPasswordChar = true;
			textBoxMk.TextChanged += textBoxMk_TextChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(7, 48);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(61, 15);
			label1.TabIndex = 2;
			label1.Text = "Masterkey";
			// 
			// textBoxSid
			// 
			textBoxSid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxSid.Location = new System.Drawing.Point(110, 19);
			textBoxSid.MaxLength = 8;
			textBoxSid.Name = "textBoxSid";
			textBoxSid.PlaceholderText = "8 Character System ID";
			textBoxSid.Size = new System.Drawing.Size(528, 23);
			textBoxSid.TabIndex = 1;
			toolTip.SetToolTip(textBoxSid, "The generated key only is valid for Hisac-Readers configured with the same Sid.");
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(7, 22);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(23, 15);
			label2.TabIndex = 0;
			label2.Text = "Sid";
			// 
			// textBoxKeyName
			// 
			textBoxKeyName.Location = new System.Drawing.Point(85, 21);
			textBoxKeyName.Name = "textBoxKeyName";
			textBoxKeyName.PlaceholderText = "A user friendly name";
			textBoxKeyName.Size = new System.Drawing.Size(195, 23);
			textBoxKeyName.TabIndex = 1;
			toolTip.SetToolTip(textBoxKeyName, "The Name for the Key shown by Hisac Phone App.");
			// 
			// checkAuthRequired
			// 
			checkAuthRequired.AutoSize = true;
			checkAuthRequired.Location = new System.Drawing.Point(13, 52);
			checkAuthRequired.Name = "checkAuthRequired";
			checkAuthRequired.Size = new System.Drawing.Size(267, 19);
			checkAuthRequired.TabIndex = 4;
			checkAuthRequired.Text = "Authentication required (Fingerprint / FaceID)";
			toolTip.SetToolTip(checkAuthRequired, "If checked the Hisac Phone App requires Authentication by Fingerprint or FaceId for this key.");
			checkAuthRequired.UseVisualStyleBackColor = true;
			// 
			// numericUpDownUid
			// 
			numericUpDownUid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			numericUpDownUid.Location = new System.Drawing.Point(356, 22);
			numericUpDownUid.Maximum = new decimal(new int[] { -1, 16777215, 0, 0 });
			numericUpDownUid.Name = "numericUpDownUid";
			numericUpDownUid.Size = new System.Drawing.Size(316, 23);
			numericUpDownUid.TabIndex = 3;
			toolTip.SetToolTip(numericUpDownUid, "The Uid is forwarded as RFID by the Hisac-Reader.");
			// 
			// textBoxEmail
			// 
			textBoxEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxEmail.Location = new System.Drawing.Point(356, 50);
			textBoxEmail.Name = "textBoxEmail";
			textBoxEmail.PlaceholderText = "email@example.com";
			textBoxEmail.Size = new System.Drawing.Size(316, 23);
			textBoxEmail.TabIndex = 6;
			toolTip.SetToolTip(textBoxEmail, "Optional email address for sending the generated key.");
			// 
			// textBoxRsaPublicKey
			// 
			textBoxRsaPublicKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxRsaPublicKey.Location = new System.Drawing.Point(99, 80);
			textBoxRsaPublicKey.Multiline = true;
			textBoxRsaPublicKey.Name = "textBoxRsaPublicKey";
			textBoxRsaPublicKey.PlaceholderText = "Optional public RSA key of the user.\r\nBinds the generated key to Instance of hisac phone.\r\nOnly with this Key provided the procedure is cryptographically secure!";
			textBoxRsaPublicKey.Size = new System.Drawing.Size(573, 68);
			textBoxRsaPublicKey.TabIndex = 8;
			toolTip.SetToolTip(textBoxRsaPublicKey, resources.GetString("textBoxRsaPublicKey.ToolTip"));
			// 
			// buttonPrint
			// 
			buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonPrint.Image = Properties.Resources.printer_outline_custom;
			buttonPrint.Location = new System.Drawing.Point(644, 45);
			buttonPrint.Name = "buttonPrint";
			buttonPrint.Size = new System.Drawing.Size(30, 22);
			buttonPrint.TabIndex = 2;
			toolTip.SetToolTip(buttonPrint, "Print the key.");
			buttonPrint.UseVisualStyleBackColor = true;
			buttonPrint.Visible = true;
			buttonPrint.Click += buttonPrint_Click;
			// 
			// buttonEnroll
			// 
			buttonEnroll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonEnroll.Image = Properties.Resources.key_custom;
			buttonEnroll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonEnroll.Location = new System.Drawing.Point(583, 154);
			buttonEnroll.Name = "buttonEnroll";
			buttonEnroll.Size = new System.Drawing.Size(89, 33);
			buttonEnroll.TabIndex = 23;
			buttonEnroll.Text = "Enroll";
			toolTip.SetToolTip(buttonEnroll, "Enroll the user and generate a sharable link and QR using the current values.");
			buttonEnroll.UseVisualStyleBackColor = true;
			buttonEnroll.Click += button_EnrollClick;
			// 
			// buttonCopyToClipboard
			// 
			buttonCopyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonCopyToClipboard.Image = Properties.Resources.content_copy_custom;
			buttonCopyToClipboard.Location = new System.Drawing.Point(644, 79);
			buttonCopyToClipboard.Name = "buttonCopyToClipboard";
			buttonCopyToClipboard.Size = new System.Drawing.Size(30, 22);
			buttonCopyToClipboard.TabIndex = 3;
			toolTip.SetToolTip(buttonCopyToClipboard, "Copy key to clipboard.");
			buttonCopyToClipboard.UseVisualStyleBackColor = true;
			buttonCopyToClipboard.Click += copyToClipboard_Click;
			// 
			// buttonMail
			// 
			buttonMail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonMail.Image = Properties.Resources.email_fast_custom;
			buttonMail.Location = new System.Drawing.Point(644, 22);
			buttonMail.Name = "buttonMail";
			buttonMail.Size = new System.Drawing.Size(30, 22);
			buttonMail.TabIndex = 1;
			toolTip.SetToolTip(buttonMail, "Share current key by email.");
			buttonMail.UseVisualStyleBackColor = true;
			buttonMail.Click += buttonMail_Click;
			// 
			// buttonNext
			// 
			buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonNext.Image = Properties.Resources.chevron_right_custom;
			buttonNext.Location = new System.Drawing.Point(644, 107);
			buttonNext.Name = "buttonNext";
			buttonNext.Size = new System.Drawing.Size(30, 22);
			buttonNext.TabIndex = 4;
			toolTip.SetToolTip(buttonNext, "Clear key and enroll next user.");
			buttonNext.UseVisualStyleBackColor = true;
			buttonNext.Click += buttonNext_Click;
			// 
			// checkBoxAutologoutTimer
			// 
			checkBoxAutologoutTimer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			checkBoxAutologoutTimer.Appearance = System.Windows.Forms.Appearance.Button;
			checkBoxAutologoutTimer.Image = Properties.Resources.camera_timer_custom;
			checkBoxAutologoutTimer.Location = new System.Drawing.Point(644, 20);
			checkBoxAutologoutTimer.Name = "checkBoxAutologoutTimer";
			checkBoxAutologoutTimer.Size = new System.Drawing.Size(30, 22);
			checkBoxAutologoutTimer.TabIndex = 24;
			toolTip.SetToolTip(checkBoxAutologoutTimer, "Enable automatic logout after 2min. Masterkey will be cleared.");
			checkBoxAutologoutTimer.UseVisualStyleBackColor = true;
			checkBoxAutologoutTimer.CheckedChanged += checkBoxAutologoutTimer_CheckedChanged;
			// 
			// buttonCopyImageToClipboard
			// 
			buttonCopyImageToClipboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonCopyImageToClipboard.Image = Properties.Resources.content_copy_custom;
			buttonCopyImageToClipboard.Location = new System.Drawing.Point(648, 298);
			buttonCopyImageToClipboard.Name = "buttonCopyImageToClipboard";
			buttonCopyImageToClipboard.Size = new System.Drawing.Size(30, 22);
			buttonCopyImageToClipboard.TabIndex = 5;
			toolTip.SetToolTip(buttonCopyImageToClipboard, "Copy QR code to clipboard.");
			buttonCopyImageToClipboard.UseVisualStyleBackColor = true;
			buttonCopyImageToClipboard.Click += pictureBox_DoubleClick;
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// buttonPasswordShowHide
			// 
			buttonPasswordShowHide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonPasswordShowHide.Image = Properties.Resources.eye_outline_custom;
			buttonPasswordShowHide.Location = new System.Drawing.Point(644, 46);
			buttonPasswordShowHide.Name = "buttonPasswordShowHide";
			buttonPasswordShowHide.Size = new System.Drawing.Size(30, 22);
			buttonPasswordShowHide.TabIndex = 18;
			buttonPasswordShowHide.UseVisualStyleBackColor = true;
			buttonPasswordShowHide.Click += button_PasswordShowHide_Click;
			// 
			// groupBoxUser
			// 
			groupBoxUser.Controls.Add(buttonEnroll);
			groupBoxUser.Controls.Add(label9);
			groupBoxUser.Controls.Add(textBoxKeyName);
			groupBoxUser.Controls.Add(textBoxEmail);
			groupBoxUser.Controls.Add(label3);
			groupBoxUser.Controls.Add(label4);
			groupBoxUser.Controls.Add(numericUpDownUid);
			groupBoxUser.Controls.Add(checkAuthRequired);
			groupBoxUser.Controls.Add(textBoxRsaPublicKey);
			groupBoxUser.Controls.Add(label5);
			groupBoxUser.Dock = System.Windows.Forms.DockStyle.Top;
			groupBoxUser.Location = new System.Drawing.Point(0, 105);
			groupBoxUser.Name = "groupBoxUser";
			groupBoxUser.Size = new System.Drawing.Size(684, 193);
			groupBoxUser.TabIndex = 1;
			groupBoxUser.TabStop = false;
			groupBoxUser.Text = "User/key info...";
			// 
			// groupBoxSystem
			// 
			groupBoxSystem.Controls.Add(checkBoxAutologoutTimer);
			groupBoxSystem.Controls.Add(label2);
			groupBoxSystem.Controls.Add(label1);
			groupBoxSystem.Controls.Add(textBoxSid);
			groupBoxSystem.Controls.Add(buttonPasswordShowHide);
			groupBoxSystem.Controls.Add(textBoxMk);
			groupBoxSystem.Dock = System.Windows.Forms.DockStyle.Top;
			groupBoxSystem.Location = new System.Drawing.Point(0, 25);
			groupBoxSystem.Name = "groupBoxSystem";
			groupBoxSystem.Size = new System.Drawing.Size(684, 80);
			groupBoxSystem.TabIndex = 0;
			groupBoxSystem.TabStop = false;
			groupBoxSystem.Text = "System ID and Master Key";
			// 
			// groupBoxResult
			// 
			groupBoxResult.Controls.Add(buttonCopyImageToClipboard);
			groupBoxResult.Controls.Add(buttonNext);
			groupBoxResult.Controls.Add(textBoxResultUrl);
			groupBoxResult.Controls.Add(pictureBox);
			groupBoxResult.Controls.Add(buttonMail);
			groupBoxResult.Controls.Add(buttonPrint);
			groupBoxResult.Controls.Add(buttonCopyToClipboard);
			groupBoxResult.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBoxResult.Location = new System.Drawing.Point(0, 298);
			groupBoxResult.Name = "groupBoxResult";
			groupBoxResult.Size = new System.Drawing.Size(684, 326);
			groupBoxResult.TabIndex = 2;
			groupBoxResult.TabStop = false;
			groupBoxResult.Text = "Result";
			// 
			// timer
			// 
			timer.Enabled = true;
			timer.Tick += timer_Tick;
			// 
			// toolStrip
			// 
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonClearPassword, toolStripSeparator1, toolStripButtonJournal });
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new System.Drawing.Size(684, 25);
			toolStrip.TabIndex = 25;
			// 
			// toolStripButtonClearPassword
			// 
			toolStripButtonClearPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonClearPassword.Image = Properties.Resources.logout_custom;
			toolStripButtonClearPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonClearPassword.Name = "toolStripButtonClearPassword";
			toolStripButtonClearPassword.Size = new System.Drawing.Size(23, 22);
			toolStripButtonClearPassword.Text = "Clear password";
			toolStripButtonClearPassword.Click += buttonClear_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonJournal
			// 
			toolStripButtonJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			toolStripButtonJournal.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonJournal.Image");
			toolStripButtonJournal.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonJournal.Name = "toolStripButtonJournal";
			toolStripButtonJournal.Size = new System.Drawing.Size(168, 22);
			toolStripButtonJournal.Text = "12 keys have been generated..";
			toolStripButtonJournal.ToolTipText = "Show a journal ";
			toolStripButtonJournal.Click += toolStripButtonJournal_Click;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(684, 624);
			Controls.Add(groupBoxResult);
			Controls.Add(groupBoxUser);
			Controls.Add(groupBoxSystem);
			Controls.Add(toolStrip);
			MinimumSize = new System.Drawing.Size(620, 400);
			Name = "MainForm";
			Text = "{Application.ProductName} v{Application.ProductVersion}";
			((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownUid).EndInit();
			((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
			groupBoxUser.ResumeLayout(false);
			groupBoxUser.PerformLayout();
			groupBoxSystem.ResumeLayout(false);
			groupBoxSystem.PerformLayout();
			groupBoxResult.ResumeLayout(false);
			groupBoxResult.PerformLayout();
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.TextBox textBoxResultUrl;
		private System.Windows.Forms.TextBox textBoxMk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxSid;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxKeyName;
		private System.Windows.Forms.CheckBox checkAuthRequired;
		private System.Windows.Forms.NumericUpDown numericUpDownUid;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox textBoxRsaPublicKey;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Button buttonPasswordShowHide;
		private System.Windows.Forms.Button buttonMail;
		private System.Windows.Forms.Button buttonCopyToClipboard;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Button buttonEnroll;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.GroupBox groupBoxUser;
		private System.Windows.Forms.GroupBox groupBoxSystem;
		private System.Windows.Forms.GroupBox groupBoxResult;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.CheckBox checkBoxAutologoutTimer;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonClearPassword;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonJournal;
		private System.Windows.Forms.Button buttonCopyImageToClipboard;
	}
}
