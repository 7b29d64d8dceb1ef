/*
 * GUI tests that fill MainForm's fields by control name, press its buttons and check the resulting
 * link, QR code, journal, settings and error texts. Each test starts a fresh form after resetting
 * the shared user settings to an empty journal and auto-logout on. Modal boxes and dialogs are
 * answered from a timer that polls the open forms while the blocking call runs. Some tests check
 * results outside the process. The example program reads the link as phone and reader; the mail
 * test reads a log named in an environment variable; the print test reads a new PDF under the home
 * folder.
 */
using System.Collections.Specialized;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using de.fenletec.hisac.core;
using Enrollment;
using Enrollment.Properties;
using Xunit;

namespace Tests
{
    // Drives the real MainForm; needs a display (xvfb-run).
    public sealed class EnrollmentTests : IDisposable
    {
        /// <summary>
        /// Sixteen characters, the accepted length; the error test drops one character to get a
        /// refusal.
        /// </summary>
        const string MasterKey = "0123456789abcdef";
        /// <summary>
        /// Not readonly: the settings test closes this form and puts a restarted one in its place,
        /// which Dispose then frees.
        /// </summary>
        MainForm form;

        public EnrollmentTests()
        {
            // Settings.Default is one shared instance, so each test clears the journal and turns
            // auto-logout back on before the form starts.
            Settings.Default.Journal = new StringCollection();
            Settings.Default.Autologout = true;
            form = Start();
        }

        public void Dispose() => form.Dispose();

        static MainForm Start()
        {
            var started = new MainForm();
            // Shown so that handles exist and clicks, timers and dialogs work.
            started.Show();
            return started;
        }

        /// <summary>
        /// Searches all nested controls and requires exactly one match, so a renamed or duplicated
        /// control fails the test at once.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Tool strip items are not controls, so they are looked up through the strip's Items.
        /// </summary>
        ToolStripItem Tool(string name) => Find<ToolStrip>("toolStrip").Items[name];

        void Click(string name) => Find<Button>(name).PerformClick();

        string Link => Find<TextBox>("textBoxResultUrl").Text;

        /// <summary>
        /// A successful enroll makes this false; Next makes it true again.
        /// </summary>
        bool InputOpen => Find<GroupBox>("groupBoxUser").Enabled && !Find<GroupBox>("groupBoxResult").Enabled;

        /// <summary>
        /// The error provider is a private field read by reflection; GetError gives an empty string
        /// for a control without an error.
        /// </summary>
        string Error(string name) => ((ErrorProvider)typeof(MainForm).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form)).GetError(Find<Control>(name));

        /// <summary>
        /// The defaults form a valid enrollment without an RSA link, with user id 12345.
        /// </summary>
        void Fill(string masterKey = MasterKey, string sid = "SYSTEM01", decimal uid = 12345, string rsaLink = "", string keyName = "", string email = "")
        {
            Find<TextBox>("textBoxMk").Text = masterKey;
            Find<TextBox>("textBoxSid").Text = sid;
            Find<NumericUpDown>("numericUpDownUid").Value = uid;
            Find<TextBox>("textBoxRsaPublicKey").Text = rsaLink;
            Find<TextBox>("textBoxKeyName").Text = keyName;
            Find<TextBox>("textBoxEmail").Text = email;
        }

        // Runs open, and handles the modal dialog that it shows.
        static void OnDialog(Action open, Action<Form> handle)
        {
            // The timer ticks on the UI thread, so it keeps firing inside the nested message loop
            // that the modal call in open runs.
            using var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                // The first modal open form counts as the dialog; the timer stops before handle so
                // the same dialog is not handled twice.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    handle(dialog);
                }
            };
            timer.Start();
            // Started before open, because open blocks until the dialog is closed.
            open();
        }

        /// <summary>
        /// Clicks Enroll, then presses the button whose text matches answer in the box that
        /// follows.
        /// </summary>
        void EnrollAnswering(string answer) => OnDialog(() => Click("buttonEnroll"), box => box.Controls.OfType<Button>().Single(button => button.Text == answer).PerformClick());

        /// <summary>
        /// Control.OnDoubleClick is protected, so it is invoked by reflection to raise DoubleClick
        /// as a user would.
        /// </summary>
        static void DoubleClick(Control control) => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Each argument is quoted so that links and paths stay single arguments; the example runs
        /// under mono from the test output folder.
        /// </summary>
        static (int code, string output) RunExample(params string[] args) => Run("mono", "Example.exe " + string.Join(" ", args.Select(arg => $"\"{arg}\"")));

        static (int code, string output) Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            using var process = Process.Start(start)!;
            // Standard output is read to its end before waiting, so the child does not stall on a
            // full pipe.
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }

        static T WaitFor<T>(Func<T?> found) where T : class
        {
            // Up to 120 tries half a second apart, about one minute, before TimeoutException.
            for (var tries = 0; tries < 120; tries++)
            {
                if (found() is T result)
                {
                    return result;
                }
                Thread.Sleep(500);
            }
            throw new TimeoutException();
        }

        static void Pump()
        {
            // Processes pending messages for half a second so that timer ticks, such as the
            // auto-logout check, run.
            var until = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void EnrollWithRsaKeyGivesALinkOnlyThatPhoneCanUse()
        {
            var keyFile = Path.GetTempFileName();
            // The example writes the private key to the file and prints the RSA key link, whose
            // trailing newline is trimmed below.
            var (_, rsaLink) = RunExample("new-phone-key", keyFile);
            Fill(rsaLink: rsaLink.Trim(), keyName: "Front door");
            Find<CheckBox>("checkAuthRequired").Checked = true;

            Click("buttonEnroll");

            // The link must be encrypted for that phone and carry the given key name.
            Assert.True(AddKeyUri.Decode(Link, out _, out var crypted, out var name));
            Assert.True(crypted);
            Assert.Equal("Front door", name);
            Assert.NotNull(Find<PictureBox>("pictureBox").Image);
            Assert.False(InputOpen);
            // Exactly one journal entry: a timestamp, the system and user id in brackets, then the
            // key name.
            Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d \[SYSTEM01\.12345\] Front door$", Settings.Default.Journal.Cast<string>().Single());

            // With the right master key and the phone's key file the example prints the decoded
            // fields and exits 0; with one master key character changed the reader refuses and it
            // exits 1.
            var (code, output) = RunExample(Link, MasterKey, keyFile);
            Assert.Equal(0, code);
            Assert.Equal("key name: Front door\nsystem id: SYSTEM01\nuser id: 12345\nauthentication required: True\n", output);
            (code, output) = RunExample(Link, "0123456789abcdeF", keyFile);
            Assert.Equal(1, code);
            Assert.StartsWith("refused by the reader: ", output);
        }

        [Fact]
        public void EnrollWithoutRsaKeyWarnsAndOnYesGivesAPlainLink()
        {
            Fill();

            // Without an RSA link the form asks first; No leaves no link, the input open and the
            // journal empty.
            EnrollAnswering("No");
            Assert.Equal("", Link);
            Assert.True(InputOpen);
            Assert.Empty(Settings.Default.Journal);

            EnrollAnswering("Yes");
            // Yes gives an unencrypted link named after the user id, with authentication not
            // required since the box stayed unchecked.
            Assert.True(AddKeyUri.Decode(Link, out var data, out var crypted, out var name));
            Assert.False(crypted);
            Assert.Equal("User 12345", name);
            HelperExtensions.DecodeKeyData(data, out var sid, out _, out var uprv, out var authRequired);
            Assert.Equal("SYSTEM01", System.Text.Encoding.ASCII.GetString(sid));
            // The UPRV in the link must equal a separate derivation from the same system id, user
            // id and master key.
            Assert.Equal(CryptoOperations.CalculateUPRV(sid, new byte[] { 0, 0, 0, 0, 0, 0, 0x30, 0x39 }, System.Text.Encoding.ASCII.GetBytes(MasterKey)), uprv);
            Assert.False(authRequired);
        }

        [Fact]
        public void WrongInputMarksEachFieldAndGivesNoLink()
        {
            // All four fields are wrong at once: a 15-character master key, a 7-character system
            // id, user id 0 and an add-key address where an RSA link belongs.
            Fill(masterKey: MasterKey.Substring(1), sid: "SYSTEM0", uid: 0, rsaLink: AddKeyUri.AddKeyUrl());

            Click("buttonEnroll");

            Assert.Equal("The master key must be exactly 16 characters long! 15 chars found.", Error("textBoxMk"));
            Assert.Equal("The system id must be exactly 8 characters long! 7 chars found.", Error("textBoxSid"));
            Assert.Equal("A user id <> 0 is required!", Error("numericUpDownUid"));
            Assert.StartsWith("Invalid RSA key link!", Error("textBoxRsaPublicKey"));
            Assert.Equal("", Link);
            Assert.True(InputOpen);

            // Fill resets the other fields to valid defaults, so their errors clear while the bad
            // RSA link keeps its own.
            Fill(rsaLink: "not a link");
            Click("buttonEnroll");

            Assert.Equal("", Error("textBoxMk"));
            Assert.StartsWith("Invalid RSA key link!", Error("textBoxRsaPublicKey"));
            Assert.Equal("", Link);
            Assert.True(InputOpen);
        }

        [Fact]
        public void CopiesLinkAndQrCodeToTheClipboard()
        {
            Fill();
            EnrollAnswering("Yes");

            // The clipboard holds other text before each copy, so each check proves that this copy
            // happened.
            Clipboard.SetText("before");
            Click("buttonCopyToClipboard");
            Assert.Equal(Link, Clipboard.GetText());
            Clipboard.SetText("before");
            // Double-clicking the link box or the picture must copy the same as the buttons.
            DoubleClick(Find<TextBox>("textBoxResultUrl"));
            Assert.Equal(Link, Clipboard.GetText());

            Clipboard.SetText("before");
            Click("buttonCopyImageToClipboard");
            Assert.True(Clipboard.ContainsImage());
            Clipboard.SetText("before");
            DoubleClick(Find<PictureBox>("pictureBox"));
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void NextClearsTheUserAndOpensTheInput()
        {
            Fill(rsaLink: "", keyName: "Front door", email: "anna@example.com");
            EnrollAnswering("Yes");
            // Changed after enrolling, to check that Next also clears a field edited later.
            Find<TextBox>("textBoxRsaPublicKey").Text = "left from before";

            Click("buttonNext");

            Assert.Equal("", Link);
            Assert.Null(Find<PictureBox>("pictureBox").Image);
            Assert.Equal(0, Find<NumericUpDown>("numericUpDownUid").Value);
            Assert.All(new[] { "textBoxEmail", "textBoxKeyName", "textBoxRsaPublicKey" }, box => Assert.Equal("", Find<TextBox>(box).Text));
            // The system id stays for the next user, while the user's own fields are cleared.
            Assert.Equal("SYSTEM01", Find<TextBox>("textBoxSid").Text);
            Assert.True(InputOpen);
        }

        [Fact]
        public void MasterKeyShowsHidesAndClears()
        {
            var masterKey = Find<TextBox>("textBoxMk");
            Fill();

            // The toggle switches between plain text and masked text with '*' and the system
            // password character.
            Click("buttonPasswordShowHide");
            Assert.False(masterKey.UseSystemPasswordChar);
            Assert.Equal('\0', masterKey.PasswordChar);
            Click("buttonPasswordShowHide");
            Assert.True(masterKey.UseSystemPasswordChar);
            Assert.Equal('*', masterKey.PasswordChar);

            Tool("toolStripButtonClearPassword").PerformClick();
            Assert.Equal("", masterKey.Text);
        }

        [Fact]
        public void AutoLogoutClearsTheMasterKeyAfterTwoMinutesOnlyWhileOn()
        {
            var masterKey = Find<TextBox>("textBoxMk");
            var toggle = Find<CheckBox>("checkBoxAutologoutTimer");
            // The form's private idle stopwatch is read by reflection. Its private elapsed field
            // is then set to 121 * Frequency ticks, which is 121 seconds, just over two minutes,
            // so the test need not wait.
            var idle = (Stopwatch)typeof(MainForm).GetField("_autoLogout", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);
            void IdleTwoMinutes() => typeof(Stopwatch).GetField("elapsed", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(idle, 121 * Stopwatch.Frequency);

            Assert.True(toggle.Checked);
            var imageOn = toggle.Image;
            masterKey.Text = MasterKey;
            // A pump without idle time must leave the key, so only elapsed time causes the
            // clearing.
            Pump();
            Assert.Equal(MasterKey, masterKey.Text);
            IdleTwoMinutes();
            Pump();
            Assert.Equal("", masterKey.Text);

            // Turning auto-logout off changes the toggle's image and stops the clearing after the
            // same idle time.
            toggle.Checked = false;
            Assert.NotSame(imageOn, toggle.Image);
            masterKey.Text = MasterKey;
            IdleTwoMinutes();
            Pump();
            Assert.Equal(MasterKey, masterKey.Text);
        }

        [Fact]
        public void JournalButtonCountsAndShowsTheEntries()
        {
            var journal = Tool("toolStripButtonJournal");
            // The count shows even at zero, and the button is disabled while there is nothing to
            // show.
            Assert.Equal("0 journal entries.", journal.Text);
            Assert.False(journal.Enabled);

            Fill(keyName: "Back door");
            EnrollAnswering("Yes");
            Assert.Equal("1 journal entries.", journal.Text);
            Assert.True(journal.Enabled);

            var shown = new List<string>();
            OnDialog(journal.PerformClick, dialog =>
            {
                shown.AddRange(dialog.Controls.OfType<ListBox>().Single().Items.Cast<string>());
                dialog.Close();
            });
            // The dialog lists the journal entries in stored order.
            Assert.Equal(Settings.Default.Journal.Cast<string>(), shown);
            Assert.EndsWith("[SYSTEM01.12345] Back door", shown.Single());
        }

        [Fact]
        public void SettingsAndJournalComeBackAfterClosing()
        {
            Fill(email: "anna@example.com");
            EnrollAnswering("Yes");
            Find<CheckBox>("checkBoxAutologoutTimer").Checked = false;

            // Closing must save the settings; Reload reads them back from storage before a new
            // form starts.
            form.Close();
            Settings.Default.Reload();
            form = Start();

            Assert.Equal("SYSTEM01", Find<TextBox>("textBoxSid").Text);
            Assert.Equal("anna@example.com", Find<TextBox>("textBoxEmail").Text);
            Assert.False(Find<CheckBox>("checkBoxAutologoutTimer").Checked);
            Assert.Equal("1 journal entries.", Tool("toolStripButtonJournal").Text);
        }

        [Fact]
        public void MailOpensAMailtoLinkWithTheKey()
        {
            var log = Path.GetTempFileName();
            // The log file path and a folder from the source tree placed first on PATH go to the
            // environment; the test then waits for the opened address to show up in the log.
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            Fill();
            EnrollAnswering("Yes");
            // Mail stays disabled when no email address was given.
            Assert.False(Find<Button>("buttonMail").Enabled);

            Click("buttonNext");
            Fill(email: "anna@example.com");
            EnrollAnswering("Yes");
            Click("buttonMail");

            // Splitting at '?' separates the address from the query; the subject ends with two
            // dots as the form writes it, and the body is the link.
            var mail = WaitFor(() => File.ReadAllText(log) is { Length: > 0 } text ? text.Trim().Split('?') : null);
            Assert.Equal("mailto:anna@example.com", mail[0]);
            var query = System.Web.HttpUtility.ParseQueryString(mail[1]);
            Assert.Equal("Your personal key for SYSTEM01..", query["subject"]);
            Assert.Equal(Link, query["body"]);
        }

        [Fact]
        public void PrintShowsTheKeyNameAboveAQrCodeOfTheLink()
        {
            // Files present before printing are excluded so that only the new PDF is read.
            var printed = Path.Combine(Environment.GetEnvironmentVariable("HOME")!, "PDF");
            Directory.CreateDirectory(printed);
            var before = Directory.GetFiles(printed);
            Fill(keyName: "Garage");
            EnrollAnswering("Yes");

            Click("buttonPrint");

            // Bounding-box text gives each word's position in points, used to locate the key name.
            var (pdf, words) = WaitFor(() => Directory.GetFiles(printed).Except(before).FirstOrDefault() is string file && Run("pdftotext", $"-bbox \"{file}\" -") is (0, var text) ? Tuple.Create(file, text) : null);
            var name = System.Text.RegularExpressions.Regex.Match(words, @"xMin=""[\d.]+"" yMin=""([\d.]+)"" xMax=""([\d.]+)"" yMax=""([\d.]+)"">Garage<");
            Assert.True(name.Success, words);
            var (top, right, bottom) = ((int)double.Parse(name.Groups[1].Value), (int)double.Parse(name.Groups[2].Value), (int)double.Parse(name.Groups[3].Value));
            // nothing else is drawn beside the name
            var strip = Path.GetTempFileName();
            // At 72 dpi one pixel is one point, so the name's box maps straight onto a 400-pixel
            // strip right of it. The last 400 × height bytes of the grey image are its pixels, and
            // each must be white (255).
            Run("pdftoppm", $"-r 72 -gray -singlefile -x {right + 2} -y {top} -W 400 -H {bottom - top} \"{pdf}\" {strip}");
            Assert.All(File.ReadAllBytes(strip + ".pgm").Reverse().Take(400 * (bottom - top)), pixel => Assert.Equal(255, pixel));

            Run("pdftoppm", $"-r 150 -png -singlefile \"{pdf}\" {strip}");
            // A 150 dpi render must hold a QR code that decodes to exactly the link.
            Assert.Equal((0, Link + "\n"), Run("zbarimg", $"-q --raw {strip}.png"));
        }
    }
}
