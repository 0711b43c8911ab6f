namespace WebKart.talriVan.reports
{
    public partial class rpAbsence
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Stimulsoft.Report.Web.StiWebViewer WebViewerFx1;
    }
}
