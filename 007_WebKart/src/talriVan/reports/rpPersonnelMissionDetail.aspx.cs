/*
 * Renders the mission detail report from the MissionDetail object held in session, on first load
 * only. It wraps that single object in a list and registers it as Mission with MissionReport.mrt.
 * It then synchronizes the dictionary, renders the report and hands it to the web viewer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebKart.Entity;
using System.Collections.Generic;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Web;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan.reports
{
    public class rpPersonnelMissionDetail : BasePage
    {
        protected HtmlForm form1;
        protected StiWebViewer StiWebViewer;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;

            StiReport stiReport = new StiReport();
            List<MissionDetail> missionDetail = new List<MissionDetail>();
            // A missing session entry casts to null, and the list then holds one null item.
            missionDetail.Add ((MissionDetail)Session["MissionDetail"]);

            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/MissionReport.mrt"));
            stiReport.RegData("Mission", missionDetail);
            stiReport.Dictionary.Synchronize();

            stiReport.Render();

            StiWebViewer.Report = stiReport;
        }
    }
}
