/*
 * Builds a Stimulsoft report of one person's work summary for either a numbered period or a
 * calendar month, and shows it in the page's web viewer on the first request. Page_Load reads two
 * personnel numbers from session and the year, the period and a P/M mode flag from the query
 * string, and passes them through ValidateQueryInputs before any data is read. It then fills a
 * one-row header table and gathers four data tables: attendance records, the formatted summary
 * from loadPeriodData, and the leave and mission lists whose date ranges loadVacationGridView and
 * loadMissionGridView work out. The mode flag decides the data source (PeriodWork or MonthWork),
 * the date-range rule and which .mrt template is loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Stimulsoft.Report;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;

namespace WebKart.talriVan.reports
{
  /// <summary>
  /// Report page for the work detail of one person over a period or a month, with the viewer
  /// control declared as a field bound to the page markup.
  /// </summary>
  public class rpPersonelPeriodWorkDetail : BasePage
  {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Stimulsoft.Report.Web.StiWebViewer StiWebViewer;

    /// <summary>
    /// Each failed check hands off to transferPage(false); there is no return after those calls, so
    /// later checks still run if transferPage returns.
    /// </summary>
    private static void ValidateQueryInputs(string perno, string dedicatedPerno, string Year, string period, string POM)
    {
      // The empty check has to come before Equals, because calling Equals on a null dedicatedPerno
      // would throw.
      if (string.IsNullOrEmpty(dedicatedPerno))
        transferPage(false);

      // The admin literal skips the lookup; any other value must match exactly one row in person,
      // so an unknown number and a duplicated number both fail.
      if (!dedicatedPerno.Equals("brirariaWebKartAdmin"))
      {
        DataSet ds2 = BrirariaDbConnection
          .BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                      new[] { new System.Data.SqlClient.SqlParameter("@perno", dedicatedPerno) });

        if (ds2.Tables[0].Rows.Count != 1)
          transferPage(false);
      }

      if (string.IsNullOrEmpty(perno))
        transferPage(false);

      if (!perno.Equals("brirariaWebKartAdmin"))
      {
        DataSet ds2 = BrirariaDbConnection
         .BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                    new[] { new System.Data.SqlClient.SqlParameter("@perno", perno) });

        if (ds2.Tables[0].Rows.Count != 1)
          transferPage(false);
      }

      // Only the exact strings "P" (period) and "M" (month) are accepted; the rest of the page
      // branches on "P" and treats anything else as month.
      if ((POM != "P") && (POM != "M"))
        transferPage(false);

      // Period and year must be numeric here because Page_Load calls Int32.Parse on Year and the
      // period loaders call int.Parse on the period.
      if (!BrirariaUtility.IsNumber(period))
        transferPage(false);

      if (!BrirariaUtility.IsNumber(Year))
        transferPage(false);
    }

    /// <summary>
    /// The whole report is built inside the IsPostBack check, so a postback reuses the viewer's
    /// state instead of querying again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (IsPostBack == false)
      {
        // perno (the viewer) and dp (the person reported on) are both stored encoded in session
        // and are decoded before use; a missing key makes ToString throw.
        string inputPerno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
        string dedicatedPerno = BrirariaUtility.DecodeContent(Session["dp"].ToString());
        string Year = Request.QueryString["Y"];
        string period = Request.QueryString["P"];

        string POM = Request.QueryString["POM"];

        ValidateQueryInputs(inputPerno, dedicatedPerno, Year, period, POM);

        StiReport report = new StiReport();

        // CreateDataSet supplies the header table with its columns, and one empty row is added so
        // that Rows[0] exists for the assignments below.
        DataSet _info = DataBase.CreateDataSet();
        _info.Tables[0].Rows.Add();
        var apl = (ApplicationLockManager)Application["appLockManager"];
        // An admin viewer gets a dash and a fixed display name, because the admin literal has no
        // row in person to look up.
        if (isWebKartAdmin())
        {
          _info.Tables[0].Rows[0]["perno"] = "-";
          _info.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
        }
        else
        {
          _info.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(inputPerno).Trim();
          
          _info.Tables[0].Rows[0]["personName"] =
               Personels.BrirariaPersonelDetail(inputPerno, null, null).PersonName.Trim();
        }

        // The date and time strings are picked by index from the arrays that TodayDate and TimeNow
        // return, joined by a space and then given Farsi digits.
        _info.Tables[0].Rows[0]["timeNow"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]);

        _info.Tables[0].Rows[0]["companyName"] =
                       ((Briraria.LockAdaptor.LockAdaptor)(apl.WebKartLockAdaptor)).CustomerName;

        // The personnel number is converted to Latin digits for the lookup but shown in the header
        // as it was stored in session.
        _info.Tables[0].Rows[0]["dedicatePerson"] = Personels.BrirariaPersonelDetail(BrirariaUtility.ConevertFarsiNumberToLatin(dedicatedPerno), null, null).PersonName + " با شماره پرسنلي " + dedicatedPerno;

        _info.Tables[0].Rows[0]["period"] = BrirariaUtility.ConevertLatinNumberToFarsi(period.Trim());

        // Attendance records cover the reported person (dedicatedPerno), not the viewer; Year was
        // checked to be numeric, so it can be parsed here.
        DataSet ds = IoInfo.IoInfoInPeriod(dedicatedPerno, period, Int32.Parse(Year));
        DataSet ds_periodData = loadPeriodData(period, dedicatedPerno, Year, POM);

        DataSet ds_VacationGridView = loadVacationGridView(dedicatedPerno, period, Int32.Parse(Year), POM);
        DataSet ds_missionGridView = loadMissionGridView(dedicatedPerno, period, Int32.Parse(Year), POM);

        // The setting hides both leave balances after loadPeriodData has computed them, by
        // replacing the formatted values with dashes.
        if (WebSetting.ReadWebKartSetting().DisableShowingMorLeft == "1")
        {
          ds_periodData.Tables[0].Rows[0]["MandeMorakhasiAzSaleGhabl"] = "-----";
          ds_periodData.Tables[0].Rows[0]["MandeMorakhasiTaKnon"] = "-----";
        }

        // RegData registers each table under its TableName, so these names are the ones the loaded
        // template sees as data sources.
        ds_periodData.Tables[0].TableName = "periodWorkDetailDS";
        _info.Tables[0].TableName = "infoDataSet";
        ds.Tables[0].TableName = "periodIOInfoDS";
        ds_VacationGridView.Tables[0].TableName = "vacationListDS";
        ds_missionGridView.Tables[0].TableName = "missionListDS";

        // "P" loads the period template; any other mode loads the month template, matching the
        // branch used in the data loaders.
        report.Load(POM == "P" ? MapPath("~/talriVan/reports/reportFile/personelPeriodWorkDetail.mrt") : MapPath("~/talriVan/reports/reportFile/personelMonthWorkDetail.mrt"));
        // Clearing the dictionary drops the connections and sources saved in the .mrt file, so
        // after Synchronize only the five registered tables feed the report.
        report.Dictionary.Databases.Clear();
        report.Dictionary.DataSources.Clear();
        report.RegData(ds_periodData.Tables[0]);
        report.RegData(_info.Tables[0]);
        report.RegData(ds.Tables[0]);
        report.RegData(ds_VacationGridView.Tables[0]);
        report.RegData(ds_missionGridView.Tables[0]);

        report.Dictionary.Synchronize();
        report.Render();
        StiWebViewer.Report = report;
      }
    }

    /// <summary>
    /// Returns a one-row table with every column held as a string: durations in minutes go through
    /// ConvertMinuteToHour and then Farsi digits, while day counts and event counts only get Farsi
    /// digits.
    /// </summary>
    private DataSet loadPeriodData(string period, string perno, string year, string POM)
    {
      // The source summary is expected to have at least one row, since only Rows[0] is read below.
      DataSet ds_tmp = (POM == "P") ? PeriodWork.PersonPeriodWork(perno, period, year) : MonthWork.PersonMonthWork(perno, period, year);

      // Clone copies the schema with no rows, and that is what allows the column types to be
      // changed below; DataColumn.DataType cannot be changed once a table holds data.
      DataSet ds = ds_tmp.Clone();
      ds.Tables[0].Columns.Add("MandeMorakhasiAzSaleGhabl");
      ds.Tables[0].Columns.Add("MandeMorakhasiTaKnon");

      // change all column type to string
      foreach (DataColumn dc in ds.Tables[0].Columns)
      {
        // String columns let each cell hold formatted text such as hours with Farsi digits, or a
        // balance with a trailing minus sign.
        dc.DataType = System.Type.GetType("System.String");
      }


      // The single output row is filled column by column from the first source row.
      ds.Tables[0].Rows.Add();
      ds.Tables[0].Rows[0]["EW_NORMNOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString()));

      ds.Tables[0].Rows[0]["EW_NORMNOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString()));

      ds.Tables[0].Rows[0]["EW_INMISSION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_INMISSION"].ToString()));

      ds.Tables[0].Rows[0]["EW_NORMPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_NORMPERM"].ToString()));

      ds.Tables[0].Rows[0]["EW_BreakPerm"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_BreakPerm"].ToString()));

      ds.Tables[0].Rows[0]["EW_BreakNotPerm"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_BreakNotPerm"].ToString()));

      ds.Tables[0].Rows[0]["EW_HOLIPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()));

      ds.Tables[0].Rows[0]["EW_SPECIAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_SPECIAL"].ToString()));

      ds.Tables[0].Rows[0]["EW_HOLINOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()));

      ds.Tables[0].Rows[0]["EW_NormInMission"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_NormInMission"].ToString()));

      ds.Tables[0].Rows[0]["EW_HoliInMission"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EW_HoliInMission"].ToString()));

      ds.Tables[0].Rows[0]["NW_ABSENT"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NW_ABSENT"].ToString()));

      ds.Tables[0].Rows[0]["PRESENCEINDMAM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["PRESENCEINDMAM"].ToString()));

      ds.Tables[0].Rows[0]["PRESENCEINDMOR"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["PRESENCEINDMOR"].ToString()));

      ds.Tables[0].Rows[0]["WORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["WORKTOTAL"].ToString()));

  

      ds.Tables[0].Rows[0]["WWork"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["WWork"].ToString()));

      ds.Tables[0].Rows[0]["NW_SPECIAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NW_SPECIAL"].ToString()));

      // HT_DAYS is a day count, so it skips the minute-to-hour conversion; HG_DAYS, PAYINGDAYS and
      // the *CNT columns are handled the same way.
      ds.Tables[0].Rows[0]["HT_DAYS"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["HT_DAYS"].ToString());

      ds.Tables[0].Rows[0]["HT_MINUTES"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["HT_MINUTES"].ToString()));

      ds.Tables[0].Rows[0]["NW_LEAVENOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NW_LEAVENOTPERM"].ToString()));

      ds.Tables[0].Rows[0]["EXTRAWORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EXTRAWORKTOTAL"].ToString()));

      ds.Tables[0].Rows[0]["PAYINGDAYS"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["PAYINGDAYS"].ToString());

      ds.Tables[0].Rows[0]["NONWORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NONWORKTOTAL"].ToString()));

      ds.Tables[0].Rows[0]["MISSION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["MISSION"].ToString()));

      ds.Tables[0].Rows[0]["OrdMor"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["OrdMor"].ToString()));


      // Leave carried over from the previous year comes from the work source chosen by the mode,
      // based only on person and year.
      int MandeMorakhasiAzSaleGhabl = (POM == "P") ? PeriodWork.MandeMorakhasiAzSaleGhabl(perno, year) : MonthWork.MandeMorakhasiAzSaleGhabl(perno, year);
      // For a negative balance the magnitude is formatted and a minus sign is appended at the end,
      // so -90 becomes the converted form of 90 followed by "-".
      if (MandeMorakhasiAzSaleGhabl < 0)
      {
        int result = MandeMorakhasiAzSaleGhabl * -1;
        ds.Tables[0].Rows[0]["MandeMorakhasiAzSaleGhabl"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(result.ToString())) + "-";
      }
      else
        ds.Tables[0].Rows[0]["MandeMorakhasiAzSaleGhabl"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(MandeMorakhasiAzSaleGhabl.ToString()));


      // The balance up to now also depends on the period, and its sign is handled the same way as
      // the carried-over balance.
      int MandeMorakhasiTaknon = (POM == "P") ? PeriodWork.MandeMorakhasiTaknon(perno, period, year) : MonthWork.MandeMorakhasiTaknon(perno, period, year);
      if (MandeMorakhasiTaknon < 0)
      {
        int result = MandeMorakhasiTaknon * -1;
        ds.Tables[0].Rows[0]["MandeMorakhasiTaKnon"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(result.ToString())) + "-";
      }
      else
        ds.Tables[0].Rows[0]["MandeMorakhasiTaKnon"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(MandeMorakhasiTaknon.ToString()));

      ds.Tables[0].Rows[0]["EARLYPERMAMOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["EARLYPERMAMOUNT"].ToString()));

      ds.Tables[0].Rows[0]["FORGIVEN_LATEAMOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["FORGIVEN_LATEAMOUNT"].ToString()));

      ds.Tables[0].Rows[0]["LATEPERMAMOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["LATEPERMAMOUNT"].ToString()));

      ds.Tables[0].Rows[0]["LEAVEOFABSPAY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()));

      ds.Tables[0].Rows[0]["LEAVEOFABSNOPAY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));

      ds.Tables[0].Rows[0]["MORKHASIRATION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["MORKHASIRATION"].ToString()));

      ds.Tables[0].Rows[0]["LEAVEOFABSALLOTED"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["LEAVEOFABSALLOTED"].ToString()));

      ds.Tables[0].Rows[0]["NIGHTWORK"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NIGHTWORK"].ToString()));

      ds.Tables[0].Rows[0]["NW_EARLY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NW_EARLY"].ToString()));

      ds.Tables[0].Rows[0]["NW_LATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["NW_LATE"].ToString()));

      // Like HT_DAYS, HG_DAYS is a day count and only gets Farsi digits.
      ds.Tables[0].Rows[0]["HG_DAYS"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["HG_DAYS"].ToString());

      ds.Tables[0].Rows[0]["HG_MINUTES"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds_tmp.Tables[0].Rows[0]["HG_MINUTES"].ToString()));

      ds.Tables[0].Rows[0]["NW_ABSENTCNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["NW_ABSENTCNT"].ToString());

      ds.Tables[0].Rows[0]["NW_LEAVENOTPERMCNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["NW_LEAVENOTPERMCNT"].ToString());

      ds.Tables[0].Rows[0]["DAYSPRESENT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["DAYSPRESENT"].ToString());

      ds.Tables[0].Rows[0]["NW_EARLYCNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["NW_EARLYCNT"].ToString());

      ds.Tables[0].Rows[0]["EARLYPERMCOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["EARLYPERMCOUNT"].ToString());

      ds.Tables[0].Rows[0]["NW_LATECNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["NW_LATECNT"].ToString());

      ds.Tables[0].Rows[0]["FORGIVEN_LATECOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["FORGIVEN_LATECOUNT"].ToString());

      ds.Tables[0].Rows[0]["LATEPERMCOUNT"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["LATEPERMCOUNT"].ToString());


      ds.Tables[0].Rows[0]["DAYSWORKED"] = BrirariaUtility.ConevertLatinNumberToFarsi(ds_tmp.Tables[0].Rows[0]["DAYSWORKED"].ToString());

      return ds;
    }

    /// <summary>
    /// Works out the begin and end dates of the requested range as year/month/day strings and
    /// returns the person's missions in that range, filtered by status = 10.
    /// </summary>
    private DataSet loadMissionGridView(string inputPerno, string iPeriod, int year, string POM)
    {
      string BeginDate, EndDate;

     
   
        // In period mode the bounds are read from the SYSTEM columns Period{n}B and Period{n}E; n
        // is an int parsed from a value already checked as numeric.
        if (POM == "P")
        {
          int periodNumber = int.Parse(iPeriod);
          DataSet ds_Period = BrirariaDbConnection.BrirariaExecuteReader("select Period" + periodNumber + "B, Period" + periodNumber + "E From SYSTEM");

          // A begin month/day that sorts after the end means the period crosses a year boundary,
          // so the begin date takes the previous year: begin "12/20" and end "01/19" in year 1402
          // give 1402-1 = 1401, so the range is "1401/12/20" to "1402/01/19".
          if (String.Compare(ds_Period.Tables[0].Rows[0][0].ToString(), ds_Period.Tables[0].Rows[0][1].ToString()) > 0)
            BeginDate = ((int.Parse(year.ToString()) - 1).ToString()) + "/" + ds_Period.Tables[0].Rows[0][0];
          else
            BeginDate = year.ToString() + "/" + ds_Period.Tables[0].Rows[0][0];
          EndDate = year.ToString() + "/" + ds_Period.Tables[0].Rows[0][1];
        }
        else
        {
          // In month mode the range runs from day 01 to day 31 of the given month, with year and
          // month passed through To2Digit.
          BeginDate = BrirariaUtility.To2Digit(year.ToString()) + "/" + BrirariaUtility.To2Digit(iPeriod) + "/01";
          EndDate = BrirariaUtility.To2Digit(year.ToString()) + "/" + BrirariaUtility.To2Digit(iPeriod) + "/31";
        }
    



      // The status filter is passed as a condition string to PersonMissionList together with the
      // computed range.
      return Mission.PersonMissionList(inputPerno, BeginDate, EndDate, " status = 10 ", "", false);
    }

    /// <summary>
    /// Uses the same date-range rules as loadMissionGridView and returns the person's leave records
    /// in that range with status = 10.
    /// </summary>
    private DataSet loadVacationGridView(string inputPerno, string iPeriod, int year, string POM)
    {
      string BeginDate, EndDate;


     

        // The period bounds come from the same SYSTEM columns, and a period that crosses a year
        // boundary is handled the same way.
        if (POM == "P")
        {
          int periodNumber = int.Parse(iPeriod);
          StringBuilder str = new StringBuilder();
          str.Append("select Period" + periodNumber + "B, Period" + periodNumber + "E From SYSTEM");
          DataSet ds_Period = BrirariaDbConnection.BrirariaExecuteReader(str.ToString());

          if (String.Compare(ds_Period.Tables[0].Rows[0][0].ToString(), ds_Period.Tables[0].Rows[0][1].ToString()) > 0)
            BeginDate = ((int.Parse(year.ToString()) - 1).ToString()) + "/" + ds_Period.Tables[0].Rows[0][0];
          else
            BeginDate = year.ToString() + "/" + ds_Period.Tables[0].Rows[0][0];
          EndDate = year.ToString() + "/" + ds_Period.Tables[0].Rows[0][1];
        }
        else
        {
          BeginDate = BrirariaUtility.To2Digit(year.ToString()) + "/" + BrirariaUtility.To2Digit(iPeriod) + "/01";
          EndDate = BrirariaUtility.To2Digit(year.ToString()) + "/" + BrirariaUtility.To2Digit(iPeriod) + "/31";
        }
      


      // The range bounds are built as year/month/day strings in the same format that the mission
      // list uses.
      return Vacation.PersonVacationList(inputPerno, BeginDate, EndDate, " status = 10 ","", false);
    }
  }
}
