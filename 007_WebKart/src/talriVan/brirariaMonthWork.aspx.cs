/*
 * Shows one month's work totals for a person chosen by year and month lists, and links to a detail
 * page for that month. Page_Load takes perno from the PID query value or the signed-in user. On
 * the first request it fills the years, selects the current one and calls fillMonthList. Changing
 * the year hides the totals and refills the months. The show button reads the summary row and
 * writes each total into a label, mostly through ConvertMinuteToHour and Farsi digits.
 */
using System;

using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class brirariaMonthWork : BasePage
    {
        string perno = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            try
            {
                // Any failure in reading or resolving PID, including a missing value, falls back
                // to BasePage.PersonnelNo.
                perno = Personels.AddressedPerson(BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString()));
            }
            catch
            {
                perno = BasePage.PersonnelNo;
            }
            if (!IsPostBack)
            {
                this.ddlYears.DataSource = BrirariaUtility.BrirariaYears();
                this.ddlYears.DataBind();
                // Index 4 of TodayDate() must match an item from BrirariaYears, or setting
                // SelectedValue on the bound list throws.
                this.ddlYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();
                fillMonthList();
            }

        }
        private void fillMonthList()
        {

            // Months with data for the selected year; a null or empty result empties the list and
            // disables the show button.
            DataSet ds = MonthWork.BrirariaMonth(this.ddlYears.SelectedItem.Value);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                this.ddlMonth.DataSource = ds;
                this.ddlMonth.DataBind();
                this.ddlMonth.DataTextField = "MMONTH";
                this.ddlMonth.DataValueField = "MMONTH";
                this.btnShowMonthWork.Enabled = true;
                try
                {
                    // The Int32 round trip drops a leading zero to match the item value. If index
                    // 7 of TodayDate() is not a number or not in the list, the first month is
                    // selected instead.
                    this.ddlMonth.SelectedValue = Convert.ToInt32(BrirariaUtility.TodayDate()[7].ToString()).ToString();
                }
                catch
                {
                    this.ddlMonth.Items[0].Selected = true;
                }
            }
            else
            {
                this.ddlMonth.DataSource = null;
                this.ddlMonth.DataBind();
                this.ddlMonth.ClearSelection();
                this.btnShowMonthWork.Enabled = false;
            }
        }
        protected void btnShowMonthWork_Click(object sender, EventArgs e)
        {
            // Only row 0 of the first table is read for all the totals.
            DataSet ds = MonthWork.PersonMonthWork(perno, this.ddlMonth.SelectedItem.Value, this.ddlYears.SelectedItem.Value);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                this.pnlMahWork.Visible = true;
                lblError.Text = string.Empty;

                // Adds the five extra-work columns as integers before conversion, e.g. 120 + 0 +
                // 60 + 0 + 30 = 210. An empty or non-numeric field makes int.Parse throw.
                int EzafeMojaz = int.Parse(ds.Tables[0].Rows[0]["EW_NORMPERM"].ToString()) + int.Parse(ds.Tables[0].Rows[0]["EW_NormInMission"].ToString()) +
                                              int.Parse(ds.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) + int.Parse(ds.Tables[0].Rows[0]["EW_SPECIAL"].ToString())+
                                              int.Parse(ds.Tables[0].Rows[0]["EW_HoliInMission"].ToString());
                lblEzafekariMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(EzafeMojaz.ToString()));
                //دقیقه به ساعت تبدیل شود
                lblKasreKar.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NONWORKTOTAL"].ToString()));
                //دقیقه به ساعت تبدیل شود
                lblMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["MISSION"].ToString()));
                //دقیقه به ساعت تبدیل شود LEAVEOFABSNOPAY
                lblMorakhasiBedoneHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));
                // OrdMor gets the same hour and Farsi-digit conversion as the lines above; only
                // DAYSWORKED below skips ConvertMinuteToHour.
                lblMorakhasiEstehghaghi.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["OrdMor"].ToString()));
                //روز کارکرد
                lblRozKarKard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["DAYSWORKED"].ToString());
                //دقیقه به ساعت تبدیل شود
                lblSaatKarkard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["WORKTOTAL"].ToString()));
            }
            else
            {
                //پیام مبنی بر عدم
                lblError.Text = talriVanResource.monthWorkNotExist;
                // The panel is hidden so totals from an earlier month do not stay beside the
                // message.
                this.pnlMahWork.Visible = false;
            }
        }
        protected void ddlYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden first so the old year's totals do not stay on screen while a new month list
            // is shown.
            this.pnlMahWork.Visible = false;
            fillMonthList();
        }
        //جزئیات کارکرد
        protected void btnMahWorkDetail_Click(object sender, EventArgs e)
        {
            // Month, perno and year are each encoded into their own query value, so the detail
            // page shows the same person and month.
            Response.Redirect("brirariaMonthWorkDetail.aspx?MONTH=" + BrirariaUtility.EncodeContent(this.ddlMonth.SelectedItem.Value) + "&perno=" + BrirariaUtility.EncodeContent(perno) + "&year=" + BrirariaUtility.EncodeContent(this.ddlYears.SelectedItem.Value));
        }

    }
}
