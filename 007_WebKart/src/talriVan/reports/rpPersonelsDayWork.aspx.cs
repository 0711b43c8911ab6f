/*
 * Builds a Stimulsoft daily-work report for one person over a date range taken from the query
 * string and shows it in the page's web viewer. Page_Load reads the viewer's number and the
 * selected person's number from session, validates them and the dates, then fills a one-row header
 * table. It registers the daily rows from DayWork.PersonDayWorks and a one-row totals table from
 * loadTotalPanel, which also counts those same daily rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Stimulsoft.Report;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using System.Collections;

namespace WebKart.talriVan.reports
{
  /// <summary>
  /// Report page for the daily work of one selected person between two dates.
  /// </summary>
  public class rpPersonelsDayWork : BasePage
  {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected Stimulsoft.Report.Web.StiWebViewer StiWebViewer;

    /// <summary>
    /// A failed check calls transferPage(false) and has no return after it; each personnel number
    /// must be the admin literal or match exactly one row in person.
    /// </summary>
    private static void ValidateQueryInputs(string perno, string beginDate, string endDate, string dedicatedPerno)
    {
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


      if (string.IsNullOrEmpty(dedicatedPerno))
        transferPage(false);

      if (!dedicatedPerno.Equals("brirariaWebKartAdmin"))
      {
        DataSet ds2 = BrirariaDbConnection
          .BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                      new[] { new System.Data.SqlClient.SqlParameter("@perno", dedicatedPerno) });

        if (ds2.Tables[0].Rows.Count != 1)
          transferPage(false);
      }

      // Each Shamsi date is converted to a Gregorian one and its short-date text is parsed back,
      // so a date that ConvertShamsiToMiladi accepts also passes this check.
      DateTime d1;
      if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out d1))
        transferPage(false);
     
      if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(endDate).ToShortDateString(), out d1))
        transferPage(false);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      if (IsPostBack == false)
      {
        // The viewer's number is stored encoded in session, while SelectedPerno is used exactly as
        // stored.
        string inputPerno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
        string beginDate = Request.QueryString["BD"];
        string endDate = Request.QueryString["ED"];
        string dedicatedPerno = Session["SelectedPerno"].ToString();

        ValidateQueryInputs(inputPerno, beginDate, endDate, dedicatedPerno);

        StiReport report = new StiReport();
        DataSet _info = DataBase.CreateDataSet();
        _info.Tables[0].Rows.Add();
        var apl = (ApplicationLockManager)Application["appLockManager"];

        if (isWebKartAdmin())
        {
          _info.Tables[0].Rows[0]["perno"] = "-";
          _info.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
        }
        else
        {
          _info.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(inputPerno);  

          _info.Tables[0].Rows[0]["personName"] = Personels.BrirariaPersonelDetail(inputPerno, null, null).PersonName;
        }

        _info.Tables[0].Rows[0]["timeNow"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]);

        _info.Tables[0].Rows[0]["companyName"] = ((Briraria.LockAdaptor.LockAdaptor)(apl.WebKartLockAdaptor)).CustomerName;

        _info.Tables[0].Rows[0]["dedicatePerson"] = Personels.BrirariaPersonelDetail(BrirariaUtility.ConevertFarsiNumberToLatin(dedicatedPerno), null, null).PersonName +
                                                    " با شماره پرسنلي " +
                                                    dedicatedPerno;


        // The daily rows are read once and used twice: they are registered as a report table, and
        // loadTotalPanel counts them.
        DataSet ds = DayWork.PersonDayWorks(dedicatedPerno, beginDate, endDate);
        
        DataSet ds_totalPanel = loadTotalPanel(dedicatedPerno, beginDate, endDate, ds);

        // Only two tables are renamed here; the totals table already has its name,
        // abstractWorkTotal, from loadTotalPanel.
        ds.Tables[0].TableName = "personelDailyWork";
        _info.Tables[0].TableName = "infoDataSet";

        // As on the period page, the saved sources are cleared so that the three registered tables
        // are all the template sees after Synchronize.
        report.Load(MapPath("~/talriVan/reports/reportFile/personelDailyWork.mrt"));
        report.Dictionary.Databases.Clear();
        report.Dictionary.DataSources.Clear();
        report.RegData(ds.Tables[0]);
        report.RegData(_info.Tables["infoDataSet"]);
        report.RegData(ds_totalPanel.Tables["abstractWorkTotal"]);
        report.Dictionary.Synchronize();
        report.Render();
        StiWebViewer.Report = report;
      }
    }

    /// <summary>
    /// Returns a one-row table: countRow is the number of rows in ptemp, and the other five columns
    /// come from set positions in the list that TotalPersonDayWorks returns.
    /// </summary>
    private DataSet loadTotalPanel(string perno, string beginDate, string endDate, DataSet ptemp)
    {

      ArrayList result = DayWork.TotalPersonDayWorks(perno, beginDate, endDate);

      DataSet ds = new DataSet();
      ds.Tables.Add("abstractWorkTotal");
      ds.Tables["abstractWorkTotal"].Columns.Add("countRow");
      ds.Tables["abstractWorkTotal"].Columns.Add("totalWork");
      ds.Tables["abstractWorkTotal"].Columns.Add("kasrKar");
      ds.Tables["abstractWorkTotal"].Columns.Add("extraWork");
      ds.Tables["abstractWorkTotal"].Columns.Add("morakhasi");
      ds.Tables["abstractWorkTotal"].Columns.Add("mission");

      ds.Tables["abstractWorkTotal"].Rows.Add();

      // Only the row count gets Farsi digits; the five totals are copied as plain strings from the
      // list.
      ds.Tables["abstractWorkTotal"].Rows[0][0] = BrirariaUtility.ConevertLatinNumberToFarsi(ptemp.Tables[0].Rows.Count.ToString());
      // The list positions do not follow the column order: totalWork is item 4, kasrKar item 2,
      // extraWork item 0, morakhasi item 3 and mission item 1, so the list must have at least five
      // items.
      ds.Tables["abstractWorkTotal"].Rows[0][1] = result[4].ToString();
      ds.Tables["abstractWorkTotal"].Rows[0][2] = result[2].ToString();
      ds.Tables["abstractWorkTotal"].Rows[0][3] = result[0].ToString();
      ds.Tables["abstractWorkTotal"].Rows[0][4] = result[3].ToString();
      ds.Tables["abstractWorkTotal"].Rows[0][5] = result[1].ToString();
    
      return ds;
    }
  }
}
