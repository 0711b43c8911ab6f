// Stand-in for Stimulsoft.Report.Export: writes a rendered report as a complete HTML document (UTF-8).
// Both export formats the code asks for (Pdf, Excel) get this document; see StiReport.cs.
using System.IO;
using System.Text;
using System.Web;

namespace Stimulsoft.Report.Export
{
    public class StiHtmlExportService
    {
        public void ExportHtml(StiReport report, Stream stream)
        {
            string document = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>" +
                HttpUtility.HtmlEncode(report.Fill(report.ReportAlias)) + "</title></head><body>" + report.RenderedHtml + "</body></html>";
            byte[] bytes = new UTF8Encoding(true).GetPreamble();
            stream.Write(bytes, 0, bytes.Length);
            bytes = Encoding.UTF8.GetBytes(document);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
