namespace WebKart.talriVan
{
    public partial class brirariaIOInfoCurrent
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlPeriod;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbPM;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
        protected global::Telerik.Web.UI.RadGrid grdIOInfo;
        protected global::Telerik.Web.UI.RadContextMenu RadMenu1;
        protected global::System.Web.UI.WebControls.HyperLink hlPrint;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
