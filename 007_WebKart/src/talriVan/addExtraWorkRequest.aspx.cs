/*
 * Lets the signed-in person file their own extra-work request, or edit one named by the paid, y
 * and dbk query values. Page_Load decides the mode: if all three values are present and the
 * request loads, the form is prefilled; otherwise the page treats it as a new request, optionally
 * prefilled with a begin date from SD. On submit, settings-driven checks and date/time validation
 * run before the request is added or updated, and the domain layer's returned text is shown in
 * lblError. Unlike the group page, no approval call is made here.
 */
using System;
using System.Globalization;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using WebKart.brirariaWinkartClass;

namespace WebKart.talriVan
{
    public partial class addExtraWorkRequest : BasePage
    {
        /// <summary>
        /// The request is always filed for the signed-in user.
        /// </summary>
        private string perno
        {
            get
            {
                return PersonnelNo;
            }
        }
        /// <summary>
        /// These stay empty in new-request mode. A non-empty _pageno makes btnSubmit_Click update
        /// instead of add.
        /// </summary>
        string _pageno = String.Empty;
        string _year = String.Empty;
        string _dbkind = String.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {

            System.Data.DataSet extraWorkDS = new System.Data.DataSet();
            WebSetting webkartSettingB;

            try
            {
                // If any of the three query keys is missing, calling ToString on null throws, and
                // control passes to the catch below.
                _pageno = Request.QueryString["paid"].ToString();
                _year = Request.QueryString["y"].ToString();
                _dbkind = Request.QueryString["dbk"].ToString();
                Session.Remove("y");
                Session.Remove("pn");
                Session.Remove("DB");
                extraWorkDS = Briraria.WebKart.Domain.ExtraWork.ExtraWorkDetail(_pageno, _year, _dbkind, PersonnelNo, true);
                // A request that cannot be found for this user sends the page to transferPage.
                if (extraWorkDS == null || extraWorkDS.Tables[0].Rows.Count.Equals(0))
                    transferPage(true);
            }
            catch
            {
                // Only on first load: the keys are cleared, and an encoded SD value, if present,
                // is decoded into the begin date.
                if (!IsPostBack)
                {
                    _dbkind = _year = _pageno = String.Empty;
                    if (!string.IsNullOrEmpty(Request.QueryString["SD"]))
                    {
                        txtbeginDate.Text = BrirariaUtility.DecodeContent(Request.QueryString["SD"]);
                    }
                }
            }

            if (!IsPostBack)
            {
                if (!String.IsNullOrEmpty(_pageno) && !String.IsNullOrEmpty(_year) && !String.IsNullOrEmpty(_dbkind))
                {
                    showExtraWorkDetailForEdit(extraWorkDS);
                }
            }

            webkartSettingB = WebSetting.ReadWebKartSetting();
            // The DayRender handler is attached on every request, because event subscriptions made
            // in code do not persist across postbacks. It is attached only when the previous-day
            // or next-day setting is non-empty.
            if (webkartSettingB.ExtraWorkPreDay != String.Empty || webkartSettingB.ExtraWorkNexDay != String.Empty)
                beginDateCalander.DayRender += (calander_DayRender);
        }
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Same conversion as the end-date handler: the selected date is turned into a Persian
            // year/month/day string and committed to the begin-date textbox.
            System.Globalization.PersianCalendar ps = new System.Globalization.PersianCalendar();
            DateTime date = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(ps.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(ps.GetMonth(date).ToString());
            string selectedDate = string.Format("{0}/{1}/{2}", ps.GetYear(date), month, day);
            PopupControlExtender1.Commit(selectedDate);
        }
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar ps = new System.Globalization.PersianCalendar();
            DateTime date = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(ps.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(ps.GetMonth(date).ToString());
            string selectedDate = ps.GetYear(date) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(selectedDate);
        }
        private void showExtraWorkDetailForEdit(System.Data.DataSet extraWorkDS)
        {
            txtbeginDate.Text = extraWorkDS.Tables[0].Rows[0]["BEGINDATE"].ToString();
            txtBeginTime.Text = extraWorkDS.Tables[0].Rows[0]["BEGINTIME"].ToString();
            txtEndTime.Text = extraWorkDS.Tables[0].Rows[0]["ENDTIME"].ToString();
            txtEndDate.Text = extraWorkDS.Tables[0].Rows[0]["ENDDATE"].ToString();
            txtDescript.Text = extraWorkDS.Tables[0].Rows[0]["userDescription"].ToString();
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // When the IsCommentRequiredForExtraWork setting is "1", an empty or whitespace-only
            // description stops the submit before any other check.
            if (WebSetting.ReadWebKartSetting().IsCommentRequiredForExtraWork == "1" && string.IsNullOrEmpty(txtDescript.Text.Trim()))
            {
                lblError.Text = talriVanResource.YouShouldFillTheExtraWorkComment;
                return;
            }
            if (!BrirariaUtility.CheckInputDate(txtbeginDate.Text) || !BrirariaUtility.CheckInputDate(txtEndDate.Text) || !BrirariaUtility.CheckInputTime(txtBeginTime.Text) || !BrirariaUtility.CheckInputTime(txtEndTime.Text))
            {

                lblError.Text = talriVanResource.wrongTime + " یا " + talriVanResource.wrongDate;
            }
            else if (!string.Equals(txtbeginDate.Text.Substring(0, 4), txtEndDate.Text.Substring(0, 4)))
            {
                lblError.Text = talriVanResource.dateMustbeinSameYear;
            }
            else if (BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text) != 1)
            {
                lblError.Text = talriVanResource.CompareDates;
            }
            else
            {
                DateTime begin = DateTime.Parse((BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text.Trim())).ToShortDateString() + " " + txtBeginTime.Text.Trim());
                DateTime end = DateTime.Parse((BrirariaUtility.ConvertShamsiToMiladi(txtEndDate.Text.Trim())).ToShortDateString() + " " + txtEndTime.Text.Trim());
                // Same-day requests need the start strictly before the end. Multi-day requests may
                // span at most 24 hours, so 22:00 to 23:00 on the next day (25 hours) is refused.
                if (txtEndDate.Text.Trim() == txtbeginDate.Text.Trim())
                {
                    if (begin >= end)
                    {
                        lblError.Text = talriVanResource.CompareTimes;
                        return;
                    } 
                }
                TimeSpan diff = end.Subtract(begin);
                if (txtEndDate.Text.Trim() != txtbeginDate.Text.Trim() && diff.TotalHours > 24)
                {
                    lblError.Text = "مدت زمان اضافه کار بیش از 24 ساعت است";
                    return;
                }
                // The trimmed description is capped at 120 characters.
                if (txtDescript.Text.Trim().Length > 120)
                {
                    lblError.Text = "طول توضیحات نمی تواند بیش از 120 کارکتر باشد";
                    return;
                }
                // checkInvalidRange tests the dates against the site settings for this person and
                // request type, and a false result blocks the submit. Otherwise an empty _pageno
                // adds a new request, with null person-list and name arguments for a single-person
                // request, and a non-empty one updates. Either way the returned text is shown to
                // the user.
                if (!BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), perno, txtbeginDate.Text, txtEndDate.Text, BrirariaUtility.requestTypeEnum.ExtraWork))
                    lblError.Text = talriVanResource.vacationNotinRange;
                
                else if (string.IsNullOrEmpty(_pageno))
                    lblError.Text = Briraria.WebKart.Domain.ExtraWork.AddExtraWork(perno, txtbeginDate.Text, txtEndDate.Text, txtBeginTime.Text, txtEndTime.Text, txtDescript.Text, null, null, new BrirariaResourceManager());

                else
                    lblError.Text = Briraria.WebKart.Domain.ExtraWork.UpdateExtraWork(_pageno, perno, txtbeginDate.Text, txtEndDate.Text, txtBeginTime.Text, txtEndTime.Text, txtDescript.Text, _year, null, null, new WebKart.brirariaWinkartClass.BrirariaResourceManager());
            }
        }

        protected void calander_DayRender(object sender, System.Web.UI.WebControls.DayRenderEventArgs e)
        {

        }

        protected void btnWorkCalendar_Click(object sender, EventArgs e)
        {
            // The work calendar control stays hidden until this button is pressed.
            workCalendar.Visible = true;
        }
    }
}
