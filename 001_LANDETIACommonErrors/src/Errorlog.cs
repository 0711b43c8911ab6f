namespace LANDETIA.Common.Errors 
{
	using System;
	using System.Xml;
    using System.IO;
    using System.Text;

	/// <summary>
    /// This class is the class used to save exceptions to the log-file locate in the logFileName.
    /// The format of the log file is:
    /// 
    /// <exception>
    /// 	<time></time>
    ///     <description></description>
    ///     <method></method>
    ///     <helplink></helplink>
    ///     <trace></trace>
    /// </exception>
    /// 
    /// This is done to be able to read the file as an XML document.
    /// </summary>
    public class ErrorLog
    {
        #region Constants

        public const string XML_ERRORLOG = "errorlog";
        [Obsolete("DTDs are replaced by XML Schema. Next release of LANDETIA.Common library will user XML Schema", false)]
        public const string XML_ERRORLOG_DOCTYPE = "errorlog";
        [Obsolete("DTDs are replaced by XML Schema. Next release of LANDETIA.Common library will user XML Schema", false)]
        public const string XML_ERRORLOG_DTD = "errorlog.dtd";
        //Element tags
        public const string XML_EXCEPTION = "exception";
        public const string XML_EXCEPTION_TIME = "time";
        public const string XML_EXCEPTION_DESCRIPTION = "description";
        public const string XML_EXCEPTION_METHOD = "method";
        public const string XML_EXCEPTION_HELPLINK = "helplink";
        public const string XML_EXCEPTION_TRACE = "trace";
        #endregion Constants

        #region Members

        //errorlog
        protected string m_logFileName;

        #endregion Members
    
        #region Constructors
        /// <summary>
        /// Constructor that sets log filename.
        /// Creates the logfile if it does not exist.
        /// </summary>
        /// <param name="LogFileName">Name of the log file.</param>
        public ErrorLog(string LogFileName)
        {
            m_logFileName = LogFileName;
            // An existing file is used as is; its content must already be a well-formed log with a
            // single root.
            if(!File.Exists(LogFileName))
                CreateLogFile(LogFileName);
        } 
        #endregion Constructors



        #region Member functions
            
        /// <summary>
        /// Creates the new log file from the parameters set.
        /// </summary>
        /// <param name="FileName">Name of the file to be created</param>
        #region createlogfileprivate
        private void CreateLogFile(string FileName)
        {
            XmlTextWriter xtw = new XmlTextWriter(FileName, Encoding.UTF8);

            xtw.WriteStartDocument(true);
            xtw.WriteDocType(XML_ERRORLOG_DOCTYPE, null, XML_ERRORLOG_DTD, null);
            // An empty root element gives SaveExeptionToLog a valid document to read on the first
            // call.
            xtw.WriteElementString(XML_ERRORLOG,"");
            xtw.Close();
        }

        #endregion createlogfileprivate

        /// <summary>
        /// Writes an exceptiuon to the xml file
        /// </summary>
        /// <param name="e">The exception to be written</param>
        /// <param name="xmlWriter">The XmlWriter used  </param>
        #region writeexception
        private void WriteException(Exception e, XmlWriter xmlWriter) 
        {
            // Add the exception contents to the XML
            xmlWriter.WriteStartElement(XML_EXCEPTION);
            // Local time at the moment of writing, not when the exception was thrown; all entries
            // of one chain get nearly the same stamp.
            xmlWriter.WriteElementString(XML_EXCEPTION_TIME, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            xmlWriter.WriteElementString(XML_EXCEPTION_DESCRIPTION, e.Message);
            // TargetSite and HelpLink can be null, so those elements are left out rather than
            // written empty.
            if(e.TargetSite != null) {
                xmlWriter.WriteElementString(XML_EXCEPTION_METHOD, e.TargetSite.ToString());
            }
            if(e.HelpLink != null) {
                xmlWriter.WriteElementString(XML_EXCEPTION_HELPLINK, e.HelpLink);
            }
            xmlWriter.WriteStartElement(XML_EXCEPTION_TRACE);
            // StackTrace is null for an exception that was never thrown; the trace element is
            // still written, empty.
            xmlWriter.WriteString(e.StackTrace); //WriteStartElement does an indent.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // If there's an inner exception, write it out too
            if(e.InnerException != null) {
                // Each inner exception is written as a sibling exception element after its outer
                // one, not nested, so a chain of three causes gives three consecutive entries.
                WriteException(e.InnerException, xmlWriter);
            }
        }

        #endregion writeexception
       
        /// <summary>
        /// Save the exception and all inner exceptions to the log file set in the constructor
        /// </summary>
        /// <param name="e">The exception which is to be logged</param>
        #region saveexceptiontolog
        public void SaveExeptionToLog(Exception e) {
            string currentRawContent = null;
            XmlTextReader xtr = new XmlTextReader(m_logFileName);
            // With no resolver the DOCTYPE reference to the DTD file is not fetched, so the log
            // reads even when that file is absent.
            xtr.XmlResolver = null;
            xtr.WhitespaceHandling = WhitespaceHandling.None;
            // Positions on the root element past the declaration and DOCTYPE, which are written
            // anew below.
            xtr.MoveToContent();        //Skips the xml declaration
            // ReadInnerXml keeps the children of the root as raw text, so earlier entries survive
            // the rewrite byte for byte; an empty root from CreateLogFile yields an empty string.
            currentRawContent = xtr.ReadInnerXml(); //Fetches the elements into a raw string
            xtr.Close();
            // Opening the writer truncates the file, so the reader must be closed and the old
            // content already held in memory; a failure between here and Close leaves the file
            // without its earlier entries.
            XmlTextWriter xtw = new XmlTextWriter(m_logFileName, Encoding.UTF8);    //Changes the mode to writing mode
            xtw.WriteStartDocument();
            xtw.WriteDocType(XML_ERRORLOG_DOCTYPE, null, XML_ERRORLOG_DTD, null);
            xtw.WriteStartElement(XML_ERRORLOG);
            xtw.WriteRaw(currentRawContent);    //Insert the old content into the log again...
            
            //and the new exception
            WriteException(e,xtw);      

            xtw.WriteEndElement();
            xtw.Close();
        }
        #endregion saveexceptiontolog

        #endregion Member functions
    }
}
