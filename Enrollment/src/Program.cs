/*
 * Runs the main form's message loop on a single-threaded apartment thread.
 */
namespace Enrollment
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new MainForm());
		}
	}
}
