/*
 * Writes diagnostic text to a log file for the current day under the application's Logs folder.
 * AddLog appends a timestamped line only when isDebug is true. AddLogExtended always writes: a
 * header with time, source file and line, then an optional message and stack trace. Checkpoint
 * shortens the caller's file path before handing off to AddLogExtended. All writes share LogLock,
 * so entries from different threads in this process don't interleave.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;

namespace GalleMex
{
    public static class Debugging
    {
        private static readonly object LogLock = new object();
        /// <summary>
        /// Gates AddLog only; AddLogExtended and Checkpoint write whatever its value.
        /// </summary>
        public static bool isDebug = false;

        public static void AddLog(string info)
        {
            if (!isDebug)
            {
                return;
            }
            lock (LogLock)
            {
                if (!Directory.Exists(FilePaths.Logs))
                {
                    Directory.CreateDirectory(FilePaths.Logs);
                }
                using (StreamWriter w = new StreamWriter(FilePaths.Log, true))
                {
                    w.WriteLine("[{0}]\t{1}", DateTime.Now, info);
                }
            }
        }

        /// <summary>
        /// C# fills memberName, filePath and lineNumber from the call site. The fixed prefix is cut
        /// only when the path is longer than it, so the logged path never ends up empty.
        /// </summary>
        public static void Checkpoint(string name = null, [CallerMemberName] string memberName = null, [CallerFilePath] string filePath = null, [CallerLineNumber] int lineNumber = 0)
        {
            if (filePath != null)
            {
                if (filePath.StartsWith("c:\\Build\\Code\\GalleMex\\src\\GalleMex\\") 
                    && filePath.Length > ("c:\\Build\\Code\\GalleMex\\src\\GalleMex\\".Length))
                {
                    filePath = filePath.Substring("c:\\Build\\Code\\GalleMex\\src\\GalleMex\\".Length);
                }
            }
            Debugging.AddLogExtended(
                exMessage: name,
                memberName: memberName,
                filePath: filePath,
                lineNumber: lineNumber
            );
        }

        public static void AddLogExtended(string exMessage = null, string exStackTrace = null, [CallerMemberName] string memberName = null, [CallerFilePath] string filePath = null, [CallerLineNumber] int lineNumber = 0)
        {
            StringBuilder error = new StringBuilder(1024);

            error.AppendFormat("[{0}] {1} (line {2})", DateTime.Now, filePath, lineNumber);

            if (!String.IsNullOrEmpty(exMessage))
            {
                error.AppendFormat("\r\n{0}", exMessage);
            }
            if (!String.IsNullOrEmpty(exStackTrace))
            {
                error.AppendFormat("\r\n{0}", exStackTrace);
            }

            lock (LogLock)
            {
                // An existing file for the day gets the entry appended as plain text. Otherwise
                // the file is created as an XML document whose Error element holds this first
                // entry, and later entries are appended as text after it.
                if (File.Exists(FilePaths.Log) == true)
                {
                    File.AppendAllText(FilePaths.Log, error?.ToString() + "\r\n");
                }
                else
                {
                    if (!Directory.Exists(FilePaths.Logs))
                    {
                        Directory.CreateDirectory(FilePaths.Logs);
                    }
                    using (
                        var sw = new System.Xml.XmlTextWriter(FilePaths.Log, System.Text.UTF8Encoding.UTF8))
                    {
                        sw.WriteStartElement("ErrorMessage");
                        sw.WriteElementString("Error", error.ToString());
                        sw.WriteEndElement();
                    }
                }
            }
        }
    }
}
