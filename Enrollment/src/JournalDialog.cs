/*
 * Fills the dialog's list with every journal string stored in user settings.
 */
using System.Linq;

namespace Enrollment
{
	public partial class JournalDialog : System.Windows.Forms.Form
	{
		public JournalDialog()
		{
			InitializeComponent();
			listBoxJournal.Items.AddRange(Properties.Settings.Default.Journal.Cast<object>().ToArray());
		}
	}
}
