namespace EvsaRel.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int FormWidth
        {
            get => (int)this["FormWidth"];
            set => this["FormWidth"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Opacity
        {
            get => (double)this["Opacity"];
            set => this["Opacity"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LockedOpacity
        {
            get => (bool)this["LockedOpacity"];
            set => this["LockedOpacity"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnTop
        {
            get => (bool)this["OnTop"];
            set => this["OnTop"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableScrollWheel
        {
            get => (bool)this["DisableScrollWheel"];
            set => this["DisableScrollWheel"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string License
        {
            get => (string)this["License"];
            set => this["License"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseKey
        {
            get => (string)this["LicenseKey"];
            set => this["LicenseKey"] = value;
        }

        /// <summary>
        /// When the trial began; DateTime.MinValue until TrialManager records the first run.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.DateTime TrialStart
        {
            get => (global::System.DateTime)this["TrialStart"];
            set => this["TrialStart"] = value;
        }

        /// <summary>
        /// Where UpdateService asks for the latest version; EvsaRel.exe.config can point it
        /// elsewhere.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://vendor.example/update/latest-version")]
        public string UpdateUrl => (string)this["UpdateUrl"];
    }
}
