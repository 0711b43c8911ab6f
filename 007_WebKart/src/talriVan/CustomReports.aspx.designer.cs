namespace WebKart.talriVan
{
    public partial class CustomReports
    {
        protected global::System.Web.UI.WebControls.Panel pnlSections;

        protected global::System.Web.UI.WebControls.RadioButtonList rdbSelectType;

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::System.Web.UI.WebControls.DropDownList ddlZone;

        protected global::System.Web.UI.WebControls.DropDownList ddlReports;

        protected global::System.Web.UI.WebControls.Label LblMessage;

        protected global::System.Web.UI.WebControls.Panel panelFilter;

        protected global::System.Web.UI.WebControls.Table tblFilter;

        protected global::System.Web.UI.WebControls.Button btnReport;
    }
}
