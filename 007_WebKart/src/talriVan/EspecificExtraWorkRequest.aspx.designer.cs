namespace WebKart.talriVan
{
    public partial class EspecificExtraWorkRequest
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Panel pnlSearchHandler;

        protected global::System.Web.UI.WebControls.Image imgSearch;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeSearch;

        protected global::System.Web.UI.WebControls.Panel pnlSearch;

        protected global::System.Web.UI.WebControls.CheckBox chkCanAcceptMode;

        protected global::System.Web.UI.WebControls.CheckBox chkSearchMode;

        protected global::System.Web.UI.WebControls.DropDownList ddlPeriods;

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::System.Web.UI.WebControls.DropDownList ddlSerachKind;

        protected global::System.Web.UI.WebControls.Button btnSearchRequest;

        protected global::System.Web.UI.WebControls.Panel pnlExtraWorkDetail;

        protected global::System.Web.UI.WebControls.Label lblpageNo;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Label lblAmount;

        protected global::System.Web.UI.WebControls.Label lblBeginDate;

        protected global::System.Web.UI.WebControls.Label lblStatus;

        protected global::System.Web.UI.WebControls.Label lbllastChangeDate;

        protected global::System.Web.UI.WebControls.Label lblPeriod;

        protected global::System.Web.UI.WebControls.Label lblYear;

        protected global::System.Web.UI.WebControls.Button btnApprove;

        protected global::System.Web.UI.WebControls.Button btnReturn;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.Button btnShowList;

        protected global::Telerik.Web.UI.RadGrid grdPageCommentList;

        protected global::System.Web.UI.WebControls.Button btnReturnAll;

        protected global::System.Web.UI.WebControls.Button btnApproveAll;

        protected global::Telerik.Web.UI.RadGrid grdSpecificExtraworkList;

        protected global::System.Web.UI.WebControls.ObjectDataSource SpecificExtraWorkODS;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
