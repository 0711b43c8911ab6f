namespace WebKart.talriVan
{
    public partial class ReportGeneratorTypeManagment
    {
        protected global::System.Web.UI.WebControls.DataList dtlReports;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
