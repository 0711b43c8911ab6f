namespace WebKart.talriVan
{
    public partial class PersonelsShow
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.DropDownList ddlSections;
        protected global::System.Web.UI.WebControls.Button btnSearchPersonel;
        protected global::Telerik.Web.UI.RadGrid grdPersons;
        protected global::System.Web.UI.WebControls.ObjectDataSource personODS;
        protected global::System.Web.UI.WebControls.HyperLink hlPrint;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
