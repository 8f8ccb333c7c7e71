using System;
using System.Configuration;
using System.Xml;

namespace ProgramatorII
{
    /// <summary>
    /// Paths, user choices and the identity of the program, shared by all forms.
    /// </summary>
    public static class Settings
    {
        // program identity
        public static string appName = "Programátor VZ II";
        public static int versionMajor = 1;
        public static int versionMinor = 1;
        public static string versionSw = versionMajor + "." + versionMinor;
        public static string revisionSw = "0";
        public static string currentVersionForUpdate = "v_" + versionMajor + "." + versionMinor;

        // address of the version list, App.config key "updateVersionListUrl"
        public static string updateVersionListUrl = ConfigurationManager.AppSettings["updateVersionListUrl"] ?? "https://caldania.example/admin/upload/files/version-list-VZ.xml";

        // paths; MainForm's constructor sets them, applicationPath starts as the exe's folder
        public static string applicationPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static string dataPath = "";
        public static string appConfPath = "";
        public static string appConfCodePath = "";
        public static string appUserPath = "";
        public static string appBugPath = "";
        public static string czLangPath = "";
        public static string dataConfPath = "";
        public static string dataConfCodePath = "";
        public static string dataUserPath = "";
        public static string dataBugPath = "";

        // user settings
        public static string lastLicensePath = "";
        public static string lastSelectedLanguage = "";

        // languages the configuration offers
        public static bool availableCzech = false;
        public static bool availableEnglish = false;
        public static bool availablePolish = false;
        public static bool availableGerman = false;
        public static bool availableHungarian = false;

        // version of the loaded configuration
        public static int configurationVersionMajor = 0;
        public static int configurationVersionMinor = 0;

        /// <summary>
        /// Writes the licence path into lastLicenseFile of the user file and saves it at userFilePath.
        /// </summary>
        public static void SaveNewLastLicensePat(XmlDocument userFile, string path, string userFilePath)
        {
            userFile.SelectSingleNode("/progvzUsersFile/lastLicenseFile").InnerText = path;
            userFile.Save(userFilePath);
            lastLicensePath = path;
        }
    }
}
