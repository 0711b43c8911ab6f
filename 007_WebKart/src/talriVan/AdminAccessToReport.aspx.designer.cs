namespace WebKart.talriVan
{
    public partial class AdminAccessToReport
    {
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Label lblChangeMsg;
        protected global::System.Web.UI.WebControls.CheckBoxList chkReports;
        protected global::System.Web.UI.WebControls.Button btnSetpermission;
    }
}
