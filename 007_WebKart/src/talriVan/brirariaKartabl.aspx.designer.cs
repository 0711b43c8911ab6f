namespace WebKart.talriVan
{
    public partial class brirariaKartabl
    {
        protected global::System.Web.UI.WebControls.Panel mgnPanel;
        protected global::System.Web.UI.WebControls.Label lblCountAbsentePerson;
        protected global::System.Web.UI.WebControls.Label lblMotavali;
        protected global::System.Web.UI.WebControls.Label lblMotanaveb;
    }
}
