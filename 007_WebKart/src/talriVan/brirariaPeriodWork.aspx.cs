/*
 * Shows a person's monthly work summary for a chosen year and period. Every request works out the
 * person number from the encoded PID query value, or from the page's own PersonnelNo if that
 * fails. The first load fills the year list, selects the current year and loads that year's
 * periods. The show button loads one row of minute totals and writes them to labels as Farsi
 * digits. The detail button passes period, person and year on to the detail page, encoded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public partial class brirariaPeriodWork : BasePage
    {
        string perno = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs on postbacks too, so button handlers always have perno; a missing PID
                // makes ToString throw and lands in the catch.
                perno = Personels.AddressedPerson(BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString()));
            }
            catch
            {
                // Any failure in reading, decoding or looking up PID falls back to the page's own
                // personnel number.
                perno = PersonnelNo;
            }

            if (!IsPostBack)
            {
                //........ fllPeriod ........//
                ddlYears.DataSource = BrirariaUtility.BrirariaYears();
                ddlYears.DataBind();
                // Element 4 of TodayDate() is used as the year value, and it must match an item in
                // BrirariaYears or setting it fails.
                ddlYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();
                fillPeriodList();
            }
        }

        protected void btnShowPeriodWork_Click(object sender, EventArgs e)
        {
            if (ddlPeriod.SelectedItem.Value == null) return;
            var dt = PeriodWork.PersonPeriodWork(perno, ddlPeriod.SelectedItem.Value, ddlYears.SelectedItem.Value);
            if (dt != null && dt.Tables[0].Rows.Count > 0)
            {
                pnlPeriodWork.Visible = true;
                lblError.Text = string.Empty;
                // Overtime is the sum of five minute columns; for example 30, 0, 60, 0 and 0 give
                // 90 minutes before conversion to hours.
                int ezafe = int.Parse(dt.Tables[0].Rows[0]["EW_NORMPERM"].ToString()) + int.Parse(dt.Tables[0].Rows[0]["EW_NormInMission"].ToString()) + int.Parse(dt.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) + int.Parse(dt.Tables[0].Rows[0]["EW_SPECIAL"].ToString()) + int.Parse(dt.Tables[0].Rows[0]["EW_HoliInMission"].ToString());
                lblEzafekariMozaj.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ezafe.ToString()));
                lblKasreKar.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dt.Tables[0].Rows[0]["NONWORKTOTAL"].ToString()));
                lblMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dt.Tables[0].Rows[0]["MISSION"].ToString()));
                lblMorakhasiBedoneHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dt.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));
                lblMorakhasiEstehghaghi.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dt.Tables[0].Rows[0]["OrdMor"].ToString()));
                // Days worked is a count, not minutes, so it skips ConvertMinuteToHour.
                lblRozKarKard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dt.Tables[0].Rows[0]["DAYSWORKED"].ToString());
                lblSaatKarkard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dt.Tables[0].Rows[0]["WORKTOTAL"].ToString()));
            }
            else
            {
                pnlPeriodWork.Visible = false;
                lblError.Text = talriVanResource.periodWorlNotExist;
            }
        }

        protected void btnPeriodWorkDetail_Click(object sender, EventArgs e)
        {
            // Each query value is encoded, matching the DecodeContent read of PID on this page.
            Response.Redirect("brirariaPeriodWorkDetail.aspx?Period=" + BrirariaUtility.EncodeContent(ddlPeriod.SelectedItem.Value) + "&perno=" + BrirariaUtility.EncodeContent(perno) + "&year=" + BrirariaUtility.EncodeContent(ddlYears.SelectedItem.Value));
        }

        protected void ddlYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides totals from the old year so they don't show beside the new year's period list.
            pnlPeriodWork.Visible = false;
            fillPeriodList();
        }

        private void fillPeriodList()
        {
            var dt = PeriodWork.BrirariaPeriod(ddlYears.SelectedItem.Value);
            if (dt != null && dt.Tables[0].Rows.Count > 0)
            {
                ddlPeriod.DataSource = dt;
                ddlPeriod.DataBind();
                ddlPeriod.DataTextField = "PERIOD";
                ddlPeriod.DataValueField = "PERIOD";
                btnShowPeriodWork.Enabled = true;
            }
            else
            {
                // With no periods for the year, disabling the show button keeps a click from
                // querying with an empty period.
                ddlPeriod.ClearSelection();
                ddlPeriod.SelectedIndex = -1;
                btnShowPeriodWork.Enabled = false;
            }

        }
    }
}
