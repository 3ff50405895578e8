/*
 * Builds each per-user path the application uses, under a GalleMex folder in the roaming
 * application data directory; each property recomputes its string on every access.
 */
using System;

namespace GalleMex
{
    public static class FilePaths
    {
        public static string AppData { get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\GalleMex\"; } }
        public static string Settings { get { return AppData + "settings.xml"; } }
        public static string CodecSettings { get { return AppData + "CodecSettings.xml"; } }
        public static string Accounts { get { return AppData + "accounts.xml"; } }
        public static string Recording { get { return AppData + @"Recordings\"; } }
        /// <summary>
        /// Holds a {0} placeholder to be filled with String.Format.
        /// </summary>
        public static string RecentCalls { get { return AppData + @"RecentCalls\{0}_RecentCalls.xml"; } }

        public static string Logs { get { return AppData + @"Logs\"; } }
        /// <summary>
        /// Includes the current date, so logging moves to a new file each day.
        /// </summary>
        public static string Log { get { return String.Format(Logs + @"{0}_Debug.txt", DateTime.Now.ToString("yyyy-MM-dd")); } }
    }
}
