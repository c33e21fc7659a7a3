namespace EcrDriverConfig.Properties
{
    /// <summary>
    /// User settings of the driver configuration: the path of the register driver found last.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string EcrDriverPath
        {
            get { return (string)this["EcrDriverPath"]; }
            set { this["EcrDriverPath"] = value; }
        }
    }
}
