/*
 * Builds a read-only page that shows one person's monthly work summary for the period named in the
 * query string. Page_Load decodes the month, year and personnel number into fields and sends the
 * user back to brirariaMonthWork.aspx when any is missing. On the first request it fills the
 * summary labels and loads each detail grid: entries and exits, leave, missions, daily work and
 * the leave balance. Each loader catches its own failure and calls removeTab to drop that grid's
 * tab and page view. btnCalcDays_Click reuses the decoded fields to express the current leave
 * balance as days, hours and minutes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;

using Telerik.Web.UI;
using System.DirectoryServices.AccountManagement;
using System.Drawing;

using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class brirariaMonthWorkDetail : global::Briraria.WebKart.Domain.BasePage
    {       
        /// <summary>
        /// These three fields are set again from the query string on every request, postbacks
        /// included. btnCalcDays_Click can rely on them because Page_Load runs before control event
        /// handlers.
        /// </summary>
        string _monthNumber = string.Empty;
        string _perno = string.Empty;
        string _year = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            _monthNumber = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["Month"]);
            _year = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["year"]);
            _perno = Personels.AddressedPerson(Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["perno"]));
            // The page redirects if the month, the personnel number or the year is empty. The
            // default Response.Redirect ends the request, so nothing below runs in that case.
            if (!(!string.IsNullOrEmpty(_monthNumber) && !string.IsNullOrEmpty(_perno)) || string.IsNullOrEmpty(_year))
                Response.Redirect("brirariaMonthWork.aspx");

            // The labels and grids are filled only on the first request. Postbacks keep them
            // through view state and only run event handlers.
            if (IsPostBack)
                return;
            try
            {

                // Made visible here before any loader runs, so a failing loader that calls
                // removeTab can hide it again. GetPrintUrl only sets the link target, so it cannot
                // undo that.
                hlPrint.Visible = true;
                lblMsg.Text = " جزئیات کارکرد ماهانه دوره " + Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(_monthNumber) + " سال " + Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(_year) + " " + global::Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(_perno, _year).PersonName;


                // When this setting is "1", the leave-summary tab and its page view are removed
                // and both leave panels are hidden before any data is loaded.
                if (Briraria.WebKart.Domain.WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
                {
                    tabs.Tabs.Remove(tabs.Tabs.FindTabByValue("DisableShowingMorLeft"));
                    mpPages.PageViews.Remove(mpPages.FindPageViewByID("pvVacationSummaryGrid"));
                    pnlTabdilMorakhasi.Visible = pnlMandeMorakhasi.Visible = false;
                }

                // LoadData also loads the leave and mission breakdown grids after it fills the
                // summary labels.
                LoadData(_monthNumber, _perno, _year);

                LoadIoInfoGridView(_perno, _monthNumber, int.Parse(_year));
                LoadVacationGridView(_perno, _monthNumber, _year);
                LoadMissionGridView(_perno, _monthNumber, _year);
                LoadWork3Detail(_perno, _monthNumber, _year);
                LoadVacationSummaryDetail(_perno, _monthNumber, _year);
                if (global::Briraria.WebKart.Domain.BasePage.isWebKartAdmin())
                    GetPrintUrl();
                else
                {
                    // Only the first row of the current user's admin permission table is checked,
                    // because the loop breaks unconditionally. The flag is the character at index
                    // 50 of the row's second column. If that string is too short, Substring throws
                    // and the outer catch hides the tabs.
                    DataSet ds = global::Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(global::Briraria.WebKart.Domain.BasePage.PersonnelNo).AdminPermission;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (row[1].ToString().Substring(50, 1) == "1")
                            GetPrintUrl();
                        break;
                    }
                    // A second way to reach the print link is the character at index 19 of the
                    // current user's permission string. Either check can call GetPrintUrl, and
                    // calling it twice just sets the same URL again.
                    string per = global::Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(global::Briraria.WebKart.Domain.BasePage.PersonnelNo).Permission;
                    if (per.Substring(19, 1) == "1")
                        GetPrintUrl();
                }

                try
                {
                    // If every tab was removed by failing loaders, indexing the first tab throws.
                    // The empty catch keeps that from counting as a page failure.
                    tabs.Tabs[0].Selected = true;
                    mpPages.PageViews[0].Selected = true;
                }
                catch { }
            }
            catch
            {
                // Any exception not handled by an individual loader lands here. The whole tab
                // strip is hidden and a line is appended to the header message rather than
                // replacing it.
                tabs.Visible = false;
                lblMsg.Text += "<br/> فراخوانی اطلاعات با مشکل مواجه شد.";
            }
        }

        /// <summary>
        /// Fills the leave-summary grid and eight balance labels for the given period. The grid and
        /// the labels are loaded independently, so one can fail while the other still shows data.
        /// </summary>
        private void LoadVacationSummaryDetail(string perno, string period, string year)
        {
            try
            {
                // The period string must parse as an integer. A parse failure goes to the catch,
                // like a data failure does.
                grdVacationSummaryGrid.DataSource = global::Briraria.WebKart.Domain.Vacation.TotalVacationRemainDataSet(year, int.Parse(period), perno);
            }
            catch
            {
                grdVacationSummaryGrid.DataSource = null;
                removeTab("Vacation");
            }
            grdVacationSummaryGrid.DataBind();

            try
            {
                // Any failure here, including a key missing from the dictionary, sends control to
                // the catch. The catch overwrites all eight labels, so labels set before the
                // failure do not stay partly filled.
                Dictionary<string, string> morForView = global::Briraria.WebKart.Domain.Vacation.TotalVacationRemain(year, int.Parse(period), true, perno);

                lblVacDeMandeAzsaleghabl.Text = morForView["MandeAzSaleGhabl"];
                lblVacDeAfzayeshMorakhasi.Text = morForView["afzayeshemorakhasi"];
                lblVacDeEstefadeShode.Text = morForView["morakhasiEstefadeshode"];
                lblVacDeKasreMorakhasi.Text = morForView["kasremorakhasi"];
                lblVacDeMandeTaPayaneSal.Text = morForView["MandeTapayanSal"];
                lblVacDeMandeTaknon.Text = morForView["MandeTakonon"];
                lblVacDeMandeazMaheGhabl.Text = morForView["MandeAzMaheGhabl"];
                lblVacDeSahmieMorakhasi.Text = morForView["SahmieMorakhasi"];
            }
            catch
            {
#pragma warning disable CS0618 // Type or member is obsolete
                // This is the zero value, formatted with the same minute-to-hour and digit
                // conversion the real values use, so the fallback looks like a real balance of
                // zero.
                string myNull = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour("0"));

#pragma warning restore CS0618 // Type or member is obsolete
                lblVacDeMandeAzsaleghabl.Text = myNull;
                lblVacDeAfzayeshMorakhasi.Text = myNull;
                lblVacDeEstefadeShode.Text = myNull;
                lblVacDeKasreMorakhasi.Text = myNull;
                lblVacDeMandeTaPayaneSal.Text = myNull;
                lblVacDeMandeTaknon.Text = myNull;
                lblVacDeMandeazMaheGhabl.Text = myNull;
                lblVacDeSahmieMorakhasi.Text = myNull;
            }
        }

        /// <summary>
        /// FindMonthBeginAndEndDate turns the month number and year into a two-item list: begin
        /// date first, end date second. Those dates bound the daily work query.
        /// </summary>
        private void LoadWork3Detail(string perno, string monthNumber, string year)
        {
            
            try
            {
                List<string> period = global::Briraria.WebKart.Domain.BrirariaUtility.FindMonthBeginAndEndDate(monthNumber, int.Parse(year));
                string begdate = period[0];
                string enddate = period[1];
                grdWork3.DataSource = global::Briraria.WebKart.Domain.DayWork.PersonelWorkDetail3DataRow(perno, begdate, enddate);
            }
            catch
            {
                grdWork3.DataSource = null;
                // removeTab("Work") already removes the pvWork3 page view. The following Remove is
                // then passed a null lookup result.
                removeTab("Work");
                mpPages.PageViews.Remove(mpPages.FindPageViewByID("pvWork3"));
            }
            grdWork3.DataBind();
        }

        /// <summary>
        /// The labels are filled from the first row of the first table in the month-work DataSet.
        /// Minute amounts go through ConvertMinuteToHour and then Farsi digit conversion. Day and
        /// count columns skip the hour conversion and only get their digits converted.
        /// </summary>
        private void LoadData(string monthNumber, string perno, string year)
        {
            try
            {
#pragma warning disable CS0618 // Type or member is obsolete
                // All labels share one try with an empty catch. A missing column or an empty table
                // stops the filling midway, so earlier labels show data and later ones keep their
                // markup defaults, with no message shown.
                DataSet ds = global::Briraria.WebKart.Domain.MonthWork.PersonMonthWork(perno, monthNumber, year);

                lblEzafeKarAdiGheireMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString()));
                lblEzafeKarDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_INMISSION"].ToString()));
                lblEzafeKareAdiMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_NORMPERM"].ToString()));
                lblEzafeKareMojazDarVaghfe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_BreakPerm"].ToString()));
                lblEzafeKaregheirMojazDarVaghfe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_BreakNotPerm"].ToString()));
                lblEzafeKareMojazTatil.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()));
                lblEzafeKareVijhe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_SPECIAL"].ToString()));
                lblEzafeKarGheireMojaztatil.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()));
                lblEzafeKarGheireTatilDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_NormInMission"].ToString()));
                lblEzafeKarTatilDarMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EW_HoliInMission"].ToString()));
                lblgheibatKol.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NW_ABSENT"].ToString()));
                lblHozorDarMamoriateRozane.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["PRESENCEINDMAM"].ToString()));
                lblhozormorakhasiRozane.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["PRESENCEINDMOR"].ToString()));
                lblJamekarKard.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["WORKTOTAL"].ToString()));
                lblKarKard.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["WWork"].ToString()));
                lblKasrekarVijhe.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NW_SPECIAL"].ToString()));
                lblKasrTatilMoatalegheRoz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["HT_DAYS"].ToString());
                lblKasrTatilMoatalegheSat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["HT_MINUTES"].ToString()));
                lblKhorojeGheireMojaz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NW_LEAVENOTPERM"].ToString()));
                lblKoleEzafeKar.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EXTRAWORKTOTAL"].ToString()));
                lblSahmieMorakhasi.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["MORKHASIRATION"].ToString()));
                lblMajmoeKasreKar.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NONWORKTOTAL"].ToString()));
                lblMamoriat.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["MISSION"].ToString()));
                lblDaysBaHoghogh.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["PAYINGDAYS"].ToString());

                // The carried-over balance can be negative. The conversion is applied to the
                // absolute value and "-" is appended afterwards. For example, -90 becomes k = 90,
                // whose converted hour text is followed by "-".
                int mandeMorakhasiAzSaleGhabl = global::Briraria.WebKart.Domain.MonthWork.MandeMorakhasiAzSaleGhabl(perno, year);
                if (mandeMorakhasiAzSaleGhabl < 0)
                {
                    int k = mandeMorakhasiAzSaleGhabl * -1;
                    lblMandeMorakhasiAzSaleGhabl.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(k.ToString())) + "-";
                }
                else
                    lblMandeMorakhasiAzSaleGhabl.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeMorakhasiAzSaleGhabl.ToString()));
                
                // This uses the same sign handling as the carried-over balance, applied to the
                // balance up to this month.
                int mandeMorakhasiTaknon = global::Briraria.WebKart.Domain.MonthWork.MandeMorakhasiTaknon(perno, monthNumber, year);
                if (mandeMorakhasiTaknon < 0)
                {
                    int k = mandeMorakhasiTaknon * -1;
                    lblMandeMorakhasiTaknon.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(k.ToString())) + "-";
                }
                else
                lblMandeMorakhasiTaknon.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeMorakhasiTaknon.ToString()));

                lblMeghdarTajileMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["EARLYPERMAMOUNT"].ToString()));
                lblMeghdartakhireBakhshideShode.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["FORGIVEN_LATEAMOUNT"].ToString()));
                lblMeghdartakhireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["LATEPERMAMOUNT"].ToString()));
                lblMorakhasiBaHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()));
                lblMorakhasiBedoneHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));
                lblMorakhasiEstehghaghi.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["OrdMor"].ToString()));
                lblShabKari.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NIGHTWORK"].ToString()));
                lblTajileKol.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NW_EARLY"].ToString()));
                lblTakhireKol.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["NW_LATE"].ToString()));
                lbltatilMotalegheRoz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["HG_DAYS"].ToString());
                lblTatilMotalegheSat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[0]["HG_MINUTES"].ToString()));
                lblTedadegheibat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["NW_ABSENTCNT"].ToString());
                lblTedadeKhorojegheireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["NW_LEAVENOTPERMCNT"].ToString());
                lblTedadeRozeHozor.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["DAYSPRESENT"].ToString());
                lblTedadeTajil.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["NW_EARLYCNT"].ToString());
                lblTedadeTajileMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["EARLYPERMCOUNT"].ToString());
                lblTedadeTakhir.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["NW_LATECNT"].ToString());
                lblTedadeTakhireBakhshideShode.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["FORGIVEN_LATECOUNT"].ToString());
                lblTedadeTakhireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["LATEPERMCOUNT"].ToString());
                lblTedadRozeKarkard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["DAYSWORKED"].ToString());
#pragma warning restore CS0618 // Type or member is obsolete
            }
            catch
            {
            }
            // The two breakdown grids load even when the label block above failed, because they
            // sit outside its try.
            LoadrizMorakhasi(monthNumber, perno, year);
            LoadrizMamoriat(monthNumber, perno, year);

        }

        /// <summary>
        /// A failure binds an empty grid but leaves its tab in place, unlike the other grid
        /// loaders.
        /// </summary>
        private void LoadrizMorakhasi(string monthNumber, string perno, string year)
        {
            try
            {
                grdRizMorakhasi.DataSource = global::Briraria.WebKart.Domain.MonthWork.RizMorakhasi(perno, year, monthNumber);
            }
            catch
            {
                grdRizMorakhasi.DataSource = null;
            }
            grdRizMorakhasi.DataBind();
        }
        /// <summary>
        /// This mirrors LoadrizMorakhasi. A failure binds an empty mission-breakdown grid and
        /// removes no tab.
        /// </summary>
        private void LoadrizMamoriat(string monthNumber, string perno, string year)
        {
            try
            {
                grdRizMamoriat.DataSource = global::Briraria.WebKart.Domain.MonthWork.RizMamoriat(perno, year, monthNumber);
            }
            catch
            {
                grdRizMamoriat.DataSource = null;
            }
            grdRizMamoriat.DataBind();
        }

        /// <summary>
        /// Expresses the current leave balance in days of a user-entered length. The text box must
        /// pass CheckInputTime, and the code reads hours from characters 0–1 and minutes from
        /// characters 3–4.
        /// </summary>
        protected void btnCalcDays_Click(object sender, EventArgs e)
        {
            if (!global::Briraria.WebKart.Domain.BrirariaUtility.CheckInputTime(txtMandeMinute.Text))
                return;
            string myNag=string.Empty;
            // A 00:00 day length is rejected below, because it would make the division by
            // allDayInMinute fail.
            int Hour = txtMandeMinute.Text.Substring(0, 2).Equals("") ? 0 : int.Parse(txtMandeMinute.Text.Substring(0, 2));
            int Minut = txtMandeMinute.Text.Substring(3, 2).Equals("") ? 0 : int.Parse(txtMandeMinute.Text.Substring(3, 2));
            if (Hour == 0 && Minut == 0)
            {
                lblMandeBeRoz.Text = "عدد وارد کرده نامعتبر می باشد";
                return;
            }
            int allDayInMinute = (Hour * 60) + Minut;

            // The balance is fetched fresh on each click using the fields decoded in Page_Load.
            // The sign is kept separately and the arithmetic works on the absolute value.
            int mandeMorakhasiTaknon = global::Briraria.WebKart.Domain.MonthWork.MandeMorakhasiTaknon(_perno, _monthNumber, _year);
            
            if (mandeMorakhasiTaknon < 0)
                myNag = "-";

            int remin;
            // Example: a day of "08:00" gives 480 minutes. A balance of -1000 gives DaysCount 2,
            // and 40 minutes are left over.
            int DaysCount = Math.DivRem(Math.Abs(mandeMorakhasiTaknon), allDayInMinute, out remin);

            if (DaysCount > 0)
            {
                lblMandeBeRoz.Text = myNag + DaysCount.ToString() + " روز";

                // The second DivRem overwrites remin, so the minutes shown are what is left after
                // whole hours. For 1000 and 480, the 40 leftover minutes give HourCount 0 and
                // remin 40, so the output is "-2 days and 40 minutes".
                int HourCount = Math.DivRem(Math.Abs(mandeMorakhasiTaknon) - (DaysCount * allDayInMinute), 60, out remin);
                if (HourCount > 0)
                    lblMandeBeRoz.Text += " و " + HourCount.ToString() + " ساعت";

                if (remin > 0)
                    lblMandeBeRoz.Text += " و " + Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(remin.ToString()) + "  دقیقه";
            }
            else
            {
                // When the balance is under one day, it is split directly into hours and minutes.
                // For example, -150 gives HourCount 2 and remin 30. A zero balance leaves the
                // label empty.
                int HourCount = Math.Abs(mandeMorakhasiTaknon) / 60;
                int remainMinute = Math.DivRem(Math.Abs(mandeMorakhasiTaknon), 60, out remin);

                if (HourCount > 0)
                    lblMandeBeRoz.Text = myNag + HourCount.ToString() + " ساعت";
                else
                    lblMandeBeRoz.Text = myNag;

                if (remin > 0)
                    lblMandeBeRoz.Text += (HourCount > 0 ? " و " : string.Empty) + remin.ToString() + " دقیقه";
            }
            // The digit conversion runs over the whole assembled text, so the day and hour numbers
            // added above also get Farsi digits.
            lblMandeBeRoz.Text = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(lblMandeBeRoz.Text);
        }

        #region Load other detail Grid
        /// <summary>
        /// Binds the month's entry and exit records. The query uses the page field _perno rather
        /// than the iPerno argument. After rebinding, rows are colored by their cell text.
        /// </summary>
        private void LoadIoInfoGridView(string iPerno, string iMonth, int year)
        {
            try
            {
                grdIOInfo.DataSource = global::Briraria.WebKart.Domain.IoInfo.IoInfoInMonth(_perno, iMonth, year);
            }
            catch
            {
                grdIOInfo.DataSource = null;
                removeTab("IO");
            }
            grdIOInfo.Rebind();
            for (int i = 0; i < grdIOInfo.Items.Count; i++)
            {
                // The comparison is against a zero duration written in Farsi digits, so it depends
                // on the grid showing durations in that form.
                if (((GridDataItem)grdIOInfo.Items[i])["DURATION"].Text == "۰۰:۰۰")
                {
                    ((GridDataItem)grdIOInfo.Items[i])["DURATION"].ForeColor = Color.Red;
                }
                // Rows whose DMP cell is exactly "1" get a green background. The value is not
                // interpreted any further.
                if (((GridDataItem)grdIOInfo.Items[i])["DMP"].Text == "1")
                    grdIOInfo.Items[i].BackColor = System.Drawing.Color.Green;
            }
        }

        private void LoadMissionGridView(string inputPerno, string iMonth, string year)
        {
            // The range runs from day 01 to day 31 of the month, whatever the month's real length.
            // It is built as year/month/day with To2Digit padding.
            string vFirstDate = BrirariaUtility.To2Digit(year) + "/" + BrirariaUtility.To2Digit(iMonth) + "/01";
            string vLastDate = BrirariaUtility.To2Digit(year) + "/" + BrirariaUtility.To2Digit(iMonth) + "/31";
            try
            {
                // The fixed " status = 10 " filter is passed through to PersonMissionList
                // unchanged.
                grdMamoriatList.DataSource = global::Briraria.WebKart.Domain.Mission.PersonMissionList(inputPerno, vFirstDate, vLastDate, " status = 10 ", string.Empty, false);
            }
            catch
            {
                grdMamoriatList.DataSource = null;
                removeTab("Mission");
            }
            grdMamoriatList.DataBind();
        }

        private void LoadVacationGridView(string inputPerno, string iMonth, string year)
        {
            string vFirstDate = BrirariaUtility.To2Digit(year) + "/" + BrirariaUtility.To2Digit(iMonth) + "/01";
            string vLastDate = BrirariaUtility.To2Digit(year) + "/" + BrirariaUtility.To2Digit(iMonth) + "/31";
            try
            {
                // This uses the same status filter and the same day 01–31 range as the mission
                // grid.
                DataSet ds = global::Briraria.WebKart.Domain.Vacation.PersonVacationList(inputPerno, vFirstDate, vLastDate, " status = 10 ", string.Empty, false);
                grdVacationList.DataSource = ds;
            }
            catch
            {
                grdVacationList.DataSource = null;
                removeTab("Vacation");
            }
            grdVacationList.DataBind();
        }

        /// <summary>
        /// When a mission row is clicked, its key cells are read from the grid item at the clicked
        /// row's DataSetIndex and passed to ShowMissionDetail.
        /// </summary>
        protected void grdMamoriatList_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                e.Item.Selected = true;
                // The page number is displayed in Farsi digits, so it is converted back to Latin
                // digits before it is used for the lookup.
                string pn = BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)grdMamoriatList.Items[e.Item.DataSetIndex])["PAGENO"].Text);
                string y = ((GridEditableItem)grdMamoriatList.Items[e.Item.DataSetIndex])["Year"].Text;
                string d = ((GridEditableItem)grdMamoriatList.Items[e.Item.DataSetIndex])["DBKIND"].Text;
                ShowMissionDetail(pn, y, d);
            }
        }
        /// <summary>
        /// Shows the time grid only when the mission's first detail row has isDaily "1". Any
        /// failure, including an empty result table, hides the grid.
        /// </summary>
        private void ShowMissionDetail(string pn, string y, string d)
        {
            try
            {
                DataSet ds = global::Briraria.WebKart.Domain.Mission.MissionDetailForPerson(pn, y, d, "");
                if (ds.Tables[0].Rows[0]["isDaily"].ToString() == "1")
                {
                    rdGridTimes.Visible = true;
                    rdGridTimes.DataSource = global::Briraria.WebKart.Domain.Mission.MissionHoutForView(pn, y, 2);
                    rdGridTimes.DataBind();
                }
                else
                    rdGridTimes.Visible = false;
            }
            catch
            {
                rdGridTimes.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// The personnel number is put in session under "dp" in encoded form, not in the URL. The
        /// report link carries only the decoded year and month, with POM=M.
        /// </summary>
        protected void GetPrintUrl()
        {
            Session["dp"] = BrirariaUtility.EncodeContent(_perno);
            string strUrl = "reports/rpPersonelPeriodWorkDetail.aspx?Y=" + BrirariaUtility.DecodeContent(Request.QueryString["year"]) + "&POM=M&P=" + BrirariaUtility.DecodeContent(Request.QueryString["Month"]);
            hlPrint.NavigateUrl = strUrl;
        }

        /// <summary>
        /// Maps a tab value to the ID of its page view and removes both. An unmatched tabId leaves
        /// pnlid empty.
        /// </summary>
        private void removeTab(string tabId)
        {
            string pnlid = string.Empty;
            switch (tabId)
            {
                case "DisableShowingMorLeft":
                    pnlid = "pvVacationSummaryGrid";
                    break;
                case "Work":
                    pnlid = "pvWork3";
                    break;
                case "Vacation":
                    pnlid = "pvVacationList";
                    break;
                case "Mission":
                    pnlid = "pvMamoriatList";
                    break;
                case "IO":
                    pnlid = "pvIOInfo";
                    break;
            }
            tabs.Tabs.Remove(tabs.Tabs.FindTabByValue(tabId));
            mpPages.PageViews.Remove(mpPages.FindPageViewByID(pnlid));
            // This replaces the header text set in Page_Load rather than appending to it, and it
            // hides the print link for the rest of this request.
            lblMsg.Text = "فراخوانی اطلاعات با مشکل مواجه شد";
            hlPrint.Visible = false;
        }
    }
}
