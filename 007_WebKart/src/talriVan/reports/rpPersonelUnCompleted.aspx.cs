/*
 * Renders the uncompleted in/out report with Stimulsoft for the session's person, a Shamsi date
 * range and an optional section. Page_Load decodes and validates the inputs, then builds a one-row
 * header table with the person, current time, company and dates. It fetches the uncompleted rows
 * from IoInfo.UnCompleteIo and loads unCompletedIO.mrt. It then clears the template's stored
 * databases and sources and registers the two tables under the names infoDataSet and
 * unCompletedIODS before rendering into the viewer.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using Stimulsoft.Report;
using Stimulsoft.Report.Web;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan.reports
{
    public class rpPersonelUnCompletedIO : BasePage
    {
        protected HtmlForm form1;
        protected StiWebViewer StiWebViewer;

        /// <summary>
        /// The checks run in order: section, person, then both dates. Each failing check calls
        /// transferPage(false).
        /// </summary>
        private static void ValidateQueryInputs(string perno, string beginDate, string endDate,string sectionCode)
        {

            // An empty section or "-1" is accepted without a lookup; any other code must match
            // exactly one row in the section table.
            if (!string.IsNullOrEmpty(sectionCode))
                if (!sectionCode.Equals("-1"))
                    if (!(BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from section where code = @section",
                        new[] { new System.Data.SqlClient.SqlParameter("@section", sectionCode) }).Tables[0].Rows.Count == 1))
                        transferPage(false);
            if (string.IsNullOrEmpty(perno))
                transferPage(false);

            // The admin login name skips the person table lookup; every other perno must match
            // exactly one person row.
            if (!perno.Equals("brirariaWebKartAdmin"))
                if (!(BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                    new[] { new System.Data.SqlClient.SqlParameter("@perno", perno) }).Tables[0].Rows.Count == 1))
                    transferPage(false);

            DateTime destinationDate;
            // A date passes when its Gregorian conversion, written as a short date string, parses
            // back into a DateTime.
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out destinationDate))
                transferPage(false);
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(endDate).ToShortDateString(), out destinationDate))
                transferPage(false);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;

            // The session perno and the BD and ED query values are decoded before use; S is only
            // trimmed.
            string perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            string beginDate = BrirariaUtility.DecodeContent(Request.QueryString["BD"]);
            string endDate = BrirariaUtility.DecodeContent(Request.QueryString["ED"]);
            string sectionCode = Request.QueryString["S"].Trim();

            ValidateQueryInputs(perno, beginDate, endDate, sectionCode);

            StiReport stiReport = new StiReport();

            DataSet infoDataSet = DataBase.CreateDataSet();
            // One empty row is added to hold the header values filled in below.
            infoDataSet.Tables[0].Rows.Add();

            var applicationLockManager = (Briraria.WebKart.Domain.LockControl.ApplicationLockManager) Application["appLockManager"];

            // For the admin, the perno column shows a dash and a fixed label takes the place of
            // the person's name.
            if (isWebKartAdmin())
            {
                infoDataSet.Tables[0].Rows[0]["perno"] = "-";
                infoDataSet.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
            }
            else{
                infoDataSet.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(perno);
                infoDataSet.Tables[0].Rows[0]["personName"] =
                    Personels.BrirariaPersonelDetail(perno, null, null).PersonName;  
            }
           
            // Joins element 3 of TodayDate and element 2 of TimeNow with a space, then shows the
            // digits in Farsi.
            infoDataSet.Tables[0].Rows[0]["timeNow"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.TodayDate()[3]+ " " +BrirariaUtility.TimeNow()[2]);
            infoDataSet.Tables[0].Rows[0]["companyName"] = applicationLockManager.WebKartLockAdaptor.CustomerName;
            // The section name is left empty even when a section filter was given.
            infoDataSet.Tables[0].Rows[0]["sectionName"] = "";
            infoDataSet.Tables[0].Rows[0]["beginDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate);
            infoDataSet.Tables[0].Rows[0]["endDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(endDate);

            DataSet unCompletedIODS = IoInfo.UnCompleteIo(beginDate, endDate, perno,sectionCode);
            // The table names must be set before registration, since RegData takes each table's
            // name as its source name.
            unCompletedIODS.Tables[0].TableName = "unCompletedIODS";

            infoDataSet.Tables[0].TableName = "infoDataSet";
            // generate report
            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/unCompletedIO.mrt"));
            // Clearing the template's own databases and data sources leaves only the tables
            // registered below, which Synchronize then adds to the dictionary.
            stiReport.Dictionary.Databases.Clear();
            stiReport.Dictionary.DataSources.Clear();


            // business object registeration
            stiReport.RegData(infoDataSet.Tables[0]);
            stiReport.RegData(unCompletedIODS.Tables[0]);
            stiReport.Dictionary.Synchronize();

            stiReport.Render();

            StiWebViewer.Report = stiReport;
        }
    }
}
