namespace WebKart.talriVan
{
    public partial class brirariaPresent
    {
        protected global::System.Web.UI.WebControls.Label lblTodayDate;

        protected global::System.Web.UI.WebControls.Label lblTodayTime;

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::Telerik.Web.UI.RadGrid grdPresentPersonels;

        protected global::System.Web.UI.WebControls.HyperLink hlPrint;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
