/*
 * Builds an absence report for one start date and time and shows it in a Stimulsoft web viewer.
 * Page_Load reads the user number from session and fills a one-row header table with user,
 * company, date, time and section. It then fetches absence rows, keeps only the type codes listed
 * in Session["validList"], labels each type, and binds both tables to absenceList.mrt by table
 * name. transferPage sets or expires the IsValidPreUrlReferrer cookie and redirects to the
 * access-denied page. ValidateQueryInputs calls it on the first failed check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;

namespace WebKart.talriVan.reports
{
    public partial class AbsentListReport : System.Web.UI.Page
    {
        /// <summary>
        /// With createCookie false, an existing cookie is expired by moving its expiry a day back.
        /// With true, an existing cookie is renewed for one minute and a missing one is created for
        /// 20 seconds; both hold "True".
        /// </summary>
        public static void transferPage(bool createCookie = false)
        {
            bool hasCookie = HttpContext.Current.Request.Cookies["IsValidPreUrlReferrer"] != null;
            if (hasCookie && !createCookie)
            {
                HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Expires = DateTime.Now.AddDays(-1d);
            }
            if (createCookie)
            {
                if (hasCookie)
                {
                    HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Expires = DateTime.Now.AddMinutes(1);
                    HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Value = true.ToString();;
                }
                else
                {
                    var preUrlCookie = new HttpCookie("IsValidPreUrlReferrer");
                    preUrlCookie.Value = true.ToString();
                    preUrlCookie.Expires = DateTime.Now.AddSeconds(20);
                    HttpContext.Current.Response.Cookies.Add(preUrlCookie);
                }
            }
            // Passing true ends the response here, so no code after a call to this method runs.
            HttpContext.Current.Response.Redirect("~/AccessDenied.aspx", true);
            
        }

        /// <summary>
        /// Because transferPage ends the request, each check sees only values that passed the
        /// earlier ones; an empty perno, for example, never reaches perno.Equals.
        /// </summary>
        private static void ValidateQueryInputs(string perno, string beginDate, string beginTime,string sectionCode)
        {
            // An empty section or "-1" means all sections and skips the lookup; any other code
            // must match exactly one section row.
            if (!string.IsNullOrEmpty(sectionCode) && !sectionCode.Equals("-1"))
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from section where code = @section",
                                                     new[] {new System.Data.SqlClient.SqlParameter("@section", sectionCode)})
                             .Tables[0].Rows.Count != 1)
                    transferPage();
            if (string.IsNullOrEmpty(perno))
                transferPage();
            // The admin literal has no person row, so it skips the lookup.
            if (!perno.Equals("brirariaWebKartAdmin"))
            {

                if (
                    BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                     new[] { new System.Data.SqlClient.SqlParameter("@perno", perno) })
                                  .Tables[0].Rows.Count != 1)
                    transferPage();
            }
            DateTime dt1;
            // The Shamsi date is converted, printed as a short date and parsed back, so it must
            // round-trip under the current culture.
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out dt1))
                transferPage();
            // The second parse appends the time, so "09:30" passes but "25:00" fails even when the
            // date is good.
            if (!DateTime.TryParse(string.Format("{0} {1}", BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), beginTime),out dt1))
                transferPage();
           
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Postbacks return without rebuilding the report.
            if (IsPostBack)
                return;
            #region for Test
            // Session["perno"] must be set, because ToString on a missing entry throws. The date,
            // time and section below are fixed literals.
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var beginDate = "98/05/14";
            var beginTime = "09:30";
            var sectionCode = "-1";
            var stiReport = new StiReport();
            var dtInfo = DataBase.CreateDataSet();
            dtInfo.Tables[0].Rows.Add();
            var lockObj = (ApplicationLockManager)Application["appLockManager"];
            // The admin account is shown with "-" as its number and a fixed label instead of a
            // person lookup.
            if (BrirariaUtility.DecodeContent(HttpContext.Current.Session["perno"].ToString()).Equals("brirariaWebKartAdmin"))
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
            if (sectionCode == "0" ||  sectionCode == "" ||  sectionCode == "-1")
            {
                dtInfo.Tables[0].Rows[0]["sectionCode"] = "-";
                dtInfo.Tables[0].Rows[0]["sectionName"] = "تمام قسمت ها";
            }
            else
            {
                dtInfo.Tables[0].Rows[0]["sectionCode"] = BrirariaUtility.ConevertLatinNumberToFarsi(sectionCode).Trim();
                dtInfo.Tables[0].Rows[0]["sectionName"] = Sections.FindSectionName(sectionCode).Trim();
            }
            var dt= Personels.absencePersonel(sectionCode,perno, beginDate, beginTime);
            // Codes are matched exactly. "0,3" keeps rows whose AbsentType is "0" or "3", but "0,
            // 3" does not match "3" because of the space.
            var validList =Session["validList"].ToString().Split(',').ToArray();
            var filteredRows = dt
                .Tables[0]
                .AsEnumerable().Where(t => validList.Contains(t["AbsentType"].ToString()));
            // CopyToDataTable throws on an empty sequence, so when nothing passes the filter an
            // empty clone keeps the schema.
            var newDt = filteredRows.Any() ? filteredRows.CopyToDataTable() : dt.Tables[0].Clone();
            // The filtered table replaces the original. Tables[0] refers to it afterwards only if
            // the data set held a single table.
            dt.Tables.Remove(dt.Tables[0]);
            dt.Tables.Add(newDt);
            dt.Tables[0].Columns.Add(new System.Data.DataColumn("absenceTypeName"));
            foreach (var dataRow in dt.Tables[0].Rows)
            {
                var dr= (System.Data.DataRow) dataRow;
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
            // These names must match the data source names in the template, since the tables are
            // registered by name.
            dt.Tables[0].TableName = "absenceList";
            dtInfo.Tables[0].TableName = "infoDataSet";
            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/absenceList.mrt"));
            // Saved connections and sources are cleared, so Synchronize rebuilds the dictionary
            // from the two registered tables only.
            stiReport.Dictionary.Databases.Clear();
            stiReport.Dictionary.DataSources.Clear();
            stiReport.RegData(dt.Tables[0]);
            stiReport.RegData(dtInfo.Tables[0]);
            stiReport.Dictionary.Synchronize();
            stiReport.Render();
            WebViewerFx1.Report = stiReport;
            #endregion for Test
        }
    }
}
