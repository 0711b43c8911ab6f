/*
 * Appends lines of text to a per-day log file in a Logs folder under the application's base
 * directory. Each AppendText call runs under one lock. It makes sure the folder exists and grants
 * the current Windows user full control. Then it opens the day's file for appending, writes one
 * line and closes the file. StartLog and EndLog write banner lines through the same path.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;

namespace WinKartWebService.Infrastructure.Logger
{
    public static class Logger
    {
        #region Private Function

        /// <summary>
        /// The lock serializes writers within this process only.
        /// </summary>
        private static readonly object _logLock = new object();

        /// <summary>
        /// Each get opens a new writer on the day's file, named Log followed by a two-digit year,
        /// month and day; the caller owns it and must close it.
        /// </summary>
        private static StreamWriter SingleStreamWriter
        {
            get
            {
                string baseDir = GetDirectoryWithFullControlPrivilege("Logs");
                string fileName = string.Format("{0}\\Log{1:yyMMdd}.txt", baseDir, DateTime.Now);
                StreamWriter _sw;
                if (File.Exists(fileName))
                    _sw = new StreamWriter(fileName, true);
                else
                {
                    // Creating and disposing the empty file releases its handle before the writer
                    // opens it.
                    File.Create(fileName).Dispose();
                    _sw = new StreamWriter(fileName);
                }

                return _sw;
            }
        }

        #endregion

        #region Public Function

        public static void AppendText(string text)
        {
            lock (_logLock)
            {
                var sw = SingleStreamWriter;
                sw.WriteLine(text);
                sw.Close();
                sw.Dispose();
            }
        }

        public static void StartLog(string title = "")
        {
            AppendText(string.Format("==============={0} - {1:G}===============", title, DateTime.Now));
        }

        public static void EndLog()
        {
            AppendText("============================================================");
        }

        #endregion
        
        #region Operation on a directory
        public static string GetDirectoryWithFullControlPrivilege(string directoryName)
        {
            var dirName = AppDomain.CurrentDomain.BaseDirectory + @"\" + directoryName;
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(dirName);
            try
            {
                var securityIdentifier = WindowsIdentity.GetCurrent().User;
                var dinfo = Directory.GetAccessControl(dirName);
                FileSystemAccessRule fsAccessRule = new FileSystemAccessRule(
                    securityIdentifier,
                    FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None,
                    AccessControlType.Allow);

                dinfo.AddAccessRule(fsAccessRule);
                Directory.SetAccessControl(dirName, dinfo);

                return dirName;
            }
            catch
            {
                // If reading or changing the folder's access rules fails, the path is still
                // returned, so logging goes on with whatever rights the folder already has.
                return dirName;
            }
        }
        #endregion
     }
 }
