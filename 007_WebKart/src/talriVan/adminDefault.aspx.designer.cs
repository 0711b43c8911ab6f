namespace WebKart.talriVan
{
    public partial class adminDefault
    {
        protected global::System.Web.UI.WebControls.Label lblRealeaseDate;
        protected global::System.Web.UI.WebControls.Panel expirePanel;
        protected global::System.Web.UI.WebControls.Label lblExpire;
        protected global::System.Web.UI.WebControls.Panel pnlMessages;
        protected global::System.Web.UI.WebControls.GridView grdMessages;
    }
}
