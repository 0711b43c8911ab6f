namespace WebKart.talriVan
{
    public partial class personelPeriodWork
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.DropDownList ddlPeriod;
        protected global::System.Web.UI.WebControls.DropDownList ddlYears;
        protected global::System.Web.UI.WebControls.DropDownList ddlSections;
        protected global::System.Web.UI.WebControls.Button btnShowPeriodWork;
        protected global::Telerik.Web.UI.RadGrid grdPersonelPrdWork;
        protected global::System.Web.UI.WebControls.HyperLink hlPrint;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
