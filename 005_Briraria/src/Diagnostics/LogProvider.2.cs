using System;

namespace Briraria.Diagnostics
{
    public enum LoggerTargets { TextFile, WindowsEvents }

    /// <summary>
    /// Lower values are more severe, from Fatal 0 to Debug 4.
    /// </summary>
    public enum LogLevel { Fatal = 0, Error = 1, Warning = 2, Information = 3, Debug = 4}

    public interface ILogProvider
    {
        void Configure();
        void Configure(string fileName);

        /// <summary>
        /// The logger name given here is the key later passed to GetLogger.
        /// </summary>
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
