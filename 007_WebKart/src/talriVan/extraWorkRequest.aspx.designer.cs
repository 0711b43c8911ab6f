namespace WebKart.talriVan
{
    public partial class extraWorkRequest
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel pnlSearchHandler;
        protected global::System.Web.UI.WebControls.Image imgSearch;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeSearch;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.WebControls.CheckBox chkCanAcceptMode;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected global::System.Web.UI.WebControls.Panel pnlBeginDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected global::System.Web.UI.WebControls.CheckBox chkSearchMode;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected global::System.Web.UI.WebControls.Panel pnlEndDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected global::System.Web.UI.WebControls.DropDownList ddlSections;
        protected global::System.Web.UI.WebControls.DropDownList ddlSerachKind;
        protected global::System.Web.UI.WebControls.Button btnSearchRequest;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Panel pnlextraWorkDetail;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Label lblpageNo;
        protected global::System.Web.UI.WebControls.Label lblRegDate;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.Label lblRequestType;
        protected global::System.Web.UI.WebControls.Label lbllastChangeDate;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.Label lblDesc;
        protected global::System.Web.UI.WebControls.Label lblpersonelList;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.Label lblYear;
        protected global::System.Web.UI.WebControls.Label lblperno;
        protected global::System.Web.UI.WebControls.TextBox txtAdminParaf;
        protected global::System.Web.UI.WebControls.Label lblparafLabel;
        protected global::System.Web.UI.WebControls.Button btnApprove;
        protected global::System.Web.UI.WebControls.Button btnReject;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnShowList;
        protected global::Telerik.Web.UI.RadGrid grdPageCommentList;
        protected global::System.Web.UI.WebControls.Button btnDenyAll;
        protected global::System.Web.UI.WebControls.Button btnApproveAll;
        protected global::Telerik.Web.UI.RadGrid grdExtraReqList;
        protected global::System.Web.UI.WebControls.ObjectDataSource extraWorkODS;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
