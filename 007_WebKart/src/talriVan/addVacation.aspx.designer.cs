namespace WebKart.talriVan
{
    public partial class addVacation
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel pnlremainMonth;
        protected global::System.Web.UI.WebControls.Label lblremainUptoMonth;
        protected global::System.Web.UI.WebControls.Label lblremainUptoYearbyMonth;
        protected global::System.Web.UI.WebControls.Panel pnlremainPeriod;
        protected global::System.Web.UI.WebControls.Label lblremainUptoPeriod;
        protected global::System.Web.UI.WebControls.Label lblremainUptoYearbyPeriod;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlVacationList;
        protected global::System.Web.UI.WebControls.Panel pnlBeginTime;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator txtBeginTimeRegexValidator;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator txtBeginTimeRequiredValidator;
        protected global::System.Web.UI.WebControls.TextBox txtBeginTime;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected global::System.Web.UI.WebControls.Panel pnlBeginDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected global::System.Web.UI.WebControls.Panel pnlEndTime;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator txtEndTimeRegexValidator;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator txtEndTimeRequiredValidator;
        protected global::System.Web.UI.WebControls.TextBox txtEndTime;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender4;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected global::System.Web.UI.WebControls.Panel pnlEndDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected global::System.Web.UI.WebControls.TextBox txtDescrption;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnIO;
        protected global::System.Web.UI.WebControls.Button btnWorkCalendar;
        protected global::System.Web.UI.WebControls.Label lblPreviwVacation;
        protected global::Telerik.Web.UI.RadGrid grdIODump;
        protected global::WebKart.ASCX.WorkCalendar workCalendar;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
