namespace WebKart.talriVan
{
    public partial class PortalConfig
    {
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.TextBox txtPortalUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPortalPassword;
        protected global::System.Web.UI.WebControls.TextBox txtPortalHomePage;
        protected global::System.Web.UI.WebControls.TextBox txtPortalErrorPage;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMode;
        protected global::System.Web.UI.WebControls.Button btnChangeSetting;
    }
}
