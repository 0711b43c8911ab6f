/*
 * Lets each report's type be chosen with radio buttons. The first request binds all reports to a
 * DataList and then selects each row's radio value from its stored type. Saving writes every row's
 * choice back one report at a time.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class ReportGeneratorTypeManagment : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadReports();
            }
        }
        private void LoadReports()
        {
            DataSet dsReports = ReportGenerator.LoadAllReports();
            dtlReports.DataSource = dsReports;
            dtlReports.DataBind();
            LoadReportsType();
        }
        private void LoadReportsType() 
        {
            // Each row's report id is read from its lblId label, so this must run after DataBind
            // has created the items; a fresh ReportGenerator is used per row.
            foreach (DataListItem item in dtlReports.Items)
            {
                ReportGenerator objReportGenerator = new ReportGenerator();
                string reportType = objReportGenerator.GetReportType(int.Parse(((Label)item.FindControl("lblId")).Text));
                ((RadioButtonList)item.FindControl("RadioButtonList2")).SelectedValue = reportType;

            }
 
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Every row is written whether or not it changed; an unselected radio list leaves
            // SelectedValue empty and makes int.Parse throw.
            foreach (DataListItem item in dtlReports.Items)
            {
                ReportGenerator objReportGenerator = new ReportGenerator();
                int reportCode = int.Parse(((Label)item.FindControl("lblId")).Text);
                int reportType = int.Parse(((RadioButtonList)item.FindControl("RadioButtonList2")).SelectedValue);
                objReportGenerator.UpdateReport(reportCode, reportType);

            }
        }
    }
}
