/*
 * Edits one section manager's row: the first load shows the manager flag and ticks the admin
 * permission list from the stored string, and the button saves both. ShowPermission and
 * SelectedPermission turn a permission string into ticks and back, and PatternPermission uses them
 * too.
 */
namespace WebKart.talriVan
{
    #region

    using System;
    using System.Data;
    using System.Linq;
    using System.Web.UI.WebControls;

    using Briraria.WebKart.Domain;

    #endregion

    /// <summary>
    /// The admin permissions of a section manager (id of his webSection row, from addPersonToSection).
    /// </summary>
    public class brirariaAdminPermissionList : BasePage
    {
        protected Label lblMsg;
        protected Label lblChangeMsg;
        protected CheckBox chkIsManager;
        protected CheckBoxList chkPermission;
        protected Button btnSetpermission;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                return;
            }

            // The id must match a webSection row; with none, Rows[0] throws.
            DataRow section = Sections.WebSectionDetail(Request.QueryString["id"]).Tables[0].Rows[0];
            this.lblMsg.Text = " تغییر دسترسی " + Personels.BrirariaPersonelDetail(section["perno"].ToString()).PersonName;
            // Only a stored boolean true ticks the box; false or DBNull leaves it unticked.
            this.chkIsManager.Checked = section["isManager"].Equals(true);
            this.chkPermission.DataSource = Permission.AdminPermissionList();
            this.chkPermission.DataBind();
            ShowPermission(this.chkPermission, section["adminPermission"].ToString());
        }

        protected void btnSetpermission_Click(object sender, EventArgs e)
        {
            Sections.UpdateWebSectionProperties(this.chkIsManager.Checked ? "1" : "0", SelectedPermission(this.chkPermission), Request.QueryString["id"]);
            lblChangeMsg.Text = Properties.talriVanResource.functionDone;
        }

        /// <summary>
        /// Ticks the admin permissions whose position (the item's value) holds '1' in the permission string.
        /// </summary>
        internal static void ShowPermission(CheckBoxList permissions, string permission)
        {
            foreach (ListItem item in permissions.Items)
            {
                // Each item's value is a 0-based index into the string: with "0101", value "3" is
                // ticked, value "0" is not, and value "7" lies past the end so it is unticked.
                item.Selected = int.Parse(item.Value) < permission.Length && permission[int.Parse(item.Value)] == '1';
            }
        }

        /// <summary>
        /// The 100-position permission string with '1' at the ticked permissions' positions.
        /// </summary>
        internal static string SelectedPermission(CheckBoxList permissions)
        {
            // The result always has 100 characters, so positions not offered in the list are saved
            // as '0'.
            var perm = Enumerable.Repeat('0', 100).ToArray();
            foreach (ListItem item in permissions.Items.Cast<ListItem>().Where(x => x.Selected))
            {
                // An item value of 100 or more throws IndexOutOfRangeException.
                perm[int.Parse(item.Value)] = '1';
            }

            return new string(perm);
        }
    }
}
