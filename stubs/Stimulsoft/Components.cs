// Stand-in for Stimulsoft.Report.Components: the parts of a report template that this stand-in reads
// (see the template form in StiReport.cs): a line of text and a data band that lists the rows of one
// registered data source as an HTML table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;

namespace Stimulsoft.Report.Components
{
    public abstract class StiComponent
    {
        internal abstract void Render(StiReport report, StringBuilder html);
    }

    public class StiText : StiComponent
    {
        public string Text { get; set; }

        internal override void Render(StiReport report, StringBuilder html)
        {
            html.Append("<p>").Append(HttpUtility.HtmlEncode(report.Fill(Text ?? ""))).Append("</p>");
        }
    }

    public class StiDataBandColumn
    {
        public string Field { get; set; }
        public string Header { get; set; }
        public string Format { get; set; }
    }

    public class StiDataBand : StiComponent
    {
        public StiDataBand() { Columns = new List<StiDataBandColumn>(); }

        public string DataSourceName { get; set; }
        public string Title { get; set; }
        public List<StiDataBandColumn> Columns { get; private set; }

        /// <summary>
        /// Writes the whole band as a single HTML table with one row per data row, whereas a
        /// Stimulsoft data band repeats its own child components once for each row of its data
        /// source.
        /// </summary>
        internal override void Render(StiReport report, StringBuilder html)
        {
            StiRegisteredData data = report.FindData(DataSourceName);
            var columns = Columns.Count > 0 ? Columns
                : data == null ? new List<StiDataBandColumn>() : data.Columns.Select(c => new StiDataBandColumn { Field = c.Key }).ToList();
            html.Append("<table class=\"stiDataBand\" border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            if (!string.IsNullOrEmpty(Title))
                html.Append("<caption>").Append(HttpUtility.HtmlEncode(Title)).Append("</caption>");
            html.Append("<thead><tr>");
            foreach (StiDataBandColumn column in columns)
                html.Append("<th>").Append(HttpUtility.HtmlEncode(column.Header ?? column.Field)).Append("</th>");
            html.Append("</tr></thead><tbody>");
            if (data != null)
                foreach (object row in data.Rows)
                {
                    html.Append("<tr>");
                    foreach (StiDataBandColumn column in columns)
                    {
                        object value = data.GetValue(row, column.Field);
                        string text = value == null || value is DBNull ? "" : string.IsNullOrEmpty(column.Format)
                            ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, column.Format, value);
                        html.Append("<td>").Append(HttpUtility.HtmlEncode(text)).Append("</td>");
                    }
                    html.Append("</tr>");
                }
            html.Append("</tbody></table>");
        }
    }
}
