namespace MiviVio.Properties
{
    /// <summary>
    /// Application settings. Database1ConnectionString is read from App.config's
    /// connectionStrings, and every form and the table adapter open their connections with it.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.SpecialSettingAttribute(System.Configuration.SpecialSetting.ConnectionString)]
        [System.Configuration.DefaultSettingValueAttribute("Data Source=(LocalDB)\\MSSQLLocalDB;AttachDbFilename=C:\\garveza_db\\Database1.mdf;Integrated Security=True")]
        public string Database1ConnectionString
        {
            get
            {
                return ((string)(this["Database1ConnectionString"]));
            }
        }
    }
}
