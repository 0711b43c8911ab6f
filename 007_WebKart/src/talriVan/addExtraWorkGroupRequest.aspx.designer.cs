namespace WebKart.talriVan
{
    public partial class addExtraWorkGroupRequest
    {
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Panel pnlpersonList;
        protected global::System.Web.UI.WebControls.RadioButtonList rdSelectType;
        protected global::System.Web.UI.WebControls.CheckBoxList chkPersonelList;
        protected global::System.Web.UI.WebControls.Button btnNext;
        protected global::System.Web.UI.WebControls.Button btnSelectPerson;
        protected global::System.Web.UI.WebControls.Panel pnlExtraWork;
        protected global::System.Web.UI.WebControls.Label lblSelectedName;
        protected global::System.Web.UI.WebControls.Label lblPersonsList;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected global::System.Web.UI.WebControls.Panel pnlBeginDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender4;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected global::System.Web.UI.WebControls.Panel pnlEndDate;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtBeginTime;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtEndTime;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtDescript;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
