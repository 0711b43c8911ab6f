/*
 * Lets a user record a clock entry or exit, or edit an existing one, and check it against
 * neighbouring clock records. Page_Load reads the record id and year from the query string on
 * every request. On the first load it fills the form from the stored record, pre-fills the date
 * from the SD parameter, and builds the clock list. btnSubmit_Click applies the web settings'
 * rules in order and only then calls IoInfo.AddIo or IoInfo.UpdateIo, showing whatever string
 * comes back in lblError. loadGrid fills the clock dump grid from the selected date and is used
 * both in edit mode and by the info button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using WebKart.brirariaWinkartClass;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public class addIoInfo : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected System.Web.UI.WebControls.Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtBeginTime;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected System.Web.UI.WebControls.RadioButtonList rdbIO;
        protected Telerik.Web.UI.RadComboBox cmbClocks;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvClock;
        protected System.Web.UI.WebControls.Literal ltrClock;
        protected System.Web.UI.WebControls.TextBox txtDescript;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnIOIndo;
        protected System.Web.UI.WebControls.Button btnWorkCalendar;
        protected Telerik.Web.UI.RadGrid grdIODump;
        protected WebKart.ASCX.WorkCalendar workCalendar;
        protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        /// <summary>
        /// Record id from the "id" query string; when it is non-empty, the page edits that record
        /// instead of adding a new one.
        /// </summary>
        private string id = string.Empty;

        /// <summary>
        /// Year from the "year" query string, passed with id to IoInfo.IoDetail in both the form
        /// fill and the clock preselection.
        /// </summary>
        private string Year = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            beginDateCalander.ToolTip = string.Empty;
            // Handlers added in code do not persist between requests, so this one is attached on
            // every load whenever the IoEndDay setting is non-empty.
            if (WebSetting.ReadWebKartSetting().IoEndDay != string.Empty)
                beginDateCalander.DayRender += new DayRenderEventHandler(calander_DayRender);
            // Read on postbacks too, so the submit handler can tell add mode from edit mode
            // without keeping state in view state.
            id = Request.QueryString["id"];
            Year = Request.QueryString["year"];
            
            if (!IsPostBack)
            {
                try
                {
                    if (!string.IsNullOrEmpty(id))
                    {
                        // Edit mode: the button caption changes to a fixed edit label before the
                        // stored values are loaded.
                        btnSubmit.Text = "اعمال تغییرات";
                        showIODetailForEdit(id,Year);
                    }
                    
                    try
                    {
                        // SD carries an encoded date that is decoded into the date box, and focus
                        // then moves to the time box; without it the date box gets focus.
                        if (!string.IsNullOrEmpty(Request.QueryString["SD"]))
                        {
                            txtbeginDate.Text = BrirariaUtility.DecodeContent(Request.QueryString["SD"]);
                            txtBeginTime.Focus();
                        }
                        else
                        {
                            txtbeginDate.Focus();
                        }
                    }
                    catch
                    { }
                    // Runs after showIODetailForEdit, and in edit mode it reads the same record
                    // again to preselect the clock.
                    bindClockCombo(Year);
                }
                catch
                {
                    // If loading the record or the clock list throws, id is cleared for the rest
                    // of this request and only the SD date is restored.
                    id = string.Empty;
                    if (!string.IsNullOrEmpty(Request.QueryString["SD"]))
                    {
                        txtbeginDate.Text = BrirariaUtility.DecodeContent(Request.QueryString["SD"]); 
                    }
                }
            }

        }

        private void showIODetailForEdit(string id,string year)
        {
            // Takes the first row of the first table; the shown fields are copied into the form,
            // and the radio list is set from IO_TYPE.
            DataRow dr = IoInfo.IoDetail(id, year).Tables[0].Rows[0];
            txtbeginDate.Text = dr["CLOCKDATE"].ToString();
            txtBeginTime.Text = dr["CLOCKTIME"].ToString();
            txtDescript.Text = dr["userDescription"].ToString();
            rdbIO.SelectedValue = dr["IO_TYPE"].ToString();
            // Shows the clock dump around the stored date so the record can be compared with
            // nearby punches.
            loadGrid(txtbeginDate.Text);
        }

        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the Gregorian date picked in the calendar into a Persian yyyy/MM/dd string
            // with two-digit month and day; a picked day of Persian year 1402, month 5, day 9
            // gives "1402/05/09".
            PersianCalendar pc = new PersianCalendar();
             DateTime date = beginDateCalander.SelectedDate;
             string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(date).ToString());
             string month = BrirariaUtility.To2Digit(pc.GetMonth(date).ToString());
             string yy = pc.GetYear(date).ToString() + "/" + month + "/" + day;
            
            // Commit writes the formatted string into the target control of the popup extender and
            // closes the popup.
            PopupControlExtender1.Commit(yy);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // When the IsCommentRequiredForIo setting is "1", a blank or whitespace-only
            // description stops the save with an error.
            if (WebSetting.ReadWebKartSetting().IsCommentRequiredForIo == "1" && string.IsNullOrEmpty(txtDescript.Text.Trim()))
            {
                lblError.Text = "ثبت علت ورود و خروج، اجباری است";
                return;
            }

            // An invalid date or time returns without setting any message.
            if (!BrirariaUtility.CheckInputDate(txtbeginDate.Text)||!BrirariaUtility.CheckInputTime(txtBeginTime.Text))
                return;

            // An ordinal compare works because both strings are zero-padded yyyy/MM/dd, so
            // "1402/05/10" sorts after "1402/05/09"; a later date is rejected.
            if (string.CompareOrdinal(txtbeginDate.Text, BrirariaUtility.TodayDate()[3].ToString()) > 0)
            {
                lblError.Text = talriVanResource.ioWrongDate;
                return;
            }

            WebSetting webSetting = WebSetting.ReadWebKartSetting();

            // AllowIoInCurrentDay "0" rejects entries dated today.
            if (webSetting.AllowIoInCurrentDay == "0" &&
                 BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text).Date == DateTime.Now.Date)
            {
                lblError.Text = talriVanResource.IoNotInRange;
                return;
            }


            // AllowIoInCurrentDay "1" with IoEndDay "0" accepts only entries dated today.
            if (webSetting.AllowIoInCurrentDay == "1" && 
                webSetting.IoEndDay == "0" &&
                 BrirariaUtility.ConvertShamsiToMiladi(txtbeginDate.Text).Date != DateTime.Now.Date)
            {
                lblError.Text = talriVanResource.IoNotInRange;
                return;
            }


            // The range check gets the same date as both start and end, because a clock entry
            // covers a single day.
            if (!BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), PersonnelNo, txtbeginDate.Text,
                txtbeginDate.Text, BrirariaUtility.requestTypeEnum.IO))
            {
                lblError.Text = talriVanResource.IoNotInRange;
                return;
            }


            if (string.IsNullOrEmpty(id))
            {
                // With the clock combo hidden, the literal "NULL,NULL" takes the place of the
                // "code,machine" pair.
                lblError.Text =
                    IoInfo.AddIo(PersonnelNo, txtbeginDate.Text, txtBeginTime.Text, rdbIO.SelectedItem.Value,
                                 txtDescript.Text,
                                 cmbClocks.Visible ? cmbClocks.SelectedValue : "NULL,NULL",
                                 new BrirariaResourceManager());
            }
            else
            {
                lblError.Text =
                    IoInfo.UpdateIo(PersonnelNo, txtbeginDate.Text, txtBeginTime.Text, rdbIO.SelectedItem.Value,
                                 txtDescript.Text,
                                 id, cmbClocks.Visible ? cmbClocks.SelectedValue : "NULL,NULL", new BrirariaResourceManager());
            }
        }

        protected void btnIOIndo_Click(object sender, EventArgs e)
        {
            // The grid is only reloaded when a date is entered, but the error label is cleared in
            // either case.
            if(!string.IsNullOrEmpty(txtbeginDate.Text))
            loadGrid(txtbeginDate.Text);

            lblError.Text = string.Empty;
        }

        private void loadGrid(string date)
        {
            // Queries a five-day window: the date goes to Gregorian, moves two days each way, and
            // comes back to Persian, so 1402/05/10 gives 1402/05/08 to 1402/05/12 and month ends
            // are handled by DateTime.
            DataSet ds = IoInfo.PersonIoInfoClockDump(PersonnelNo, BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(date).AddDays(-2))[0].ToString(), BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(date).AddDays(2))[0].ToString());
            grdIODump.DataSource = ds;
            grdIODump.DataBind();
        }
        private void bindClockCombo(string year)
        {
            // When clock selection is off, the combo and its label are hidden, and submit then
            // sends "NULL,NULL".
            if (!BrirariaUtility.getClockSelection())
            {
                cmbClocks.Visible = false;
                ltrClock.Visible = false;
            }
            else
            {
                cmbClocks.Visible = true;
                ltrClock.Visible = true;

                foreach (DataRow row in IoInfo.getClocksList().Tables[0].Rows)
                {
                    // Item values are "Code,machineNo" with machineNo set to "1" when null; code 5
                    // with no machine gives "5,1".
                    RadComboBoxItem item = new RadComboBoxItem { Text = (string)row["Name"], Value = string.Format("{0},{1}", row["Code"], row.IsNull("machineNo") ? "1" : row["machineNo"]) };
                    item.Attributes.Add("MachineNo", row.IsNull("machineNo") ? "1" : row["machineNo"].ToString());
                    cmbClocks.Items.Add(item);
                    item.DataBind();
                }

                if (!string.IsNullOrEmpty(id))
                {
                    // The stored record's Code and ClockMachineNo are put into the same
                    // "code,machine" format, so a trimmed string match selects its item.
                    DataRow dr = IoInfo.IoDetail(id, year).Tables[0].Rows[0];
                    string val = string.Format("{0},{1}", dr["Code"], dr.IsNull("ClockMachineNo") ? "1" : dr["ClockMachineNo"]);
                    foreach (RadComboBoxItem item in cmbClocks.Items)
                        if (item.Value.Trim() == val.Trim()) { item.Selected = true; }
                }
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
