namespace WebKart.talriVan
{
    public partial class brirariaPeriodWork
    {
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlPeriod;
        protected global::System.Web.UI.WebControls.DropDownList ddlYears;
        protected global::System.Web.UI.WebControls.Button btnShowPeriodWork;
        protected global::System.Web.UI.WebControls.Panel pnlPeriodWork;
        protected global::System.Web.UI.WebControls.Label lblKasreKar;
        protected global::System.Web.UI.WebControls.Label lblEzafekariMozaj;
        protected global::System.Web.UI.WebControls.Label lblSaatKarkard;
        protected global::System.Web.UI.WebControls.Label lblRozKarKard;
        protected global::System.Web.UI.WebControls.Label lblMamoriat;
        protected global::System.Web.UI.WebControls.Label lblMorakhasiBedoneHoghogh;
        protected global::System.Web.UI.WebControls.Label lblMorakhasiEstehghaghi;
        protected global::System.Web.UI.WebControls.Button btnMahWorkDetail;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
