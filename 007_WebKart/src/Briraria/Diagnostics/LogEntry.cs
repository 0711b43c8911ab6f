using System;
namespace Briraria.Diagnostics
{
    /// <summary>
    /// Log Entry class, used to save the information we are logging
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// The categori for this record e.g."CustomerModule"
        /// </summary>
        public string Category
        {
            get; set;
        }

        /// <summary>
        /// The message we going to save in the log
        /// </summary>
        public string Message
        {
            get; set;
        }

        /// <summary>
        /// The date/time of the event
        /// </summary>
        public DateTime DateTime
        {
            get; set;
        }        

        /// <summary>
        /// Default Log entry constructor
        /// </summary>
        /// <param name="category"></param>
        /// <param name="message"></param>
        /// <param name="dateTime"></param>
        public LogEntry(string category, string message, DateTime dateTime)
        {
            Category = category;
            Message = message;
            DateTime = dateTime;
        }

        /// <summary>
        /// Category is left empty, so the formatted line shows an empty segment between the two
        /// dashes.
        /// </summary>
        public LogEntry(string message, DateTime dateTime) : this(string.Empty, message, dateTime)
        {
        }

        /// <summary>
        /// Stamps local time at construction, not when the entry is written.
        /// </summary>
        public LogEntry(string message) : this(message, DateTime.Now)
        {
        }

        /// <summary>
        /// Leading newline puts every entry on its own line, e.g. "2024/01/05 14:03:09 - Orders -
        /// saved" after a break.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1:yyyy/MM/dd HH:mm:ss} - {2} - {3}",
                System.Environment.NewLine, DateTime, Category, Message);
        }
    }
}
