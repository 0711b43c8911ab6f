/*
 * Builds a report from the IoInfo.IoInfoInDate rows for one date and section and shows it in the
 * viewer. Page_Load reads the date (BD) and section (SC) from the query string and the user from
 * session, then validates them. It fills a one-row header table with no time field and binds it,
 * with the fetched rows, to ioInDate.mrt by table name.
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
using System.Web.UI.WebControls.WebParts;

namespace WebKart.talriVan.reports
{
    public partial class rpIOInDate : BasePage
    {
        /// <summary>
        /// Here the section lookup is skipped for "0" rather than "-1", so "-1" must exist as a
        /// section code to pass. Page_Load later treats "0", "" and "-1" alike as all sections.
        /// Only the date is parsed; no time is checked.
        /// </summary>
        private static void ValidateQueryInputs(string perno, string beginDate, string sectionCode)
        {
            if (!string.IsNullOrEmpty(sectionCode) && !sectionCode.Equals("0"))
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
            // culture.
            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(beginDate).ToShortDateString(), out dt1))
                transferPage();

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            // Session["perno"] must be set, because ToString on a missing entry throws.
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString()); 
            var beginDate = Request.QueryString["BD"];
            var sectionCode = Request.QueryString["SC"];
            ValidateQueryInputs(perno, beginDate, sectionCode);
            var dtInfo = DataBase.CreateDataSet();
            dtInfo.Tables[0].Rows.Add();
            var lockObj = (ApplicationLockManager)Application["appLockManager"];
            var stiReport = new StiReport();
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
            // "0", "" and "-1" all mean every section and print "-" with a fixed label.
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
            // Arguments go in the order date, section, user, unlike the absence query's order of
            // section, user, date, time.
            var dt = IoInfo.IoInfoInDate(beginDate,sectionCode, perno);
            // These names must match the template's data source names.
            dt.Tables[0].TableName = "personelIOInfo";
            dtInfo.Tables[0].TableName = "infoDataSet";
            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/ioInDate.mrt"));
            // Saved connections and sources are cleared, so Synchronize rebuilds the dictionary
            // from the two registered tables.
            stiReport.Dictionary.Databases.Clear();
            stiReport.Dictionary.DataSources.Clear();
            stiReport.RegData(dt.Tables[0]);
            stiReport.RegData(dtInfo.Tables[0]);
            stiReport.Dictionary.Synchronize();
            stiReport.Render();
            StiWebViewer1.Report = stiReport;
        }
    }
}
