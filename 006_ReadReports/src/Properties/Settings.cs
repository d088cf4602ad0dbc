/*
 * Holds the application settings and shares one synchronized instance that returns the web service
 * URL, or the built-in default when the config file sets none.
 */
namespace ReadReports.Properties
{
    /// <summary>Settings of ReadReports.exe.config (the web service URL).</summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that it can be read from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8733/WebService/WSBollettiniTecnici.asmx")]
        public string ReadReports_WSBollettiniTecnici_WSBollettiniTecnici
        {
            // The indexer key must match the setting name used in the config file.
            get { return ((string)(this["ReadReports_WSBollettiniTecnici_WSBollettiniTecnici"])); }
        }
    }
}
