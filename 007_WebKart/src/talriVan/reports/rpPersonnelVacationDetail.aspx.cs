/*
 * Renders the vacation detail report from the VacationDetail object held in session, on first load
 * only. It wraps that single object in a list and registers it as Vacation with
 * VacationReport.mrt. It then synchronizes the dictionary, renders the report and hands it to the
 * web viewer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebKart.Entity;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using System.Collections.Generic;
using Stimulsoft.Report.Web;
namespace WebKart.talriVan.reports
{
    public class rpPersonnelVacationDetail : BasePage
    {
        protected HtmlForm form1;
        protected StiWebViewer StiWebViewer;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;

            StiReport stiReport = new StiReport();
            List<VacationDetail> vacationDetail = new List<VacationDetail>();
            // A missing session entry casts to null, and the list then holds one null item.
            vacationDetail.Add((VacationDetail)Session["VacationDetail"]);

            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/VacationReport.mrt"));
            stiReport.RegData("Vacation", vacationDetail);
            stiReport.Dictionary.Synchronize();

            stiReport.Render();

            StiWebViewer.Report = stiReport;
        }
    }
}
