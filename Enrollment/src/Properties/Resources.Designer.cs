namespace Enrollment.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Enrollment.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap camera_timer_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("camera_timer_custom");

        internal static System.Drawing.Bitmap chevron_right_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("chevron_right_custom");

        internal static System.Drawing.Bitmap content_copy_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("content_copy_custom");

        internal static System.Drawing.Bitmap email_fast_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("email_fast_custom");

        internal static System.Drawing.Bitmap eye_off_outline_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("eye_off_outline_custom");

        internal static System.Drawing.Bitmap eye_outline_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("eye_outline_custom");

        internal static System.Drawing.Bitmap key_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("key_custom");

        internal static System.Drawing.Bitmap logout_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("logout_custom");

        internal static System.Drawing.Bitmap printer_outline_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("printer_outline_custom");

        internal static System.Drawing.Bitmap timer_off_outline_custom => (System.Drawing.Bitmap)ResourceManager.GetObject("timer_off_outline_custom");
    }
}
