/*
 * Shows rows from IoInfo.PersonMoghayerat for the signed-in person over a range of two
 * Persian-calendar dates. Page_Load fills both boxes with index 3 of TodayDate() on the first
 * request, and loads the grid whenever both boxes hold text. The two calendars write picked dates
 * into the boxes through their popup extenders. The submit button and sorting reload the grid, and
 * no print link is offered.
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using System.Globalization;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class brirariaMoghayerat : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                this.txtEndDate.Text = BrirariaUtility.TodayDate()[3].ToString();
            }
            // This also runs on postbacks, so the button and sort handlers load the grid a second
            // time after this.
            if (!string.IsNullOrEmpty(this.txtbeginDate.Text) && !string.IsNullOrEmpty(this.txtEndDate.Text))
            {
                loadGridView();
            }
        }

        private void loadGridView()
        {
            // Both dates must pass CheckInputDate. CompareDates then picks the branch: 1 loads, 2
            // and 3 show their messages over an emptied grid, and any other value changes nothing.
            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                //مقایسه تاریخها
                int result = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                //تاریخ پایان بزرگتر از شروع
                if (result == 2)
                {
                    this.lblError.Text = talriVanResource.CompareDates;
                    this.grdIOInfo.DataSource = null;
                    this.grdIOInfo.DataBind();
                }
                else if (result == 1)
                {
                    this.lblError.Text = string.Empty;
                    DataSet ds = new DataSet();
                    // BasePage.PersonnelNo is passed directly, so this page shows the signed-in
                    // user's rows and reads no PID.
                    ds = IoInfo.PersonMoghayerat(BasePage.PersonnelNo, this.txtbeginDate.Text, this.txtEndDate.Text);
                    this.grdIOInfo.DataSource = ds;
                    this.grdIOInfo.DataBind();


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

        /// <summary>
        /// Converts the picked date to Persian year/month/day text, with month and day passed
        /// through To2Digit, and commits it through PopupControlExtender1.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string result, monthValue, dayValue;
            PersianCalendar persian = new PersianCalendar();
            DateTime selectedDate = default(DateTime);
            selectedDate = this.beginDateCalander.SelectedDate;
            //روز - ماه - سال
            dayValue = BrirariaUtility.To2Digit(persian.GetDayOfMonth(selectedDate).ToString());
            monthValue = BrirariaUtility.To2Digit(persian.GetMonth(selectedDate).ToString());
            result = persian.GetYear(selectedDate) + "/" + monthValue + "/" + dayValue;
            this.PopupControlExtender1.Commit(result);
        }

        /// <summary>
        /// Same as the begin calendar, using endDateCalander and PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string result, monthValue, dayValue;
            PersianCalendar persian = new PersianCalendar();
            DateTime selectedDate = default(DateTime);
            selectedDate = this.endDateCalander.SelectedDate;
            //روز - ماه - سال
            dayValue = BrirariaUtility.To2Digit(persian.GetDayOfMonth(selectedDate).ToString());
            monthValue = BrirariaUtility.To2Digit(persian.GetMonth(selectedDate).ToString());
            result = persian.GetYear(selectedDate) + "/" + monthValue + "/" + dayValue;
            this.PopupControlExtender2.Commit(result);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGridView();
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }
    }

}
