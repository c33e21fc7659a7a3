/*
 * Gives typed access to the viewer's user-scoped settings through the one synchronized Default
 * instance. Each property reads or writes the stored value under its own name. A setter changes
 * the value only in memory until Save is called, as ConfigForm does after setting PosId.
 */
namespace GARDAREN.MELVATOR.EJViewer.Properties
{
    /// <summary>
    /// User settings of the viewer: the journal source, its folders and the receipt font size.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Holds the number of a WorkingType value; the default of 0 is Unknown.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int WorkingType
        {
            get { return (int)this["WorkingType"]; }
            set { this["WorkingType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string LocalDirectory
        {
            get { return (string)this["LocalDirectory"]; }
            set { this["LocalDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string PosPath
        {
            get { return (string)this["PosPath"]; }
            set { this["PosPath"] = value; }
        }

        /// <summary>
        /// Names a section of GardarenBo.ini in the PosPath folder, chosen from the list that
        /// ConfigForm shows.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string PosId
        {
            get { return (string)this["PosId"]; }
            set { this["PosId"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("10")]
        public int Touch_ReceiptFontSize
        {
            get { return (int)this["Touch_ReceiptFontSize"]; }
            set { this["Touch_ReceiptFontSize"] = value; }
        }
    }
}
