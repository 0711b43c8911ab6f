/*
 * Keeps a registry of named loggers, created on demand by a subclass, and fans every log call out
 * to all of them; the two file-path overloads bypass the loggers and append formatted text
 * straight to a file. GetLogger is the only place loggers are created and stored, and AddLogger
 * goes through it, so a target can be added to a name that was never requested before. Log calls
 * made before any logger exists do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace Briraria.Diagnostics
{
   public abstract class LogProvider : ILogProvider
   {
      /// <summary>
      /// Keyed by logger name with the default case-sensitive comparer, so "App" and "app" are
      /// separate loggers.
      /// </summary>
      private readonly Dictionary<string, ILogger> _loggers = new Dictionary<string, ILogger>();

      public abstract void Configure();

      public abstract void Configure(string fileName);

      public void AddLogger(string loggerName, LoggerTargets loggerTarget, string source)
      {
         ILogger logger = GetLogger(loggerName);

         logger.AddLoggerTarget(loggerTarget, source);
      }

      public ILogger GetLogger(string loggerName)
      {
         ILogger logger;

         // The first request for a name builds the logger through CreateLogger and caches it;
         // later requests return that same instance.
         if (!_loggers.TryGetValue(loggerName, out logger))
         {
            logger = CreateLogger(loggerName);

            _loggers.Add(loggerName, logger);
         }

         return logger;
      }

      protected abstract ILogger CreateLogger(string loggerName);

      public void Log(LogEntry logEntry, LogLevel logLevel)
      {
         // Every registered logger receives the entry at the same level; deciding whether to keep
         // it is left to each logger.
         foreach (var keyValuePairLogger in _loggers)
         {
            keyValuePairLogger.Value.Log(logEntry, logLevel);
         }
      }

      public void Log(LogEntry logEntry)
      {
         // Information is the default level for entries, while Log(string) below uses Debug.
         Log(logEntry, LogLevel.Information);
      }

      public void Log(string message, LogLevel logLevel)
      {
         // The message is wrapped between dashed lines; the LogEntry gets an empty Category and
         // the current time.
         StringBuilder sbLog = new StringBuilder();
         sbLog.AppendLine("----------");
         sbLog.Append("Log Message: " + message).AppendLine();
         sbLog.Append("----------");
         Log(new LogEntry(sbLog.ToString(), DateTime.Now), logLevel);
      }

      public void Log(Exception ex, string path, string title)
      {
         MethodBase method = ex.TargetSite;
         StringBuilder msg = new StringBuilder();
         // With no TargetSite nothing is formatted, yet the file is still opened and a blank line
         // appended.
         if (method != null)
         {
            StackTrace stackTrace = new StackTrace(ex, true);
            StackFrame frame = stackTrace.GetFrame(0);
            // Frame 0 is the frame where the exception was thrown; the line number is 0 when no
            // symbol file supplies line information.
            int lineNo = frame.GetFileLineNumber();

            msg.AppendLine();
            msg.AppendLine("====================================================");
            msg.AppendLine("DateTime : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            msg.AppendLine("====================================================");
            msg.AppendLine("Title : " + title + " \n ");
            msg.AppendLine("----------------------------------------------------");

            if (method.ReflectedType != null)
            {
               msg.AppendLine("NameSpace : " + method.ReflectedType.Namespace);
               msg.AppendLine("Class Name : " + method.ReflectedType.Name);
            }
            msg.AppendLine("Method Name : " + method.Name);
            msg.AppendLine("Exception accoured in line number : " + lineNo.ToString());
            msg.AppendLine("Error Message : " + ex.Message);
            msg.AppendLine("====================================================");
         }
         // Append mode creates the file when missing and adds to its end otherwise; disposing the
         // writer flushes the text.
         using (var fs = new FileStream(path, FileMode.Append, FileAccess.Write))
         {
            using (var sw = new StreamWriter(fs))
            {
               sw.WriteLine(msg);
            }
         }
      }

      public void Log(string path, string title)
      {
         StringBuilder msg = new StringBuilder();

         msg.AppendLine("DateTime : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
         msg.AppendLine(" ---------------------\n ");
         msg.AppendLine("Title : " + title + " \n ");
         msg.AppendLine(" ---------------------\n ");

         using (var fs = new FileStream(path, FileMode.Append, FileAccess.Write))
         {
            using (var sw = new StreamWriter(fs))
            {
               sw.WriteLine(msg);
            }

         }
      }


      public void Log(string message)
      {
         // Plain messages go out at Debug level, so a logger with a stricter threshold drops them.
         Log(message, LogLevel.Debug);
      }
   }
}


namespace Briraria.Diagnostics
{
    public enum LoggerTargets { TextFile, WindowsEvents }

    /// <summary>
    /// Lower numbers are more severe: Fatal is 0 and Debug is 4.
    /// </summary>
    public enum LogLevel { Fatal = 0, Error = 1, Warning = 2, Information = 3, Debug = 4}

    public interface ILogProvider
    {
        void Configure();
        void Configure(string fileName);

        void AddLogger(string loggerName,LoggerTargets loggerTarget, string source);
        ILogger GetLogger(string loggerName);
        void Log(LogEntry logEntry, LogLevel logLevel);
        void Log(LogEntry logEntry);
        void Log(string message, LogLevel logLevel);
        void Log(string message);
        void Log(Exception ex, string filePath, string title);
        void Log(string filePath, string title);
    }

    public interface ILogger
    {
        string Name { get; }
        bool HasApplicationConfigDiagnosticsSection { get; }

        void Log(LogEntry logEntry, LogLevel logLevel);
        void Log(LogEntry logEntry);
        void Log(string message, LogLevel logLevel);
        void Log(string message);
        void AddLoggerTarget(LoggerTargets loggerTarget, string source);
        void SetLogLevel(LogLevel logLevel);
    }
}
