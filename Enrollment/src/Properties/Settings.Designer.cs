namespace Enrollment.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool UpdateRequired
        {
            get => (bool)this["UpdateRequired"];
            set => this["UpdateRequired"] = value;
        }

        [global::System.Configuration.UserScopedSetting()]
        public global::System.Collections.Specialized.StringCollection Journal
        {
            get => (global::System.Collections.Specialized.StringCollection)this["Journal"];
            set => this["Journal"] = value;
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool Autologout
        {
            get => (bool)this["Autologout"];
            set => this["Autologout"] = value;
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string SID
        {
            get => (string)this["SID"];
            set => this["SID"] = value;
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Email
        {
            get => (string)this["Email"];
            set => this["Email"] = value;
        }
    }
}
