// Stand-in for Stimulsoft.Report.StiReport: keeps the data a page registers (RegData, RegBusinessObject),
// reads a report template (Load) and renders the registered data as plain HTML laid out by the template's
// data bands (Render). ExportDocument writes that HTML as a document: for StiExportFormat.Excel it is an
// HTML table file, which Excel opens; for StiExportFormat.Pdf it is the same HTML content too, because no
// package served here writes Persian (right-to-left, joined) text into a PDF.
//
// Template (.mrt) form read by this stand-in: a small XML file (UTF-8); the root element may have any name.
//
//   <Report Title="report title" RightToLeft="true">
//     <Text>a line of text; {Source.Column} is the value of Column in the first row of the data registered
//           as Source; {ReportAuthor} and {ReportDescription} are the report's properties</Text>
//     <DataBand DataSource="Source" Title="optional caption">
//       <Column Field="Column" Header="column caption" Format="optional .NET format, e.g. {0:N0}" />
//       ...                         (a band without Column elements shows every column of its data)
//     </DataBand>
//     ...                           (Text and DataBand elements are shown in the order written)
//   </Report>
//
// "Source" is the name the data was registered under: a DataTable's TableName for RegData(table), the name
// given to RegData(name, data) (a DataSet registers each of its tables by TableName) or to
// RegBusinessObject(category, name, data). Names and columns are matched without regard to case.
// A template without any DataBand shows every registered data source with all its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report
{
    public enum StiExportFormat { Pdf, Excel }

    public class StiReport
    {
        readonly List<StiRegisteredData> registered = new List<StiRegisteredData>();
        readonly List<StiRegisteredData> businessObjects = new List<StiRegisteredData>();
        readonly List<StiComponent> components = new List<StiComponent>();

        public StiReport()
        {
            Dictionary = new StiDictionary(this);
            ReportAlias = "";
        }

        public StiDictionary Dictionary { get; private set; }
        public string[] ReferencedAssemblies { get; set; }
        public string ReportAuthor { get; set; }
        public string ReportDescription { get; set; }
        public string ReportAlias { get; set; }
        public bool RightToLeft { get; set; }

        /// <summary>The body of the rendered report (set by Render).</summary>
        public string RenderedHtml { get; private set; }

        internal IList<StiRegisteredData> RegisteredData { get { return registered; } }
        internal IList<StiRegisteredData> RegisteredBusinessObjects { get { return businessObjects; } }

        public void Load(string path)
        {
            using (var stream = File.OpenRead(path))
                Load(XDocument.Load(stream));
        }

        public void Load(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
                Load(XDocument.Load(stream));
        }

        void Load(XDocument document)
        {
            XElement root = document.Root;
            components.Clear();
            Dictionary.DataSources.Clear();
            ReportAlias = (string)root.Attribute("Title") ?? "";
            RightToLeft = !string.Equals((string)root.Attribute("RightToLeft"), "false", StringComparison.OrdinalIgnoreCase);
            foreach (XElement element in root.Elements())
            {
                if (element.Name.LocalName == "Text")
                    components.Add(new StiText { Text = element.Value });
                else if (element.Name.LocalName == "DataBand")
                {
                    var band = new StiDataBand { DataSourceName = (string)element.Attribute("DataSource") ?? "", Title = (string)element.Attribute("Title") };
                    foreach (XElement column in element.Elements("Column"))
                        band.Columns.Add(new StiDataBandColumn
                        {
                            Field = (string)column.Attribute("Field") ?? "",
                            Header = (string)column.Attribute("Header"),
                            Format = (string)column.Attribute("Format")
                        });
                    components.Add(band);
                }
            }
            RenderedHtml = null;
        }

        public void RegData(DataTable dataTable)
        {
            Register(registered, dataTable.TableName, dataTable);
        }

        public void RegData(string name, object data)
        {
            var dataSet = data as DataSet;
            if (dataSet != null)
                foreach (DataTable table in dataSet.Tables)
                    Register(registered, table.TableName, table);
            else
                Register(registered, name, data);
        }

        public void RegBusinessObject(string category, string name, object value)
        {
            Register(businessObjects, name, value, category);
        }

        static void Register(List<StiRegisteredData> list, string name, object data, string category = null)
        {
            list.RemoveAll(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            list.Add(new StiRegisteredData(name, category, data));
        }

        internal StiRegisteredData FindData(string name)
        {
            return registered.Concat(businessObjects).FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void Render()
        {
            var html = new StringBuilder();
            html.Append(RightToLeft ? "<div class=\"stiReport\" dir=\"rtl\">" : "<div class=\"stiReport\">");
            if (ReportAlias.Length > 0)
                html.Append("<h2>").Append(HttpUtility.HtmlEncode(Fill(ReportAlias))).Append("</h2>");
            var shown = components.Count > 0 && components.OfType<StiDataBand>().Any() ? components
                : components.Concat(registered.Concat(businessObjects).Select(d => (StiComponent)new StiDataBand { DataSourceName = d.Name, Title = d.Name })).ToList();
            foreach (StiComponent component in shown)
                component.Render(this, html);
            html.Append("</div>");
            RenderedHtml = html.ToString();
        }

        static readonly Regex Placeholder = new Regex(@"\{([^{}]+)\}");

        /// <summary>Replaces {Source.Column}, {ReportAuthor} and {ReportDescription} in a line of template text.</summary>
        internal string Fill(string text)
        {
            return Placeholder.Replace(text, m =>
            {
                string name = m.Groups[1].Value;
                if (name == "ReportAuthor") return ReportAuthor ?? "";
                if (name == "ReportDescription") return ReportDescription ?? "";
                int dot = name.IndexOf('.');
                StiRegisteredData data = dot < 0 ? null : FindData(name.Substring(0, dot));
                object row = data == null ? null : data.Rows.FirstOrDefault();
                return row == null ? "" : Convert.ToString(data.GetValue(row, name.Substring(dot + 1)), CultureInfo.CurrentCulture);
            });
        }

        public void ExportDocument(StiExportFormat format, Stream stream)
        {
            if (RenderedHtml == null)
                Render();
            new StiHtmlExportService().ExportHtml(this, stream);
        }
    }

    /// <summary>Data registered with the report, read as rows of columns.</summary>
    internal class StiRegisteredData
    {
        internal StiRegisteredData(string name, string category, object data)
        {
            Name = name;
            Category = category;
            Data = data;
        }

        internal string Name { get; private set; }
        internal string Category { get; private set; }
        internal object Data { get; private set; }

        DataTable Table
        {
            get { return Data is DataTable ? (DataTable)Data : Data is DataView ? ((DataView)Data).Table : null; }
        }

        internal IEnumerable<object> Rows
        {
            get
            {
                if (Data is DataTable)
                    return ((DataTable)Data).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
                if (Data is DataView)
                    return ((DataView)Data).Cast<DataRowView>().Select(v => (object)v.Row);
                if (Data is IEnumerable && !(Data is string))
                    return ((IEnumerable)Data).Cast<object>();
                return Data == null ? new object[0] : new[] { Data };
            }
        }

        /// <summary>Column names and types: the table's columns, or the public properties of the items.</summary>
        internal IList<KeyValuePair<string, Type>> Columns
        {
            get
            {
                if (Table != null)
                    return Table.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, Type>(c.ColumnName, c.DataType)).ToList();
                Type type = ItemType;
                if (type == null || IsSimple(type))
                    return new List<KeyValuePair<string, Type>> { new KeyValuePair<string, Type>("Value", type ?? typeof(object)) };
                return type.GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                    .Select(p => new KeyValuePair<string, Type>(p.Name, p.PropertyType)).ToList();
            }
        }

        internal Type ItemType
        {
            get
            {
                if (Data == null)
                    return null;
                Type type = Data.GetType();
                if (!(Data is IEnumerable) || Data is string)
                    return type;
                Type generic = type.GetInterfaces().Concat(new[] { type })
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                if (generic != null)
                    return generic.GetGenericArguments()[0];
                object first = Rows.FirstOrDefault();
                return first == null ? null : first.GetType();
            }
        }

        internal static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) ||
                type == typeof(TimeSpan) || type == typeof(Guid);
        }

        internal object GetValue(object row, string column)
        {
            var dataRow = row as DataRow;
            if (dataRow != null)
                return dataRow.Table.Columns.Contains(column) ? dataRow[column] : null;
            if (IsSimple(row.GetType()))
                return row;
            try
            {
                return DataBinderEval(row, column);
            }
            catch (HttpException)
            {
                return null;
            }
        }

        static object DataBinderEval(object row, string column)
        {
            return System.Web.UI.DataBinder.Eval(row, column);
        }
    }
}
