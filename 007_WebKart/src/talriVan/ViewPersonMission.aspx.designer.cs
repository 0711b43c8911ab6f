namespace WebKart.talriVan
{
    public partial class ViewPersonMission
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel pnlSearchHandler;
        protected global::System.Web.UI.WebControls.Image imgSearch;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeSearch;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected global::System.Web.UI.WebControls.Panel pnlBeginDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected global::System.Web.UI.WebControls.Panel pnlEndDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected global::Telerik.Web.UI.RadComboBox ddlPersons;
        protected global::System.Web.UI.WebControls.TextBox txtPerno;
        protected global::System.Web.UI.WebControls.DropDownList ddlSerachKind;
        protected global::System.Web.UI.WebControls.Button btnSearchRequest;
        protected global::Telerik.Web.UI.RadGrid grdMissionList;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
