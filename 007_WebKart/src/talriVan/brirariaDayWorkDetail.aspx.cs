/*
 * Shows one person's work-time summary for a single day. Page_Load decodes the person number from
 * session and the date from the DT query value, fetches the day's totals, binds the IO, vacation
 * and mission grids for that one date, and fills the many summary labels from the first data row.
 * This load repeats on every request, postbacks included, so the button handlers can rely on
 * inputPerno and inputDate already being set when they redirect to the previous or next day. A
 * permission check decides whether GetPrintUrl reveals the print link, and the IO grid's
 * item-bound handler colours its rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebKart.Properties;
using Briraria.WebKart.Domain;
using Stimulsoft.Report.Web;
using Stimulsoft.Report;
using System.Drawing;

namespace WebKart.talriVan
{
    public partial class brirariaDayWorkDetail : BasePage
    {
        #region "VAR"
        /// <summary>
        /// Decoded person number, filled in Page_Load on every request and reused by the grid
        /// loaders, the day-navigation redirects and GetPrintUrl.
        /// </summary>
        string inputPerno = string.Empty;
        /// <summary>
        /// Decoded date string from the DT query value, in the form ConvertShamsiToMiladi accepts;
        /// it is also passed unchanged as both ends of each grid's date range.
        /// </summary>
        string inputDate = string.Empty;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["pid"] must be set before this page is reached; if it is missing, ToString
            // on null throws before anything is shown.
            inputPerno = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Session["pid"].ToString());
            inputDate = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["DT"]);
            // The date is shown first in lblMsg, and the check below replaces it with the
            // not-found message when the day has no summary, so this line must stay before that
            // check.
            lblMsg.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(inputDate);
            lblSelectedPersonName.Text = "جزئیات اطلاعات روزانه " + Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(inputPerno).PersonName;

            System.Data.DataSet newDataSet = Briraria.WebKart.Domain.DayWork.PersonDayWorkDetail(inputPerno, inputDate);
            // The three grids are bound whether or not the day summary exists, so a day without a
            // summary row still lists whatever records those calls return.
            loadIoInfoGridView(inputPerno, inputDate);
            loadVacationGridView(inputPerno, inputDate);
            loadMissionGridView(inputPerno, inputDate);

            if (newDataSet == null || newDataSet.Tables[0].Rows.Count == 0)
                lblMsg.Text = talriVanResource.dayWorkInfoNotExist;
            else
                loadData(newDataSet);

            // Non-admins get the print link only through permission flags; admins always get it.
            if (!BasePage.isWebKartAdmin())
            {
                DataSet AdminPermission = Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(BasePage.PersonnelNo).AdminPermission;

                // The unconditional break means only the first permission row is examined: its
                // second column must be at least 51 characters long, or Substring throws, and the
                // character at index 50 must be "1" for the link to appear.
                foreach (DataRow row in AdminPermission.Tables[0].Rows)
                {
                    if (row[1].ToString().Substring(50, 1) == "1")
                        GetPrintUrl();
                    break;
                }

                // The personal permission string is consulted only while the link is still hidden,
                // so either flag suffices; it needs at least 20 characters, and index 19 is
                // tested.
                if (!hlPrint.Visible)
                {
                    string Permission = Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(BasePage.PersonnelNo).Permission;
                    if (Permission.Substring(19, 1) == "1")
                        GetPrintUrl();
                }
            }
            else
            {
                GetPrintUrl();
            }
        }

        /// <summary>
        /// Fills every summary label from row 0 of table 0, so callers must ensure that row exists,
        /// as Page_Load does. Each column value is passed as a string to ConvertMinuteToHour, and
        /// the result then goes through ConevertLatinNumberToFarsi for display.
        /// </summary>
        private void loadData(System.Data.DataSet newDataSet)
        {


            lblEzafeKarAdiGheireMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString()));
            lblEzafeKarDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_INMISSION"].ToString()));
            lblEzafeKareAdiMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_NORMPERM"].ToString()));
            lblEzafeKaregheirMojazDarVaghfe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_BreakNotPerm"].ToString()));
            lblEzafeKareMojazDarVaghfe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_BreakPerm"].ToString()));
            lblEzafeKareMojazTatil.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()));
            lblEzafeKareVijhe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_SPECIAL"].ToString()));
            lblEzafeKarGheireMojaztatil.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()));
            lblEzafeKarGheireTatilDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_NormInMission"].ToString()));
            lblEzafeKarTatilDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EW_HoliInMission"].ToString()));
            lblGheibat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_ABSENT"].ToString()));


            // calName is shown as text with only the digit conversion and is not passed through
            // ConvertMinuteToHour.
            lblGrogeKari.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(newDataSet.Tables[0].Rows[0]["calName"].ToString());


            lblHozoreKari.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["WWORK"].ToString()));
            lblkarkardeKol.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["WORKTOTAL"].ToString()));
            lblKasreKareVijhe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_SPECIAL"].ToString()));
            lblKhorojeGheireMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_LEAVENOTPERM"].ToString()));
            lblKoleEzafeKar.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EXTRAWORKTOTAL"].ToString()));
            lblShabKari.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NIGHTWORK"].ToString()));
            lbltajilAkhar.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_EARLY_LAST"].ToString()));
            lblTajilAval.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_EARLY_FIRST"].ToString()));
            lbltajilMojazAval.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EARLYPERMFIRST"].ToString()));
            lblTajilmojazDovom.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["EARLYPERMLAST"].ToString()));
            lblTakhireAkhar.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_LATE_LAST"].ToString()));
            lblTakhireAval.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["NW_LATE_FIRST"].ToString()));
            lblTakhireServis.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["SERVICELATE"].ToString()));
            lblTakhirMojazAval.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["LATEPERMFIRST"].ToString()));
            lblTakhirMojazDovom.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["LATEPERMLAST"].ToString()));


            // These combined totals are computed here rather than read. Both columns are parsed
            // with int.Parse, summed and turned back into a string before formatting; for example,
            // EW_HOLIPERM 30 and EW_NORMPERM 45 give "75". A DBNull value yields an empty string,
            // and int.Parse then throws a FormatException.
            lblKoleEzafeKareMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour((int.Parse(newDataSet.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) + int.Parse(newDataSet.Tables[0].Rows[0]["EW_NORMPERM"].ToString())).ToString()));
            lblKoleEzafeKareGheireMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour((int.Parse(newDataSet.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()) + int.Parse(newDataSet.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString())).ToString()));
            lblMorakhasiBiHoghogh.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));
            lblMorakhasiBaHoghogh.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()));
            // The leave total follows the same pattern, LEAVEOFABSPAY plus LEAVEOFABSNOPAY; for
            // example, 120 and 0 give "120".
            lblKoleMorakhasi.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour((int.Parse(newDataSet.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()) + int.Parse(newDataSet.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString())).ToString()));
            lblhozormorakhasiRozane.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(newDataSet.Tables[0].Rows[0]["PRESENCEINDMOR"].ToString()));
        }

        /// <summary>
        /// Moves one day back: diff is 0, so AddDays receives -1. ConvertShamsiToMiladi turns
        /// inputDate into a DateTime so AddDays can shift it. ConvertMiladiToShamsi converts it
        /// back, and element 0 of that result is encoded as the new DT value.
        /// </summary>
        protected void lnkPreDate_Click(object sender, EventArgs e)
        {
            int diff = 0;
            Response.Redirect("brirariaDayWorkDetail.aspx?PID=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(inputPerno) + "&DT=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(Briraria.WebKart.Domain.BrirariaUtility.ConvertMiladiToShamsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertShamsiToMiladi(inputDate).AddDays(diff - 1))[0].ToString()));
        }

        /// <summary>
        /// Same round trip as the previous-day handlers, shifted forward with AddDays(1).
        /// </summary>
        protected void imgBtnNextDay_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("brirariaDayWorkDetail.aspx?PID=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(inputPerno) + "&DT=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(Briraria.WebKart.Domain.BrirariaUtility.ConvertMiladiToShamsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertShamsiToMiladi(inputDate).AddDays(1))[0].ToString()));
        }

        /// <summary>
        /// Identical in effect to lnkPreDate_Click: diff is -1 and is passed to AddDays directly.
        /// </summary>
        protected void imgBtnPreDay_Click(object sender, ImageClickEventArgs e)
        {
            int diff = -1;
            Response.Redirect("brirariaDayWorkDetail.aspx?PID=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(inputPerno) + "&DT=" + Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(Briraria.WebKart.Domain.BrirariaUtility.ConvertMiladiToShamsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertShamsiToMiladi(inputDate).AddDays(diff))[0].ToString()));
        }

        /// <summary>
        /// Binds grdIOInfo with PersonIoInfo for one day by using iDate as both start and end of
        /// the range. The empty DataSet created first is replaced by the call's result.
        /// </summary>
        private void loadIoInfoGridView(string iPerno, string iDate)
        {
            DataSet ds = new DataSet();
            ds = Briraria.WebKart.Domain.IoInfo.PersonIoInfo(iPerno, iDate, iDate);

            grdIOInfo.DataSource = ds;
            grdIOInfo.DataBind();
        }

        private void loadMissionGridView(string inputPerno, string inputDate)
        {
            DataSet ds = new DataSet();
            // The literal filter " status = 10 ", an empty string and false are passed as given,
            // and the same date serves as both range bounds.
            ds = Briraria.WebKart.Domain.Mission.PersonMissionList(inputPerno, inputDate, inputDate, " status = 10 ", "", false);

            grdMamoriatList.DataSource = ds;
            grdMamoriatList.DataBind();
        }

        /// <summary>
        /// Mirrors loadMissionGridView, using the vacation list with the same filter arguments.
        /// </summary>
        private void loadVacationGridView(string inputPerno, string inputDate)
        {
            DataSet ds = new DataSet();
            ds = Briraria.WebKart.Domain.Vacation.PersonVacationList(inputPerno, inputDate, inputDate, " status = 10 ", "", false);

            grdVacationList.DataSource = ds;
            grdVacationList.DataBind();
        }

        /// <summary>
        /// Reveals hlPrint and points it at the report page. The person number is placed in session
        /// in encoded form, while the date travels decoded in the D query value.
        /// </summary>
        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;

            Session["inputPerno"] = Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(inputPerno);
            // DT is decoded again from the query rather than taken from inputDate, though both
            // come from the same query value.
            String reportpath = "reports/rpPersonelDayWorkDeail.aspx?D=" + Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["DT"]);

            hlPrint.NavigateUrl = reportpath;
        }

        protected void grdIOInfo_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
        {
            // Only data rows are styled; header, footer and other item types fail this type check.
            if (e.Item is Telerik.Web.UI.GridDataItem)
            {
                DataRowView drItem = (DataRowView)e.Item.DataItem;
                // The comparison is textual against "۰۰:۰۰" written in Persian digits, and only
                // that exact string turns the row's text red.
                if (Convert.ToString(drItem["DURATION"]) == "۰۰:۰۰")
                {
                    e.Item.ForeColor = Color.Red;
                }
                // This check is independent of the duration check, so one row can get both red
                // text and a green background.
                if (Convert.ToString(drItem["DMP"]) == "1")
                    e.Item.BackColor = Color.Green;
            }
        }
    }
}
