namespace WebKart.talriVan
{
    public partial class AddEspecificExtraWork
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock;
        protected global::System.Web.UI.WebControls.HiddenField SumOfExtraWork;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlSections;
        protected global::System.Web.UI.WebControls.DropDownList ddlPeriods;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Label lblMaxExtraWork;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadGrid grdEspecificExtraWork;
    }
}
