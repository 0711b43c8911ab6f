/*
 * Builds an absence report from a start date, start time and section passed in the query string,
 * and shows it in the viewer. Inputs are validated first, then a one-row header table is filled.
 * Absence rows are fetched, cut down to the type codes in Session["validList"] and given a text
 * label per type. They are bound with the header to absenceList.mrt. Session must hold perno and
 * validList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;
using System.Data;



namespace WebKart.talriVan.reports
{
    public partial class rpAbsence : BasePage
    {
        /// <summary>
        /// Checks run in order: section, user, date, then date with time, and each failure calls
        /// transferPage. An empty section or "-1" means all sections and skips the lookup; the
        /// admin literal skips the person lookup.
        /// </summary>
        private static void ValidateQueryInputs(string perno, string beginDate, string beginTime, string sectionCode)
        {
            if (!string.IsNullOrEmpty(sectionCode) && !sectionCode.Equals("-1"))
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from section where code = @section",
                                                     new[] { new System.Data.SqlClient.SqlParameter("@section", sectionCode) })
                             .Tables[0].Rows.Count != 1)
                    transferPage();
            if (string.IsNullOrEmpty(perno))
                transferPage();
            if (!perno.Equals("brirariaWebKartAdmin"))
            {

                if (
                    BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                     new[] { new System.Data.SqlClient.SqlParameter("@perno", perno) })
                                  .Tables[0].Rows.Count != 1)
                    transferPage();
            }
            DateTime dt1;
            // The converted date must round-trip through a short-date string under the current
            // culture. The next parse appends the time, so "09:30" passes and "25:00" fails.
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out dt1))
                transferPage();
            if (!DateTime.TryParse(string.Format("{0} {1}", BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), beginTime), out dt1))
                transferPage();

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks return without rebuilding the report.
            if (IsPostBack)
                return;
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var beginDate = Request.QueryString["BD"];
            // The time arrives with "_" in place of ":", so BT=09_30 becomes "09:30". A missing BT
            // makes Replace throw before validation.
            var beginTime = Request.QueryString["BT"].Replace("_", ":");
            var sectionCode = Request.QueryString["SC"];
            ValidateQueryInputs(perno, beginDate, beginTime, sectionCode);
            var stiReport = new StiReport();
            var dtInfo = DataBase.CreateDataSet();
            dtInfo.Tables[0].Rows.Add();
            var lockObj = (ApplicationLockManager)Application["appLockManager"];
            // The admin account is shown as "-" with a fixed label instead of a person lookup.
            if (BasePage.isWebKartAdmin())
            {
                dtInfo.Tables[0].Rows[0]["perno"] = "-";
                dtInfo.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
            }
            else
            {
                dtInfo.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(perno).Trim();
                dtInfo.Tables[0].Rows[0]["personName"] = Personels.BrirariaPersonelDetail(perno).PersonName.Trim();
            }
           
            dtInfo.Tables[0].Rows[0]["timeNow"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]);
            dtInfo.Tables[0].Rows[0]["companyName"] = lockObj.WebKartLockAdaptor.CustomerName.Trim();
            dtInfo.Tables[0].Rows[0]["beginDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate);
            dtInfo.Tables[0].Rows[0]["beginTime"] = BrirariaUtility.ConevertLatinNumberToFarsi(beginTime);
            // "0", "" and "-1" all mean every section and print "-" with a fixed label; any other
            // code has its name looked up.
            if (sectionCode == "0" || sectionCode == "" || sectionCode == "-1")
            {
                dtInfo.Tables[0].Rows[0]["sectionCode"] = "-";
                dtInfo.Tables[0].Rows[0]["sectionName"] = "تمام قسمت ها";
            }
            else
            {
                dtInfo.Tables[0].Rows[0]["sectionCode"] = BrirariaUtility.ConevertLatinNumberToFarsi(sectionCode).Trim();
                dtInfo.Tables[0].Rows[0]["sectionName"] = Sections.FindSectionName(sectionCode).Trim();
            }
            var dt = Personels.absencePersonel(sectionCode, perno, beginDate, beginTime);
            // Codes are matched exactly. "1,2" keeps rows whose AbsentType is "1" or "2", but "1,
            // 2" does not match "2" because of the space.
            var validList = Session["validList"].ToString().Split(',').ToArray();
            var filteredRows = dt
                .Tables[0]
                .AsEnumerable().Where(t => validList.Contains(t["AbsentType"].ToString()));
            // CopyToDataTable throws on an empty sequence, so when no row passes the filter an
            // empty clone keeps the schema.
            var newDt = filteredRows.Any() ? filteredRows.CopyToDataTable() : dt.Tables[0].Clone();
            // The filtered table replaces the original. Tables[0] refers to it afterwards only if
            // the data set held a single table.
            dt.Tables.Remove(dt.Tables[0]);
            dt.Tables.Add(newDt);
            // The label column is added to the filtered copy, and each row below gets Farsi digits
            // in PERNO and a label for its code.
            dt.Tables[0].Columns.Add(new System.Data.DataColumn("absenceTypeName"));
            foreach (var dataRow in dt.Tables[0].Rows)
            {
                var dr = (DataRow)dataRow;
                dr["PERNO"] = BrirariaUtility.ConevertLatinNumberToFarsi(dr["PERNO"].ToString());
                var param_1 = dr["AbsentType"].ToString();
                switch (param_1)
                {
                    case "0":
                        dr["absenceTypeName"] = "غيبت";
                        break;
                    case "1":
                        dr["absenceTypeName"] = "مرخصي روزانه";
                        break;
                    case "2":
                        dr["absenceTypeName"] = "ماموريت روزانه";
                        break;
                    case "3":
                        dr["absenceTypeName"] = "مرخصي ساعتي";
                        break;
                    case "4":
                        dr["absenceTypeName"] = "ماموريت ساعتي";
                        break;
                    case "5":
                        dr["absenceTypeName"] = "تاخير سرويس";
                        break;
                    // Codes outside 0 to 5 get the same label as code "0".
                    default:
                        dr["absenceTypeName"] = "غيبت";
                        break;
                }
            }
            // These names must match the template's data source names, since the tables are
            // registered by name.
            dt.Tables[0].TableName = "absenceList";
            dtInfo.Tables[0].TableName = "infoDataSet";
            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/absenceList.mrt"));
            stiReport.Dictionary.Databases.Clear();
            stiReport.Dictionary.DataSources.Clear();
            stiReport.RegData(dt.Tables[0]);
            stiReport.RegData(dtInfo.Tables[0]);
            stiReport.Dictionary.Synchronize();
            stiReport.Render();
            WebViewerFx1.Report = stiReport;
        }
    }
}
