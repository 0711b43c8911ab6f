/*
 * Maintains the list of patterns in a grid, with one name box that serves both adding and editing.
 * Clicking a grid row copies its id into lblPatternId and its name into the box, and swaps the Add
 * button for Permission, Edit and Delete. resetItems swaps them back, clears both fields and
 * rebinds. Every change ends by rebinding grdPatterns from Pattern.PatternList.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class AddPatern : WebKart.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is filled only on the first request; later binds come from the handlers
            // below.
            if (IsPostBack)
                return;

            loadPattern();
        }

        protected void btnAddPatern_Click(object sender, EventArgs e)
        {
            Pattern pattern = new Pattern();
            pattern.patternName = txtPaternName.Text;
            Pattern.AddPatern(pattern);
            loadPattern();
        }

        private void loadPattern()
        {
            this.grdPatterns.DataSource = Pattern.PatternList();
            this.grdPatterns.DataBind();
        }

        protected void grdPatterns_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick")
            {
                if (e.Item is Telerik.Web.UI.GridDataItem)
                {
                    // Edit, Delete and Permission later act on the id stored in lblPatternId here.
                    lblPatternId.Text = grdPatterns.Items[e.Item.DataSetIndex]["PatternId"].Text;
                    txtPaternName.Text = grdPatterns.Items[e.Item.DataSetIndex]["PatternName"].Text;

                    this.btnAddPatern.Visible = false;
                    this.btnPermission.Visible = this.btnEditPattern.Visible = this.btnDeletePattern.Visible = true;
                }
            }
        }

        protected void grdPatterns_SortCommand(object source, Telerik.Web.UI.GridSortCommandEventArgs e)
        {
            // Rebinds from Pattern.PatternList; this handler sets no sort order itself.
            loadPattern();
        }

        protected void btnPermission_Click(object sender, EventArgs e)
        {
            // PatternPermission.aspx receives the selected id in encoded form as pid.
            string patternId = Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(lblPatternId.Text);

            Response.Redirect("PatternPermission.aspx?pid=" + patternId);
        }

        protected void btnEditPattern_Click(object sender, EventArgs e)
        {
            Pattern.UpdatePatternName(lblPatternId.Text, txtPaternName.Text);
            resetItems();
        }

        private void resetItems()
        {
            btnAddPatern.Visible = true;
            btnPermission.Visible = btnEditPattern.Visible = btnDeletePattern.Visible = false;
            lblPatternId.Text = txtPaternName.Text = string.Empty;
            loadPattern();
        }

        protected void btnDeletePattern_Click(object sender, EventArgs e)
        {
            Pattern.DeletePattern(lblPatternId.Text);
            resetItems();
        }

    }
}
