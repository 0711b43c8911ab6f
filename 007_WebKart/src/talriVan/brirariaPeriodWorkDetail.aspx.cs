/*
 * Shows one person's attendance summary for a single period and year, taken from encoded
 * query-string values, across labels, grids and tabs, and converts minute totals to hours and
 * digits to Persian script. Page_Load decodes the period, year and person number into fields on
 * every request; on the first request only, it fills the summary labels and each grid. A grid
 * whose data call fails is cleared, and removeTab drops its tab and page view, replaces the
 * heading message and hides the print link. btnCalcDays_Click depends on the fields being filled
 * again on each postback.
 */
using System;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using System.Data;
using System.Collections.Generic;
using System.Linq;
namespace WebKart.talriVan
{
    public partial class brirariaPeriodWorkDetail : BasePage
    {
        /// <summary>
        /// Decoded query values for the current request. The page object is built anew on each
        /// request, so Page_Load must refill them before btnCalcDays_Click or loadIoInfoGridView
        /// read them.
        /// </summary>
        string _period = string.Empty, _perno = string.Empty, _year = string.Empty;
        /// <summary>
        /// Decoding runs before the IsPostBack check so the fields also hold values during
        /// postbacks. Data loading runs only on the first request, since the grids and labels keep
        /// their content between postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            _period = BrirariaUtility.DecodeContent(Request.QueryString["Period"]);
            _year = BrirariaUtility.DecodeContent(Request.QueryString["year"]);
            // The person number is passed through Personels.AddressedPerson after decoding. That
            // result, not the raw query value, is what every later call receives.
            _perno = Personels.AddressedPerson(BrirariaUtility.DecodeContent(Request.QueryString["perno"]));
            // Session["dp"] is written on every request, before the empty-value check, so it is
            // set even when the page then redirects.
            Session["dp"] = BrirariaUtility.EncodeContent(_perno);
            // If any of the three values is missing or decodes to empty, the request goes back to
            // the list page. Passing true ends the response, so nothing below runs.
            if (string.IsNullOrEmpty(_period) || string.IsNullOrEmpty(_perno) || string.IsNullOrEmpty(_year))
                Response.Redirect("brirariaPeriodWork.aspx", true);
            if (IsPostBack)
                return;
            try
            {
                hlPrint.Visible = true;
                // The heading holds the period and year in Persian digits and the person's name.
                // Any failure in the try block appends an error line to this text instead of
                // replacing it.
                lblMsg.Text = " جزئیات کارکرد دوره ای دوره " + BrirariaUtility.ConevertLatinNumberToFarsi(_period) + " سال " + BrirariaUtility.ConevertLatinNumberToFarsi(_year) +
                              " " + Personels.BrirariaPersonelDetail(_perno).PersonName;
                // When this setting is "1", the leave-summary tab, its page view and both leave
                // panels are removed directly. Going through removeTab here would also overwrite
                // lblMsg and hide the print link.
                if (WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
                {
                    tabs.Tabs.Remove(tabs.Tabs.FindTabByValue("DisableShowingMorLeft"));
                    mpPages.PageViews.Remove(mpPages.FindPageViewByID("pvVacationSummaryGrid"));
                    pnlTabdilMorakhasi.Visible = pnlMandeMorakhasi.Visible = false;
                }
                LoadData(_period, _perno, _year);
                // int.Parse on the year throws for non-numeric text. The outer catch then hides
                // every tab.
                loadIoInfoGridView(_period, int.Parse(_year));
                loadVacationGridView(_perno, _period, int.Parse(_year));
                loadMissionGridView(_perno, _period, int.Parse(_year));
                LoadWork3Detail(_perno, _period, _year);
                LoadVacationSummaryDetail(_perno, _period, _year);
                // Administrators always get the print link. Other users get it if they pass either
                // of two flag-string checks below. GetPrintUrl only sets the address, so a link
                // hidden earlier by removeTab stays hidden.
                if (isWebKartAdmin())
                    GetPrintUrl();
                else
                {
                    DataSet ds = Personels.BrirariaPersonelDetail(PersonnelNo).AdminPermission;
                    // Only the first row of the permission table is examined, because of the
                    // unconditional break. The flag is the character at index 50 of column 1. A
                    // shorter string throws, which lands in the outer catch.
                    foreach (DataRow drt in ds.Tables[0].Rows)
                    {
                        if (drt[1].ToString().Substring(50, 1) == "1")
                            GetPrintUrl();
                        break;
                    }
                    string permission = Personels.BrirariaPersonelDetail(PersonnelNo).Permission;
                    // A second check reads the character at index 19 of the person's permission
                    // string. If both checks pass, GetPrintUrl simply runs twice with the same
                    // result.
                    if (permission.Substring(19, 1) == "1")
                    {
                        GetPrintUrl();
                    }
                }
                // Selects the first remaining tab and page view. If the collections are empty
                // because every tab was removed, the indexer throws and this is ignored.
                try
                {
                    tabs.Tabs[0].Selected = true;
                    mpPages.PageViews[0].Selected = true;
                }
                catch
                {
                    // ignored
                }
            }
            catch
            {
                // Any unhandled failure above hides the whole tab strip and appends the failure
                // message to the heading.
                tabs.Visible = false;
                lblMsg.Text += "<br/> فراخوانی اطلاعات با مشکل مواجه شد.";
            }
        }

        /// <summary>
        /// Fills the leave-summary grid and eight leave-balance labels for the period. Each part
        /// has its own try, so a failure in one does not stop the other.
        /// </summary>
        private void LoadVacationSummaryDetail(string perno, string period, string year)
        {
            try
            {
                grdVacationSummaryGrid.DataSource = Vacation.TotalVacationRemainDataSet(year, int.Parse(period), perno);
            }
            catch
            {
                grdVacationSummaryGrid.DataSource = null;
                // On failure the grid is bound to null and the "Vacation" tab is removed.
                // removeTab maps that name to the pvVacationList page view.
                removeTab("Vacation");
            }
            grdVacationSummaryGrid.DataBind();
            try
            {
                // The dictionary must contain all eight keys. A missing key raises
                // KeyNotFoundException, and the catch then resets every label, including any
                // already set, to zero.
                Dictionary<string, string> lVac = Vacation.TotalVacationRemain(year, int.Parse(period), true, perno);
                lblVacDeMandeAzsaleghabl.Text = lVac["MandeAzSaleGhabl"];
                lblVacDeAfzayeshMorakhasi.Text = lVac["afzayeshemorakhasi"];
                lblVacDeEstefadeShode.Text = lVac["morakhasiEstefadeshode"];
                lblVacDeKasreMorakhasi.Text = lVac["kasremorakhasi"];
                lblVacDeMandeTaPayaneSal.Text = lVac["MandeTapayanSal"];
                lblVacDeMandeTaknon.Text = lVac["MandeTakonon"];
                lblVacDeMandeazMaheGhabl.Text = lVac["MandeAzMaheGhabl"];
                lblVacDeSahmieMorakhasi.Text = lVac["SahmieMorakhasi"];
            }
            catch
            {
                // The fallback is "0" minutes, converted to hour form and then to Persian digits,
                // and it is shown in all eight labels.
                string s = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour("0"));
                lblVacDeMandeAzsaleghabl.Text = s;
                lblVacDeAfzayeshMorakhasi.Text = s;
                lblVacDeEstefadeShode.Text = s;
                lblVacDeKasreMorakhasi.Text = s;
                lblVacDeMandeTaPayaneSal.Text = s;
                lblVacDeMandeTaknon.Text = s;
                lblVacDeMandeazMaheGhabl.Text = s;
                lblVacDeSahmieMorakhasi.Text = s;

            }
        }

        /// <summary>
        /// Gets the start and end dates for the given month number and year, then binds the daily
        /// work grid for that range. The first two list entries are used as start and end.
        /// </summary>
        private void LoadWork3Detail(string perno, string monthNumber, string year)
        {
            try
            {
                List<string> l = BrirariaUtility.FindBeginAndEndDate(perno, monthNumber, int.Parse(year));
                grdWork3.DataSource = DayWork.PersonelWorkDetail3DataRow(perno, l[0], l[1]);
            }
            catch
            {
                grdWork3.DataSource = null;
                // removeTab("Work") already removes pvWork3. The next line looks the page view up
                // again after that removal.
                removeTab("Work");
                mpPages.PageViews.Remove(mpPages.FindPageViewByID("pvWork3"));
            }
            grdWork3.DataBind();
        }
        /// <summary>
        /// Fills the period summary labels from the first row of the first table. Most columns are
        /// treated as minutes and shown as hours in Persian digits. Day and count columns are only
        /// converted to Persian digits.
        /// </summary>
        private void LoadData(string period, string perno, string year)
        {
            try
            {
                DataSet ds = PeriodWork.PersonPeriodWork(perno, period, year);
                // An empty result throws here. The empty catch then leaves every summary label as
                // it was, and the detail grids below still load.
                DataRow dr = ds.Tables[0].Rows[0];
                lblEzafeKarAdiGheireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_NORMNOTPERM"].ToString()));
                lblEzafeKarDarMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_INMISSION"].ToString()));
                lblEzafeKareAdiMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_NORMPERM"].ToString()));
                lblEzafeKareMojazDarVaghfe.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_BreakPerm"].ToString()));
                lblEzafeKaregheirMojazDarVaghfe.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_BreakNotPerm"].ToString()));
                lblEzafeKareMojazTatil.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_HOLIPERM"].ToString()));
                lblEzafeKareVijhe.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_SPECIAL"].ToString()));
                lblEzafeKarGheireMojaztatil.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_HOLINOTPERM"].ToString()));
                lblEzafeKarGheireTatilDarMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_NormInMission"].ToString()));
                lblEzafeKarTatilDarMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EW_HoliInMission"].ToString()));
                lblgheibatKol.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NW_ABSENT"].ToString()));
                lblHozorDarMamoriateRozane.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["PRESENCEINDMAM"].ToString()));
                lblhozormorakhasiRozane.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["PRESENCEINDMOR"].ToString()));
                lblJamekarKard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["WORKTOTAL"].ToString()));
                lblKarKard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["WWork"].ToString()));
                lblKasrekarVijhe.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NW_SPECIAL"].ToString()));
                lblKasrTatilMoatalegheRoz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["HT_DAYS"].ToString());
                lblKasrTatilMoatalegheSat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["HT_MINUTES"].ToString()));
                lblKhorojeGheireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NW_LEAVENOTPERM"].ToString()));
                lblKoleEzafeKar.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EXTRAWORKTOTAL"].ToString()));
                lblDaysBaHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["PAYINGDAYS"].ToString());
                lblMajmoeKasreKar.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NONWORKTOTAL"].ToString()));
                lblMamoriat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["MISSION"].ToString()));
                // A negative balance is formatted from its absolute value, and "-" is appended
                // after the text rather than placed before it. For example, -90 becomes the hour
                // form of 90 followed by "-".
                int r = PeriodWork.MandeMorakhasiAzSaleGhabl(perno, year);
                if (r < 0)
                {
                    int newR = r * -1;
                    lblMandeMorakhasiAzSaleGhabl.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(newR.ToString())) + "-";
                }
                else
                    lblMandeMorakhasiAzSaleGhabl.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(r.ToString()));
                // The balance up to the current period uses the same sign handling as the
                // previous-year balance. btnCalcDays_Click calls the same method.
                r = PeriodWork.MandeMorakhasiTaknon(perno, period, year);
                if (r < 0)
                {
                    int newR = r * -1;
                    lblMandeMorakhasiTaKnon.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(newR.ToString())) + "-";
                }
                else
                    lblMandeMorakhasiTaKnon.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(r.ToString()));
                lblMeghdarTajileMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["EARLYPERMAMOUNT"].ToString()));
                lblMeghdartakhireBakhshideShode.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["FORGIVEN_LATEAMOUNT"].ToString()));
                lblMeghdartakhireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["LATEPERMAMOUNT"].ToString()));
                lblMorakhasiBaHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["LEAVEOFABSPAY"].ToString()));
                lblMorakhasiBedoneHoghogh.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["LEAVEOFABSNOPAY"].ToString()));
                lblSahmieMorakhasi.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["MORKHASIRATION"].ToString()));
                lblMorakhasiEstehghaghi.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["OrdMor"].ToString()));
                lblShabKari.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NIGHTWORK"].ToString()));
                lblTajileKol.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NW_EARLY"].ToString()));
                lblTakhireKol.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["NW_LATE"].ToString()));
                lbltatilMotalegheRoz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["HG_DAYS"].ToString());
                lblTatilMotalegheSat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["HG_MINUTES"].ToString()));
                lblTedadegheibat.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["NW_ABSENTCNT"].ToString());
                lblTedadeKhorojegheireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["NW_LEAVENOTPERMCNT"].ToString());
                lblTedadeRozeHozor.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["DAYSPRESENT"].ToString());
                lblTedadeTajil.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["NW_EARLYCNT"].ToString());
                lblTedadeTajileMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["EARLYPERMCOUNT"].ToString());
                lblTedadeTakhir.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["NW_LATECNT"].ToString());
                lblTedadeTakhireBakhshideShode.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["FORGIVEN_LATECOUNT"].ToString());
                lblTedadeTakhireMojaz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["LATEPERMCOUNT"].ToString());
                lblTedadRozeKarkard.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["DAYSWORKED"].ToString());
            }
            catch
            {
                
            }
            // These two grids load outside the try above, so they are bound even when the summary
            // row could not be read.
            LoadrizMorakhasi(period, perno, year);
            LoadrizMamoriat(period,perno, year);
        }
        /// <summary>
        /// Binds the leave-detail grid for the period. On failure it binds null, showing an empty
        /// grid, and does not remove any tab.
        /// </summary>
        private void LoadrizMorakhasi(string period, string perno, string year)
        {
            try
            {
                grdRizMorakhasi.DataSource = PeriodWork.RizMorakhasi(perno, year, period);
            }
            catch
            {
                grdRizMorakhasi.DataSource = null;
            }
            grdRizMorakhasi.DataBind();
        }
        /// <summary>
        /// Binds the mission-detail grid the same way as the leave-detail grid: failure yields an
        /// empty grid and the tab stays.
        /// </summary>
        private void LoadrizMamoriat(string period, string perno, string year)
        {
            try
            {
                grdRizMamoriat.DataSource = PeriodWork.RizMamoriat(perno, year, period);
            }
            catch
            {
                grdRizMamoriat.DataSource = null;
            }
            grdRizMamoriat.DataBind();
        }

        /// <summary>
        /// Converts the remaining leave balance, in minutes, into days, hours and minutes. The
        /// entered "HH:MM" value is the length of one day. The label is rebuilt from scratch on
        /// each click.
        /// </summary>
        protected void btnCalcDays_Click(object sender, EventArgs e)
        {
            // If the entered time fails BrirariaUtility.CheckInputTime, the click does nothing and
            // the label keeps its previous text.
            if (!BrirariaUtility.CheckInputTime(txtMandeMinute.Text))
                return;
            string minus = string.Empty;
            // The two characters at positions 0–1 are read as hours and those at 3–4 as minutes.
            // For example, "08:00" gives 8 and 0.
            int h = txtMandeMinute.Text.Substring(0, 2).Equals("") ? 0 : int.Parse(txtMandeMinute.Text.Substring(0, 2));
            int m = txtMandeMinute.Text.Substring(3, 2).Equals("") ? 0 : int.Parse(txtMandeMinute.Text.Substring(3, 2));
            // A zero day length would make the division below divide by zero, so the click shows
            // an error message instead.
            if (h == 0 && m == 0)
            {
                lblMandeBeRoz.Text = "عدد وارد کرده نامنعتبر می باشد";
            }
            else
            {
                int inputMinute = h * 60 + m;
                int dayCount = PeriodWork.MandeMorakhasiTaknon(_perno, _period, _year);
                if (dayCount < 0)
                {
                    minus = "-";
                }
                int m1;
                // Works with the absolute balance and keeps only the sign. For example, a day
                // length of 480 and a balance of -1000 give d = 2 and remainder 40. Then h2 = 0
                // and m1 = 40, so the text is "-2 days and 40 minutes".
                int d = Math.DivRem(Math.Abs(dayCount), inputMinute, out m1);
                if (d > 0)
                {
                    lblMandeBeRoz.Text = minus + BrirariaUtility.ConevertLatinNumberToFarsi(d.ToString()) + " روز";
                    // The minutes left over after whole days are split into hours and minutes, and
                    // m1 is overwritten with the new remainder. Hours and minutes that are zero
                    // are left out of the text.
                    int h2 = Math.DivRem(Math.Abs(dayCount) - d * inputMinute, 60, out m1);
                    if (h2 > 0)
                        lblMandeBeRoz.Text += " و " + BrirariaUtility.ConevertLatinNumberToFarsi(h2.ToString()) + " ساعت";
                    if (m1 > 0)
                        lblMandeBeRoz.Text += " و " + BrirariaUtility.ConevertLatinNumberToFarsi(m1.ToString()) + "  دقیقه";
                }
                else
                {
                    // For balances under one day, hours and minutes are taken directly. For
                    // example, 75 gives 1 hour and 15 minutes. A balance of zero leaves only the
                    // sign, which is an empty string.
                    int h1 = Math.Abs(dayCount) / 60;
                    Math.DivRem(Math.Abs(dayCount), 60, out m1);
                    if (h1 > 0)
                        lblMandeBeRoz.Text = minus + h1.ToString() + " ساعت";
                    else
                        lblMandeBeRoz.Text = minus;
                    if (m1 > 0)
                        lblMandeBeRoz.Text += (h1 > 0 ? " و " : string.Empty) + m1.ToString() + " دقیقه";
                }
            }
            // Converts all digits in the finished text to Persian digits, including those added
            // without conversion in the branch above.
            lblMandeBeRoz.Text = BrirariaUtility.ConevertLatinNumberToFarsi(lblMandeBeRoz.Text);
        }
        /// <summary>
        /// Binds the clock-in and clock-out grid for the period. It uses the _perno field rather
        /// than a parameter, so Page_Load must have set the field first.
        /// </summary>
        private void loadIoInfoGridView(string iPeriod, int year)
        {
            try
            {
                grdIOInfo.DataSource = IoInfo.IoInfoInPeriod(_perno, iPeriod, year);
            }
            catch
            {
                grdIOInfo.DataSource = null;
                removeTab("IO");
            }
            // Rebind runs before the loop because the loop reads the rows the grid has just built
            // from the data source.
            grdIOInfo.Rebind();
            for (int i = 0; i < grdIOInfo.Items.Count; i++)
            {
                // A zero duration, written in Persian digits, is shown in red. Rows whose DMP cell
                // is "1" get a green background.
                if (grdIOInfo.Items[i]["DURATION"].Text == "۰۰:۰۰")
                {
                    grdIOInfo.Items[i]["DURATION"].ForeColor = System.Drawing.Color.Red;
                }
                if (grdIOInfo.Items[i]["DMP"].Text == "1")
                    grdIOInfo.Items[i].BackColor = System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Builds a from–to date range from the period's begin and end columns in SYSTEM, then
        /// lists the person's missions with status 10.
        /// </summary>
        private void loadMissionGridView(string inputPerno, string iPeriod, int year)
        {
            // The period is joined into the column names, so anything other than digits is
            // rejected with ArgumentException. Page_Load's outer catch then handles it.
            if (!iPeriod.All(char.IsDigit))
                throw new ArgumentException("iPeriod");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader("select Period" + iPeriod + "B, Period" + iPeriod + "E From SYSTEM");
            string fromDate = string.Empty;
            string toDate = string.Empty;
            // If the begin value sorts after the end value, the period crosses a year boundary and
            // begins in the previous year. For example, begin "12/21", end "01/20" and year Y give
            // "(Y-1)/12/21" to "Y/01/20".
            if (string.Compare(ds.Tables[0].Rows[0][0].ToString(), ds.Tables[0].Rows[0][1].ToString()) > 0)
                fromDate = (year - 1) + "/" + ds.Tables[0].Rows[0][0].ToString();
            else
                fromDate = year + "/" + ds.Tables[0].Rows[0][0].ToString();
            toDate = year + "/" + ds.Tables[0].Rows[0][1].ToString();
            try
            {
                grdMamoriatList.DataSource = Mission.PersonMissionList(inputPerno, fromDate, toDate, " status = 10 ", string.Empty, false);
            }
            catch
            {
                grdMamoriatList.DataSource = null;
                removeTab("Mission");
            }
            grdMamoriatList.DataBind();
        }
        /// <summary>
        /// Works the same way as loadMissionGridView, computing the same date range and status
        /// filter, but lists leave records instead. The range computation runs outside the try, so
        /// a failed SYSTEM query throws to Page_Load.
        /// </summary>
        private void loadVacationGridView(string inputPerno, string iPeriod, int year)
        {
            if (!iPeriod.All(char.IsDigit))
                throw new ArgumentException("iPeriod");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader("select Period" + iPeriod + "B, Period" + iPeriod + "E From SYSTEM");
            string fromDate = string.Empty;
            string toDate = string.Empty;
            if (string.Compare(ds.Tables[0].Rows[0][0].ToString(), ds.Tables[0].Rows[0][1].ToString()) > 0)
                fromDate = (year - 1) + "/" + ds.Tables[0].Rows[0][0].ToString();
            else
                fromDate = year + "/" + ds.Tables[0].Rows[0][0].ToString();
            toDate = year + "/" + ds.Tables[0].Rows[0][1].ToString();            
            try
            {
                 DataSet dataResult = Vacation.PersonVacationList(inputPerno, fromDate, toDate, " status = 10 ", string.Empty, false);
              
                        grdVacationList.DataSource = dataResult;

            }
            catch
            {
                grdVacationList.DataSource = null;
                removeTab("Vacation");
            }
            grdVacationList.DataBind();
        }       
        /// <summary>
        /// Handles a row click by marking the row as selected and reading its page number, year and
        /// kind cells. The page number is converted from Persian to Latin digits before the detail
        /// lookup.
        /// </summary>
        protected void grdMamoriatList_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                e.Item.Selected = true;
                string pageno = BrirariaUtility.ConevertFarsiNumberToLatin(grdMamoriatList.Items[e.Item.DataSetIndex]["PAGENO"].Text);
                string y = grdMamoriatList.Items[e.Item.DataSetIndex]["Year"].Text;
                string d = grdMamoriatList.Items[e.Item.DataSetIndex]["DBKIND"].Text;
                showMissionDetail(pageno, y, d);
            }
        }

        /// <summary>
        /// Shows the time grid only when the mission's first row is marked daily ("1"). For any
        /// other value, or any failure, the grid is hidden.
        /// </summary>
        private void showMissionDetail(string pn, string y, string d)
        {
            try
            {
                DataSet ds = Mission.MissionDetailForPerson(pn, y, d, "");
                if (ds.Tables[0].Rows[0]["isDaily"].ToString() == "1")
                {
                    rdGridTimes.Visible = true;
                    rdGridTimes.DataSource = Mission.MissionHoutForView(pn, y, 2);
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
        /// <summary>
        /// Builds the print report address from the raw query-string period and year, decoded
        /// again. POM is always "P". The person number is not part of the URL.
        /// </summary>
        protected void GetPrintUrl()
        {
            string url = "reports/rpPersonelPeriodWorkDetail.aspx?Y=" + BrirariaUtility.DecodeContent(Request.QueryString["year"]) + "&POM=P&P=" +
                               BrirariaUtility.DecodeContent(Request.QueryString["Period"]);
            hlPrint.NavigateUrl = url;
        }
        /// <summary>
        /// Maps a tab value to its page view ID and removes both. An unknown value leaves the page
        /// ID empty. Every call replaces the heading with the failure message and hides the print
        /// link.
        /// </summary>
        private void removeTab(string tabId)
        {
            string pageId = string.Empty;
            switch (tabId)
            {
                case "DisableShowingMorLeft":
                    pageId = "pvVacationSummaryGrid";
                    break;
                case "Work":
                    pageId = "pvWork3";
                    break;
                case "Vacation":
                    pageId = "pvVacationList";
                    break;
                case "Mission":
                    pageId = "pvMamoriatList";
                    break;
                case "IO":
                    pageId = "pvIOInfo";
                    break;
            }

            tabs.Tabs.Remove(tabs.Tabs.FindTabByValue(tabId));
            mpPages.PageViews.Remove(mpPages.FindPageViewByID(pageId));

            lblMsg.Text = "فراخوانی اطلاعات با مشکل مواجه شد";
            hlPrint.Visible = false;
        }
    }
}
