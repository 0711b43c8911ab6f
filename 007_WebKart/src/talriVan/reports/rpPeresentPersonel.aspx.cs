/*
 * Builds the present-personnel report, optionally limited to one section. Page_Load takes the
 * signed-in person from session and the section code from the SC query value, checks both, fills a
 * one-row header table, and fetches the list from Personels.PresentPersonel. The two tables are
 * registered with the presentPersonel.mrt template, rendered, and shown in StiWebViewer on the
 * first request only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;

namespace WebKart.talriVan.reports
{
    public partial class rpPeresentPersonel : BasePage
    {
        #region Methods

        /// <summary>
        /// An empty or -1 section code skips the section lookup; any other code, including 0, must
        /// match exactly one row in the section table. The person number must be non-empty and
        /// either the brirariaWebKartAdmin literal or a single match in the person table. Each
        /// failure calls BasePage.transferPage(false).
        /// </summary>
        private void ValidateQueryInputs(string perno, string sectionCode)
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
        }

        #endregion Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var sectionCode = Request.QueryString["SC"];

            ValidateQueryInputs(perno, sectionCode);

            var report = new StiReport();

            // One empty row is added so the header assignments below can write to Rows[0].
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

            // 0, empty, null or -1 all select every section. The header gets a dash and a fixed
            // label, and sectionCode is reset to an empty string so PresentPersonel receives ""
            // rather than the marker value. Any other code is printed with its name from
            // Sections.FindSectionName.
            if (sectionCode == "0" || string.IsNullOrEmpty(sectionCode) || sectionCode == "-1")
            {
                sectionCode = "";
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
            var presentPersonel_ds = Personels.PresentPersonel(sectionCode, perno);

            // Table names must match the data sources in presentPersonel.mrt, because RegData
            // registers each table by its TableName once the template's own sources are cleared.
            presentPersonel_ds.Tables[0].TableName = "personelList";
            infoDataSet.Tables[0].TableName = "infoDataSet";
            report.Load(Server.MapPath("~/talriVan/reports/reportFile/presentPersonel.mrt"));
            report.Dictionary.Databases.Clear();
            report.Dictionary.DataSources.Clear();
            report.RegData(presentPersonel_ds.Tables[0]);
            report.RegData(infoDataSet.Tables[0]);
            
            report.Dictionary.Synchronize();
            
            report.Render();
            StiWebViewer.Report = report;
        }
    }
}
