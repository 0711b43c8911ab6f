/*
 * Lets a manager file one extra-work request covering several people, or edit an existing request
 * named by the paid, y and dbk query values. The person checklist is filled from the people this
 * manager may act for. Pressing Next moves the ticked numbers into lblPersonsList and switches to
 * the date panel. On submit the dates and times are validated, the request is added or updated,
 * and it is approved straight away under the manager's approval code. The three fields are read
 * from the query string on every request, and they decide between new-request and edit mode.
 */
using System;
using System.Collections.Generic;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class addExtraWorkGroupRequest : BasePage
    {
        /// <summary>
        /// When pageno, year and DBKIND are all non-empty, the page is in edit mode. They are reset
        /// to empty when loading the request fails.
        /// </summary>
        string pageno = string.Empty;
        string year = string.Empty;
        string DBKIND = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This check runs only for non-admins on first load. A user with no permission rows is
            // signed out, and so is one whose combined permission character is '0'.
            if (!IsPostBack && !isWebKartAdmin())
            {
                Personels prsonel = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                System.Data.DataSet ds = prsonel.AdminPermission;
                if (ds.Tables[0].Rows.Count == 0)
                    SignOut();
                char status = '\0';
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string forms = ds.Tables[0].Rows[i][1].ToString();
                    // The characters are bitwise ORed, starting from '\0'. For example, rows
                    // holding '0' and '1' give 0x30 | 0x31 = 0x31, which is '1', so one '1'
                    // anywhere keeps the user in.
                    status |= forms[51];

                }
                if (status == '0')
                {
                    SignOut();
                }
            }
            System.Data.DataSet extraWorkDS = new System.Data.DataSet();
            try
            {
                pageno = Convert.ToString(Request.QueryString["paid"]);
                year = Convert.ToString(Request.QueryString["y"]);
                DBKIND = Convert.ToString(Request.QueryString["dbk"]);
                // These session keys are cleared on every request, whatever the query string
                // holds.
                Session.Remove("y");
                Session.Remove("pn");
                Session.Remove("DB");
                extraWorkDS = Briraria.WebKart.Domain.ExtraWork.ExtraWorkDetail(pageno, year, DBKIND, PersonnelNo);
            }
            catch
            {
                DBKIND = year = pageno = String.Empty;
            }

            if (!IsPostBack)
            {
                loadAccessPersonel();
                // The form is prefilled only on the first load and only when all three keys are
                // present. This must come after loadAccessPersonel, because it ticks items in the
                // checklist that method binds.
                if (!String.IsNullOrEmpty(pageno) && !String.IsNullOrEmpty(year) && !String.IsNullOrEmpty(DBKIND))
                {
                    showExtraWorkDetailForEdit(extraWorkDS);
                }
            }
        }
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // The calendar's Gregorian DateTime is turned into a Persian year/month/day string,
            // with month and day passed through To2Digit. Commit then writes it into the popup's
            // target textbox.
            System.Globalization.PersianCalendar ps = new System.Globalization.PersianCalendar();
            DateTime date = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(ps.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(ps.GetMonth(date).ToString());
            string selectedDate = ps.GetYear(date) + "/" + month + "/" + day;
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
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Checks run in order, and the first failure sets lblError: format of both dates and
            // both times, the same year in the first four characters, then CompareDates must
            // return 1.
            if (!BrirariaUtility.CheckInputDate(txtbeginDate.Text) || !BrirariaUtility.CheckInputDate(txtEndDate.Text) || !BrirariaUtility.CheckInputTime(txtBeginTime.Text) || !BrirariaUtility.CheckInputTime(txtEndTime.Text))
            {

                lblError.Text = WebKart.Properties.talriVanResource.wrongTime + " یا " + WebKart.Properties.talriVanResource.wrongDate;
            }
            else if (!string.Equals(txtbeginDate.Text.Substring(0, 4), txtEndDate.Text.Substring(0, 4)))
            {
                lblError.Text = WebKart.Properties.talriVanResource.dateMustbeinSameYear;
            }
            else if (BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text) != 1)
            {
                lblError.Text = WebKart.Properties.talriVanResource.CompareDates;
            }
            else
            {
                // Each endpoint is built by converting the Persian date to Gregorian and appending
                // the time text, then parsed with DateTime.Parse.
                DateTime begin = DateTime.Parse((BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text.Trim())).ToShortDateString() + " " + txtBeginTime.Text.Trim());
                DateTime end = DateTime.Parse((BrirariaUtility.ConvertShamsiToMiladi(txtEndDate.Text.Trim())).ToShortDateString() + " " + txtEndTime.Text.Trim());
                // On a single day the start must come strictly before the end. Across days the
                // span may not exceed 24 hours, so 20:00 to 21:00 on the next day (25 hours) is
                // rejected.
                if (txtEndDate.Text.Trim() == txtbeginDate.Text.Trim())
                {
                    if (begin >= end)
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.CompareTimes;
                        return;
                    } 
                }
                TimeSpan diff = end.Subtract(begin);
                if (txtEndDate.Text.Trim() != txtbeginDate.Text.Trim() && diff.TotalHours > 24)
                {
                    lblError.Text = "مدت زمان اضافه کار بیش از 24 ساعت است";
                    return;
                }
                // An empty pageno means a new request. The person numbers and names shown in the
                // labels are passed through to AddExtraWork.
                if (string.IsNullOrEmpty(pageno))
                {
                    var result = Briraria.WebKart.Domain.ExtraWork.AddExtraWork(PersonnelNo, txtbeginDate.Text, txtEndDate.Text, txtBeginTime.Text, txtEndTime.Text, txtDescript.Text, lblPersonsList.Text, lblSelectedName.Text, new WebKart.brirariaWinkartClass.BrirariaResourceManager());
                    int page;
                    // A numeric result is taken as the new page number, which is approved at once
                    // with the approval code from PageApproveCodeStatus and the year from the
                    // first four characters of the begin date. Any other result is shown as an
                    // error message.
                    if (int.TryParse(result, out page))
                    {
                        string approvedNo = Sections.PageApproveCodeStatus(PersonnelNo, 4, null);
                        Briraria.WebKart.Domain.ExtraWork.ApproveExtraRequest(page.ToString(), approvedNo, PersonnelNo, txtDescript.Text, txtbeginDate.Text.Substring(0, 4), PersonnelNo);
                        lblError.Text = WebKart.Properties.talriVanResource.requestRegister;
                    }
                    else
                        lblError.Text = result;
                }
                else
                {
                    // The update result is shown as is. If the part before its first ':' is an
                    // integer, that number is approved the same way as a new request.
                    lblError.Text = Briraria.WebKart.Domain.ExtraWork.UpdateExtraWork(pageno, PersonnelNo, txtbeginDate.Text, txtEndDate.Text, txtBeginTime.Text, txtEndTime.Text, txtDescript.Text, year, lblPersonsList.Text, lblSelectedName.Text, new WebKart.brirariaWinkartClass.BrirariaResourceManager());
                    string[] dbPagenoResult = lblError.Text.Split(new char[] { ':' });

                    int pagenoResult;
                    if ((dbPagenoResult[0] != null) && int.TryParse(dbPagenoResult[0], out pagenoResult))
                    {
                        string approvedNo = Sections.PageApproveCodeStatus(PersonnelNo, 4, null);
                        Briraria.WebKart.Domain.ExtraWork.ApproveExtraRequest(pagenoResult.ToString(), approvedNo, PersonnelNo, txtDescript.Text, txtbeginDate.Text.Substring(0, 4), PersonnelNo);
                    }
                }
                
            }
        }
        protected void btnNext_Click(object sender, EventArgs e)
        {
            string selectedPerNoList = string.Empty;
            lblSelectedName.Text = "";
            int counter = 0;
            for (int i = 0; i < chkPersonelList.Items.Count; i++)
            {
                if (chkPersonelList.Items[i].Selected)
                {
                    // Builds a list of person numbers, each followed by ";" (e.g. "12;34;"), and a
                    // list of names separated by " - ". Both are held in labels, so they survive
                    // the panel switch and reach btnSubmit_Click.
                    selectedPerNoList += string.Format("{0};", chkPersonelList.Items[i].Value);
                    lblSelectedName.Text += chkPersonelList.Items[i].Text + " - ";
                    counter++;
                }
            }
            // The date panel opens only when at least one person is ticked. Otherwise the
            // minimum-selection message is shown.
            if (counter > 0)
            {
                pnlExtraWork.Visible = true;
                pnlpersonList.Visible = false;
                btnNext.Visible = false;
                btnSelectPerson.Visible = true;
                lblPersonsList.Text = selectedPerNoList;
                lblError.Text = string.Empty;
            }
            else
            {
                lblError.Text = WebKart.Properties.talriVanResource.MinRequestForGroupExtraWork;
            }
        }
        protected void btnSelectPerson_Click(object sender, EventArgs e)
        {
            // Returns to the checklist so the selection can be changed. Next must be pressed again
            // to rebuild lblPersonsList.
            pnlExtraWork.Visible = false;
            pnlpersonList.Visible = true;
            btnNext.Visible = true;
            btnSelectPerson.Visible = false;
        }
        private void showExtraWorkDetailForEdit(System.Data.DataSet extraWorkDS)
        {
            // The begin and end dates are loaded here.
            txtbeginDate.Text = extraWorkDS.Tables[0].Rows[0]["BEGINDATE"].ToString();
            txtEndDate.Text = extraWorkDS.Tables[0].Rows[0]["ENDDATE"].ToString();
            txtBeginTime.Text = extraWorkDS.Tables[0].Rows[0]["BEGINTIME"].ToString();
            txtEndTime.Text = extraWorkDS.Tables[0].Rows[0]["ENDTIME"].ToString();
            txtDescript.Text = extraWorkDS.Tables[0].Rows[0]["userDescription"].ToString();
            string personelList = extraWorkDS.Tables[0].Rows[0]["PersonelsPerno"].ToString();
            string[] perno = personelList.Split(new char[] { ';' });
            pnlpersonList.Visible = true;
            // The stored list ends with ";", so Split leaves an empty last element. For "12;34;"
            // the result is ["12","34",""], and the loop checks only "12" and "34".
            for (int i = 0; i < perno.GetLength(0) - 1; i++)
            {
                for (int j = 0; j < chkPersonelList.Items.Count; j++)
                {
                    if (chkPersonelList.Items[j].Value == perno[i])
                        chkPersonelList.Items[j].Selected = true;
                }
            }
        }
        private void loadAccessPersonel()
        {
            // The current user is listed but disabled and unticked, so they cannot be part of
            // their own group request. Next is disabled when nobody is listed.
            chkPersonelList.DataSource = Personels.AccessPersonList(PersonnelNo, 52);
            chkPersonelList.DataBind();
            for (int i = 0; i < chkPersonelList.Items.Count; i++)
            {
                if (chkPersonelList.Items[i].Value == PersonnelNo)
                {
                    chkPersonelList.Items[i].Enabled = false;
                    chkPersonelList.Items[i].Selected = false;
                }
            }
            btnNext.Enabled = chkPersonelList.Items.Count != 0;

        }

        protected void btnSelectSection_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The first option ticks everyone except the current user, matching the rule set in
        /// loadAccessPersonel. The second option clears every tick.
        /// </summary>
        protected void rdSelectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdSelectType.Items[0].Selected)
            {
                for (int i = 0; i < chkPersonelList.Items.Count; i++)
                {
                    if (chkPersonelList.Items[i].Value != PersonnelNo) chkPersonelList.Items[i].Selected = true;
                }
            }
            else if (rdSelectType.Items[1].Selected)
            {
                for (int i = 0; i < chkPersonelList.Items.Count; i++) chkPersonelList.Items[i].Selected = false;
            }
        }
    }
}
