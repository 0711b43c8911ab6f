/*
 * Shows a person's entry and exit rows between two dates, typed or picked on a Persian calendar,
 * in a Telerik grid. Page_Load fills both date boxes on the first request. After that it calls
 * loadGridView whenever both boxes hold text. loadGridView checks the dates, asks
 * IoInfo.PersonIoInfo for rows and binds them. The submit button and grid sorting call
 * loadGridView again. After rows load, a print link with the same two dates is shown to admins and
 * to users whose permission flag allows it.
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using System.Drawing;
using System.Globalization;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class brirariaIOInfo : BasePage
    {
        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {

          
            // Both boxes start with the value at index 3 of TodayDate(), so the first view covers
            // one day; on postbacks the posted text is kept.
            if (!this.IsPostBack)
            {
                this.txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                this.txtEndDate.Text = BrirariaUtility.TodayDate()[3].ToString();
            }
            // This also runs on postbacks, so a submit click or a sort loads the grid here and
            // then again in its own handler.
            if (!string.IsNullOrEmpty(this.txtbeginDate.Text) && !string.IsNullOrEmpty(this.txtEndDate.Text))
            {
                loadGridView();
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Rebuilds the grid from the current box text. CompareDates returns 1 for a range to load
        /// and 2 or 3 for the two error messages; any other value leaves the label and grid
        /// untouched.
        /// </summary>
        private void loadGridView()
        {

            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                //مقایسه تاریخها
                int result = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                //تاریخ پایان بزرگتر از شروع
                if (result == 2)
                {
                    // The grid is bound to null so rows from an earlier range do not stay on
                    // screen beside the error.
                    this.lblError.Text = talriVanResource.CompareDates;
                    this.grdIOInfo.DataSource = null;
                    this.grdIOInfo.DataBind();
                }
                else if (result == 1)
                {

                    this.lblError.Text = string.Empty;
                    // PersonnelNo from the base page decides whose records are read, and the
                    // returned DataSet is bound as it is.
                    DataSet ds = IoInfo.PersonIoInfo(PersonnelNo, this.txtbeginDate.Text, this.txtEndDate.Text);
                    this.grdIOInfo.DataSource = ds;
                    this.grdIOInfo.DataBind();
                    // Admins always get the print link. Others get it only when index 19 of their
                    // Permission string is "1", which needs a string of at least 20 characters or
                    // Substring throws.
                    if (!isWebKartAdmin())
                    {
                        Personels _person = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                        string statusPM = _person.Permission;
                        if (statusPM.Substring(19, 1) == "1")
                        {
                            // The encoded personnel number is stored in session key dp before the
                            // link is shown; the admin branch leaves that key unchanged.
                            Session["dp"] = BrirariaUtility.EncodeContent(PersonnelNo);
                            GetPrintUrl();
                        }
                    }
                    else
                        GetPrintUrl();




                }
                else if (result == 3)
                {
                    this.lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    this.grdIOInfo.DataSource = null;
                    this.grdIOInfo.DataBind();
                }
                else
                {
                }
            }

            else
            {
                // A date in either box that fails CheckInputDate ends here with the wrongDate
                // message.
                this.lblError.Text = talriVanResource.wrongDate;
                this.grdIOInfo.DataSource = null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Converts the picked DateTime to Persian-calendar year, month and day. Month and day go
        /// through To2Digit, the parts are joined as year/month/day, and the text is committed
        /// through PopupControlExtender1.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar persian = new PersianCalendar();
            DateTime selectedDate = this.beginDateCalander.SelectedDate;
            string dayValue = BrirariaUtility.To2Digit(persian.GetDayOfMonth(selectedDate).ToString());
            string monthValue = BrirariaUtility.To2Digit(persian.GetMonth(selectedDate).ToString());
            string result = persian.GetYear(selectedDate) + "/" + monthValue + "/" + dayValue;
            this.PopupControlExtender1.Commit(result);
        }

        /// <summary>
        /// Same conversion as the begin calendar, read from endDateCalander and committed through
        /// PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar persian = new PersianCalendar();
            DateTime selectedDate = this.endDateCalander.SelectedDate;
            string dayValue = BrirariaUtility.To2Digit(persian.GetDayOfMonth(selectedDate).ToString());
            string monthValue = BrirariaUtility.To2Digit(persian.GetMonth(selectedDate).ToString());
            string result = persian.GetYear(selectedDate) + "/" + monthValue + "/" + dayValue;
            this.PopupControlExtender2.Commit(result);
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGridView();
        }

        /// <summary>
        /// Points the print link at reports/rpIoInfo.aspx, passing the current box text as BD and
        /// ED so the report covers the dates just loaded.
        /// </summary>
        protected void GetPrintUrl()
        {
            this.hlPrint.Visible = true;
            string navigateUrl="";
            navigateUrl = "reports/rpIoInfo.aspx?BD=" + txtbeginDate.Text + "&ED=" + txtEndDate.Text;
            this.hlPrint.NavigateUrl = navigateUrl;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Header and footer items fail the GridDataItem check and are skipped. A DURATION cell
        /// reading ۰۰:۰۰ in Persian digits turns red, and a DMP cell of "1" gives the whole row a
        /// green background.
        /// </summary>
        protected void grdIOInfo_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem gridDataItem = e.Item as GridDataItem;
                if (gridDataItem["DURATION"].Text == "۰۰:۰۰")
                {
                    gridDataItem["DURATION"].ForeColor = System.Drawing.Color.Red;
                }
                if (gridDataItem["DMP"].Text == "1")
                    gridDataItem.BackColor = System.Drawing.Color.Green;
            }
        }
        #endregion  
    }

}
