/*
 * Keeps one logger per name, which the subclass's CreateLogger builds on first request and a
 * dictionary caches. Every Log call goes out to all loggers created so far. AddLogger attaches a
 * target to a named logger and creates that logger first if needed. Until some logger has been
 * requested, Log calls write nothing.
 */
using System.Collections.Generic;
using System.Text;
using System;

namespace Briraria.Diagnostics
{
    /// <summary>
    /// Base class implementation for the ILogProvider
    /// </summary>
    public abstract class LogProvider : ILogProvider
    {
        #region Public Methods

        public abstract void Configure();
        public abstract void Configure(string fileName);
        
        public void AddLogger(string loggerName, LoggerTargets loggerTarget, string source)
        {
            var loggerInstance = GetLogger(loggerName);
            loggerInstance.AddLoggerTarget(loggerTarget, source);
        }

        public ILogger GetLogger(string loggerName)
        {
            ILogger logger;
            if (!_loggers.TryGetValue(loggerName, out logger))
            {
                logger = CreateLogger(loggerName);
                _loggers.Add(loggerName, logger);
            }
            return logger;
        }


        public void Log(LogEntry logEntry, LogLevel logLevel)
        {
            foreach (var logger in _loggers)
            {
                logger.Value.Log(logEntry, logLevel);
            }
        }

        public void Log(LogEntry logEntry)
        {
            this.Log(logEntry, LogLevel.Information);
        }

        public void Log(string message, LogLevel logLevel)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine();
            // Puts the text between a leading blank line and a dashed separator, so the entry
            // stands as its own block in the output.
            stringBuilder.Append("Log Message: " + message).AppendLine();
            stringBuilder.Append("-------------");
            Log(new LogEntry(stringBuilder.ToString(), DateTime.Now), logLevel);
        }

        public void Log(string message)
        {
            // Plain string messages default to Debug here, while the LogEntry overloads default to
            // Information.
            this.Log(message, LogLevel.Debug);
        }
       
        #endregion

        #region Protected Methods

        protected abstract ILogger CreateLogger(string loggerName);

        #endregion

        #region Private Fields

        private readonly Dictionary<string, ILogger> _loggers = new Dictionary<string, ILogger>();

        #endregion
    }
}
