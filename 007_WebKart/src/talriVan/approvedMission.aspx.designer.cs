namespace WebKart.talriVan
{
    public partial class approvedMission
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label lblError;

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

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::System.Web.UI.WebControls.Button btnSearchRequest;

        protected global::Telerik.Web.UI.RadGrid grdMissionList;

        protected global::System.Web.UI.WebControls.ObjectDataSource missionODS;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
