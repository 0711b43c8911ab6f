namespace WebKart.talriVan.reports
{
    public partial class PersonelsList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer;
    }
}
