/*
 * Builds a personnel list report for one section or for all sections and shows it in the viewer.
 * Page_Load takes the user number from session and the section from the SC query value, then
 * validates both. It fills a one-row header table and binds it, with the person rows, to
 * PersonelsList.mrt by table name.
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
using System.Data.SqlClient;
using  Stimulsoft.Report.Web;

namespace WebKart.talriVan.reports
{
public partial class PersonelsList : Briraria.WebKart.Domain.BasePage
{
    
    /// <summary>
    /// These are the same section and user checks as the date-based reports, but with no date. An
    /// empty section or "-1" skips the lookup, while any other code must match exactly one section
    /// row. Each failure calls transferPage.
    /// </summary>
    private void ValidateQueryInputs(string perno, string  sectionCode)
    {
        if (!string.IsNullOrEmpty(sectionCode) && !sectionCode.Equals("-1"))
        {
            if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from section where code = @section",
                                                     new[] { new SqlParameter("@section", sectionCode) })
                             .Tables[0].Rows.Count != 1)
                transferPage();
        }
        if (string.IsNullOrEmpty(perno))
            transferPage();
        // The admin literal skips the person lookup; any other number must exist exactly once.
        if (!perno.Equals("brirariaWebKartAdmin"))
        {
            if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                     new[] { new SqlParameter("@perno", perno) })
                                  .Tables[0].Rows.Count != 1)
                transferPage();
        }

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
            return;
        var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
        // A missing SC gives null, which skips section validation. Null is not one of the
        // all-sections values below, so it takes the name-lookup branch.
        var sectionCode = Request.QueryString["SC"];  
        ValidateQueryInputs(perno, sectionCode);
        var stiReport = new StiReport();
        var dtInfo = DataBase.CreateDataSet();
        dtInfo.Tables[0].Rows.Add();
        var lockObj = (ApplicationLockManager)Application["appLockManager"];
        // The admin account is shown as "-" with a fixed label rather than looked up.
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
        var dt = Personels.BrirariaPersons(sectionCode,perno);
        // These names must match the template's data source names.
        dt.Tables[0].TableName = "personelList";
        dtInfo.Tables[0].TableName = "infoDataSet";
        stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/PersonelsList.mrt"));
        // Saved connections and sources are cleared, so the dictionary is rebuilt from the two
        // registered tables.
        stiReport.Dictionary.Databases.Clear();
        stiReport.Dictionary.DataSources.Clear();
        stiReport.RegData(dt.Tables[0]);
        stiReport.RegData(dtInfo.Tables[0]);
        stiReport.Dictionary.Synchronize();
        stiReport.Render();
        StiWebViewer.Report = stiReport;
    }
    protected void StiWebViewer_ReportExport(object sender, StiWebViewer.StiExportDataEventArgs e)
    {
    }
}
}
