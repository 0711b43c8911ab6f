// Stand-in for ELMAH (Elmah.dll), which no registry here serves: only the members the code calls.
// ErrorLog.GetDefault gives the log named in the <elmah><errorLog type="..." .../></elmah> section (as ELMAH
// does: XmlFileErrorLog writes one XML file per error under logPath), else an in-memory log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Xml;

namespace Elmah
{
    public class Error
    {
        public Error(Exception e) : this(e, null) { }

        /// <summary>
        /// Only the user name is taken from the context in this stub; ELMAH's Error also copies the
        /// request's server variables, query string, form, cookies and status code.
        /// </summary>
        public Error(Exception e, HttpContext context)
        {
            if (e == null) throw new ArgumentNullException("e");
            Exception = e;
            Type = e.GetType().FullName;
            Message = e.Message;
            Source = e.Source;
            Detail = e.ToString();
            Time = DateTime.Now;
            HostName = Environment.MachineName;
            if (context != null && context.User != null && context.User.Identity != null) User = context.User.Identity.Name;
        }

        public Exception Exception { get; private set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public string Detail { get; set; }
        public DateTime Time { get; set; }
        public string HostName { get; set; }
        public string User { get; set; }
    }

    public abstract class ErrorLog
    {
        private static ErrorLog _default;
        private static readonly object _lock = new object();

        public string ApplicationName { get; set; }

        public abstract string Log(Error error);

        public static ErrorLog GetDefault(HttpContext context)
        {
            lock (_lock)
            {
                if (_default == null)
                {
                    var config = ConfigurationManager.GetSection("elmah/errorLog") as IDictionary;
                    var typeName = config == null ? null : (string)config["type"];
                    _default = string.IsNullOrEmpty(typeName)
                        ? new MemoryErrorLog()
                        : (ErrorLog)Activator.CreateInstance(System.Type.GetType(typeName, true), config);
                    _default.ApplicationName = config == null ? null : (string)config["applicationName"];
                }
                return _default;
            }
        }
    }

    public class MemoryErrorLog : ErrorLog
    {
        private readonly List<Error> _errors = new List<Error>();

        public MemoryErrorLog() { }

        /// <summary>
        /// The config is ignored, so this stub always keeps the last 500 errors. ELMAH's
        /// MemoryErrorLog reads a size attribute here, which defaults to 15 and is capped at 500.
        /// </summary>
        public MemoryErrorLog(IDictionary config) { }

        public override string Log(Error error)
        {
            lock (_errors)
            {
                if (_errors.Count == 500) _errors.RemoveAt(0);
                _errors.Add(error);
            }
            return Guid.NewGuid().ToString();
        }
    }

    public class XmlFileErrorLog : ErrorLog
    {
        private readonly string _logPath;

        public XmlFileErrorLog(IDictionary config)
        {
            var logPath = (string)config["logPath"];
            if (string.IsNullOrEmpty(logPath)) throw new ConfigurationErrorsException("XmlFileErrorLog needs a logPath.");
            _logPath = logPath.StartsWith("~/") && HostingEnvironment.IsHosted ? HostingEnvironment.MapPath(logPath) : logPath;
        }

        public override string Log(Error error)
        {
            var id = Guid.NewGuid().ToString();
            Directory.CreateDirectory(_logPath);
            var file = Path.Combine(_logPath, string.Format("error-{0:yyyy-MM-ddHHmmssZ}-{1}.xml", error.Time.ToUniversalTime(), id));
            using (var writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("error");
                writer.WriteAttributeString("errorId", id);
                writer.WriteAttributeString("application", ApplicationName ?? "");
                writer.WriteAttributeString("host", error.HostName ?? "");
                writer.WriteAttributeString("type", error.Type ?? "");
                writer.WriteAttributeString("message", error.Message ?? "");
                writer.WriteAttributeString("source", error.Source ?? "");
                writer.WriteAttributeString("detail", error.Detail ?? "");
                writer.WriteAttributeString("user", error.User ?? "");
                writer.WriteAttributeString("time", XmlConvert.ToString(error.Time, XmlDateTimeSerializationMode.Local));
                writer.WriteEndElement();
            }
            return id;
        }
    }

    // Reads <elmah><errorLog .../></elmah>: the element's attributes, as ELMAH's own section handler does.
    public class ErrorLogSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var config = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (XmlAttribute attribute in section.Attributes)
                config[attribute.Name] = attribute.Value;
            return config;
        }
    }
}
