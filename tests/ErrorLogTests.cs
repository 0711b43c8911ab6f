/*
 * Checks that ErrorLog writes each saved exception to an XML file that can be read back in save
 * order, with an inner exception's message read back right after its outer one.
 */
using System;
using System.IO;
using System.Xml;
using LANDETIA.Common.Errors;
using Xunit;

namespace WinKart.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void SavedExceptionAndItsInnerOneReadBackAsXmlEntries()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var log = new ErrorLog(file);
            log.SaveExeptionToLog(new InvalidOperationException("outer", new ArgumentException("inner")));
            log.SaveExeptionToLog(new Exception("second"));

            // XmlResolver is null so that loading the log resolves no external entities.
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(file);
            // The path matches every description element under every exception element of the
            // root.
            var entries = doc.DocumentElement.SelectNodes(ErrorLog.XML_EXCEPTION + "/" + ErrorLog.XML_EXCEPTION_DESCRIPTION);
            Assert.Equal(new[] { "outer", "inner", "second" }, new[] { entries[0].InnerText, entries[1].InnerText, entries[2].InnerText });
            File.Delete(file);
        }
    }
}
