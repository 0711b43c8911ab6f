/*
 * Supplies TraceSourceLogger instances to the base registry and configures them only through the
 * application's config file: Configure() reloads it, while the file-name overload always throws.
 */
using System;

namespace Briraria.Diagnostics
{
   public class TraceSourceLogProvider : LogProvider
   {
      protected override ILogger CreateLogger(string loggerName)
      {
         return new TraceSourceLogger(loggerName);
      }

      public override void Configure()
      {
         System.Diagnostics.Trace.Refresh();
      }

      public override void Configure(string fileName)
      {
         throw new NotSupportedException("Configuration File not supported, please use App.config file.");
      }
   }
}
