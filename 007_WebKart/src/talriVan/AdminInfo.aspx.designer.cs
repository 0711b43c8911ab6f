namespace WebKart.talriVan
{
    public partial class AdminInfo
    {
        protected global::System.Web.UI.WebControls.Panel pnlSearchHandler;
        protected global::System.Web.UI.WebControls.Image imgSearch;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddlSections;
        protected global::System.Web.UI.WebControls.DropDownList ddlRequestType;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::Telerik.Web.UI.RadGrid grdDegree;
    }
}
