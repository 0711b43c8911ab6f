/*
 * Shows an admin the approval degrees for one section and request type in a Telerik grid, painting
 * rows with no status red. On first load the section list is filled first, then the request types
 * allowed in that section, then the grid, because each step reads the previous dropdown's selected
 * value. Changing the section refills both request types and grid; changing the request type or
 * searching only rebinds the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;

using Telerik.Web.UI;
using WebKart.Properties;
namespace WebKart.talriVan
{
    public partial class AdminInfo : BasePage
    {
        /// <summary>
        /// Item values for the request-type dropdown; the selected one is passed on when the grid
        /// is filled.
        /// </summary>
        private const string Vacation = "1";
        private const string Mission = "2";
        private const string InOut = "3";
        private const string Overtime = "4";
        private const string SpecialOverTime = "5";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                FillSectionDdl();
                FillPageRequestDdl();
                FillDegreeGrd();
            }
        }

        private void FillPageRequestDdl()
        {
            ddlRequestType.Items.Clear();
            // The permission result is read by character position, a '1' enabling one request
            // type; positions 5, 7, 9, 10 and 64 are read, so the string must be at least 65
            // characters long.
            var permissions = Sections.AdminSectionPermission(BasePage.PersonnelNo, ddlSections.SelectedValue);

            if (permissions[5] == '1') ddlRequestType.Items.Add(new ListItem("مرخصی", string.Format("{0}", Vacation)));
            if (permissions[7] == '1') ddlRequestType.Items.Add(new ListItem("ماموریت", string.Format("{0}", Mission)));
            if (permissions[9] == '1') ddlRequestType.Items.Add(new ListItem("ورود و خروج", string.Format("{0}", InOut)));
            if (permissions[10] == '1') ddlRequestType.Items.Add(new ListItem("مجوز اضافه کار", string.Format("{0}", Overtime)));
            if (permissions[64] == '1') ddlRequestType.Items.Add(new ListItem("اضافه کار ویژه", string.Format("{0}", SpecialOverTime)));
        }

        private void FillSectionDdl()
        {
            // When Personels.IsFreeOFGroupManager returns true, one item with value "-1" is added
            // instead of binding the admin's own sections.
            if (Personels.IsFreeOFGroupManager(PersonnelNo))
                ddlSections.Items.Add(new ListItem()
                {
                    Text = "تمام قسمتها",
                    Value = "-1"
                });
            else
                ddlSections.DataSource = Sections.AdminSection(PersonnelNo);
            ddlSections.DataBind();
        }

        private void FillDegreeGrd()
        {
            grdDegree.DataSource = Sections.AdminSectionDegree(PersonnelNo, ddlSections.SelectedValue, ddlRequestType.SelectedValue);
            grdDegree.DataBind();
        }

        protected void SectionOnSelectedIndexChanged(object sender, EventArgs e)
        {
            FillPageRequestDdl();
            FillDegreeGrd();
        }

        protected void RequestTypeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            FillDegreeGrd();
        }

        protected void SearchClick(object sender, EventArgs e)
        {
            FillDegreeGrd();
        }

        protected void ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows (Item and AlternatingItem) are checked; headers, footers and other
            // item types are left as they are.
            if (e.Item.ItemType != GridItemType.AlternatingItem && e.Item.ItemType != GridItemType.Item) return;
            GridDataItem item = e.Item as GridDataItem;

            // An empty cell renders as "&nbsp;", so both that and an empty string count as no
            // status; only such rows get the red background.
            if (item["StatusType"].Text.Trim() != "" && item["StatusType"].Text.Trim() != "&nbsp;") return;
            e.Item.BackColor = System.Drawing.Color.Red;
        }
    }
}
