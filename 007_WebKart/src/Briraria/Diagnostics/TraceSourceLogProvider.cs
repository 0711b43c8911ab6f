/*
 * Supplies a TraceSourceLogger for each logger name the LogProvider cache asks for. Configuration
 * works only through the application config file: Configure reloads trace settings through
 * Trace.Refresh, and the file-name overload always throws NotSupportedException.
 */
using System;
using System.Diagnostics;

namespace Briraria.Diagnostics
{
    /// <summary>
    /// NET Trace source log provider
    /// </summary>
    public class TraceSourceLogProvider : LogProvider
    {
        #region Public Methods

        protected override ILogger CreateLogger(string loggerName)
        {
            return new TraceSourceLogger(loggerName);
        }
        #endregion

        #region Constructor

        public TraceSourceLogProvider()
        {
            
        }

        public override void Configure()
        {
            Trace.Refresh();
        }

        public override void Configure(string fileName)
        {
            throw new NotSupportedException("Configuration File not supported, please use App.config file.");
        }

        #endregion
    }
}
