/*
 * Edits one pattern's admin permission string and its approval degree for each request kind. The
 * first load ticks the permission list from the stored string and builds one repeater row each for
 * in/out, overtime and special overtime, and one for each web leave and mission type, with its
 * stored status. The button writes the ticked permissions back, then sets or clears each row's
 * degree from its dropdown.
 */
namespace WebKart.talriVan
{
    #region

    using System;
    using System.Data;
    using System.Web.UI.WebControls;

    using Briraria.WebKart.Domain;

    #endregion

    /// <summary>
    /// The admin permissions and approval levels of a pattern (pid, from AddPatern); a manager given the pattern in
    /// addPersonToSection takes both.
    /// </summary>
    public class PatternPermission : BasePage
    {
        protected Label lblMsg;
        protected Label lblChangeMsg;
        protected CheckBoxList chkPermission;
        protected Repeater rptDegree;
        protected Button btnSetpermission;

        private string PatternId
        {
            // The decoded pid is parsed and printed again, so "0012" becomes "12"; a non-numeric
            // value throws FormatException, and the query string is read anew on each use.
            get { return int.Parse(Request.QueryString["pid"].DecodeContent()).ToString(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback the user's ticks and dropdown choices must survive until the click
            // handler reads them; binding again here would reset them.
            if (this.IsPostBack)
            {
                return;
            }

            this.lblMsg.Text = " تغییر دسترسی روند " + Pattern.PatternName(PatternId);
            this.chkPermission.DataSource = Permission.AdminPermissionList();
            this.chkPermission.DataBind();
            // A pattern with no stored permissions gives null, which becomes an empty string so
            // every item shows unticked instead of failing.
            brirariaAdminPermissionList.ShowPermission(this.chkPermission, Pattern.PatternPermission(PatternId) ?? string.Empty);

            // One row a request kind (1 leave and 2 mission by type, 3 in/out, 4 overtime, 5 special overtime with code -1).
            var degrees = new DataTable();
            // Kind and CODE come back through each item's hfKind and hfCode fields in the click
            // handler; Status holds the degree already stored for that row.
            degrees.Columns.Add("Kind");
            degrees.Columns.Add("CODE");
            degrees.Columns.Add("NAME");
            degrees.Columns.Add("Status");
            // The three fixed kinds have no subtype, so they carry code "-1".
            degrees.Rows.Add("3", "-1", "ورود و خروج", IoInfo.FindStatusByPatternCodeCodeAndIoCode(PatternId));
            degrees.Rows.Add("4", "-1", "مجوز اضافه کار", ExtraWork.FindStatusByPatternCodeCodeAndExtraWorkCode(PatternId));
            degrees.Rows.Add("5", "-1", "اضافه کار ویژه", ExtraWork.FindStatusByPatternCodeCodeAndSpecificExtraWorkCode(PatternId));
            foreach (DataRow row in Vacation.WebVacationTypeList().Tables[0].Rows)
            {
                // Leave rows carry the leave type's own CODE, and its status is looked up by
                // pattern and that code.
                degrees.Rows.Add("1", row["CODE"], "مرخصی " + row["NAME"], Vacation.FindStatusByPatternCodeCodeAndVacationCode(PatternId, row["CODE"].ToString()));
            }

            foreach (DataRow row in Mission.WebMissionList().Tables[0].Rows)
            {
                degrees.Rows.Add("2", row["CODE"], "ماموریت " + row["NAME"], Mission.FindStatusByPatternCodeCodeAndMissionCode(PatternId, row["CODE"].ToString()));
            }

            this.rptDegree.DataSource = degrees;
            this.rptDegree.DataBind();
        }

        protected void btnSetpermission_Click(object sender, EventArgs e)
        {
            // SelectedPermission builds a whole new string, so every permission not ticked in the
            // list is saved as '0'.
            Pattern.UpdatePermission(brirariaAdminPermissionList.SelectedPermission(this.chkPermission), PatternId);

            foreach (RepeaterItem item in this.rptDegree.Items)
            {
                string kind = ((HiddenField)item.FindControl("hfKind")).Value;
                string code = ((HiddenField)item.FindControl("hfCode")).Value;
                string degree = ((DropDownList)item.FindControl("ddlDegree")).SelectedValue;
                // An empty degree deletes the stored detail for this kind and code; otherwise the
                // kind picks the add call, and any kind other than 1 to 4 (here only 5) goes to
                // the special overtime call.
                if (string.IsNullOrEmpty(degree))
                    Pattern.DeletePatternDetailPermission(PatternId, code, int.Parse(kind));
                else if (kind == "1")
                    Pattern.AddPatternDetailvacationPermission(PatternId, code, degree);
                else if (kind == "2")
                    Pattern.AddPatternDetailMissionPermission(PatternId, code, degree);
                else if (kind == "3")
                    Pattern.AddPatternDetailIoPermission(PatternId, code, degree);
                else if (kind == "4")
                    Pattern.AddPatternDetailExtraWorkPermission(PatternId, code, degree);
                else
                    Pattern.AddWebSectionDetailSpecificExtraWorkPermission(PatternId, code, degree);
            }

            // The message is set after all rows are written; an exception in any call stops before
            // it.
            lblChangeMsg.Text = Properties.talriVanResource.functionDone;
        }
    }
}
