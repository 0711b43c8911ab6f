namespace WebKart
{
    public partial class PortalSSO
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
