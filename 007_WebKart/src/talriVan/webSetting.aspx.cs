/*
 * Lets a user view and change site-wide web settings: request limits, confirmation deadlines,
 * comment and check flags, the default city, and which mission and vacation types are ticked in
 * the web lists. On the first request Page_Load fills every control from storage. It binds the
 * type checklists before SetVacations and SetMission tick their items. Postbacks skip this
 * loading, so the user's edits reach btnChangeSetting_Click. That handler checks a few field
 * combinations and writes every setting back only when they pass. Most on/off settings are stored
 * as "1" or "0" strings and are converted to and from checkboxes on both paths.
 */
using System;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using System.Data;
using System.Web.UI.WebControls;

namespace WebKart.talriVan
{
    public partial class webSetting : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                ReadTransferField();
                LoadVacationType();
                LoadMissionType();
                SetVacations();
                SetMission();
                // LoadCity appends to ddlCity's items. Because it runs only on this first request,
                // the city list is not added a second time on postbacks.
                LoadCity();
                LoadSettingDetail();
                loadClock();
                SetVacationUseWorkCalendar();
            }
        }

        /// <summary>
        /// Copies one settings object into the controls. A string flag counts as checked only when
        /// it equals "1", so any other stored value shows as unchecked. The two ForNextDays
        /// settings are already booleans.
        /// </summary>
        private void LoadSettingDetail()
        {
            WebSetting setting = WebSetting.ReadWebKartSetting();
            chkDayEvent.Checked = setting.ShowEvent == "1";
            chkAlertBirthDay.Checked = setting.ShowBirthDay == "1";
            chkMorInHoliday.Checked = setting.CanNotAddMorInHoliday == "1";
            chkMorAfterHoliday.Checked = setting.CanNotAddMorAfterHoliday == "1";
            chkDisableMorLeft.Checked = setting.DisableShowingMorLeft == "1";
            chSaveMissionTime.Checked = setting.SaveMissionTime == "1";
            chkAllowIoInCurrentDay.Checked = setting.AllowIoInCurrentDay == "1";
            chkCommentRequred.Checked = setting.IsCommentRequired == "1";
            chkCommentRequredForExtraWork.Checked = setting.IsCommentRequiredForExtraWork == "1";
            chkCommentRequredForVacation.Checked = setting.IsCommentRequiredForVacation == "1";
            chkCommentRequredForIo.Checked = setting.IsCommentRequiredForIo == "1";
            chkInBeginTimeVacation.Checked = setting.InBeginTimeVacation == "1";
            chkCheckBeginTimeVacationForNextDays.Checked = setting.CheckBeginTimeVacationForNextDays;
            chkInBeginTimeMission.Checked = setting.InBeginTimeMission == "1";
            chkCheckBeginTimeMissionForNextDays.Checked = setting.CheckBeginTimeMissionForNextDays;
            chkCheckIoInVacation.Checked = setting.CheckIoForFirstTimeVacation == "1";
            chkCheckIoInMission.Checked = setting.CheckIoForFirstTimeMission == "1";
            chkLimitForOrdinaryVaction.Checked = setting.LimitForOrdinaryVacation == "1";
            txtVacationPreDays.Text = setting.VacationPreDay;
            txtVacationNextDays.Text = setting.VacationEndDay;
            // The stored minute count is shown through ConvertMinuteToHour3Section. On save,
            // ConvertHourMinToMin reads the text back into minutes, so the two conversions must
            // agree on the format.
            txtMaxHourlyVacationPerYear.Text = BrirariaUtility.ConvertMinuteToHour3Section(setting.MaxhourlyVacationPerYear.ToString(), 3);
            // The box is blank only when both AllowIoInCurrentDay and IoEndDay are "0". With
            // current-day entry allowed, a stored "0" is shown as 0.
            txtIoNextDay.Text = setting.AllowIoInCurrentDay == "0" && setting.IoEndDay == "0" ? string.Empty : setting.IoEndDay;
            txtDayAfterEmployee.Text = setting.EnableAccessAfterDay;
            txtMaxMorInDay.Text = setting.MaxMorInDay;
            txtMotanavebDay.Text = setting.MotanavebDay;
            txtMotavaliDay.Text = setting.MotavaliDay;
            txtMaxMisInDay.Text = setting.MaxMisInDay;
            txtMaxMorInPeriod.Text = setting.MaxMorInPeriod;
            txtIoRequestNumber.Text = setting.MaxIoRequestInPeriod;
            txtMissionPreDays.Text = setting.MissionPreDay;
            txtMissionNextDays.Text = setting.MissionNextDay;
            txtExtraWorkPreDay.Text = setting.ExtraWorkPreDay;
            txtExtraWorkNextDay.Text = setting.ExtraWorkNexDay;
            txtBeginTimeMissionCount.Text = setting.BeginTimeMissionCount;
            txtBeginTimeVacationCount.Text = setting.BeginTimeVacationCount;
            txtMissionCount.Text = setting.MissionCount;
            txtVacationCount.Text = setting.VacationCount;
            txtMaxVacation.Text = setting.MaxVacation;
            txtTeloranceForBeginTimeVacation.Text = setting.TeloranceForBeginTimeVacation;
            txtTeloranceForBeginTimeMission.Text = setting.TeloranceForBeginTimeMission;
            txtLimitOnTimmingMissionLength.Text = setting.LimitOnTimmingMissionLength;
            // A stored deadline of "0" is shown as an empty box. On save the box text is passed on
            // unchanged.
            txtDeadLineEwConfirm.Text = setting.DeadLineConfirmExtraWork == "0" ? null : setting.DeadLineConfirmExtraWork.ToString();
            txtDeadLineIoConfirm.Text = setting.DeadLineConfirmIo == "0" ? null : setting.DeadLineConfirmIo.ToString();
            txtDeadLineMissionConfirm.Text = setting.DeadLineConfirmMission == "0" ? null : setting.DeadLineConfirmMission.ToString();
            txtDeadLineVacationConfirm.Text = setting.DeadLineConfirmVacation == "0" ? null : setting.DeadLineConfirmVacation.ToString();
            ddlEwStatus.SelectedValue = setting.EwStatusAfterDeadLine;
            ddlIoStatus.SelectedValue = setting.IoStatusAfterDeadLine;
            ddlMissionStatus.SelectedValue = setting.MisStatusAfterDeadLine;
            ddlVacationstatus.SelectedValue = setting.VacStatusAfterDeadLine;
        }

        private void LoadCity()
        {
            DataSet _cities = Mission.Citylist();
            // The placeholder item has value "0" and stays selected when the default city is "0".
            ListItem item = new ListItem { Text = "انتخاب کنید", Value = "0" };
            ddlCity.Items.Add(item);

            foreach (DataRow city in _cities.Tables[0].Rows)
                ddlCity.Items.Add(new ListItem(city["Name"].ToString(), city["CODE"].ToString()));

            if (BrirariaUtility.GetDefaultCity() != "0")
                ddlCity.SelectedValue = BrirariaUtility.GetDefaultCity();
        }

        private void LoadMissionType()
        {
            DataSet ds = Mission.ALlMissionList();
            chkWebMission.DataSource = ds;
            chkWebMission.DataBind();
        }

        private void LoadVacationType()
        {
            DataSet ds = Vacation.AllVacationTypeList();
            chkWebVacation.DataSource = ds;
            chkWebVacation.DataBind();
        }

        /// <summary>
        /// Ticks each vacation-type checkbox whose value equals column 1 of any row from
        /// WebVacationTypeList. Every item is compared with every row, and items without a match
        /// stay unticked.
        /// </summary>
        private void SetVacations()
        {
            DataSet ds = Vacation.WebVacationTypeList();

            for (int i = 0; i < chkWebVacation.Items.Count; i++)
            {
                int j = 0;

                while (j < ds.Tables[0].Rows.Count)
                {
                    if (j > chkWebVacation.Items.Count)
                    {

                    }
                    else if (chkWebVacation.Items[i].Value == ds.Tables[0].Rows[j][1].ToString())
                    {
                        chkWebVacation.Items[i].Selected = true;
                    }

                    j++;
                }
            }
        }

        /// <summary>
        /// Same matching as SetVacations, comparing column 1 of WebMissionList rows with
        /// chkWebMission values.
        /// </summary>
        private void SetMission()
        {
            DataSet ds = Mission.WebMissionList();

            for (int i = 0; i < chkWebMission.Items.Count; i++)
            {
                int j = 0;

                while (j < ds.Tables[0].Rows.Count)
                {
                    if (j > chkWebMission.Items.Count)
                    {

                    }
                    else if (chkWebMission.Items[i].Value == ds.Tables[0].Rows[j][1].ToString())
                    {
                        chkWebMission.Items[i].Selected = true;
                    }

                    j++;
                }
            }
        }

        /// <summary>
        /// Reads the first row of the system table: column 0 drives chkTransferMamoriat and column
        /// 1 drives chkTransferMorakhasi, each ticked only on "1". The table must have at least one
        /// row, because Rows[0] is read directly.
        /// </summary>
        private void ReadTransferField()
        {
            DataSet transferFieldSet = DataBase.ReadSystemtable();

            if (transferFieldSet.Tables[0].Rows[0][0].ToString() == "1")
                chkTransferMamoriat.Checked = true;

            if (transferFieldSet.Tables[0].Rows[0][1].ToString() == "1")
                chkTransferMorakhasi.Checked = true;

        }


        /// <summary>
        /// The clock and work-calendar flags are read through BrirariaUtility and saved through
        /// WebSetting.updateClock and WebSetting.updateVacationCalendar.
        /// </summary>
        private void loadClock()
        {
            chkClock.Checked = BrirariaUtility.getClockSelection();
        }

        private void SetVacationUseWorkCalendar()
        {
            chkVacationUseWorkCalendar.Checked = BrirariaUtility.vacationUseWorkCalendar();
        }

        protected void btnChangeSetting_Click(object sender, EventArgs e)
        {
            // Cleared first so that a message from an earlier click does not remain.
            lblExitEntryError.Text = string.Empty;
            string transMam = chkTransferMamoriat.Checked ? "1" : "0";
            string transMor = chkTransferMorakhasi.Checked ? "1" : "0";
            string morHoliday = chkMorInHoliday.Checked ? "1" : "0";
            string morAfter = chkMorAfterHoliday.Checked ? "1" : "0";
            string morDisable = chkDisableMorLeft.Checked ? "1" : "0";
            string saveMisTime = chSaveMissionTime.Checked ? "1" : "0";
            string cmReq = chkCommentRequred.Checked ? "1" : "0";
            string cmReqEw = chkCommentRequredForExtraWork.Checked ? "1" : "0";
            string cmReqVac = chkCommentRequredForVacation.Checked ? "1" : "0";
            string cmReqIO = chkCommentRequredForIo.Checked ? "1" : "0";
            string inBegVac = chkInBeginTimeVacation.Checked ? "1" : "0";
            // The two ForNextDays options stay booleans to match their setting fields; every other
            // flag becomes "1" or "0".
            bool inBegVacNds = chkCheckBeginTimeVacationForNextDays.Checked;
            string inBegMis = chkInBeginTimeMission.Checked ? "1" : "0";
            bool inBegMisNds = chkCheckBeginTimeMissionForNextDays.Checked;
            string ioMis = chkCheckIoInMission.Checked ? "1" : "0";
            string ioVac = chkCheckIoInVacation.Checked ? "1" : "0";
            string limitForOrdVac = chkLimitForOrdinaryVaction.Checked ? "1" : "0";
            double maxHourlyVacPerYear = BrirariaUtility.ConvertHourMinToMin(txtMaxHourlyVacationPerYear.Text);

            // Only one validation message is set per click. If any check fails, nothing is saved.
            // Non-numeric text in txtIoNextDay is rejected with the same message as zero.
            int ioNextDay;
            if (!chkAllowIoInCurrentDay.Checked && !string.IsNullOrEmpty(txtIoNextDay.Text) && (!int.TryParse(txtIoNextDay.Text, out ioNextDay) || ioNextDay == 0))
            {
                lblExitEntryError.Text = "درج عدد صفر با توجه به اینکه اجازه ثبت ورود و خروج در روز جاری وجود ندارد، امکان پذیر نیست";
            }
            else if (string.IsNullOrEmpty(txtMotavaliDay.Text) && !string.IsNullOrEmpty(txtMotanavebDay.Text))
            {
                // Reached when txtMotanavebDay has a value but txtMotavaliDay is empty. The two
                // fields must be filled together or left empty together.
                lblError.Text = talriVanResource.MotavaliMotanavebRelationError;
            }
            else if (!string.IsNullOrEmpty(txtMotavaliDay.Text) && string.IsNullOrEmpty(txtMotanavebDay.Text))
            {
                lblError.Text = talriVanResource.MotavaliMotanavebRelationError;
            }
            else
            {
                // The transfer flags written here go to the system table that ReadTransferField
                // reads back on the next load.
                DataBase.WriteSystemTable(transMam, transMor);
                // With the placeholder selected this stores "0", which LoadCity treats as having
                // no default city.
                Mission.AddDefaultCity(ddlCity.SelectedItem.Value);
                WebSetting.UpdateEventFlag(chkDayEvent.Checked ? "1" : "0");
                WebSetting.UpdateBirthDayFlag(chkAlertBirthDay.Checked ? "1" : "0");
                WebSetting.UpdateAllowIoInCurrentDay(chkAllowIoInCurrentDay.Checked ? "1" : "0");
                UpdateMisApproveType();
                UpdateMorApproveType();
                // These texts are passed as typed. Apart from txtIoNextDay and the
                // Motavali/Motanaveb pair, nothing on this page checks them before the write.
                WebSetting.UpdateLimitationDays(txtVacationPreDays.Text, txtVacationNextDays.Text, txtIoNextDay.Text,
                                                            txtDayAfterEmployee.Text, txtMaxMorInDay.Text, txtMotanavebDay.Text, txtMotavaliDay.Text, txtIoRequestNumber.Text, txtMaxMorInPeriod.Text,
                                                            txtMissionPreDays.Text, txtMissionNextDays.Text, txtExtraWorkPreDay.Text, txtExtraWorkNextDay.Text,
                                                            txtMaxVacation.Text, ddlEwStatus.SelectedValue, ddlIoStatus.SelectedValue, ddlVacationstatus.SelectedValue,
                                                            ddlMissionStatus.SelectedValue, txtDeadLineEwConfirm.Text, txtDeadLineIoConfirm.Text, txtDeadLineVacationConfirm.Text,
                                                            txtDeadLineMissionConfirm.Text, txtMissionCount.Text, txtVacationCount.Text, txtTeloranceForBeginTimeVacation.Text, txtTeloranceForBeginTimeMission.Text, txtLimitOnTimmingMissionLength.Text, txtMaxMisInDay.Text, txtBeginTimeVacationCount.Text, txtBeginTimeMissionCount.Text);
                // AutoAcceptGeoIo is always passed as false from this page; CheckBeginVacationConflict keeps its stored value.
                WebSetting.UpdateSomeAddedField(morHoliday, morAfter, morDisable, saveMisTime, cmReq, cmReqEw, cmReqVac, cmReqIO, inBegVac, inBegMis, ioVac, ioMis, limitForOrdVac, maxHourlyVacPerYear, inBegVacNds, inBegMisNds, false, WebSetting.ReadWebKartSetting().CheckBeginVacationConflict);
                WebSetting.updateClock(chkClock.Checked);
                WebSetting.updateVacationCalendar(chkVacationUseWorkCalendar.Checked);
                lblError.Text = talriVanResource.functionDone;
            }
        }

        /// <summary>
        /// Truncates first and then re-adds each ticked mission type, so unticked types are
        /// dropped. With nothing ticked the stored list is left empty, and SetMission ticks nothing
        /// on the next load.
        /// </summary>
        private void UpdateMisApproveType()
        {
            Mission.TruncateApproveMission();

            for (int i = 0; i < chkWebMission.Items.Count; i++)
            {
                if (chkWebMission.Items[i].Selected)
                {
                    Mission.AddApproveMission(chkWebMission.Items[i].Value);
                }
            }
        }

        /// <summary>
        /// Same replace-all step for vacation types; SetVacations reads the result back.
        /// </summary>
        private void UpdateMorApproveType()
        {
            Vacation.TruncateApprovedVacation();

            for (int i = 0; i < chkWebVacation.Items.Count; i++)
            {
                if (chkWebVacation.Items[i].Selected)
                {
                    Vacation.AddApproveVacation(chkWebVacation.Items[i].Value);
                }
            }
        }

        protected void btnSetPermission_Click(object sender, EventArgs e)
        {
            // Navigates to the permission list page with pid set to "." in the query string.
            Response.Redirect("brirariaPermissionList.aspx?pid=.");
        }

        protected void chkCommentRequredForExtraWork_CheckedChanged(object sender, EventArgs e)
        {

        }


    }
}
