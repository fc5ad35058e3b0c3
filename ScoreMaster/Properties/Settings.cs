namespace ScoreMaster.Properties
{
    /// <summary>
    /// User settings (user.config).
    /// </summary>
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// True until the settings of an earlier version have been taken over.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoUpgrade
        {
            get { return ((bool)(this["DoUpgrade"])); }
            set { this["DoUpgrade"] = value; }
        }

        /// <summary>
        /// Index of the cbxOnResponseTimeout choice (a TimeOut value).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int onTimeOut
        {
            get { return ((int)(this["onTimeOut"])); }
            set { this["onTimeOut"] = value; }
        }
    }
}
