/*
 * Wraps a System.Diagnostics TraceSource under a given name and writes LogEntry records to it. On
 * construction it checks whether the system.diagnostics configuration section lists a source with
 * this name. If it does, the configured listeners and level stay as they are. If not, the Default
 * listener is removed and the level is set to Warning, so output goes only to targets added
 * through AddLoggerTarget. Every Log overload ends in PersistLog, which maps the LogLevel to a
 * TraceEventType, then writes and flushes under a lock.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;

namespace Briraria.Diagnostics
{
    public class TraceSourceLogger : ILogger, IDisposable
    {
        #region Public Methods

        public void Dispose()
        {
            // Closing the source flushes and closes its listeners, including any file opened by
            // AddTextFileListener.
            _traceSource.Close();
        }
        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                return _traceSource.Name;
            }
        }

        public void Log(LogEntry logEntry, LogLevel logLevel)
        {
            // The write happens on the caller's thread, before Log returns.
            LogAsync(logEntry, logLevel);
        }

        public void Log(LogEntry logEntry)
        {
            this.Log(logEntry, LogLevel.Information);
        }

        public void Log(string message, LogLevel logLevel)
        {
            this.Log(new LogEntry(message, DateTime.Now), logLevel);
        }

        public void Log(string message)
        {
            // Plain string messages default to Information in this class.
            this.Log(message, LogLevel.Information);
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Expects the system.diagnostics section in app.config to control log level and
        /// which listeners should receive events for this particular source.
        /// If the source is not configured there, the Default listener is removed
        /// and the log level is set to Warning.
        /// </summary>
        /// <param name="name"></param>
        public TraceSourceLogger(string name)
        {
            _traceSource = new TraceSource(name);
            var appConfigSources = GetApplicationConfigDiagnosticsSectionSources();
            if (appConfigSources.Contains(name))
            {
                this.HasApplicationConfigDiagnosticsSection = true;
            }
            else
            {
                // Once the Default listener is gone, events no longer reach debug output. With the
                // level at Warning, only Warning, Error and Critical events pass.
                _traceSource.Listeners.Remove(DefaultTraceListenerName);
                _traceSource.Switch.Level = SourceLevels.Warning;
            }
        }
        #endregion
        
        public void AddLoggerTarget(LoggerTargets loggerTarget, string source)
        {
            switch (loggerTarget)
            {
                case LoggerTargets.TextFile:
                    this.AddTextFileListener(source);
                    break;
                case LoggerTargets.WindowsEvents:
                    this.AddEventLogListener(source);
                    break;
                default:
                    // Only TextFile and WindowsEvents are handled; any other value throws.
                    throw new ArgumentOutOfRangeException("loggerTarget");
            }
        }

        public void SetLogLevel(LogLevel logLevel)
        {
            // Any LogLevel not listed below leaves the current switch level unchanged; Debug maps
            // to Verbose.
            switch (logLevel)
            {
                case LogLevel.Fatal:
                    _traceSource.Switch.Level = SourceLevels.Critical;
                    break;
                case LogLevel.Error:
                    _traceSource.Switch.Level = SourceLevels.Error;
                    break;
                case LogLevel.Warning:
                    _traceSource.Switch.Level = SourceLevels.Warning;
                    break;
                case LogLevel.Information:
                    _traceSource.Switch.Level = SourceLevels.Information;
                    break;
                case LogLevel.Debug:
                    _traceSource.Switch.Level = SourceLevels.Verbose;
                    break;
            }
        }

        #region Private Methods

        // log to the .Net framework TraceSource
        private void PersistLog(LogEntry logEntry, LogLevel logLevel)
        {
            // Information is the fallback for a LogLevel not matched below.
            var traceEventType = TraceEventType.Information;
            switch (logLevel)
            {
                case LogLevel.Fatal:
                    traceEventType = TraceEventType.Critical;
                    break;
                case LogLevel.Error:
                    traceEventType = TraceEventType.Error;
                    break;
                case LogLevel.Warning:
                    traceEventType = TraceEventType.Warning;
                    break;
                case LogLevel.Information:
                    traceEventType = TraceEventType.Information;
                    break;
                case LogLevel.Debug:
                    traceEventType = TraceEventType.Verbose;
                    break;
            }
            // Any exception from the source or its listeners is swallowed, so a failing target
            // never reaches the caller.
            try
            {
                // TraceSource is not thread-safe
                lock (_traceSourceLock)
                {
                    // Writes with event id 0 and text from LogEntry.ToString, then flushes at once
                    // so file listeners hold the line even if the process ends soon after.
                    _traceSource.TraceEvent(traceEventType, 0, logEntry.ToString());
                    _traceSource.Flush();
                }
                
            }
            catch (Exception)
            {
            }
        }

        private void LogAsync(LogEntry logEntry, LogLevel logLevel)
        {
            PersistLog(logEntry, logLevel);
        }

        private static List<string> GetApplicationConfigDiagnosticsSectionSources()
        {
            var result = new List<string>();

            try
            {
                // Reads the executable's configuration merged with the per-user roaming and local
                // files. Any failure, such as a missing section, is caught and gives an empty
                // list, so the source is treated as unconfigured.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                var diagnosticsSection = config.GetSection(DiagnosticsSectionName);
                var diagnosticsSectionSources = diagnosticsSection.ElementInformation.Properties[DiagnosticsSectionSourcesName];
                if (diagnosticsSectionSources != null)
                {
                    // The sources property holds a collection; the name property of each element
                    // is collected, and elements without one are skipped.
                    var value = diagnosticsSectionSources.Value as ConfigurationElementCollection;
                    if (value != null)
                        result.AddRange(
                            value.Cast<ConfigurationElement>().Select(
                                sourceElement => sourceElement.ElementInformation.Properties["name"]).
                                Where(sourceElmentName => sourceElmentName != null).
                                Select(sourceElmentName => sourceElmentName.Value.ToString()));
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        private void AddTextFileListener(string fileName)
        {
            TextWriterTraceListener tTextWriterTraceListener = new TextWriterTraceListener(fileName);
            _traceSource.Listeners.Add(tTextWriterTraceListener);
        }

        private void AddEventLogListener(string source)
        {

            // The first time the EtsLog event source is missing, it is registered in a log of the
            // same name.
            if (!EventLog.SourceExists(DefaultEventLogSourceName))

                EventLog.CreateEventSource(DefaultEventLogSourceName, DefaultEventLogSourceName);

            EventLogTraceListener eventLogTraceListener

                                   = new EventLogTraceListener(source);

            // The listener's EventLog is replaced by one whose Source is EtsLog, so entries are
            // written under that source rather than the source argument.
            eventLogTraceListener.EventLog = new EventLog { Source = DefaultEventLogSourceName };
            _traceSource.Listeners.Add(eventLogTraceListener);
        }
        #endregion

        #region Private Fields

        // Constants for DiagnosticsSection elements and attributes
        private const string DefaultTraceListenerName = "Default";
        private const string DefaultEventLogSourceName = "EtsLog";
        private const string DiagnosticsSectionName = "system.diagnostics";
        private const string DiagnosticsSectionSourcesName = "sources";

        /// <summary>
        /// One TraceSource per logger, shared by every Log call and guarded by _traceSourceLock
        /// during writes.
        /// </summary>
        private readonly TraceSource _traceSource;
        private readonly object _traceSourceLock = new object();
        #endregion

        /// <summary>
        /// True only when the constructor found this logger's name among the configured sources.
        /// </summary>
        public bool HasApplicationConfigDiagnosticsSection
        {
            get; private set;
        }
    }
}
