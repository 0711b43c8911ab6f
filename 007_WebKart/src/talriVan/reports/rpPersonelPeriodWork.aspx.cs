/*
 * Builds a period or month work report for personnel, optionally for one section. Page_Load reads
 * the signed-in person from session and the SC, Y, P and POM query values, validates them, and
 * fills a one-row header table. POM decides both the data source, PeriodWork.PersonelPeriodWork
 * for P or MonthWork.PersonelMonthWork for M, and which template is loaded. A web setting can then
 * mask the mandeMorakhasi column before the tables are registered, rendered and shown in
 * StiWebViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;

namespace WebKart.talriVan.reports
{
    public partial class rpPersonelPeriodWork : BasePage
    {
        #region Methods

        /// <summary>
        /// Each failed check calls BasePage.transferPage(false). The section code is looked up only
        /// when it is non-empty and not -1, and must then match one row. The person number must be
        /// brirariaWebKartAdmin or match one person row. POM must be exactly P or M,
        /// case-sensitive, and period and Year must pass BrirariaUtility.IsNumber.
        /// </summary>
        static private void ValidateQueryInputs(string perno, string sectionCode, string Year, string period, string POM)
        {
            if (!string.IsNullOrEmpty(sectionCode))
            {
                if (!sectionCode.Equals("-1"))
                {
                    if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from section where code = @section",
                                                                   new[]
                                                                       {
                                                                           new System.Data.SqlClient.SqlParameter(
                                                                               "@section", sectionCode)
                                                                       }).Tables[0].Rows.Count != 1)
                        BasePage.transferPage(false);
                }
            }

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

            if (POM != "P" && POM != "M")
                BasePage.transferPage(false);

            if (!BrirariaUtility.IsNumber(period)) BasePage.transferPage(false);
            if (!BrirariaUtility.IsNumber(Year)) BasePage.transferPage(false);
        }

        #endregion Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks return at once, so the report is built only on the first request.
            if (IsPostBack) return;
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var sectionCode = Request.QueryString["SC"];
            var Year = Request.QueryString["Y"];
            var period = Request.QueryString["P"];
            var POM = Request.QueryString["POM"];
            ValidateQueryInputs(perno, sectionCode, Year, period, POM);

            var report = new StiReport();

            // The header table begins empty; this added row is Rows[0] for every header field.
            var infoDataSet = DataBase.CreateDataSet();
            infoDataSet.Tables[0].Rows.Add();

            var lockManager = (ApplicationLockManager) Application["appLockManager"];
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

            // Element 3 of TodayDate() and element 2 of TimeNow() form the printed timestamp.
            infoDataSet.Tables[0].Rows[0]["timeNow"] =
                BrirariaUtility.ConevertLatinNumberToFarsi(
                    BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]);
            infoDataSet.Tables[0].Rows[0]["companyName"] =
                lockManager.WebKartLockAdaptor.CustomerName.Trim();
            infoDataSet.Tables[0].Rows[0]["Year"] = BrirariaUtility.ConevertLatinNumberToFarsi(Year).Trim();
            infoDataSet.Tables[0].Rows[0]["period"] = BrirariaUtility.ConevertLatinNumberToFarsi(period).Trim();

            // 0, an empty string and -1 are printed as all sections. Only the header changes, so
            // sectionCode itself still reaches the work query through ConevertFarsiNumberToLatin,
            // unchanged by this branch.
            if (sectionCode == "0" || sectionCode == "" || sectionCode == "-1")
            {
                infoDataSet.Tables[0].Rows[0]["sectionCode"] = "-";
                infoDataSet.Tables[0].Rows[0]["sectionName"] = "تمام قسمت ها";
            }
            else
            {
                infoDataSet.Tables[0].Rows[0]["sectionCode"] =
                    BrirariaUtility.ConevertLatinNumberToFarsi(sectionCode).Trim();
                infoDataSet.Tables[0].Rows[0]["sectionName"] =
                    Sections.FindSectionName(sectionCode).Trim();
            }

            var periodWork_ds = new DataSet();

            // P selects period figures and M monthly figures; the same POM test picks the matching
            // template below, so data and layout stay paired.
            if (POM == "P")
            {
                periodWork_ds = PeriodWork.PersonelPeriodWork(BrirariaUtility.ConevertFarsiNumberToLatin(sectionCode),
                                                              Year, period, perno);
            }
            else
            {
                periodWork_ds = MonthWork.PersonelMonthWork(BrirariaUtility.ConevertFarsiNumberToLatin(sectionCode), Year,
                                                            period, perno);
            }
            // When the DisableShowingMorLeft setting is "1", every row's mandeMorakhasi value is
            // replaced with a dash string. The column must exist in whichever dataset POM
            // selected, and the rows are copied to a list before the loop.
            if (WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
            {
                periodWork_ds.Tables[0].Rows.OfType<DataRow>().ToList().ForEach(
                    x => x["mandeMorakhasi"] = "-----");
            }

            // RegData registers each table under its TableName, so these names must match the data
            // sources in both templates.
            periodWork_ds.Tables[0].TableName = "personelPeriodWorkDS";
            infoDataSet.Tables[0].TableName = "infoDataSet";
            if (POM == "P")
            {
                report.Load(Server.MapPath("~/talriVan/reports/reportFile/personelPeriodWork.mrt"));
            }
            else if(POM == "M")
            {
                report.Load(Server.MapPath("~/talriVan/reports/reportFile/personelMonthWork.mrt"));
            }
            // The template's stored databases and data sources are cleared so only the two
            // registered tables feed it; Synchronize rebuilds the dictionary from them before
            // Render.
            report.Dictionary.Databases.Clear();
            report.Dictionary.DataSources.Clear();
            report.RegData(periodWork_ds.Tables[0]);
            report.RegData(infoDataSet.Tables[0]);

            report.Dictionary.Synchronize();
            report.Render();
            StiWebViewer.Report = report;
        }
    }
}
