/*
 * Shows a person's rows from IoInfo.MergeIoInPeriod for a chosen period in a RadGrid, and lets the
 * user open request pages from a clicked row. Page_Load works out which person to show from the
 * encoded PID query value and falls back to the logged-in personnel number. On the first request
 * it also preselects the mode and the current period. The submit button and the period list both
 * go through loadGridView, which queries, binds and then calls SetGridColor; PreRender calls
 * SetGridColor again before each render. The context menu reads the clicked row's BEGINDATE and
 * redirects only when the matching permission flag allows it.
 */
namespace WebKart.talriVan
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;
    using Briraria.WebKart.Domain;
    using Telerik.Web.UI;
    using WebKart.talriVan.Controls;

    public class mergeIO : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected Label lblError;
        protected DropDownList ddlPeriod;
        protected Button btnSubmit;
        protected RadioButtonList rdbPM;
        protected RadScriptBlock RadScriptBlock1;
        protected RadGrid grdIOInfo;
        protected RadContextMenu RadMenu1;
        protected HyperLink hlPrint;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        /// <summary>
        /// Personnel number whose rows are listed; Page_Load sets it again on every request, so its
        /// value does not carry across postbacks.
        /// </summary>
        private string perno = string.Empty;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // If resolving PID fails for any reason, the catch takes over and the page shows the
            // logged-in user's own data. A missing PID also lands there, because the indexer
            // yields null and ToString throws.
            try
            {
               perno = Personels.AddressedPerson(BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString()));
            }
            catch
            {
                perno = BasePage.PersonnelNo;
            }

            // Defaults are applied only on the first request, so postbacks keep whatever the user
            // selected.
            if (!(this.IsPostBack))
            {
                 // The mode is decided from the logged-in user's number, not from perno, so
                 // looking at another person still uses the viewer's mode.
                 if(BrirariaUtility.IsMonth(BasePage.PersonnelNo))
                {
                    this.rdbPM.SelectedValue = "1";
                    // The round trip through int.Parse drops leading zeros, e.g. "05" becomes "5",
                    // so the value can match a list item's value; non-numeric text throws here.
                    ddlPeriod.SelectedValue = int.Parse(BrirariaUtility.TodayDate()[1].ToString()).ToString();
                }
                else
                {
                    this.rdbPM.SelectedValue = "2";
                    ddlPeriod.SelectedValue = BrirariaUtility.GetPeriodOrMonth(BrirariaUtility.TodayDate()[6].ToString()).ToString();
                }
            }
        }

        /// <summary>
        /// A sort re-runs the full query and bind rather than sorting the rows already shown.
        /// </summary>
        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            this.loadGridView();
        }

        /// <summary>
        /// Handles the Click event of the btnSubmit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            //valid period
            if (!(this.ddlPeriod.SelectedItem.Value.ToString() == "0"))
            {
                this.loadGridView();
            }
            else
            {
                // Binding null empties the grid, so rows from an earlier period are not left
                // beside the message; value "0" means no period was chosen.
                this.grdIOInfo.DataSource = null;
                this.grdIOInfo.DataBind();
               
                this.lblError.Text = WebKart.Properties.talriVanResource.notSelectedNumber;
            }

        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddlPeriod control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void ddlPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            //valid period
            if (!(this.ddlPeriod.SelectedItem.Value.ToString() == "0"))
            {
                this.loadGridView();
            }
            else
            {
                grdIOInfo.DataSource = null;
                this.grdIOInfo.DataBind();
                
                this.lblError.Text = WebKart.Properties.talriVanResource.notSelectedNumber;
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the RadMenu1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.Web.UI.RadMenuEventArgs" /> instance containing the event data.</param>
        protected void RadMenu1_ItemClick(object sender, RadMenuEventArgs e)
        {

            // The clicked row index comes from a posted form field; Convert.ToInt32 turns a
            // missing field into 0, so the first row is used in that case.
            int selectedRowIndex = Convert.ToInt32(base.Request.Form["radGridClickedRowIndex"]);
            // The date is read before Rebind because rebinding rebuilds the grid's items.
            string sdateLatinStr = ((GridEditableItem)(this.grdIOInfo.Items[selectedRowIndex]))["BEGINDATE"].Text;

            this.grdIOInfo.Rebind();

            // Menu values map to permission positions as 1→1, 2→3, 3→2, 4→4, and a "0" at that
            // position blocks the redirect. When no branch matches, the page just renders again
            // with the rebound grid.
            if ((e.Item.Value == "1") && (Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[1].ToString() != "0"))
            {
                // The row's date text is converted to Latin digits and then encoded before it goes
                // into the SD query value.
                Response.Redirect("addVacation.aspx?SD=" +
                    BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(sdateLatinStr)));
            }
            else if ((e.Item.Value == "2") && (Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[3].ToString() != "0"))
            {

                Response.Redirect("addIoInfo.aspx?SD=" +
                    BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(sdateLatinStr)));
            }
            else if ((e.Item.Value == "3") && (Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[2].ToString() != "0"))
            {

                Response.Redirect("addMission.aspx?SD=" +
                    BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(sdateLatinStr)));
            }
            else if ((e.Item.Value == "4") && (Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[4].ToString() != "0"))
            {
                Response.Redirect("addExtraWorkRequest.aspx?SD=" +
                    BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(sdateLatinStr)));
            }
        }

        /// <summary>
        /// Handles the PreRender event of the grdIOInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void grdIOInfo_PreRender(object sender, EventArgs e)
        {
            // Shading is reapplied before every render, so rows keep it after sorts and rebinds,
            // not only after loadGridView.
            this.SetGridColor();
        }

        /// <summary>
        /// Loads the grid view.
        /// </summary>
        private void loadGridView()
        {
            // Any message from an earlier attempt is hidden before the new query runs.
            this.lblError.Visible = false;

            // The period goes in as the selected item's text value; the third argument is an
            // element of TodayDate() parsed to int, which throws if it is not numeric.
            DataSet ds = IoInfo.MergeIoInPeriod(perno,
               this.ddlPeriod.SelectedItem.Value.ToString(),int.Parse(BrirariaUtility.TodayDate()[4].ToString()));
          
            this.grdIOInfo.DataSource = ds;
            this.grdIOInfo.DataBind();

            SetGridColor();
        }

        /// <summary>
        /// Shades runs of consecutive rows with equal BEGINDATE text in two alternating colours,
        /// starting with the theme colour. For example, dates A, A, B, C, C give theme, theme,
        /// transparent, theme, theme.
        /// </summary>
        private void SetGridColor()
        {
            if (this.grdIOInfo.Items.Count > 0)
            {
                int rowIndex = 0;
                // Requires Session["pTheme"] to be set, since ToString on a missing entry throws.
                Color gridBackColor = BrirariaUtility.ChosseColor(Session["pTheme"].ToString().Trim());
                Color defaultBackColor = gridBackColor;
                string tmpNo = ((GridEditableItem)(this.grdIOInfo.Items[0]))["BEGINDATE"].Text.Trim();

                while (rowIndex < this.grdIOInfo.Items.Count)
                {
                    if ((((GridEditableItem)(this.grdIOInfo.Items[rowIndex]))["BEGINDATE"].Text.Trim()).Equals(tmpNo))
                    {
                        this.grdIOInfo.Items[rowIndex].BackColor = defaultBackColor;
                        ++rowIndex;
                    }
                    else
                    {
                        // rowIndex is not advanced here, so the next pass re-reads this same row;
                        // it now equals tmpNo and takes the new colour.
                        tmpNo = ((GridEditableItem)(this.grdIOInfo.Items[rowIndex]))["BEGINDATE"].Text.Trim();
                        // rowIndex is at least 1 here, because row 0 always matches the first
                        // tmpNo. The previous row's colour decides the flip, and ARGB
                        // (0,255,255,255) has alpha 0, so it renders as transparent.
                        defaultBackColor = ((this.grdIOInfo.Items[rowIndex - 1]).BackColor == gridBackColor) ?
                                Color.FromArgb(0, 255, 255, 255) : gridBackColor;
                    }
                }
            }
        }
    }
}
