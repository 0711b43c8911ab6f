// Stand-in for Stimulsoft.Report.Web.StiWebViewer: shows the rendered HTML of its Report under a small
// toolbar (print, export to Excel, export as document). The report is kept in the session for this viewer,
// so post-backs from the viewer show it again without the page building it anew. Before showing a report
// it raises GetReportData (the page may register data there) and renders the report if it is not rendered.
// Export raises ReportExport and sends the exported document (see StiReport.ExportDocument).
//
// Declarative shape: <sti:StiWebViewer ID="StiWebViewer" runat="server" OnGetReportData="..." OnReportExport="..." />
// with <%@ Register Assembly="Stimulsoft.Report" Namespace="Stimulsoft.Report.Web" TagPrefix="sti" %>.
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Stimulsoft.Report.Web
{
    public class StiReportDataEventArgs : EventArgs
    {
        public StiReportDataEventArgs(StiReport report) { Report = report; }
        public StiReport Report { get; private set; }
    }

    public delegate void StiReportDataEventHandler(object sender, StiReportDataEventArgs e);

    public class StiWebViewer : WebControl, IPostBackEventHandler
    {
        public class StiExportDataEventArgs : EventArgs
        {
            public StiExportDataEventArgs(StiExportFormat format, StiReport report) { Format = format; Report = report; }
            public StiExportFormat Format { get; private set; }
            public StiReport Report { get; private set; }
        }

        public delegate void StiExportDataEventHandler(object sender, StiExportDataEventArgs e);

        static readonly object GetReportDataKey = new object(), ReportExportKey = new object();
        StiReport report;
        bool reportSetInRequest;

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        string SessionKey { get { return "StiWebViewer:" + Page.AppRelativeVirtualPath + ":" + UniqueID; } }

        public StiReport Report
        {
            get
            {
                if (report == null && Page != null && Context != null && Context.Session != null)
                    report = Context.Session[SessionKey] as StiReport;
                return report;
            }
            set
            {
                report = value;
                reportSetInRequest = true;
                if (Page != null && Context != null && Context.Session != null)
                    Context.Session[SessionKey] = value;
            }
        }

        public event StiReportDataEventHandler GetReportData { add { Events.AddHandler(GetReportDataKey, value); } remove { Events.RemoveHandler(GetReportDataKey, value); } }
        public event StiExportDataEventHandler ReportExport { add { Events.AddHandler(ReportExportKey, value); } remove { Events.RemoveHandler(ReportExportKey, value); } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            PreparedReport();
        }

        /// <summary>Raises GetReportData once for a report given in this request, then renders it if it is not rendered.</summary>
        StiReport PreparedReport()
        {
            StiReport current = Report;
            if (current == null)
                return null;
            if (reportSetInRequest)
            {
                reportSetInRequest = false;
                var handler = (StiReportDataEventHandler)Events[GetReportDataKey];
                if (handler != null)
                    handler(this, new StiReportDataEventArgs(current));
            }
            if (current.RenderedHtml == null)
                current.Render();
            return current;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            StiReport current = PreparedReport();
            if (current == null)
                return;
            StiExportFormat format = (StiExportFormat)Enum.Parse(typeof(StiExportFormat), eventArgument);
            var handler = (StiExportDataEventHandler)Events[ReportExportKey];
            if (handler != null)
                handler(this, new StiExportDataEventArgs(format, current));
            var stream = new MemoryStream();
            current.ExportDocument(format, stream);
            HttpResponse response = Page.Response;
            response.Clear();
            response.ContentType = format == StiExportFormat.Excel ? "application/vnd.ms-excel" : "text/html";
            response.AddHeader("Content-Disposition", "attachment; filename=Report" + (format == StiExportFormat.Excel ? ".xls" : ".html"));
            response.BinaryWrite(stream.ToArray());
            response.End();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            StiReport current = Report;
            if (current == null)
                return;
            writer.Write("<div class=\"stiToolbar\"><a href=\"#\" onclick=\"window.print();return false;\">Print</a> | ");
            foreach (StiExportFormat format in new[] { StiExportFormat.Excel, StiExportFormat.Pdf })
                writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, format.ToString(), true)) + "\">" +
                    (format == StiExportFormat.Excel ? "Excel" : "Document") + "</a> ");
            writer.Write("</div>");
            writer.Write(current.RenderedHtml);
        }
    }
}
