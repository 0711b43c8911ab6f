namespace WebKart.talriVan
{
    public partial class brirariaPermissionList
    {
        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Label lblChangeMsg;

        protected global::System.Web.UI.WebControls.Panel pnlSections;

        protected global::System.Web.UI.WebControls.DropDownList ddlSections;

        protected global::System.Web.UI.WebControls.CheckBoxList chkPermission;

        protected global::System.Web.UI.WebControls.CheckBox chkResetAll;

        protected global::Telerik.Web.UI.RadGrid grdPersonel;

        protected global::System.Web.UI.WebControls.Button btnSetpermission;
    }
}
