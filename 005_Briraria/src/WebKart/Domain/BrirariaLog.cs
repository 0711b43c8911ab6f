/*
 * Writes log entries through one lazily created TraceSourceLogProvider shared by all callers. The
 * two overloads without a path write only when the ActiveLogger app setting is on and an HTTP
 * request is in progress, and they send entries to Errors.txt at the web root.
 */
using System;
using System.Configuration;
using Briraria.Diagnostics;
using System.Web;

namespace Briraria.WebKart.Domain
{
    public static class BrirariaLog
    {
        private static object logLock = new object();

        private static ILogProvider _logProvider;
        public static ILogProvider LogProvider
        {
            get
            {
                // Created on first access and reused afterwards, so every overload logs through
                // the same provider.
                if (_logProvider == null)
                {
                    _logProvider = new TraceSourceLogProvider();

                    _logProvider.GetLogger("DefaultLogger");
                }

                return _logProvider;
            }
        }

        public static void Log(Exception ex, string title)
        {
            string activeLogger = ConfigurationManager.AppSettings["ActiveLogger"];

            // Any value other than missing, empty or "0" turns logging on, so "1" and "false" both
            // enable it.
            bool isActiveLogger = (activeLogger != null && activeLogger != "0" && activeLogger != string.Empty);

            if (isActiveLogger)
            {
                // MapPath needs the current request, so outside one the entry is dropped without
                // error.
                if (HttpContext.Current != null)
                {
                    string fileAddress = HttpContext.Current.Server.MapPath("~/Errors.txt");
                    LogProvider.Log(ex, fileAddress, title);
                }
            }
        }

        public static void Log(string title)
        {
            string activeLogger = ConfigurationManager.AppSettings["ActiveLogger"];

            bool isActiveLogger = ( activeLogger != null && activeLogger != "0"  && activeLogger!=string.Empty);

            if (isActiveLogger)
            {
                if (HttpContext.Current != null)
                {
                    string fileAddress = HttpContext.Current.Server.MapPath("~/Errors.txt");
                    LogProvider.Log(fileAddress, title);
                }
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one has no request check and writes to the path the
        /// caller gives.
        /// </summary>
        public static void Log(string title, string path)
        {
            string activeLogger = ConfigurationManager.AppSettings["ActiveLogger"];
            LogProvider.Log(path, title);
        }
    }
}
