namespace WebKart.talriVan
{
    public partial class talriVan
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Label lblPerno;

        protected global::System.Web.UI.WebControls.Label lblDate;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::WebKart.ASCX.SiteMenu SiteMenu1;

        protected global::WebKart.ASCX.managerMenu managerMenu1;

        protected global::WebKart.ASCX.footer footer1;
    }
}
