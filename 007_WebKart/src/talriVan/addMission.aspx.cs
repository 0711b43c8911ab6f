/*
 * Lets a user add a mission request, or edit an existing one, as either a daily or an hourly
 * mission. Page_Load reads the page number, year and database kind from the query string. On the
 * first load it fills the mission-type and city lists and, when all three values are present,
 * loads the stored request into the form. The calendar handlers write Persian yyyy/MM/dd strings
 * into the date boxes, and the mission-type list shows or hides the time panels.
 * btnRegisterMission_Click checks the description, dates, times, place length and allowed range in
 * turn, builds a Mission object, and calls AddMission or UpdateMission. Its result code picks an
 * error message, a success message, or a redirect.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using WebKart.brirariaWinkartClass;

namespace WebKart.talriVan
{
    public class addMission : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label lblNote;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.DropDownList ddlMissionList;
        protected System.Web.UI.WebControls.DropDownList ddlCity;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvCity;
        protected System.Web.UI.WebControls.Panel pnlBeginTime;
        protected System.Web.UI.WebControls.RegularExpressionValidator txtBeginTimeRegexValidator;
        protected System.Web.UI.WebControls.RequiredFieldValidator txtBeginTimeRequiredValidator;
        protected System.Web.UI.WebControls.TextBox txtBeginTime;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected System.Web.UI.WebControls.Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected System.Web.UI.WebControls.Panel pnlEndTime;
        protected System.Web.UI.WebControls.RegularExpressionValidator txtEndTimeRegexValidator;
        protected System.Web.UI.WebControls.RequiredFieldValidator txtEndTimeRequiredValidator;
        protected System.Web.UI.WebControls.TextBox txtEndTime;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender4;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected System.Web.UI.WebControls.Panel pnlEndDate;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected System.Web.UI.WebControls.TextBox txtPlace;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPlace;
        protected System.Web.UI.WebControls.TextBox txtDescrption;
        protected System.Web.UI.WebControls.Button btnRegisterMission;
        protected System.Web.UI.WebControls.Button btnWorkCalendar;
        protected WebKart.ASCX.WorkCalendar workCalendar;
        protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        /// <summary>
        /// Holds the result code returned by AddMission or UpdateMission; it is separate from
        /// pageno, which comes from the query string.
        /// </summary>
        private string pageNo = string.Empty;
        /// <summary>
        /// Page number of the request being edited, from "mipa"; empty means a new request, and it
        /// is copied into Mission.Pageno on submit.
        /// </summary>
        private string pageno = string.Empty;
        /// <summary>
        /// Year of the edited request, from "y"; stored dates hold only month and day, and this
        /// value supplies the year prefix.
        /// </summary>
        private string year = string.Empty;
        /// <summary>
        /// Database kind from "dbk", passed to MissionDetailForPerson when loading a request for
        /// editing.
        /// </summary>
        private string DBKIND = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // These values are read again on every request, including postbacks, so the submit
                // handler can tell add mode from edit mode.
                pageno = Request.QueryString["mipa"];
                year = Request.QueryString["y"];
                DBKIND = Request.QueryString["dbk"];
                // Clears the "y", "pn" and "DB" session entries whenever this page loads.
                Session.Remove("y");
                Session.Remove("pn");
                Session.Remove("DB");
            }
            catch
            {
                pageno = string.Empty;
                year = string.Empty;
                DBKIND = string.Empty;
            }

            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["SD"]))
                {
                    // The decoded SD date fills both date boxes, so a one-day request starts with
                    // begin and end already equal.
                    txtbeginDate.Text = txtEndDate.Text = BrirariaUtility.DecodeContent(Request.QueryString["SD"]);
                    lblNote.Text = " توجه: ویرایش برگه ماموریت ساعتی به روزانه امکان پذیر نمی باشد";
                }
            }

            if (!IsPostBack)
            {
                // The lists are filled before the edit load, because that load sets SelectedValue
                // on both drop-downs.
                missionList();
                citylist();
                // Edit mode needs all three query values; otherwise the register button stays
                // disabled while the placeholder "0" is selected.
                if (!string.IsNullOrEmpty(pageno) && !string.IsNullOrEmpty(year) && !string.IsNullOrEmpty(DBKIND))
                {
                    ShowMissionDetailForEdit();
                }
                else
                {
                    btnRegisterMission.Enabled = ddlMissionList.SelectedItem.Value != "0";
                }
            }
            WebSetting ws = WebSetting.ReadWebKartSetting();
            if (ws.MissionPreDay != string.Empty ||
                ws.MissionNextDay != string.Empty)
            {
                // Handlers added in code do not persist between requests, so they are attached on
                // every load whenever either mission day-range setting is non-empty.
                beginDateCalander.DayRender += new DayRenderEventHandler(calander_DayRender);
                endDateCalander.DayRender += new DayRenderEventHandler(calander_DayRender);
            }
        }
        private void ShowMissionDetailForEdit()
        {
            // Each query value goes through ConevertFarsiNumberToLatin first, and PersonnelNo is
            // passed twice.
            DataSet ds = Mission.MissionDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageno),
                BrirariaUtility.ConevertFarsiNumberToLatin(year), BrirariaUtility.ConevertFarsiNumberToLatin(DBKIND), PersonnelNo, PersonnelNo, false);

            // transferPage(true) is called when the result is null or has no rows.
            if (ds == null || ds.Tables[0].Rows.Count.Equals(0))
                transferPage(true);

            // Stored BEGINDATE and ENDDATE hold only month and day, so the year from the query
            // string is put in front: year 1402 with "05/10" gives "1402/05/10".
            txtbeginDate.Text = year + "/" + BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["BEGINDATE"].ToString());
            txtEndDate.Text = year + "/" + BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["ENDDATE"].ToString());
            ddlMissionList.SelectedValue = ds.Tables[0].Rows[0]["TYPE"].ToString();

            // isDaily is compared as the string "False"; only hourly missions show the time panels
            // and load begin and end times.
            if (ds.Tables[0].Rows[0]["isDaily"].ToString() == "False")
            {
                pnlBeginTime.Visible = true;
                pnlEndTime.Visible = true;
                txtBeginTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["BEGINTIME"].ToString());
                txtEndTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["ENDTIME"].ToString());
            }
            txtDescrption.Text = ds.Tables[0].Rows[0]["userDescription"].ToString();
            ddlCity.SelectedValue = ds.Tables[0].Rows[0]["CITY"].ToString();
            txtPlace.Text = ds.Tables[0].Rows[0]["LOCATION"].ToString();
            btnRegisterMission.Text = "اعمال تغییرات";
            // The button is enabled here because an edited request already has a mission type
            // selected.
            btnRegisterMission.Enabled = true;
        }
        private void citylist()
        {
            DataSet cityList = Mission.Citylist();
            ListItem newItem = new ListItem { Text = "انتخاب کنید", Value = "0" };
            ddlCity.Items.Add(newItem);

            foreach (DataRow row in cityList.Tables[0].Rows)
                ddlCity.Items.Add(new ListItem(row["Name"].ToString(), row["CODE"].ToString()));

            // The configured default city is preselected unless that setting is "0".
            if (BrirariaUtility.GetDefaultCity() != "0")
                ddlCity.SelectedValue = BrirariaUtility.GetDefaultCity();

            rfvCity.InitialValue = ddlCity.Items[0].Value;
        }
        private void missionList()
        {
            DataSet _missionList = Mission.WebMissionList();
            ListItem newItem = new ListItem { Text = "انتخاب کنید", Value = "0" };
            ddlMissionList.Items.Add(newItem);

            foreach (DataRow row in _missionList.Tables[0].Rows)
            {
                var item = new ListItem(row["Name"].ToString(), row["CODE"].ToString());
                // Each option carries its row's ISDAILY flag as an IsDaily attribute on the
                // rendered item.
                item.Attributes["IsDaily"] = row["ISDAILY"].ToString();
                ddlMissionList.Items.Add(item);
            }
        }



        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Builds a Persian yyyy/MM/dd string with two-digit month and day from the picked
            // date, for example "1402/05/09".
            PersianCalendar pc = new PersianCalendar();
            DateTime date = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(date).ToString());
            string yy = pc.GetYear(date).ToString() + "/" + month + "/" + day;
            PopupControlExtender1.Commit(yy);

            
            // For an hourly mission the same date goes into the end box as well; a daily mission
            // keeps its own end date.
            if (!Mission.IsDailyMission(int.Parse(ddlMissionList.SelectedItem.Value)))
            {
                PopupControlExtender2.Commit(yy);
            }
        }
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime date = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(date).ToString());
            string yy = pc.GetYear(date).ToString() + "/" + month + "/" + day;       
            PopupControlExtender2.Commit(yy);
        }

        protected void btnRegisterMission_Click(object sender, EventArgs e)
        {
			// Checks run in order: a required description, then a length limit of 230 characters
			// after trimming, and only then the dates.
			if (WebSetting.ReadWebKartSetting().IsCommentRequired == "1" && string.IsNullOrEmpty(txtDescrption.Text.Trim()))
            {
				lblError.Text = "ثبت علت ماموریت، اجباری است";
            }
            else if(txtDescrption.Text.Trim().Length > 230)
            {
                lblError.Text = "ثبت علت ماموریت، بیش از 230 کارکتر مجاز نمی باشد";

            }
            else
            {
                Mission ms = new Mission();
                // Both dates must pass CheckInputDate; otherwise the wrongDate resource message is
                // shown.
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    // The first four characters are the Persian year, and a request may not cross
                    // years because it is saved with a single year.
                    if (string.Equals(txtbeginDate.Text.Substring(0, 4), txtEndDate.Text.Substring(0, 4)))
                    {
                        int compareResult = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                        // Result 2 shows the CompareDates message; result 1 continues with the
                        // save; for any other result no case matches and nothing further runs.
                        switch (compareResult)
                        {
                            case 2:
                                lblError.Text = talriVanResource.CompareDates;
                                return;
                            case 1:
                                // Hourly missions need valid begin and end times and are checked
                                // as full timestamps; daily missions skip the time checks and
                                // store empty times.
                                if (!Mission.IsDailyMission(int.Parse(ddlMissionList.SelectedItem.Value)))
                                {
                                    if (BrirariaUtility.CheckInputTime(txtBeginTime.Text) && BrirariaUtility.CheckInputTime(txtEndTime.Text))
                                    {
                                        // Each timestamp joins the Gregorian short date with the
                                        // typed time; a begin at or after the end is rejected.
                                        if (DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text.Trim()).ToShortDateString()
                                            + " " + txtBeginTime.Text.Trim()) >= DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(txtEndDate.Text.Trim()).ToShortDateString()
                                            + " " + txtEndTime.Text.Trim()))
                                        {
                                            lblError.Text = talriVanResource.CompareTimes;
                                            return;
                                        }
                                        DateTime dt1 = DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text.Trim()).ToShortDateString()
                                            + " " + txtBeginTime.Text.Trim());
                                        DateTime dt2 = DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(txtEndDate.Text.Trim()).ToShortDateString()
                                            + " " + txtEndTime.Text.Trim());
                                        if (txtEndDate.Text.Trim() == txtbeginDate.Text.Trim())
                                        {
                                            if (dt1 >= dt2)
                                            {
                                                lblError.Text = talriVanResource.CompareTimes;
                                                return;
                                            }
                                        }

                                        // The span is measured between the Gregorian timestamps;
                                        // 1402/05/10 20:00 to 1402/05/11 21:00 gives 25 hours and
                                        // is rejected because the days differ.
                                        TimeSpan dt = dt2.Subtract(dt1);
                                        
                                        if (txtEndDate.Text.Trim() != txtbeginDate.Text.Trim() && dt.TotalHours > 24)
                                        {
                                            lblError.Text = "مدت زمان ماموریت ساعتی بیش از 24 ساعت است";
                                            return;
                                        }
                                        // IsDaily is 0 for hourly and 1 for daily; the full
                                        // yyyy/MM/dd dates go into RealBegiDate and RealEndDate
                                        // for use in the redirect.
                                        ms.IsDaily = 0;
                                        ms.EndTime = txtEndTime.Text;
                                        ms.BeginTime = txtBeginTime.Text;
                                        ms.RealBegiDate = txtbeginDate.Text;
                                        ms.RealEndDate = txtEndDate.Text;
                                    }
                                    else
                                    {
                                        lblError.Text = talriVanResource.wrongTime;
                                        return;
                                    }
                                }
                                else
                                {
                                    ms.IsDaily = 1;
                                    ms.EndTime = string.Empty;
                                    ms.BeginTime = string.Empty;
                                    ms.RealBegiDate = txtbeginDate.Text;
                                    ms.RealEndDate = txtEndDate.Text;
                                }

                                // The place text may not exceed 30 characters.
                                if (txtPlace.Text.Length > 30)
                                {
                                    lblError.Text = talriVanResource.locationLenght;
                                    return;
                                }
                                WebSetting webSetting = WebSetting.ReadWebKartSetting();
                                // The range check covers the whole span from the begin date to the
                                // end date; when it fails, the vacationNotinRange message is
                                // shown.
                                if (!BrirariaUtility.checkInvalidRange(webSetting, PersonnelNo, txtbeginDate.Text, txtEndDate.Text, BrirariaUtility.requestTypeEnum.Mission))
                                {
                                    lblError.Text = talriVanResource.vacationNotinRange;
                                    return;
                                }
                                ms.Pageno = pageno;
                                // Substring(5, 5) keeps only MM/dd from yyyy/MM/dd, so
                                // "1402/05/10" is stored as "05/10" and the year is passed
                                // separately.
                                ms.BeginDate = txtbeginDate.Text.Substring(5, 5);
                                ms.Description = txtDescrption.Text;
                                ms.EndDate = txtEndDate.Text.Substring(5, 5);
                                ms.MissionType = ddlMissionList.SelectedItem.Value;
                                ms.Perno = PersonnelNo;
                                // The request date and the last-change date use different elements
                                // of TodayDate().
                                ms.RequestDate = BrirariaUtility.TodayDate()[6].ToString();
                                ms.Status = 0;
                                ms.IsTransfer = 0;
                                ms.LastChangeDate = BrirariaUtility.TodayDate()[3].ToString();
                                ms.Location = txtPlace.Text;
                                ms.City = ddlCity.SelectedItem.Value;
                                // An empty pageno adds a new request; otherwise the request with
                                // that page number is updated. Both calls get the four-digit year.
                                pageNo = string.IsNullOrEmpty( pageno) ? Mission.AddMission(ms, txtbeginDate.Text.Substring(0, 4)) :
                                    Mission.UpdateMission(ms, txtbeginDate.Text.Substring(0, 4));
                                // Negative codes select the message for a clash or limit; "1"
                                // means success; "-10000" asks the user to try again.
                                switch (pageNo)
                                {
                                    case "-1":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithAskAbsence");
                                        break;
                                    case "-2":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithAskMission");
                                        break;
                                    case "-3":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithDayMam");
                                        break;
                                    case "-4":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithDayMor");
                                        break;
                                    case "-5":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithMission");
                                        break;
                                    case "-6":
                                        lblError.Text = new BrirariaResourceManager().GetProperty("dublicateWithMorakhasi");
                                        break;
                                    case "-7":
                                        // Two messages can apply here; when both conditions hold,
                                        // the second one replaces the first.
                                        if (webSetting.MissionCount != "0")
                                            lblError.Text = string.Format("{0}{1}باشد", new BrirariaResourceManager().GetProperty("MaxmimumLimitationOfMissionCountOnPeriod"), webSetting.MissionCount);
                                        if (webSetting.InBeginTimeMission == "1" &&
                                              webSetting.MissionCount == "0" && 
                                              !string.IsNullOrEmpty(webSetting.TeloranceForBeginTimeMission))
                                            lblError.Text = "امکان ثبت ماموریت ساعتی اول وقت وجود ندارد";
                                        break;
                                    case "-8":
                                        // The setting value is placed into a resource sentence
                                        // stating the limit in minutes.
                                        lblError.Text = string.Format(" {0} {1} دقیقه باشد", new BrirariaResourceManager().GetProperty("LimitOnTimmingMissionTimeLength"), webSetting.LimitOnTimmingMissionLength);
                                        break;
                                    case "-9":
                                        lblError.Text = string.Format(" {0} {1} دقیقه باشد", new BrirariaResourceManager().GetProperty("LimitOnMaxSumTimmingMissionTimeLength"), webSetting.MaxMisInDay);
                                        break;
                                    case "-10":
                                        lblError.Text = " تعداد ماموریت های اول وقت در ماه/دوره نمی تواند بیشتر از " + webSetting.BeginTimeMissionCount + " باشد";
                                        break;
                                    case "-11":
                                        lblError.Text = "امکان ثبت ماموریت ساعتی اول وقت وجود ندارد";
                                        break;
                                    case "1":
                                        // A successful daily mission leaves the page: it goes to
                                        // the mission-hours page when SaveMissionTime is "1",
                                        // otherwise to the mission list.
                                        if (ms.IsDaily.Equals(1))
                                        {
                                            try
                                            {
                                                if (WebSetting.ReadWebKartSetting().SaveMissionTime == "1")
                                                {
                                                    // Response.Redirect ends the response by throwing
                                                    // ThreadAbortException, which the catch below lets pass.
                                                    Response.Redirect("addMissionHour.aspx?pid=" + BrirariaUtility.EncodeContent(ms.Perno) + "&bd=" +
                                                        ms.RealBegiDate + "&ed=" +
                                                        ms.RealEndDate + "&t=" + ms.MissionType + "&Y=" + ms.RealBegiDate.Substring(0, 4));
                                                }
                                                else
                                                {
                                                    Response.Redirect("missionList.aspx");
                                                }
                                            }
                                            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
                                            {
                                                if (WebSetting.ReadWebKartSetting().SaveMissionTime == "1")
                                                {
                                                    Response.Redirect("editMissionHour.aspx?pid=" + BrirariaUtility.EncodeContent(ms.Perno) + "&bd=" +
                                                        ms.RealBegiDate + "&ed=" +
                                                        ms.RealEndDate + "&t=" + ms.MissionType + "&Y=" + ms.RealBegiDate.Substring(0, 4));
                                                }
                                                else
                                                {
                                                    Response.Redirect("missionList.aspx");
                                                }
                                            }
                                        }
                                        // Only reached when no redirect ended the response, that
                                        // is for hourly missions.
                                        lblError.Text = new BrirariaResourceManager().GetProperty("functionDone");
                                        break;
                                    case "-10000":
                                        lblError.Text = "خطا در ثبت اطلاعات ، لطفا دوباره تلاش کنید";
                                        break;
                                }
                                break;
                        }
                    }
                    else
                    {
                        lblError.Text = new BrirariaResourceManager().GetProperty("dateMustbeinSameYear");
                    }
                }
                else
                {
                    lblError.Text = new BrirariaResourceManager().GetProperty("wrongDate");
                }
            }
        }
        protected void ddlMissionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder "0" disables the register button; any real mission type enables it.
            btnRegisterMission.Enabled = ddlMissionList.SelectedItem.Value != "0";

            // The type code is parsed as an int; the time panels are shown only for hourly
            // missions.
            if (!Mission.IsDailyMission(int.Parse(ddlMissionList.SelectedItem.Value)))
            {
                pnlBeginTime.Visible = true;
                pnlEndTime.Visible = true;

            }
            else
            {
                pnlBeginTime.Visible = false;
                pnlEndTime.Visible = false;
            }
        }
        
        protected void calander_DayRender(object sender, DayRenderEventArgs e)
        {
        }
        protected void btnWorkCalendar_Click(object sender, EventArgs e)
        {
            workCalendar.Visible = true;
        }
    }
}
