namespace WebKart.talriVan
{
    public partial class personelDayWork
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::Telerik.Web.UI.RadComboBox ddlPersons;
        protected global::System.Web.UI.WebControls.TextBox txtPerno;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected global::System.Web.UI.WebControls.Panel pnlBeginDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected global::System.Web.UI.WebControls.Panel pnlEndDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected global::System.Web.UI.WebControls.Label lblSelectedPersonName;
        protected global::Telerik.Web.UI.RadGrid grdWorkDetail;
        protected global::System.Web.UI.WebControls.Panel pnlTotal;
        protected global::System.Web.UI.WebControls.Label lblTotalWork;
        protected global::System.Web.UI.WebControls.Label lblSelectedDay;
        protected global::System.Web.UI.WebControls.Label lblTotalEzafeKar;
        protected global::System.Web.UI.WebControls.Label lblTotalKasrKar;
        protected global::System.Web.UI.WebControls.Label lblTotalMission;
        protected global::System.Web.UI.WebControls.Label lblTotalMorakhasi;
        protected global::System.Web.UI.WebControls.HyperLink hlPrint;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    }
}
