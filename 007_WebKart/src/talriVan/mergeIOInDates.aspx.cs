/*
 * Lists the logged-in user's rows from IoInfo.PersonMergeIo between a begin date and an end date.
 * Page_Load fills in default dates on the first request. On every request where both boxes are
 * non-empty it calls loadGridView, which checks both dates, reads a result code from CompareDates
 * and either binds the query or clears the grid and shows a message. setGridColor shades runs of
 * rows that share a BEGINDATE and runs again at PreRender. Two Persian calendar popups fill the
 * date boxes, and a context menu turns a clicked row's date into a permission-gated redirect.
 */
namespace WebKart.talriVan
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Web.UI.WebControls;
    using Briraria.WebKart.Domain;
    using Telerik.Web.UI;
    using WebKart.talriVan.Controls;

    public class mergeIOInDates : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected Label lblError;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected Button btnSubmit;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected RadScriptBlock RadScriptBlock1;
        protected RadGrid grdIOInfo;
        protected RadContextMenu RadMenu1;
        protected HyperLink hlPrint;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        /// <summary>
        /// Always the logged-in user's number; it is reassigned at the start of every request.
        /// </summary>
        string perno = string.Empty;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            perno = BasePage.PersonnelNo;

            if (!(this.IsPostBack))
            {
                // Both boxes start on the same TodayDate() value, so the first view covers a
                // single day.
                this.txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                this.txtEndDate.Text = BrirariaUtility.TodayDate()[3].ToString();
            }

            // Runs on postbacks too, so events that follow in the same request find the grid
            // already bound to the dates now in the boxes.
            if (!(string.IsNullOrEmpty(this.txtbeginDate.Text)) && !(string.IsNullOrEmpty(this.txtEndDate.Text)))
            {
                this.loadGridView();
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the beginDateCalander control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Persian year, month and day of the picked date are joined with "/", with month and
            // day passed through To2Digit; Commit puts the text into the begin box and closes the
            // popup.
            PersianCalendar pc = new PersianCalendar();
            DateTime selectedDT = this.beginDateCalander.SelectedDate;

            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDT).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDT).ToString());

            string result = pc.GetYear(selectedDT).ToString() + "/" + month + "/" + day;

            this.PopupControlExtender1.Commit(result);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the endDateCalander control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Same conversion as the begin calendar, but the result goes through
            // PopupControlExtender2 into the end box.
            PersianCalendar pc = new PersianCalendar();
            DateTime selectedDT = this.endDateCalander.SelectedDate;

            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDT).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDT).ToString());

            string result = pc.GetYear(selectedDT).ToString() + "/" + month + "/" + day;

            this.PopupControlExtender2.Commit(result);
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            // A sort re-runs validation and the query rather than reordering rows already bound.
            this.loadGridView();
        }

        /// <summary>
        /// Handles the Click event of the btnSubmit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // On a submit, Page_Load has already called loadGridView in the same request, so the
            // query runs a second time here.
            this.loadGridView();
        }

        /// <summary>
        /// Handles the ItemClick event of the RadMenu1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.Web.UI.RadMenuEventArgs" /> instance containing the event data.</param>
        protected void RadMenu1_ItemClick(object sender, RadMenuEventArgs e)
        {
            // The row index arrives as a posted form field; a missing field converts to 0, so the
            // first row is used.
            int selectedRowIndex = Convert.ToInt32(Request.Form["radGridClickedRowIndex"]);
            // The date is read before Rebind because rebinding rebuilds the grid's items.
            string sdateLatinStr = ((GridEditableItem)(this.grdIOInfo.Items[selectedRowIndex]))["BEGINDATE"].Text;

            this.grdIOInfo.Rebind();

            // Menu values map to permission positions as 1→1, 2→3, 3→2, 4→4, and a "0" there
            // blocks the redirect. With no match the page just renders again.
            if ((e.Item.Value == "1") && (Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[1].ToString() != "0"))
            {
                // The row's date is converted to Latin digits and then encoded for the SD query
                // value.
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
            // Shading is reapplied before every render, so it survives sorts and rebinds.
            this.setGridColor();
        }

        /// <summary>
        /// Loads the grid view.
        /// </summary>
        private void loadGridView()
        {
            // Both dates must pass CheckInputDate before they are compared; otherwise the grid is
            // cleared and the wrong-date message is shown.
            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                // Code 1 binds the query, 2 and 3 clear the grid and show their own message, and
                // any other code leaves the grid and label as they were.
                int resDate = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                if (resDate == 2)//error in input date!higher
                {
                    this.lblError.Text = WebKart.Properties.talriVanResource.CompareDates;

                    this.grdIOInfo.DataSource = null;
                    this.grdIOInfo.DataBind();
                }
                else if (resDate == 1)//valid date
                {
                    // Clearing the label removes any message left from an earlier failed attempt.
                    this.lblError.Text = string.Empty;

                    // Only the logged-in user's rows are requested, using the two date strings as
                    // typed.
                    DataSet ds = IoInfo.PersonMergeIo(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);

                    this.grdIOInfo.DataSource = ds;
                    this.grdIOInfo.DataBind();
                }

                else if (resDate == 3)//error in input date!high date difference
                {
                    this.lblError.Text = WebKart.Properties.talriVanResource.dateDifferenceMoreThanOneYear;

                    this.grdIOInfo.DataSource = null;
                    // Binding null empties the grid so earlier results do not stay beside the
                    // error message.
                    this.grdIOInfo.DataBind();
                }
                else
                {
                }
            }
            else
            {
                //error in input date
                this.lblError.Text = WebKart.Properties.talriVanResource.wrongDate;

                this.grdIOInfo.DataSource = null;
                this.grdIOInfo.DataBind();
            }
        }

        /// <summary>
        /// Alternates the theme colour and transparent white across runs of equal BEGINDATE text.
        /// For example, A, B, B, C gives theme, transparent, transparent, theme.
        /// </summary>
        private void setGridColor()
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
                        // rowIndex stays put, so the next pass colours this row with the new
                        // colour.
                        tmpNo = ((GridEditableItem)(this.grdIOInfo.Items[rowIndex]))["BEGINDATE"].Text.Trim();
                        // Safe to read rowIndex - 1, because row 0 always matches the first tmpNo;
                        // the previous row's colour decides the flip.
                        defaultBackColor = ((this.grdIOInfo.Items[rowIndex - 1]).BackColor == gridBackColor) ?
                                Color.FromArgb(0, 255, 255, 255) : gridBackColor;
                    }
                }
            }
        }
    }
}
