/*
 * Builds a Stimulsoft custom report for a chosen year, period and section, and sends it to the
 * browser as a PDF or Excel download. On first load the year list is filled and preselected. The
 * period list is then filled from that selected year, so FillDDLPeriod depends on FillDDLYear
 * having run first; changing the year refills the periods. Each export reads the three selections,
 * fetches the report rows and a one-row date header, and binds both to the customreport.mrt
 * template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

namespace WebKart.talriVan
{
    public class CustomReport : BasePage
    {
        protected DropDownList ddlPeriod;
        protected DropDownList ddlYears;
        protected DropDownList ddlSections;
        protected Button btnPdfOutPut;
        protected Button btnExcelOutPut;
        protected Label lblError;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request. On postbacks the controls keep their
            // items, so items appended in FillDDLSection are not added twice.
            if (!IsPostBack)
            {
                FillDDLYear();
                FillDDLPeriod();
                FillDDLSection();
            }
        }


        private void FillDDLYear()
        {
            ddlYears.DataSource = BrirariaUtility.BrirariaYears();
            ddlYears.DataBind();
            // Preselects the current year, taken from element 4 of TodayDate, before FillDDLPeriod
            // reads ddlYears.SelectedItem.
            ddlYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();
        }

        private void FillDDLPeriod()
        {
            DataSet period = PeriodWork.BrirariaPeriod(ddlYears.SelectedItem.Value);
            // The export buttons are enabled only when the selected year has at least one period
            // row. Without a period, GetReport and GetHeaderReport would have nothing to read from
            // ddlPeriod.
            if (period != null && period.Tables[0].Rows.Count > 0)
            {
                ddlPeriod.DataSource = period;
                ddlPeriod.DataBind();
                ddlPeriod.DataTextField = "PERIOD";
                ddlPeriod.DataValueField = "PERIOD";
                btnPdfOutPut.Enabled = true;
                btnExcelOutPut.Enabled = true;
            }
            else
            {
                // With no periods, the selection is cleared and both exports are disabled, so no
                // export can run for an empty year.
                ddlPeriod.ClearSelection();
                ddlPeriod.SelectedIndex = -1;
                btnPdfOutPut.Enabled = false;
                btnExcelOutPut.Enabled = false;
            }
        }
        private void FillDDLSection() //پر کردن دراپ دان قسمت
        {
            DataSet section = Sections.GetSections(Personels.PersonnelNo);
            if (section != null && section.Tables[0].Rows.Count > 0)
            {
                // Each section row becomes an item showing NAME, with CODE as its value; CODE is
                // what GetReport later receives.
                foreach (DataRow row in section.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
            }
            else
            {
                ddlSections.ClearSelection();
                ddlSections.SelectedIndex = -1;
            }
        }

        protected void ddlYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDDLPeriod();
        }
        
        protected void btnPdfOutPut_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            var persenelReportObject = GetReport();
            var header = GetHeaderReport();
            // The file is produced only when GetReport returns at least one row; otherwise the
            // Persian message below is shown. The header list may still be empty.
            if (persenelReportObject.Count() > 0)
            {
                StiReport report = new StiReport();
                report.Load(Server.MapPath("~/talriVan/reports/customreport/customreport.mrt"));
                // The names "Ds" and "Ds1" must match the data sources defined in the .mrt
                // template. Synchronize then aligns the template dictionary with the registered
                // objects before Render.
                report.RegData("Ds", persenelReportObject);
                report.RegData("Ds1", header);
                report.Dictionary.Synchronize();
                report.Render();
                MemoryStream stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Pdf, stream);
                Response.AppendHeader("Content-Disposition", "attachment; filename=Report.pdf");
                Response.ContentType = "application/pdf";
                Response.BinaryWrite(stream.ToArray());
                // Response.End stops the rest of the page lifecycle, so only the exported bytes
                // are sent.
                Response.End();
            }
            else
            {
                lblError.Text = "داده ای برای نمایش وجود ندارد";
            }
        }

        protected void btnExcelOutPut_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            var persenelReportObject = GetReport();
            var header = GetHeaderReport();
            if (persenelReportObject.Count() > 0)
            {
                StiReport report = new StiReport();
                report.Load(Server.MapPath("~/talriVan/reports/customreport/customreport.mrt"));
                report.RegData("Ds", persenelReportObject);
                report.RegData("Ds1", header);
                report.Dictionary.Synchronize();
                report.Render();
                MemoryStream stream = new MemoryStream();

                // Follows the same steps as the PDF export; only the format, file name and content
                // type differ.
                report.ExportDocument(StiExportFormat.Excel, stream);
                Response.AppendHeader("Content-Disposition", "attachment; filename=Report.xls");
                Response.ContentType = "application/vnd.ms-excel";
                Response.BinaryWrite(stream.ToArray());
                Response.End();
            } 
            else
                {
                    lblError.Text = "داده ای برای نمایش وجود ندارد";
                }
        }

        /// <summary>
        /// ساخت گزارش سفارشی
        /// </summary>
        /// <returns></returns>
        private List<Briraria.WebKart.Domain.CustomReport> GetReport()
        {
            string period = ddlPeriod.SelectedItem.Value.Trim();
            string section = ddlSections.SelectedItem.Value.Trim();
            string year = ddlYears.SelectedItem.Value.Trim();
            List<Briraria.WebKart.Domain.CustomReport> report = Briraria.WebKart.Domain.CustomReport.GetReport(period.Trim(), section, year);
            return report;
        }

        private List<Parameter> GetHeaderReport()
        {
            string period = ddlPeriod.SelectedItem.Value.Trim();
            string section = ddlSections.SelectedItem.Value.Trim();
            string year = ddlYears.SelectedItem.Value.Trim();
            // A period that is not all digits returns an empty header list before any column name
            // is built from it.
            if (!period.All(char.IsDigit))
                return new List<Parameter>();
            // The column names come from the period. For example, period "3" gives Period3B and
            // Period3E, which are read from the SYSTEM table of the database named by
            // WinKartDBname.
            string beginDateColumn = string.Format("Period{0}B", period.Trim());
            string endDateColumn = string.Format("Period{0}E", period.Trim());
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            StringBuilder persenelReport = new StringBuilder();
            persenelReport.Append("select " + beginDateColumn + "," + endDateColumn + " from " + dbName + "..SYSTEM");
            DataSet result = BrirariaDbConnection.BrirariaExecuteReader(persenelReport.ToString());
            List<Parameter> reportParam = new List<Parameter>();
            // Only the first row is used. When SYSTEM has no rows the method returns an empty
            // list, and the report is still rendered without header dates.
            if (result.Tables[0].Rows.Count > 0)
            {
                string beginDate = result.Tables[0].Rows[0][beginDateColumn].ToString();
                string endDate = result.Tables[0].Rows[0][endDateColumn].ToString();
                reportParam.Add(new Parameter() { beginDate = beginDate, endDate = endDate, year = year });
            }
            return reportParam;
        }

             
    }
    /// <summary>
    /// One row of header data registered as "Ds1": the selected year plus the begin and end dates
    /// read for the period.
    /// </summary>
    public class Parameter
    {
        public string year { get; set; }

        public string beginDate { get; set; }

        public string endDate { get; set; }

    }
}
