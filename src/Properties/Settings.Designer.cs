namespace BL_875PairUnPairApp.Properties
{
    /// <summary>
    /// The settings of Settings.settings. Per-product settings are not declared here: the page
    /// looks them up by name and falls back when they are missing.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The rates tried in turn when the device does not answer at the chosen one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600,2400")]
        public string bauds
        {
            get { return ((string)(this["bauds"])); }
        }
    }
}
