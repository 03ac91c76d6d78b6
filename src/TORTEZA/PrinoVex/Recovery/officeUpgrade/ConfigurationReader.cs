/*
 * Loads five appSettings values into static string fields shared across the program. Callers must
 * run ReadConfigFile first, since the fields stay null until then. Each call rereads all five, and
 * any key the file lacks gives null.
 */
using System.Configuration;

namespace TORTEZA.PrinoVex.Recovery.officeUpgrade
{
    /// <summary>
    /// Reads the application's settings from the appSettings section of its configuration file.
    /// </summary>
    public static class ConfigurationReader
    {
        #region Settings
        public static string Title;
        public static string AppVersion;
        public static string IsBusinessLicense;
        public static string HelpFile;
        public static string BuyOnlineSite;
        #endregion

        public static void ReadConfigFile()
        {
            Title = ConfigurationManager.AppSettings["Title"];
            AppVersion = ConfigurationManager.AppSettings["AppVersion"];
            IsBusinessLicense = ConfigurationManager.AppSettings["IsBusinessLicense"];
            HelpFile = ConfigurationManager.AppSettings["HelpFile"];
            BuyOnlineSite = ConfigurationManager.AppSettings["BuyOnlineSite"];
        }
    }
}
