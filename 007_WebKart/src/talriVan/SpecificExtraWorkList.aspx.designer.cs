namespace WebKart.talriVan
{
    public partial class SpecificExtraWorkList
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlPeriods;
        protected global::System.Web.UI.WebControls.DropDownList ddlSerachKind;
        protected global::System.Web.UI.WebControls.Button btnSearchRequest;
        protected global::Telerik.Web.UI.RadGrid grdSpecificExtraWorkList;
        protected global::System.Web.UI.WebControls.ObjectDataSource SpecificExtraWorkODS;
        protected global::System.Web.UI.WebControls.Panel pnlExtraWorkDetail;
        protected global::System.Web.UI.WebControls.Label lbllastChangeDate;
        protected global::System.Web.UI.WebControls.Label lblpageNo;
        protected global::System.Web.UI.WebControls.Label lblApprovedBy;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.Label lblReqestDate;
        protected global::System.Web.UI.WebControls.Label lblSpecificExtraWorkMessage;
        protected global::Telerik.Web.UI.RadGrid grdPageCommentList;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
