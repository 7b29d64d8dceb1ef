using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using de.fenletec.hisac.core;

using QRCoder;

using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using MessageBox = System.Windows.Forms.MessageBox;
using PrintDocument = System.Drawing.Printing.PrintDocument;
using SolidBrush = System.Drawing.SolidBrush;

namespace Enrollment
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		enum Mode
		{
			Input,
			Result,
		}

		void SetMode(Mode mode)
		{
			groupBoxResult.Enabled = mode==Mode.Result;
			groupBoxSystem.Enabled = mode==Mode.Input;
			groupBoxUser.Enabled = mode==Mode.Input;

			buttonMail.Enabled = !string.IsNullOrWhiteSpace(textBoxEmail.Text);
		}

		Stopwatch _autoLogout = new();

		public MainForm()
		{
			InitializeComponent();
			Text = $"{Application.ProductName} v{Application.ProductVersion}";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

#if !DEBUG
			if (Enrollment.Properties.Settings.Default.UpdateRequired)
			{
                Enrollment.Properties.Settings.Default.Upgrade();
                Enrollment.Properties.Settings.Default.UpdateRequired = false;
                Enrollment.Properties.Settings.Default.Save();
			}
#endif
            if (Enrollment.Properties.Settings.Default.Journal == null)
            {
                Enrollment.Properties.Settings.Default.Journal = new();
            }

			checkBoxAutologoutTimer.Checked = Properties.Settings.Default.Autologout;
            textBoxSid.Text = Properties.Settings.Default.SID;
            textBoxEmail.Text = Properties.Settings.Default.Email;
            UpdateJournalButton();

            SetMode(Mode.Input);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			Properties.Settings.Default.Autologout = checkBoxAutologoutTimer.Checked;
			Properties.Settings.Default.SID = textBoxSid.Text;
			Properties.Settings.Default.Email = textBoxEmail.Text;
			Properties.Settings.Default.Save();
		}

		void SetError(System.Windows.Forms.Control control, string? error)
		{
			if (error != null)
			{
				errorProvider.SetError(control, error);
			}
		}

		void button_EnrollClick(object sender, EventArgs e)
		{
			PasswordVisible = false;
			_autoLogout.Restart();
			errorProvider.Clear();

			QRCodeGenerator qrGenerator = new QRCodeGenerator();


			SetError(textBoxMk, textBoxMk.Text.Length != CryptoOperations.AES_KEY_LENGTH ? $"The master key must be exactly {CryptoOperations.AES_KEY_LENGTH} characters long! {textBoxMk.Text.Length} chars found." : null);
			SetError(textBoxSid, textBoxSid.Text.Length != CryptoOperations.SID_LENGTH ? $"The system id must be exactly {CryptoOperations.SID_LENGTH} characters long! {textBoxSid.Text.Length} chars found." : null);
			SetError(numericUpDownUid, numericUpDownUid.Value==Decimal.Zero ? "A user id <> 0 is required!" : null);

			System.Security.Cryptography.RSACryptoServiceProvider publicKey = new System.Security.Cryptography.RSACryptoServiceProvider();
			bool willBeEncrypted = !string.IsNullOrWhiteSpace(textBoxRsaPublicKey.Text);
			if (willBeEncrypted)
			{
				try
				{
					publicKey.FromXmlString(AddKeyUri.DecodeRsaPub(textBoxRsaPublicKey.Text));
					SetError(textBoxRsaPublicKey, null);
				}
				catch (Exception ex)
				{
					errorProvider.SetError(textBoxRsaPublicKey, $"Invalid RSA key link!\n{ex.GetType().Name}: {ex.Message}");
				}
			}
			else
			{
				var result = MessageBox.Show("Sharing a key without encryption imposes a security risk.\nAnyone knowning the link or QR code can use the generated key!\nDo you want to continue anyway?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo);
				if (result != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
			}

			if (!errorProvider.HasErrors)
			{
				if (String.IsNullOrWhiteSpace(textBoxKeyName.Text))
				{
					textBoxKeyName.Text = $"User {numericUpDownUid.Value}";
				}

				var masterkey = Encoding.ASCII.GetBytes(textBoxMk.Text);
				var sid = Encoding.ASCII.GetBytes(textBoxSid.Text);
                var uid = BitConverter.GetBytes((UInt64)numericUpDownUid.Value).Reverse().ToArray();


                // We build the qr code containing the keypair
                // derived from System ID Master Key and User ID
                var upub = CryptoOperations.CalculateUPUB(sid, uid, masterkey);
				var uprv = CryptoOperations.CalculateUPRV(sid, uid, masterkey);

				var unencrypted = new byte[] { (byte)(checkAuthRequired.Checked ? 1 : 0) }.Concat(sid).Concat(upub).Concat(uprv).ToArray();

				var content = willBeEncrypted
					? publicKey.Encrypt(unencrypted, true)
					: unencrypted;

				var url = AddKeyUri.Build(content, textBoxKeyName.Text, willBeEncrypted);

				var qrCodeData = qrGenerator.CreateQrCode(url, QRCodeGenerator.ECCLevel.Q);
				var qrCode = new QRCode(qrCodeData);
				var qrCodeImage = qrCode.GetGraphic(3);
				pictureBox.Image = qrCodeImage;
				textBoxResultUrl.Text = url;

				var entry = $"{DateTime.Now:s} [{textBoxSid.Text}.{numericUpDownUid.Value}] {textBoxKeyName.Text}";
				Properties.Settings.Default.Journal.Add(entry);
                if (Properties.Settings.Default.Journal.Count > 10000)
                {
                    Properties.Settings.Default.Journal.RemoveAt(0);
                }

                UpdateJournalButton();
                SetMode(Mode.Result);
            }
		}

        private void UpdateJournalButton()
        {
            toolStripButtonJournal.Text = $"{Properties.Settings.Default.Journal.Count} journal entries.";
            toolStripButtonJournal.Enabled = Properties.Settings.Default.Journal.Count>0;
        }

        void buttonMail_Click(object sender, EventArgs e)
		{

			var emailaddress = textBoxEmail.Text;
			var subject = "Your personal key for " + textBoxSid.Text + "..";
			var uri = $"mailto:{emailaddress}?subject={Uri.EscapeDataString(subject)}&body={Uri.EscapeDataString(textBoxResultUrl.Text)}";
			var psi = new ProcessStartInfo { FileName = "xdg-open", Arguments = $"\"{uri}\"", UseShellExecute = false };
			Process.Start(psi);
		}

		void buttonPrint_Click(object sender, EventArgs e)
		{

			PrintDocument pd = new PrintDocument();
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
			pd.Print();
		}

		void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Mono draws text in points whatever the page unit: in points, the name stays above the QR code.
			e.Graphics?.PageUnit = System.Drawing.GraphicsUnit.Point;
			try
			{
				using Image img = Image.FromFile("logo.jpg"); ;
				e.Graphics?.DrawImage(img, 10, 30);
			}
			catch { }
			using var font = new Font("Arial", 16);
			using var brush = new SolidBrush(Color.Black);
			e.Graphics?.DrawString(textBoxKeyName.Text, font, brush, new System.Drawing.PointF(90, 300));
			e.Graphics?.DrawImage(pictureBox.Image, 83, 350);
		}

		void copyToClipboard_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(textBoxResultUrl.Text);
		}

		void pictureBox_DoubleClick(object sender, EventArgs e)
		{
			Clipboard.SetImage(pictureBox.Image);
		}

		void buttonNext_Click(object sender, EventArgs e)
		{
			_autoLogout.Restart();
			PasswordVisible = false;

			pictureBox.Image = null;
			textBoxResultUrl.Text = null;

			numericUpDownUid.Value = 0;
			textBoxEmail.Clear();
			textBoxKeyName.Clear();
			textBoxRsaPublicKey.Clear();

			SetMode(Mode.Input);
		}

		void button_PasswordShowHide_Click(object sender, EventArgs e)
		{
			PasswordVisible = !PasswordVisible;
		}

		void checkBoxAutologoutTimer_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxAutologoutTimer.Image = checkBoxAutologoutTimer.Checked
				? Properties.Resources.camera_timer_custom
				: Properties.Resources.timer_off_outline_custom;

			_autoLogout.Restart();
		}

		void timer_Tick(object sender, EventArgs e)
		{
			if (checkBoxAutologoutTimer.Checked && _autoLogout.Elapsed >= TimeSpan.FromSeconds(120))
			{
				textBoxMk.Clear();
			}
		}


		bool PasswordVisible
		{
			get => !textBoxMk.UseSystemPasswordChar;
			set
			{
				_autoLogout.Restart();
				if (value)
				{
					textBoxMk.UseSystemPasswordChar = false;
					textBoxMk.PasswordChar = '\0';
					buttonPasswordShowHide.Image = Properties.Resources.eye_off_outline_custom;

				}
				else
				{
					textBoxMk.PasswordChar = '*';
					textBoxMk.UseSystemPasswordChar = true;
					buttonPasswordShowHide.Image = Properties.Resources.eye_outline_custom;

				}
			}
		}

        void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxMk.Clear();
        }

        void textBoxMk_TextChanged(object sender, EventArgs e)
        {
            _autoLogout.Restart();
        }

        private void toolStripButtonJournal_Click(object sender, EventArgs e)
        {
            using JournalDialog dialog = new JournalDialog();
            dialog.ShowDialog();
        }
    }
}
