namespace WebKart.talriVan
{
    public partial class brirariaTotal
    {
        protected global::System.Web.UI.WebControls.Label lblTodayDate;

        protected global::System.Web.UI.WebControls.Label lblTodayTime;

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::Telerik.Web.UI.RadGrid grdAbsencePersonels;

        protected global::System.Web.UI.WebControls.Panel pnlTypes;

        protected global::System.Web.UI.WebControls.Panel pnlType01;

        protected global::System.Web.UI.WebControls.Panel pnlType02;

        protected global::System.Web.UI.WebControls.Panel pnlType03;

        protected global::System.Web.UI.WebControls.Panel pnlType04;

        protected global::System.Web.UI.WebControls.Panel pnlType05;

        protected global::System.Web.UI.WebControls.Panel pnlType06;

        protected global::System.Web.UI.WebControls.Panel pnlType07;

        protected global::System.Web.UI.WebControls.Panel pnlType08;

        protected global::System.Web.UI.WebControls.Panel pnlType09;

        protected global::System.Web.UI.WebControls.Panel pnlType10;

        protected global::System.Web.UI.WebControls.Panel pnlType11;

        protected global::System.Web.UI.WebControls.Panel pnlType12;

        protected global::System.Web.UI.WebControls.Panel pnlType13;

        protected global::System.Web.UI.WebControls.Panel pnlType14;

        protected global::System.Web.UI.WebControls.Panel pnlType00;
    }
}
