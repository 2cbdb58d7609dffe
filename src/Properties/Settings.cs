using System.Configuration;

namespace MiviVio.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono's settings provider reads application settings but not connectionStrings, where
            // App.config keeps Database1ConnectionString: take it from there once loaded.
            SettingsLoaded += delegate
            {
                ConnectionStringSettings stored = ConfigurationManager.ConnectionStrings["MiviVio.Properties.Settings.Database1ConnectionString"];
                if (stored != null)
                {
                    this["Database1ConnectionString"] = stored.ConnectionString;
                }
            };
        }
    }
}
