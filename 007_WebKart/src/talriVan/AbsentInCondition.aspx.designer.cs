namespace WebKart.talriVan
{
    public partial class AbsentInCondition
    {
        protected global::System.Web.UI.WebControls.Label lblMotavali;

        protected global::System.Web.UI.WebControls.Label lblMotanaveb;

        protected global::Telerik.Web.UI.RadGrid grdAbsence;
    }
}
