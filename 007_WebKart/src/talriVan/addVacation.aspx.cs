/*
 * Lets a person file a new vacation request or edit an existing one, validating dates, times and
 * configured limits before saving through the Vacation domain class. The query values "vapa", "y"
 * and "dbk" select edit mode: when all three are present the stored request is loaded into the
 * form, and on submit UpdateVacation runs if "vapa" is set, RegisterVacation otherwise. The chosen
 * vacation type decides between daily and hourly handling; hourly types show time fields and a
 * grid of the person's clock records around the begin date. Remaining balances are shown to
 * non-admin users unless a web setting turns them off.
 */
using System;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using Telerik.Web.UI;
using WebKart.brirariaWinkartClass;
using System.Data;
using System.Collections.Generic;

namespace WebKart.talriVan
{
    public partial class addVacation : BasePage
    {
        /// <summary>
        /// Edit-mode keys from the query string; they stay empty for a new request, and _pageno
        /// alone decides update versus insert on submit.
        /// </summary>
        private string _pageno = string.Empty ;
        private string _year = string.Empty ;
        private string _dbkind = string.Empty ;
        /// <summary>
        /// Always the signed-in user's personnel number, not the selectedPerno query value.
        /// </summary>
        private string perno { get { return BasePage.PersonnelNo; } }
        /// <summary>
        /// Parses the selected item's value as an int and asks the domain whether that type is
        /// daily; the placeholder "0" is parsed the same way.
        /// </summary>
        private bool isDailyVacation { get { return Vacation.IsDailyVacation(int.Parse(ddlVacationList.SelectedItem.Value)); } }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The day-render handler is attached only when a pre-day or end-day vacation setting
            // is configured, and on every request, postbacks included, since event wiring is not
            // kept between requests.
            if (WebSetting.ReadWebKartSetting().VacationPreDay != string.Empty || WebSetting.ReadWebKartSetting().VacationEndDay != string.Empty)
            {
                this.beginDateCalander.DayRender += new System.Web.UI.WebControls.DayRenderEventHandler(this.calander_DayRender);                
                this.endDateCalander.DayRender += new System.Web.UI.WebControls.DayRenderEventHandler(this.calander_DayRender);
            }
            string selectedPerno=string.Empty;
            try
            {
                _pageno = Request.QueryString["vapa"];
                _year = Request.QueryString["y"];
                _dbkind = Request.QueryString["dbk"];
                selectedPerno = Request.QueryString["selectedPerno"];
                // These Session entries are removed on every load, postbacks included.
                Session.Remove("y");
                Session.Remove("pn");
                Session.Remove("DB");
            }
            catch
            {
                _pageno = _year = _dbkind = string.Empty;
            }
            if (!IsPostBack)
            {
                // An "SD" query value fills both begin and end date with the same decoded date, so
                // the form starts as a one-day request.
                if (!string.IsNullOrEmpty(Request.QueryString["SD"]))
                {
                    this.txtbeginDate.Text =
                        BrirariaUtility.DecodeContent(Request.QueryString["SD"]);
                    this.txtEndDate.Text =
                        BrirariaUtility.DecodeContent(Request.QueryString["SD"]);
                }

                // PernoP is assigned through the type name, so it is static state of Vacation
                // rather than of this page; it is set only on first load.
                Briraria.WebKart.Domain.Vacation.PernoP = selectedPerno;
            }

            // Everything below fills the form and runs on the first request only; postbacks keep
            // control values in view state.
            if (IsPostBack)
                return;

            VacationList();
            VacationRemain();

            // Edit mode needs all three keys; otherwise submit starts enabled only if the selected
            // item isn't the "0" placeholder, which VacationList puts first.
            if (!string.IsNullOrEmpty(_pageno) && !string.IsNullOrEmpty(_year) && !string.IsNullOrEmpty(_dbkind))
                ShowVacationDetailForEdit();
            else
                btnSubmit.Enabled = ddlVacationList.SelectedItem.Value != "0";
        }

        private void ShowVacationDetailForEdit()
        {
            // Query values may hold Farsi digits, so they are converted to Latin digits before the
            // lookup.
            DataSet ds = Vacation.VacationDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(_pageno),
                                                          BrirariaUtility.ConevertFarsiNumberToLatin(_year),
                                                          BrirariaUtility.ConevertFarsiNumberToLatin(_dbkind), "");
            if (ds == null || ds.Tables[0].Rows.Count.Equals(0))
                transferPage(true);
            // Stored dates hold month/day only, so the year from the query string is prefixed to
            // rebuild the full yyyy/mm/dd text that the submit checks and Substring calls rely on.
            txtbeginDate.Text = _year + "/" + BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["BEGINDATE"].ToString());
            txtEndDate.Text = _year + "/" + BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["ENDDATE"].ToString());
            ddlVacationList.SelectedValue = ds.Tables[0].Rows[0]["TYPE"].ToString();

            // An hourly request comes back with isDaily as the text "False"; then the time panels
            // and clock grid are shown and the stored times filled in.
            if (ds.Tables[0].Rows[0]["isDaily"].ToString() == "False")
            {
                pnlEndTime.Visible = pnlBeginTime.Visible = true;
                btnIO.Visible = true;
                LoadGrid(this.txtbeginDate.Text);
                txtBeginTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["BEGINTIME"].ToString());
                txtEndTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["ENDTIME"].ToString());
            }
            txtDescrption.Text = ds.Tables[0].Rows[0]["userDescription"].ToString();
            btnSubmit.Text = "اعمال تغییرات";
        }

        private void VacationRemain()
        {
            // Both balance panels start hidden, so for admins, or when DisableShowingMorLeft is
            // "1", nothing is shown.
            pnlremainMonth.Visible = false;
            pnlremainPeriod.Visible = false;
            if (isWebKartAdmin() || WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
                return;
            System.Collections.ArrayList arl;            
            // Elements 6 and 4 of TodayDate are passed as arguments; elements 2 and 3 of the
            // returned list are the two balances shown below.
            arl = Vacation.RemainMorakhasiUntilNow(BrirariaUtility.TodayDate()[6].ToString(), perno, BrirariaUtility.TodayDate()[4].ToString(), true);
            
            // IsMonth only chooses which panel and labels get the balances; both branches format
            // the values the same way.
            if (BrirariaUtility.IsMonth(perno))
            {
                pnlremainMonth.Visible = true;
                int remainUptoNow = int.Parse(arl[2].ToString());
                // A negative balance is converted from its absolute value and then prefixed with
                // "-": e.g. -90 becomes "-" plus the hour text for "90", shown in Farsi digits.
                lblremainUptoMonth.Text = remainUptoNow < 0 ? string.Format("-{0}", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(remainUptoNow).ToString()))) : BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(remainUptoNow.ToString()));
                int remainUptoyear = int.Parse(arl[3].ToString());
                lblremainUptoYearbyMonth.Text = remainUptoyear < 0 ? string.Format("-{0}", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(remainUptoyear).ToString()))) : BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(remainUptoyear.ToString()));
            }
            else
            {
                pnlremainPeriod.Visible = true;
                int remainUptoNow = int.Parse(arl[2].ToString());
                lblremainUptoPeriod.Text = remainUptoNow < 0 ? "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(remainUptoNow).ToString())) : BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(remainUptoNow.ToString()));
                int remainUptoyear = int.Parse(arl[3].ToString());
                lblremainUptoYearbyPeriod.Text = remainUptoyear < 0 ? "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(remainUptoyear).ToString())) : BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(remainUptoyear.ToString()));
            }
        }

        private void VacationList()
        {
            DataSet ds=Vacation.WebVacationTypeList();
            System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
            li.Text = "انتخاب کنید";
            li.Value = "0";
            // The placeholder with value "0" is added first; the handlers treat "0" as no
            // selection and disable submit.
            ddlVacationList.Items.Add(li);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                System.Web.UI.WebControls.ListItem li1 = new System.Web.UI.WebControls.ListItem(dr["Name"].ToString(), dr["CODE"].ToString());
                // The ISDAILY column is attached to each item as an IsDaily attribute.
                li1.Attributes["IsDaily"] = dr["ISDAILY"].ToString();
                ddlVacationList.Items.Add(li1);
            }
        }

        protected void ddlVacationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblPreviwVacation.Text = string.Empty;
            // With the placeholder selected, submit is disabled and the time panels hidden; the
            // daily check below still parses "0".
            if (ddlVacationList.SelectedItem.Value == "0")
            {
                btnSubmit.Enabled = false; pnlBeginTime.Visible = false; pnlEndTime.Visible = false;
            }
            else
            {
                btnSubmit.Enabled = true;
            }

            // Daily types hide the time fields and clear their text, so old times don't reach the
            // daily-type check on submit.
            if (Vacation.IsDailyVacation(int.Parse(ddlVacationList.SelectedItem.Value)))
            {
                pnlBeginTime.Visible = false; pnlEndTime.Visible = false;
                btnIO.Visible = false;
                txtBeginTime.Text = string.Empty; txtEndTime.Text = string.Empty;
            }
            else
            {
                pnlBeginTime.Visible = true; pnlEndTime.Visible = true;
                btnIO.Visible = true;
            }
        }

        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string theDate, day, month;
            // The picked Gregorian date is turned into Persian year/month/day text, with month and
            // day zero-padded by To2Digit.
            System.Globalization.PersianCalendar arCal = new System.Globalization.PersianCalendar();
            DateTime myDate = new DateTime();
            myDate = beginDateCalander.SelectedDate;
            day = BrirariaUtility.To2Digit(arCal.GetDayOfMonth(myDate).ToString());
            month = BrirariaUtility.To2Digit(arCal.GetMonth(myDate).ToString());
            theDate = string.Concat(arCal.GetYear(myDate), @"/", month, @"/", day); 
            PopupControlExtender1.Commit(theDate);
            // For hourly types the same date is also committed to the end-date popup.
            if (!Vacation.IsDailyVacation(int.Parse(ddlVacationList.SelectedItem.Value)))
            {
                PopupControlExtender2.Commit(theDate);
            }
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string theDate, day, month;
            System.Globalization.PersianCalendar arCal = new System.Globalization.PersianCalendar();
            DateTime myDate = new DateTime();
            myDate = endDateCalander.SelectedDate;
            day = BrirariaUtility.To2Digit(arCal.GetDayOfMonth(myDate).ToString());
            month = BrirariaUtility.To2Digit(arCal.GetMonth(myDate).ToString());
            theDate = string.Concat(arCal.GetYear(myDate), @"/", month,@"/", day);
            PopupControlExtender2.Commit(theDate);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Checks run in order; each failure sets lblError and returns, so only the first
            // problem is reported.
            if (WebSetting.ReadWebKartSetting().IsCommentRequiredForVacation == "1" && string.IsNullOrEmpty(txtDescrption.Text.Trim()))
            {
                lblError.Text = "ثبت علت مرخصی، اجباری است";
                return;
            }
            if (!BrirariaUtility.CheckInputDate(txtbeginDate.Text) || !BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                lblError.Text = talriVanResource.wrongDate;
                return;
            }
            // Both dates must share their first four characters, the year, because AddVacation
            // gets one year and the saved dates keep only month/day.
            if (!string.Equals(txtbeginDate.Text.Substring(0, 4), txtEndDate.Text.Substring(0, 4)))
            {
                lblError.Text = talriVanResource.dateMustbeinSameYear;
                return;
            }
            // Only a CompareDates result of exactly 1 is accepted.
            if (BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text) != 1)
            {
                lblError.Text = talriVanResource.CompareDates;
                return;
            }
            // Dates are checked against the allowed request range in the web settings for the
            // signed-in user and the vacation request type.
            if (!BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), BasePage.PersonnelNo, txtbeginDate.Text, txtEndDate.Text, BrirariaUtility.requestTypeEnum.Vacation))
            {
                lblError.Text = talriVanResource.vacationNotinRange;
                return;
            }
            if (!isDailyVacation)
            {
                if (!BrirariaUtility.CheckInputTime(txtBeginTime.Text) || !BrirariaUtility.CheckInputTime(txtEndTime.Text))
                {
                    lblError.Text = talriVanResource.wrongTime;
                    return;
                }
                // Each Shamsi date is converted to Gregorian, printed as a short date, joined with
                // its time text and parsed, so begin must be strictly earlier than end; parsing
                // follows the current culture.
                if (DateTime.Parse(txtbeginDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() + " " + txtBeginTime.Text.Trim()) >= DateTime.Parse(txtEndDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() + " " + txtEndTime.Text.Trim()))
                {
                    lblError.Text = talriVanResource.CompareTimes;
                    return;
                }
                DateTime beginTimePlusBeginDate = DateTime.Parse(txtbeginDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() + " " + txtBeginTime.Text.Trim());
                DateTime endTimePlusEndDate = DateTime.Parse(txtEndDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() + " " + txtEndTime.Text.Trim());
                if(txtEndDate.Text.Trim()==txtbeginDate.Text.Trim())
                {
                    if(beginTimePlusBeginDate>=endTimePlusEndDate)
                    {
                        lblError.Text = talriVanResource.CompareTimes;
                        return;
                    }
                }
                // The yearly hourly limit is checked only for types IsOrdinaryVacation accepts;
                // _pageno is passed along and is empty for a new request.
                if (Vacation.IsOrdinaryVacation(int.Parse(ddlVacationList.SelectedItem.Value)) && Vacation.HourlyVacationsOverflowed(perno, txtbeginDate.Text.Trim(), txtbeginDate.Text.Trim(), txtBeginTime.Text.Trim(), txtEndDate.Text.Trim(), txtEndTime.Text.Trim(), _pageno))
                {
                    lblError.Text = talriVanResource.IsMorThanHourlyVacationPerYearLimitation;
                    return;
                }
                
                // Spans over 24 hours are refused only when the dates differ: e.g. 08:00 one day
                // to 09:00 the next is 25 hours and fails.
                TimeSpan ts = endTimePlusEndDate.Subtract(beginTimePlusBeginDate);
                if (txtEndDate.Text.Trim() != txtbeginDate.Text.Trim() && ts.TotalHours > 24)
                {
                    lblError.Text = "مدت زمان مرخصی ساعتی بیش از 24 ساعت است" ;
                    return;
                }
            }
            else
            {
                // A daily type fails when begin and end fall on the same day and equal, non-empty
                // times were entered.
                if (txtbeginDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() == txtEndDate.Text.Trim().ConvertShamsiToMiladi().ToShortDateString() && !string.IsNullOrEmpty(txtBeginTime.Text.Trim()) && !string.IsNullOrEmpty(txtBeginTime.Text.Trim()) && txtBeginTime.Text.Trim() == txtEndTime.Text.Trim())
                {
                    lblError.Text = "ساعت شروع و پایان مرخصی در یک روز، یکسان درج شده است";
                    return;
                }
            }
            // _pageno comes from "vapa": empty means a new request.
            if (string.IsNullOrEmpty(_pageno))
                RegisterVacation();
            else
                UpdateVacation();
        }

        private void UpdateVacation()
        {
            try
            {
                Vacation vacation = new Vacation() { Pageno = _pageno };
                // The stored record is read again to take its perno, so an edit keeps the
                // request's original owner instead of the current user.
                DataSet ds = Vacation.VacationDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(_pageno), BrirariaUtility.ConevertFarsiNumberToLatin(_year), BrirariaUtility.ConevertFarsiNumberToLatin(_dbkind), "");
                if (isDailyVacation)
                {
                    vacation.IsDaily = "1";
                    vacation.EndTime = string.Empty; vacation.BeginTime = string.Empty;
                }
                else
                {
                    vacation.IsDaily = "0";
                    vacation.EndTime = txtEndTime.Text;
                    vacation.BeginTime = txtBeginTime.Text;
                }
                // Substring(5, 5) drops the "yyyy/" prefix, leaving month/day; the full date
                // strings go to RealBegiDate and RealEndDate.
                vacation.BeginDate = txtbeginDate.Text.Substring(5, 5);
                vacation.Description = txtDescrption.Text;          
                vacation.EndDate = txtEndDate.Text.Substring(5, 5);
                vacation.VacationType = ddlVacationList.SelectedItem.Value;
                vacation.Perno = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["perno"].ToString());
                vacation.LastChangeDate = BrirariaUtility.TodayDate()[3].ToString();
                vacation.RealBegiDate = txtbeginDate.Text;
                vacation.RealEndDate = txtEndDate.Text;
                // A result of "1" means success and redirects admins to vacationRequest.aspx and
                // others to vacationList.aspx; any other string is shown as the error.
                string result = Vacation.UpdateVacation(vacation, _year, BasePage.PersonnelNo, new BrirariaResourceManager());
                if (result.Equals("1"))
                {
                    Response.Redirect(BasePage.isWebKartAdmin() ? "vacationRequest.aspx" : "vacationList.aspx");
                }
                else
                {
                    lblError.Text = result;
                }
            }
            catch
            {
                // Any exception shows the generic error text and clears the preview label.
                lblError.Text = talriVanResource.error;
                lblPreviwVacation.Text = string.Empty;
            }
        }

        private void RegisterVacation()
        {
            try
            {
                Vacation vacation = new Vacation();
                if (isDailyVacation)
                {
                    vacation.IsDaily = "1";
                    vacation.EndTime = string.Empty;
                    vacation.BeginTime = string.Empty;
                }
                else
                {
                    vacation.IsDaily = "0";
                    vacation.EndTime = txtEndTime.Text;
                    vacation.BeginTime = txtBeginTime.Text;
                }
                vacation.RealBegiDate = txtbeginDate.Text;
                vacation.RealEndDate = txtEndDate.Text;
                vacation.BeginDate = txtbeginDate.Text.Substring(5, 5);                
                vacation.Description = txtDescrption.Text;              
                vacation.EndDate = txtEndDate.Text.Substring(5, 5);
                vacation.VacationType = ddlVacationList.SelectedItem.Value;
                vacation.Perno = perno;
                vacation.RequestDate = BrirariaUtility.TodayDate()[6].ToString();
                // New requests start with Status 0 and IsTransfer "0"; RequestDate and
                // LastChangeDate come from different TodayDate elements, 6 and 3.
                vacation.Status = 0;
                vacation.IsTransfer = "0";
                vacation.LastChangeDate = BrirariaUtility.TodayDate()[3].ToString();
                // The year is the begin date's first four characters; the message AddVacation
                // returns is shown whether it saved or not.
                lblError.Text = Vacation.AddVacation(vacation, txtbeginDate.Text.Substring(0, 4), new BrirariaResourceManager());
            }

            catch(Exception ex)
            {
                lblError.Text = string.Format("{0} : {1}", talriVanResource.Between, ex.Message);
                lblPreviwVacation.Text = string.Empty;
            }
        }

        private void LoadGrid(string date)
        {
            // Clock records are loaded for a window around the date, two days each side unless a
            // year bound narrows it.
            string[] validDate = GetValidDatePeriodByExistingDataBase(date);
            DataSet ds = IoInfo.PersonIoInfoClockDump(this.perno, validDate[0],validDate[1]);
            this.grdIODump.DataSource = ds;
            this.grdIODump.DataBind();
        }

        /// <summary>
        /// Each bound tries two days away, then one, then the date itself, keeping the first whose
        /// Shamsi year is in WebSetting.GetAllYears; e.g. on the first day of a year whose previous
        /// year isn't listed, both earlier candidates fail, so the start bound is the date itself.
        /// </summary>
        private string[] GetValidDatePeriodByExistingDataBase(string date)
        {
            string[] dates = new string[2];
            List<string> years = WebSetting.GetAllYears();
            // Element 0 of the converted result is the date text; its first four characters are
            // the year checked against the list.
            dates[0] = date.ConvertShamsiToMiladi().AddDays(-2).ConvertMiladiToShamsi()[0].ToString();
            if (!years.Contains(dates[0].Substring(0,4)))
                dates[0] = date.ConvertShamsiToMiladi().AddDays(-1).ConvertMiladiToShamsi()[0].ToString();
            if (!years.Contains(dates[0].Substring(0, 4)))
                dates[0] = date.ConvertShamsiToMiladi().ConvertMiladiToShamsi()[0].ToString();
            dates[1] = date.ConvertShamsiToMiladi().AddDays(2).ConvertMiladiToShamsi()[0].ToString();
            if (!years.Contains(dates[1].Substring(0, 4)))
                dates[1] = date.ConvertShamsiToMiladi().AddDays(1).ConvertMiladiToShamsi()[0].ToString();
            if (!years.Contains(dates[1].Substring(0, 4)))
                dates[1] = date.ConvertShamsiToMiladi().ConvertMiladiToShamsi()[0].ToString();
            return dates;
        }

        protected void txtbeginDate_TextChanged(object sender, EventArgs e)
        {
            LoadGrid(this.txtbeginDate.Text);
        }

        protected void btnIO_Click(object sender, EventArgs e)
        {
            // The grid is loaded only once a begin date has been entered.
            if (!String.IsNullOrEmpty(this.txtbeginDate.Text))
                LoadGrid(this.txtbeginDate.Text);
        }

        protected void calander_DayRender(object sender, System.Web.UI.WebControls.DayRenderEventArgs e)
        {
        }

        protected void btnWorkCalendar_Click(object sender, EventArgs e)
        {
            workCalendar.Visible = true;
        }

    }
}
