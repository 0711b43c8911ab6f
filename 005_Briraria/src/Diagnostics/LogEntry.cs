/*
 * Holds one log record (category, message, time) and formats it as the text block that the trace
 * loggers write.
 */
using System;

namespace Briraria.Diagnostics
{
   public class LogEntry
   {
      public string Category { get; set; }
      public string Message { get; set; }
      public DateTime DateTime { get; set; }

      public LogEntry(string category, string message, DateTime dateTime)
      {
         Category = category;
         Message = message;
         DateTime = dateTime;
      }

      public LogEntry(string message, DateTime dateTime) : this(string.Empty, message, dateTime)
      { }

      public LogEntry(string message) : this(message, DateTime.Now)
      { }

      public override string ToString()
      {
         // Output starts with a newline and reads "yyyy/MM/dd HH:mm:ss - Category - Message"; with
         // the two-argument constructors the category part is empty, so two dashes stand side by
         // side.
         return string.Format("{0}{1:yyyy/MM/dd HH:mm:ss} - {2} - {3}",

            Environment.NewLine,
            DateTime,
            Category,
            Message);
      }
   }
}
