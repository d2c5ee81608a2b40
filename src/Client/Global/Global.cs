/*
 * Supplies process-wide paths and settings. Every folder property is computed on each read by
 * joining DataPath with a fixed subfolder name and passing the result to Disk.GetTempFolder, so
 * changing DataPath redirects all later reads.
 */
using System;
using System.IO;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Global
{
    public class Global
    {
        /// <summary>
        /// Defaults to a "PELDEBEX" folder under the user's local application data.
        /// </summary>
        public static string DataPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PELDEBEX");

        public static string TempPath { get { return GetFolder("Temp"); } }
        public static string EmailPath { get { return GetFolder("Email"); } }
        public static string ScanPath { get { return GetFolder("Scan"); } }
        public static string CalendarPath { get { return GetFolder("Calendar"); } }
        public static string NotePath { get { return GetFolder("Note"); } }
        public static string DocumentPath { get { return GetFolder("Document"); } }
        public static string TaskPath { get { return GetFolder("Task"); } }

        public static string CurrentCountryCode { get; set; } = "1";

        private static string GetFolder(string name)
        {
            return Disk.GetTempFolder(Path.Combine(DataPath, name));
        }
    }
}
