/*
 * Appends timestamped lines to named log files under the user's application data folder, in a
 * subfolder built from the nested Settings names. The static constructor sets up a cache of
 * instances keyed by path and a default log named after today's date. FromName builds a path and
 * hands it to FromPath, which reuses or creates the instance, makes it Current and rolls an
 * oversized file over to ".bak". Each WriteLine opens, appends to and closes the file, ignoring
 * any error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GarviRo.Diagnostics
{
    public class LogFile
    {
        public static LogFile Default { get; private set; }
        public static LogFile Current { get; private set; }
        public string FilePath { get; private set; }

        private LogFile(string filePath)
        {
            FilePath = filePath;
            // Registering here lets FromPath find this instance later. Keys are compared as exact
            // strings, so a differently cased or relative path gets its own instance.
            LogFiles[filePath] = this;
        }

        static LogFile()
        {
            LogFiles = new Dictionary<string, LogFile>();
            // Default's path uses the Settings values in force when this runs; later Settings
            // changes only affect later FromName calls.
            Default = FromName(DateTime.Today.ToString("yyyyMMdd"));
        }

        private static Dictionary<string, LogFile> LogFiles { get; set; }

        public static LogFile FromName (string name)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string appPath = Path.Combine(appData, Settings.CompanyName);
            string logPath = Path.Combine(appPath, Settings.ApplicationName);

            string filePath = Path.Combine(logPath, name + ".log");

            return FromPath (filePath);
        }

        public static LogFile FromPath (string filePath)
        {
            if (LogFiles.ContainsKey (filePath)) {
                // Current moves on every call, even for a cached instance.
                Current = LogFiles[filePath];
            } else {
                Current = new LogFile (filePath);
            }

            // The size check runs on each call, not only when the instance is created.
            Current.CheckLogFileOnDisk ();

            return Current;
        }

        public static class Settings
        {
            static Settings() {
                CompanyName = "GarviRo";
                ApplicationName = "Default";
            }

            public static string CompanyName { get; set; }
            public static string ApplicationName { get; set; }
        }

        public void WriteLine (string message)
        {
            try {
                // The writer is opened in append mode per call and closed in finally, so the file
                // is not held open between writes. The folder is made on the first write.
                Directory.CreateDirectory (Path.GetDirectoryName (FilePath));
                Log = new StreamWriter(FilePath, true);

                string timestamp = string.Format ("{0}: ", DateTime.Now.ToString ("T",
                                                                                  DateTimeFormatInfo.InvariantInfo));

                Log.Write (timestamp);
                // Only "\r\n" breaks get the prefix, so "a\r\nb" is written as "HH:mm:ss: a" then
                // "HH:mm:ss: b". A lone "\n" is left as it is.
                Log.WriteLine (message.Replace ("\r\n", "\r\n" + timestamp));
            }
            catch {
            }
            finally {
                // Log stays null if the StreamWriter constructor threw.
                if (Log != null) {
                    Log.Close ();
                    Log = null;
                }
            }
        }

        public void WriteLine (string format, params object[] args)
        {
            WriteLine (string.Format (format, args));
        }

        public void WriteLine()
        {
            WriteLine (string.Empty);
        }

        protected StreamWriter Log { get; set; }

        private void CheckLogFileOnDisk ()
        {
            bool backup = false;

            try {
                FileInfo file = new FileInfo(FilePath);
                // The limit is 204800 bytes. If reading the file fails, backup stays false.
                backup = file.Exists && (file.Length > (200L * 1024L));
            } catch {}

            if (backup) {
                BackupLogFileOnDisk ();
            }
        }

        private void BackupLogFileOnDisk ()
        {
            try {
                if (File.Exists (FilePath)) {
                    string backup = FilePath + ".bak";

                    // File.Move fails when the target exists, so the older backup is deleted and
                    // only one is kept.
                    if (File.Exists (backup)) {
                        File.Delete (backup);
                    }

                    File.Move (FilePath, backup);
                }
            } catch {}
        }
    }
}
