/*
 * Builds a one-person attendance I/O report for the web viewer. Page_Load reads the signed-in
 * person and the chosen person from session, and reads the date range from the BD and ED query
 * values. It passes all four to ValidateQueryInputs, fills a single-row header table, and fetches
 * the I/O rows from IoInfo.PersonIoInfo. Both tables are renamed, registered with a Stimulsoft
 * report loaded from personelIO.mrt, rendered and handed to StiWebViewer. All of this runs on the
 * first request only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;

namespace WebKart.talriVan.reports
{
    public partial class rpIoInfo : BasePage
    {
        #region Methods

        /// <summary>
        /// Every failed check calls BasePage.transferPage(false). A person number passes when it is
        /// the literal brirariaWebKartAdmin, or when the person table returns exactly one row for
        /// it, so both no match and duplicate matches fail.
        /// </summary>
        private static void ValidateQueryInputs(string perno, string beginDate, string endDate, string dedicatedPerno)
        {
            if (string.IsNullOrEmpty(perno)) BasePage.transferPage(false);

            if (!perno.Equals("brirariaWebKartAdmin"))
            {
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                               new[]
                                                                   {
                                                                       new System.Data.SqlClient.SqlParameter(
                                                                           "@perno", perno)
                                                                   }).Tables[0].Rows.Count != 1)
                    BasePage.transferPage(false);
            }

            if (string.IsNullOrEmpty(dedicatedPerno)) BasePage.transferPage(false);

            if (!dedicatedPerno.Equals("brirariaWebKartAdmin"))
            {
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                               new[]
                                                                   {
                                                                       new System.Data.SqlClient.SqlParameter(
                                                                           "@perno", dedicatedPerno)
                                                                   }).Tables[0].Rows.Count != 1)
                    BasePage.transferPage(false);
            }

            // Each date is checked by converting it through ConvertShamsiToMiladi and re-parsing
            // its short-date text; only the success flag of TryParse is used.
            DateTime valInitial;

            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out valInitial))
                BasePage.transferPage(false);
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(endDate).ToShortDateString(), out valInitial))
                BasePage.transferPage(false);
        }

        #endregion Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            // Requires the session to hold both perno and dp, and each stored value goes through
            // DecodeContent before use; the BD and ED query values are taken as given.
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var beginDate = Request.QueryString["BD"];
            var endDate = Request.QueryString["ED"];
            var dedicatedPerno = BrirariaUtility.DecodeContent(Session["dp"].ToString());

            ValidateQueryInputs(perno, beginDate, endDate, dedicatedPerno);

            // The header table starts empty, so one row is added and every header field below
            // writes to Rows[0].
            DataSet infoDataSet = DataBase.CreateDataSet();
            infoDataSet.Tables[0].Rows.Add();

            var report = new StiReport();
            var lockManager = (ApplicationLockManager) Application["appLockManager"];
            // For the admin account a dash and a fixed label fill the number and name, and the
            // Personels lookup is skipped.
            if (isWebKartAdmin())
            {
                infoDataSet.Tables[0].Rows[0]["perno"] = "-";
                infoDataSet.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
            }
            else
            {
                infoDataSet.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(perno).Trim();
                infoDataSet.Tables[0].Rows[0]["personName"] =
                    Personels.BrirariaPersonelDetail(perno, null, null).PersonName.Trim();
            }

            // The timestamp joins element 3 of TodayDate() and element 2 of TimeNow() with a space
            // before the digit conversion.
            infoDataSet.Tables[0].Rows[0]["timeNow"] =
                BrirariaUtility.ConevertLatinNumberToFarsi(
                    BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]
                );
            infoDataSet.Tables[0].Rows[0]["companyName"] =
                lockManager.WebKartLockAdaptor.CustomerName.Trim();
            infoDataSet.Tables[0].Rows[0]["beginDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate);
            infoDataSet.Tables[0].Rows[0]["endDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(endDate);
            infoDataSet.Tables[0].Rows[0]["dedicatePerson"] =
                BrirariaUtility.ConevertLatinNumberToFarsi(dedicatedPerno.Trim());
            infoDataSet.Tables[0].Rows[0]["dedicatePersonName"] =
                Personels.BrirariaPersonelDetail(dedicatedPerno, null, null).PersonName.Trim();

            var ioInfo_ds = IoInfo.PersonIoInfo(dedicatedPerno, beginDate, endDate);

            // RegData registers each table under its TableName, so these names must be set before
            // registration and must match the data sources personelIO.mrt refers to.
            ioInfo_ds.Tables[0].TableName = "personelIOInfo";
            infoDataSet.Tables[0].TableName = "infoDataSet";

            report.Load(Server.MapPath("~/talriVan/reports/reportFile/personelIO.mrt"));
            // The template's stored connections and data sources are cleared so the report reads
            // only the two tables registered next; Synchronize then rebuilds the dictionary from
            // them before Render.
            report.Dictionary.Databases.Clear();
            report.Dictionary.DataSources.Clear();
            report.RegData(ioInfo_ds.Tables[0]);
            report.RegData(infoDataSet.Tables[0]);

            report.Dictionary.Synchronize();
            report.Render();
            StiWebViewer.Report = report;
        }

        protected void StiWebViewer_ReportExport(object sender, Stimulsoft.Report.Web.StiWebViewer.StiExportDataEventArgs e)
       {

       }
    }
}
