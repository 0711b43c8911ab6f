/*
 * Renders the custom report through Stimulsoft for a period, year and section taken from the query
 * string. The period number selects two columns of the SYSTEM table, Period{n}B and Period{n}E,
 * whose first row supplies the begin and end dates. Those dates and the year go into a one-item
 * Parameter list registered as Ds1. CustomReport.GetReport supplies the rows registered as Ds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Web.UI.HtmlControls;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Web;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan.reports
{
    /// <summary>
    /// Header values handed to the report as Ds1; the property names are the field names the
    /// template sees.
    /// </summary>
    public class Parameter
    {
        public string year { get; set; }
        public string beginDate { get; set; }
        public string endDate { get; set; }
    }

    public class rpPersonnelDetailWord : BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected StiWebViewer StiWebViewer;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            // Stimulsoft report business object used for list of dictionary
            // need two dataset one for system header information and another for custom report

            //Get Send Parameters 
            string period = (Request.QueryString["period"] != null) ? Request.QueryString["period"].ToString() : string.Empty;
            // A missing query value becomes an empty string.
            string year = (Request.QueryString["year"] != null) ? Request.QueryString["year"].ToString() : string.Empty;
            string section = (Request.QueryString["section"] != null) ? Request.QueryString["section"].ToString() : string.Empty;

            // only digits may form the period column name
            if (!period.Trim().All(char.IsDigit))
                period = string.Empty;

            // input parameters
            var periodBegincolumn = string.Format("Period{0}B", period.Trim());
            // For example, a period of " 3 " gives Period3B and Period3E. A period with any
            // non-digit was reset to empty and gives PeriodB and PeriodE.
            var periodEndcolumn = string.Format("Period{0}E", period.Trim());
            
            // create dataset
            #region System header information

            string winKartDBName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            StringBuilder queryString = new StringBuilder();
            // The database name from the connection settings qualifies SYSTEM in the db..table
            // form, so the query reads that database's table.
            queryString.Append("select " + periodBegincolumn + "," + periodEndcolumn + " from " + winKartDBName + "..SYSTEM");

            DataSet infoDataSet = BrirariaDbConnection.BrirariaExecuteReader(queryString.ToString());
            List<Parameter> list = new List<Parameter>();
            // With no SYSTEM row the list stays empty, and Ds1 has no items.
            if (infoDataSet.Tables[0].Rows.Count > 0)
            {
                string beginDate = infoDataSet.Tables[0].Rows[0][periodBegincolumn].ToString();
                string endDate = infoDataSet.Tables[0].Rows[0][periodEndcolumn].ToString();

                list.Add(new Parameter { beginDate =beginDate, endDate =endDate, year =year});
            }
            #endregion

            // The trimmed period is passed, while section and year are passed as received.
            List<Briraria.WebKart.Domain.CustomReport> customReport = Briraria.WebKart.Domain.CustomReport.GetReport(period.Trim(), section, year);
            // generate report
            StiReport stiReport = new StiReport();
            stiReport.Load(Server.MapPath("~/talriVan/reports/reportFile/CustomReport.mrt"));
            stiReport.RegData("Ds", customReport);
            stiReport.RegData("Ds1", list);

            stiReport.Dictionary.Synchronize();

            stiReport.Render();

            StiWebViewer.Report = stiReport;
        }
    }
}
