using System;
using System.Diagnostics;
using System.IO;
using Kudu.Properties;

namespace Kudu.Utils
{
    /// <summary>
    /// Starts the programs the user's system opens links, files, folders and mail addresses with,
    /// and names the program's folders.
    /// </summary>
    public static class Application
    {
        public static void LaunchWebBrowser(string url)
        {
            Process.Start(url);
        }

        public static void LaunchFile(string path)
        {
            Process.Start(path);
        }

        public static void LaunchFolder(string path)
        {
            Process.Start("explorer.exe", "\"" + path + "\"");
        }

        public static void LaunchEmailClient(string address)
        {
            Process.Start("mailto:" + address);
        }

        /// <summary>
        /// The user's folder for the program's own files (sounds, images, contact index):
        /// %APPDATA%\CompanyName\ProgramName. Created when missing.
        /// </summary>
        public static string GetUserSettingFolder()
        {
            string folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine(Resources_branded.CompanyName, Resources_branded.ProgramName));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The folder call recordings go to: the one the user chose, else the default.
        /// </summary>
        public static string RecordedCallsLocation()
        {
            string location = Settings.Default.RecordedCallsLocation;
            if (string.IsNullOrEmpty(location))
            {
                location = DefaultRecordedCallsLocation();
            }
            return location;
        }

        /// <summary>
        /// My Documents\ProgramName.
        /// </summary>
        public static string DefaultRecordedCallsLocation()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                Resources_branded.ProgramName);
        }

        /// <summary>
        /// Keeps the folder chosen for call recordings in the user's settings.
        /// </summary>
        public static void SetRecordedCallsLocation(string location)
        {
            Settings.Default.RecordedCallsLocation = location;
            Settings.Default.Save();
        }
    }
}
