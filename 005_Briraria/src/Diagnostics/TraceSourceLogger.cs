/*
 * Wraps a System.Diagnostics TraceSource so the provider can write entries to it, add text-file or
 * event-log listeners and change the level at run time. The constructor checks whether the app
 * configuration declares a source of the same name: if so, the config's listeners and switch are
 * kept; if not, the default listener is removed and the level starts at Warning. Every write maps
 * LogLevel to a TraceEventType and goes through PersistLog under a lock.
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

      #region Members

      private const string DefaultTraceListenerName = "Default";
      private const string DefaultEventLogSourceName = "EtsLog";
      private const string DiagnosticsSectionName = "system.diagnostics";
      private const string DiagnosticsSectionSourcesName = "sources";

      private readonly TraceSource _traceSource;
      /// <summary>
      /// Serialises TraceEvent and Flush so concurrent callers take turns writing to and flushing
      /// the shared listeners.
      /// </summary>
      private readonly object _traceSourceLock = new object();
      #endregion

      #region CTORs

      public TraceSourceLogger(string name)
      {
         _traceSource = new TraceSource(name);

         List<string> sources = GetApplicationConfigDiagnosticsSectionSources();
         if (sources.Contains(name))
         {
            HasApplicationConfigDiagnosticsSection = true;
         }
         else
         {
            // Without a config entry the source carries only the default listener; removing it
            // leaves no output until AddLoggerTarget adds one.
            _traceSource.Listeners.Remove(DefaultTraceListenerName);

            // Information and Debug writes are dropped until SetLogLevel lowers the threshold; for
            // example Log("text") is traced as Information and filtered out.
            _traceSource.Switch.Level = SourceLevels.Warning;
         }
      }

      #endregion

      public void Dispose()
      {
         _traceSource.Close();
      }

      public string Name
      {
         get
         {
            return _traceSource.Name;
         }
      }

      private void PersistLog(LogEntry logEntry, LogLevel logLevel)
      {
         TraceEventType traceEventType = TraceEventType.Information;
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

         try
         {
            lock (_traceSourceLock)
            {
               // Event id is always 0 and the text is the entry's formatted string.
               _traceSource.TraceEvent(traceEventType, 0, logEntry.ToString());

               // Flushing after each event pushes it to the listeners' outputs at once instead of
               // leaving it buffered.
               _traceSource.Flush();
            }
         }
         catch (Exception ex)
         {
            // Any listener failure surfaces as a plain Exception carrying only the original
            // message.
            throw new Exception(ex.Message);
         }
      }

      private void LogAsync(LogEntry logEntry, LogLevel logLevel)
      {
         PersistLog(logEntry, logLevel);
      }

      public void Log(LogEntry logEntry, LogLevel logLevel)
      {
         LogAsync(logEntry, logLevel);
      }

      public void Log(LogEntry logEntry)
      {
         Log(logEntry, LogLevel.Information);
      }

      public void Log(string message, LogLevel logLevel)
      {
         Log(new LogEntry(message, DateTime.Now), logLevel);
      }

      public void Log(string message)
      {
         Log(message, LogLevel.Information);
      }

      public void AddLoggerTarget(LoggerTargets loggerTarget, string source)
      {
         switch (loggerTarget)
         {
            case LoggerTargets.TextFile:
               AddTextFileListener(source);
               break;
            case LoggerTargets.WindowsEvents:
               AddEventLogListener(source);
               break;
            default:
               throw new ArgumentOutOfRangeException("loggerTarget");
         }
      }

      public void SetLogLevel(LogLevel logLevel)
      {

         // Each LogLevel maps to the SourceLevels of the same severity, and a SourceLevels value
         // passes everything more severe too, so Error also lets Critical events through.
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

      public bool HasApplicationConfigDiagnosticsSection
      {
         get;
         private set;
      }

      #region AppConfigDiagnostics

      private static List<string> GetApplicationConfigDiagnosticsSectionSources()
      {
         List<string> sources = new List<string>();
         try
         {
            // PerUserRoamingAndLocal yields the merged machine, application and user
            // configuration, so a sources entry in any of them counts.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            ConfigurationSection diagnosticsSection = config.GetSection(DiagnosticsSectionName);
            // A missing system.diagnostics section leaves diagnosticsSection null; the resulting
            // exception is caught below, leaving the list empty.
            PropertyInformation sourcesProperty = diagnosticsSection.ElementInformation.Properties[DiagnosticsSectionSourcesName];
            if (sourcesProperty != null)
            {
               var value = sourcesProperty.Value as ConfigurationElementCollection;
               if (value != null)
                  sources.AddRange(from sourceElement in value.Cast<ConfigurationElement>()
                                   let sourceElmentName = sourceElement.ElementInformation.Properties["name"]
                                   where sourceElmentName != null
                                   select sourceElmentName.Value.ToString());
            }
         }
         catch (Exception)
         {
            //...Ignore any exceptions and assume there are no diagonstics section in the attached configuration file.
         }

         return sources;
      }
      #endregion

      #region Add Targets

      private void AddTextFileListener(string fileName)
      {
         // The listener writes to the named file, appending to any existing content.
         var traceListener = new TextWriterTraceListener(fileName);
         _traceSource.Listeners.Add(traceListener);
      }

      private void AddEventLogListener(string source)
      {
         // The EtsLog source is registered, with a log of the same name, before the first
         // event-log listener is attached.
         if (!EventLog.SourceExists(DefaultEventLogSourceName))
            EventLog.CreateEventSource(DefaultEventLogSourceName, DefaultEventLogSourceName);

         // The EventLog set in the initializer replaces the one the constructor built from source,
         // so entries are written under EtsLog whatever source is passed.
         var traceListener = new EventLogTraceListener(source) { EventLog = new EventLog { Source = DefaultEventLogSourceName } };
         _traceSource.Listeners.Add(traceListener);
      }
      #endregion
   }
}
