/*
 * Shows a user-built report whose template and data both come from session. Page_Load loads the
 * template bytes from Session["Report"] on every request, clears its saved connections and hands
 * it to the viewer without data. StiWebViewer_OnGetReportData receives the viewer's report,
 * registers the first table of Session["ReportData"] as a business object and renders it. That
 * handler also stores the report in _stiReport, which UpdateBusinessObjectsColumns reads, so that
 * method needs the handler to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using BRIRARIA.ReportGenerator.Data;
using Briraria.WebKart.Domain.LockControl;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.Helper;
using Stimulsoft.Report;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan.reports
{
    public partial class CustomReportView : BasePage
    {
        /// <summary>
        /// Set only in StiWebViewer_OnGetReportData and null until then.
        /// </summary>
        private StiReport _stiReport;
        protected void Page_Load(object sender, EventArgs e)
        {
             // There is no IsPostBack check, so the template is reloaded from session on every
             // request.
             var rep= (RepGenReport)Session["Report"];
             var sr = new StiReport();
             sr.Load(rep.DesignerBytes);
             sr.Dictionary.Databases.Clear();
             sr.Dictionary.DataSources.Clear();
            StiWebViewer1.Report = sr;
        }
        /// <summary>
        /// i stops at Count - 2, so every child business object except the last is visited. A
        /// property whose type is not a system type is matched by its lowercased short type name
        /// against the child's name; a property of type Ns.Employee, for example, matches a child
        /// named "Employee". On a match, the system-typed properties of each of that type's
        /// properties become columns.
        /// </summary>
        private void UpdateBusinessObjectsColumns(PropertyInfo[] propertyList)
        {
            for (int i = 0; i < _stiReport.Dictionary.BusinessObjects[0].BusinessObjects.Count - 1; i++)
            {
                foreach (PropertyInfo p in propertyList)
                {
                    string[] pType = p.PropertyType.FullName.ToLower().Split('.');
                    if (!StiReportHelper.PropIsSystemType(pType.Last()))
                    {
                        var x1 = p.PropertyType.GetProperties();
                        foreach (PropertyInfo p1 in x1)
                        {
                            if (_stiReport.Dictionary.BusinessObjects[0].BusinessObjects[i].Name.ToLower() ==
                                pType.Last().ToLower())
                            {
                                var x2 = p1.PropertyType.GetProperties();
                                foreach (PropertyInfo prop in x2)
                                {
                                    var propType = prop.PropertyType.FullName.ToLower();
                                    if (StiReportHelper.PropIsSystemType(propType))
                                    {
                                        _stiReport.Dictionary.BusinessObjects[0].BusinessObjects[i].Columns
                                            .Add(prop.Name, prop.PropertyType);
                                    }
                                    else
                                    {
                                        UpdateBusinessObjectsColumns(prop.GetType().GetProperties());
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        protected void StiWebViewer_OnGetReportData(object sender, Stimulsoft.Report.Web.StiReportDataEventArgs e)
        {
            var reportTemplate = (RepGenReport)Session["Report"];
            var dataSource = (System.Data.DataSet)Session["ReportData"];
            _stiReport = e.Report;
            var assemblyFiles = new List<string>
            {
                "System.Drawing",  "System.Windows.Forms", "System.Data", "System"
            };
            // Replaces the report's referenced assembly list with these four names.
            e.Report.ReferencedAssemblies = assemblyFiles.ToArray();
            // Only the first table is registered, under the template table's name; a data set with
            // no tables registers nothing.
            var dsList = dataSource.Tables.Cast<object>().ToList();
            if (dsList.Any())
            {
                e.Report.RegBusinessObject("Database", reportTemplate.ReportGeneratorTable.Name,
                    dsList.First());
            }
            e.Report.ReportAuthor = BasePage.Lock.WebKartLockAdaptor.CustomerName;
            e.Report.ReportDescription = BrirariaUtility.TodayDate()[3].ToString();
            // Business objects are synchronized first, then the rest of the dictionary, and only
            // then is the report rendered.
            e.Report.Dictionary.SynchronizeBusinessObjects(0);
            e.Report.Dictionary.Synchronize();
            e.Report.Render();
        }
    }
}
