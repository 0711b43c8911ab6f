/*
 * Shows one employee's daily work records for a date range in a grid, with totals and a print
 * link. Page_Load fills the person combo, after a permission check for non-admins. On the first
 * load it also restores the last dates and person from session and rebuilds the grid. loadGridView
 * validates the dates, resolves the person from the text box or combo, and for non-admins checks
 * that the combo holds that person. It then binds the grid and calls loadTotalPanel and, when
 * permitted, GetPrintUrl. The resolved person number is kept both in the perno field, which
 * loadTotalPanel reads, and in session, which the row-click redirect reads.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebKart.Properties;
using Briraria.WebKart.Domain;
using System.Globalization;
using Telerik.Web.UI;
using System.Collections.Generic;

namespace WebKart.talriVan
{
    public partial class personelDayWork : BasePage
    {
        #region Global variable
        /// <summary>
        /// Resolved person number for the current request. It is set by loadGridView and read by
        /// loadTotalPanel, so totals can only be loaded after the grid in the same request.
        /// </summary>
        private string perno = string.Empty;        
        #endregion

        #region Events

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. On postbacks the controls keep their view-state
            // values, and the submit button or sorting rebuilds the grid.
            if (!IsPostBack)
            {
                LoadPersonList();

                try
                {
                    // If any of the three session keys is missing, ToString on null throws. The
                    // catch then removes all three keys so a half-saved selection is not reused,
                    // and the grid stays empty.
                    this.txtbeginDate.Text = Session["beginDateForDayWork"].ToString();
                    this.txtEndDate.Text = Session["endDateForDayWork"].ToString();
                    this.ddlPersons.SelectedValue = Session["selectedPersonForDayWork"].ToString();
                    loadGridView();
                }
                catch 
                {
                    Session.Remove("beginDateForDayWork");
                    Session.Remove("endDateForDayWork");
                    Session.Remove("selectedPersonForDayWork");
                }
            }
        }
        #endregion

        #region LoadPersonList
        /// <summary>
        /// Runs the access check for non-admin users, then fills the combo with the people this
        /// user may see. It passes 14, matching the fourteenth permission character (index 13)
        /// checked here.
        /// </summary>
        private void LoadPersonList()
        {
            //This line checks the user permissions to access the form. Defined for all pages
            if (!isWebKartAdmin())
            {
                Personels person = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                DataSet dsPermission = person.AdminPermission;
                // A user with no permission rows is signed out.
                if (dsPermission.Tables[0].Rows.Count == 0)
                    SignOut();

                // Characters are ORed across all rows, and '0' | '1' gives '1'. So c stays '0'
                // only when every row has '0' at index 13, and in that case the user is signed
                // out.
                char c = '\0';
                for (int i = 0; i < dsPermission.Tables[0].Rows.Count; i++)
                {
                    string mode = dsPermission.Tables[0].Rows[i][1].ToString();
                    c |= mode[13];//Because we are need 14 checkbox value on Admin permission grid
                }
                if (c == '0')
                {
                    SignOut();
                }
            }

            ddlPersons.DataSource = Personels.AccessPersonList(PersonnelNo, 14);
            ddlPersons.DataBind();
        }
        #endregion

        #region btnSubmit_Click
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGridView();
        }
        #endregion

        #region LoadGridView
        /// <summary>
        /// Shared rebuild routine used by the first load, the submit button and sorting. Each error
        /// branch sets lblError and binds the grid to null.
        /// </summary>
        private void loadGridView()
        {
            lblSelectedPersonName.Text = string.Empty;
            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                // A result of 1 goes on to the person lookup, 2 shows the CompareDates message and
                // 3 shows the one-year message. Any other value leaves the page as it was.
                int result = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                if (result == 2)
                {
                    this.lblError.Text = talriVanResource.CompareDates;
                    grdWorkDetail.DataSource = null;
                    grdWorkDetail.DataBind();
                }
                else if (result == 1)
                {
                    lblError.Text = string.Empty;
                    string perno = string.Empty;
                    try
                    {
                        // With both the text box and the combo empty there is nothing to look up,
                        // so the request stops here and the totals panel is hidden.
                        if (string.IsNullOrEmpty(this.txtPerno.Text) && ddlPersons.SelectedItem == null)
                        {
                            this.lblError.Text = talriVanResource.fillDropListOrPerno;
                            grdWorkDetail.DataSource = null;
                            grdWorkDetail.DataBind();
                            pnlTotal.Visible = false;
                            return;
                        }
                        // The text box wins over the combo: a typed value is used even when a
                        // combo item is selected.
                        if (string.IsNullOrEmpty(this.txtPerno.Text))
                            perno = this.ddlPersons.SelectedItem.Value;
                        else perno = this.txtPerno.Text;
                        // The typed or selected value is resolved to a person number. An empty
                        // result means no match and is reported as notExistingPerson.
                        this.perno = Personels.BrirariaFindPersonByNameORperno(perno);
                        // Stored before the empty check. grdWorkDetail_ItemCommand reads this key
                        // when a row is clicked, and Session.Add replaces any earlier value.
                        Session.Add("SelectedPerno", this.perno);
                        if (string.IsNullOrEmpty(this.perno))
                        {
                            this.lblError.Text = talriVanResource.notExistingPerson;
                            grdWorkDetail.DataSource = null;
                            grdWorkDetail.DataBind();
                            pnlTotal.Visible = false;
                            return;
                        }
                    }
                    catch
                    {
                        this.lblError.Text = talriVanResource.notValidFunction;
                        grdWorkDetail.DataSource = null;
                        grdWorkDetail.DataBind();
                        pnlTotal.Visible = false;
                        return;
                    }
                    if (!isWebKartAdmin())
                    {
                        int numberOfzeroBeforPerno = (int.Parse(DataBase.PernoLenghtInWinkart()) - 1) - this.perno.Length;
                        for (int i = 0; i <= numberOfzeroBeforPerno; i++)
                        {
                            perno = " " + perno;
                        }
                        // For non-admins the resolved number must be one of the combo values,
                        // which came from AccessPersonList, so people outside the user's access
                        // list are refused.
                        if (ddlPersons.FindItemByValue(this.perno) == null || string.IsNullOrEmpty(ddlPersons.FindItemByValue(this.perno).ToString()))
                        {
                            lblError.Text = talriVanResource.canNotAccessThisPerson;
                            grdWorkDetail.DataSource = null;
                            grdWorkDetail.DataBind();
                            return;
                        }
                    }

                    lblSelectedPersonName.Text = "اطلاعات کارکرد روزانه " + Personels.BrirariaPersonelDetail(this.perno, null, null).PersonName;
                    // These three keys let Page_Load rerun the same query on a later first load of
                    // this page.
                    Session.Add("selectedPersonForDayWork", this.perno);
                    Session.Add("beginDateForDayWork", this.txtbeginDate.Text);
                    Session.Add("endDateForDayWork", this.txtEndDate.Text);

                    DataSet dsWkGrid = DayWork.PersonDayWorks(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);
                    grdWorkDetail.DataSource = dsWkGrid;
                    grdWorkDetail.DataBind();
                    // loadTotalPanel needs the grid to have just been bound and this.perno to be
                    // set above.
                    loadTotalPanel();

                    //Print url

                    if (!isWebKartAdmin())
                    {

                        // Only the first permission row is examined, because the loop breaks after
                        // one pass. The print link is shown when that row's character at index 50
                        // is "1".
                        DataSet ds = Personels.BrirariaPersonelDetail(PersonnelNo, null, null).AdminPermission;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string PrintPermission = dr[1].ToString();
                            if (PrintPermission.Substring(50, 1) == "1")
                                GetPrintUrl();
                            break;
                        }
                    }
                    else
                    {
                        GetPrintUrl();
                    }

                }
                else if (result == 3)
                {
                    this.lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    grdWorkDetail.DataSource = null;
                    grdWorkDetail.DataBind();
                }
            }
            else
            {
                this.lblError.Text = talriVanResource.wrongDate;
                grdWorkDetail.DataSource = null;
                grdWorkDetail.DataBind();
            }
        }
        #endregion

        #region calander beginDate
        /// <summary>
        /// Converts the picked Gregorian date to Persian year, month and day, passing month and day
        /// through To2Digit. It then commits the year/month/day text through the popup extender to
        /// its target control.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime tm = this.beginDateCalander.SelectedDate;

            string selectedDay = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(tm).ToString());
            string selectedMonth = BrirariaUtility.To2Digit(calendar.GetMonth(tm).ToString());

            string selectedCalanderDay = calendar.GetYear(tm).ToString() + "/" + selectedMonth + "/" + selectedDay;
            this.PopupControlExtender1.Commit(selectedCalanderDay);
        }
        #endregion

        #region calander endDate
        /// <summary>
        /// Same conversion as the begin-date handler, committed through PopupControlExtender2 for
        /// the end date.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime tm = this.endDateCalander.SelectedDate;

            string selectedDay = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(tm).ToString());
            string selectedMonth = BrirariaUtility.To2Digit(calendar.GetMonth(tm).ToString());

            string selectedCalanderDay = calendar.GetYear(tm).ToString() + "/" + selectedMonth + "/" + selectedDay;
            this.PopupControlExtender2.Commit(selectedCalanderDay);
        }
        #endregion

        #region grdWorkDetail_SortCommand
        /// <summary>
        /// Sorting reruns the full validation and query rather than reordering data already in the
        /// grid.
        /// </summary>
        protected void grdWorkDetail_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }
        #endregion

        #region grdWorkDetail_ItemCommand
        protected void grdWorkDetail_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Only data rows react to a click; header and footer items fail the GridDataItem
            // check.
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                e.Item.Selected = true;
                // The row's DDate cell holds Persian digits, so it is converted to Latin digits
                // before being encoded into the DT query value.
                string dtIndex = BrirariaUtility.ConevertFarsiNumberToLatin(grdWorkDetail.Items[e.Item.DataSetIndex]["DDate"].Text);
                // Relies on SelectedPerno saved by loadGridView. The encoded person number travels
                // in session rather than in the redirect URL.
                Session["pid"] = BrirariaUtility.EncodeContent(Session["SelectedPerno"].ToString());
                Response.Redirect("brirariaDayWorkDetail.aspx?DT=" + BrirariaUtility.EncodeContent(dtIndex));
            }
        }
        #endregion        
        #endregion

        #region Methods

        #region LoadTotalPanel
        //loadTotalPanel
        private void loadTotalPanel()
        {
            // Totals are fetched only when the grid has items; with an empty grid the panel is
            // hidden and no totals call is made.
            if (grdWorkDetail.Items.Count != 0)
            {
                pnlTotal.Visible = true;
                ArrayList totArray = DayWork.TotalPersonDayWorks(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);
                // The list order is 0 EzafeKar, 1 Mission, 2 KasrKar, 3 Morakhasi and 4 total
                // work, so the labels read the indexes out of sequence.
                this.lblTotalEzafeKar.Text = totArray[0].ToString();
                this.lblTotalKasrKar.Text = totArray[2].ToString();
                this.lblTotalMission.Text = totArray[1].ToString();
                this.lblTotalMorakhasi.Text = totArray[3].ToString();
                this.lblTotalWork.Text = totArray[4].ToString();
                // The day count is the number of grid items, converted to Persian digits and
                // followed by the day word.
                lblSelectedDay.Text = BrirariaUtility.ConevertLatinNumberToFarsi(grdWorkDetail.Items.Count.ToString()) + "  روز ";
            }
            else pnlTotal.Visible = false;
        }
        #endregion

        #region GetPrintUrl
        protected void GetPrintUrl()
        {
            this.hlPrint.Visible = true;
            // Only the two dates go into the report URL; the person number is not part of the
            // query string.
            string url = "reports/rpPersonelsDayWork.aspx?bd=" + txtbeginDate.Text + "&ed=" + txtEndDate.Text;
            hlPrint.NavigateUrl = url;
        }
        #endregion

        #region grdWorkDetail_ItemDataBound
        protected void grdWorkDetail_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;
                // Holiday values "1" or "2" colour the row OliveDrab. The absence check runs
                // afterwards, so a row that is both ends up LightCoral.
                if (Convert.ToString(drv["HOLIDAY"]) == "1" || Convert.ToString(drv["HOLIDAY"]) == "2")
                {
                    e.Item.BackColor = System.Drawing.Color.OliveDrab;
                }
                if (Convert.ToString(drv["DAILYABSENCE"]) == "1")
                {
                    e.Item.BackColor = System.Drawing.Color.LightCoral;
                }
            }
        }
        #endregion  

        #endregion
    }                
}
