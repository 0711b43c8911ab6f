/*
 * Lets a user grant or revoke access to custom reports for personnel, one report zone at a time.
 * Page_Load rebuilds the report provider and zone manager on every request, before any event
 * handler runs, because loading zones and report lists reads them. The chosen person number is
 * carried between postbacks in ViewState["Perno"]. It holds "-1" for the all-sections entry, is
 * empty after picking a section, and holds a grid row's number after a row click. Saving and
 * deleting both build Perno/ReportId tables covering every report listed for the current zone, so
 * changes reach only that zone's reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using BRIRARIA.ReportGenerator.Data;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.StiClassess;
using BRIRARIA.ReportGenerator.Data.StiInterfaces;
using BRIRARIA.ReportGenerator.WinKart;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public class ReportPermission : BasePage
    {
        List<RepGenZone> _loadedZoneList = new List<RepGenZone>();

        /// <summary>
        /// Created fresh on every request in Page_Load; GetReportList copies its connection string.
        /// </summary>
        IRepGenProvider _iprovider;
        IStiReportDataManager _reportManager;
        /// <summary>
        /// Assigned only when GetReportList finds no cached list in view state.
        /// </summary>
        RepGenPersistanceProvider _repGenProvider;

        protected Label lblMsg;
        protected Label lblChangeMsg;
        protected Panel pnlSections;
        protected DropDownList ddlSections;
        protected Panel Panel2;
        protected DropDownList ddlZone;
        protected CheckBoxList chkReport;
        protected RadGrid grdPersonel;
        protected Button btnSetPermission;
        protected Button btnDeletePermission;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;

        protected void Page_Load(object sender, EventArgs e)
        {
            _iprovider = new RepGenProvider();
            var dBconnection = BrirariaDbConnection.CreatedConnectionSting();
            _iprovider.DbName = dBconnection.WinKartDBname;
            // Takes the element at index 4 of TodayDate() as the current year string.
            _iprovider.CurYear = BrirariaUtility.TodayDate()[4].ToString();
            // Embeds the current user's number right-aligned in ten characters, e.g. "123" becomes
            // seven spaces followed by "123".
            _iprovider.TempTableName = string.Format("UserId={0}", PersonnelNo.PadLeft(10));
            _iprovider.UserName = dBconnection.WinKartDbUsername;
            _iprovider.Password = dBconnection.WinkartDbPassword;
            _iprovider.ServerName = dBconnection.ServerName;
            
            _reportManager = new StiReportDataManager();
            // Must run before LoadZone, which reads the zones from _reportManager.ZoneList.
            _iprovider.InitializeFixZone(_reportManager);

            // The control filling below runs on the first request only; postbacks go through the
            // event handlers.
            if (IsPostBack) return;
            
            pnlSections.Visible = true;
            LoadSectionList();
            // LoadSectionList adds the "-1" all-sections entry first, so the stored person number
            // starts as "-1".
            ViewState["Perno"] = ddlSections.SelectedValue;
            LoadZone();
            LoadReport();
            LoadReportPermission(ddlSections.SelectedValue);
        }

        /// <summary>
        /// Replaces the chosen people's permissions for the reports listed in the current zone.
        /// Each listed report is first deleted for each person, then only the checked ones are
        /// inserted. With 2 people and 3 listed reports, 1 of them checked, the delete table gets 6
        /// rows and the insert table 2.
        /// </summary>
        protected void SetPermissionClick(object sender, EventArgs e)
        {
           var ds = new DataSet();
            var dtPermission = new DataTable { TableName = "ReportPermission" };
            dtPermission.Columns.Add("Perno");
            dtPermission.Columns.Add("ReportId");

            // The column is named "ReportID" while rows write "ReportId"; DataTable falls back to
            // a case-insensitive column lookup, so both names reach the same column.
            var dtRemovePermisssions = new DataTable();
            dtRemovePermisssions.Columns.Add("Perno");
            dtRemovePermisssions.Columns.Add("ReportID");
            
            List<string> personels;
            // A specific section needs at least one selected grid row; the all-sections entry
            // instead takes every person returned by getSectionPermissions.
            if (ddlSections.SelectedValue != "-1")
            {
                if (grdPersonel.SelectedItems.Count == 0)
                {
                    lblChangeMsg.Text = "حداقل یکی از پرسنل بخش باید انتخاب شوند";
                    return ;
                }
                // Grid keys hold Farsi digits (PersonelNeedDataSource converts them), so they are
                // turned back into Latin digits before being stored.
                personels =
                    grdPersonel.SelectedItems.OfType<GridDataItem>().ToList().Select(
                        x =>
                        BrirariaUtility.ConevertFarsiNumberToLatin(
                            grdPersonel.MasterTableView.DataKeyValues[x.ItemIndex]["PerNo"].ToString())).ToList();
            }
            else
            {
                personels = Personels.getSectionPermissions(ddlSections.SelectedValue,PersonnelNo).Tables[0].Rows
                        .Cast<DataRow>()
                        .Select(t => t["PerNo"].ToString()).ToList();
            }

            foreach (var perno in personels)
            {
                var allCheckBoxes = chkReport.Items.Cast<ListItem>();
                var listItems = allCheckBoxes as ListItem[] ?? allCheckBoxes.ToArray();
                listItems.ToList().ForEach(t=>
                {
                var r = dtRemovePermisssions.NewRow();
                r["Perno"] = perno;
                r["ReportId"] = t.Value;
                dtRemovePermisssions.Rows.Add(r);
                });
                listItems.Where(t1 => t1.Selected).ToList().ForEach(t =>
                    {
                        var row = dtPermission.NewRow();
                        row["Perno"] = perno;
                        row["ReportId"] = t.Value;
                        dtPermission.Rows.Add(row);
                    });
            }
            
            ds.Tables.Add(dtPermission);
            // Delete has to run before Insert, otherwise the checked reports just inserted would
            // be removed again.
            Briraria.WebKart.Domain.ReportPermission.Delete(dtRemovePermisssions);
            if (Briraria.WebKart.Domain.ReportPermission.Insert(ds))
                lblMsg.Text = "عملیات به روزرسانی دسترسی به گزاشات سفارشی با موفقیت انجام شد";
        }
        
        /// <summary>
        /// Picks people the same way SetPermissionClick does, then removes their permission rows
        /// for every report listed in the current zone, checked or not; the success message is set
        /// once Delete returns.
        /// </summary>
        protected void DeletePermissionClick(object sender, EventArgs e)
        {

            var dtPermission = new DataTable { TableName = "ReportPermission" };
            dtPermission.Clear();
            dtPermission.Columns.Add("Perno");
            dtPermission.Columns.Add("ReportId");

            DataTable dtRemovePermisssions = new DataTable();
            dtRemovePermisssions.Columns.Add("Perno");
            dtRemovePermisssions.Columns.Add("ReportID");
            List<string> personels;
            if (ddlSections.SelectedValue != "-1")
            {
                if (grdPersonel.SelectedItems.Count == 0)
                {
                    lblChangeMsg.Text = "حداقل یکی از پرسنل بخش باید انتخاب شوند";
                    return ;
                }
                personels =
                    grdPersonel.SelectedItems.OfType<GridDataItem>().ToList().Select(
                        x =>
                        BrirariaUtility.ConevertFarsiNumberToLatin(
                            grdPersonel.MasterTableView.DataKeyValues[x.ItemIndex]["PerNo"].ToString())).ToList();
            }
            else
            {
                personels = Personels.getSectionPermissions(ddlSections.SelectedValue, PersonnelNo).Tables[0].Rows
                                   .Cast<DataRow>()
                        .Select(t => t["PerNo"].ToString()).ToList();
            }
            foreach (var perno in personels)
            {
                var Seleted = chkReport.Items.Cast<ListItem>();
                var listItems = Seleted as ListItem[] ?? Seleted.ToArray();
                listItems.ToList().ForEach(t =>
                {
                    DataRow r = dtRemovePermisssions.NewRow();
                    r["Perno"] = perno;
                    r["ReportId"] = t.Value;
                    dtRemovePermisssions.Rows.Add(r);
                });
               
            }
            Briraria.WebKart.Domain.ReportPermission.Delete(dtRemovePermisssions);
            lblMsg.Text = "عملیات به روزرسانی دسترسی به گزاشات سفارشی با موفقیت انجام شد";
        }

        /// <summary>
        /// As the grid's NeedDataSource handler it also runs after Rebind; person numbers are shown
        /// in Farsi digits, which the click handlers convert back to Latin.
        /// </summary>
        protected void PersonelNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            grdPersonel.DataSource =Personels.getSectionPermissions(ddlSections.SelectedValue,PersonnelNo).Tables[0].Rows
                       .OfType<DataRow>().Select(x=>new
                           {
                               PerNo=BrirariaUtility.ConevertLatinNumberToFarsi(x["PERNO"].ToString()),
                               PersonName=x["PersonName"].ToString(),
                               HasPermission=x["havePermission"].ToString()
                           }).ToList();
        }
        
        /// <summary>
        /// Choosing all sections hides the grid and stores "-1". Choosing a section shows the grid
        /// and clears the stored person, so no report is checked until a row is clicked, then
        /// rebinds the grid through PersonelNeedDataSource.
        /// </summary>
        protected void SectionsSelectedIndexChanged(object sender, EventArgs e)
        {
            lblMsg.Text = string.Empty;
            lblChangeMsg.Text = string.Empty;
            if (ddlSections.SelectedItem.Value == "-1")
            {
                LoadZone();
                LoadReportPermission(ddlSections.SelectedValue);
                grdPersonel.Visible = false;
                ViewState["Perno"] = "-1";
            }
            else
            {
                chkReport.ClearSelection();
                LoadZone();
                grdPersonel.Visible = true;
                ViewState["Perno"] = string.Empty;
                grdPersonel.Rebind();
            }

        }

        
        /// <summary>
        /// A row click selects that row and stores its number in Latin digits for later zone
        /// changes. It then reloads the zones, the reports and that person's checked reports.
        /// </summary>
        protected void PersonelItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                var item = e.Item as GridDataItem;
                e.Item.Selected = true;
                var perno = BrirariaUtility.ConevertFarsiNumberToLatin(item["PerNo"].Text);
                ViewState["Perno"] = perno;
                LoadZone();
                LoadReport();
                LoadReportPermission(perno);
            }
        }

        /// <summary>
        /// The stored person number may be "-1", empty or a clicked person's number;
        /// LoadReportPermission checks nothing when it is empty.
        /// </summary>
        protected void ZonesSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadReport();
            LoadReportPermission(ViewState["Perno"] as string);
        }

        void LoadZone()
        {
            // Clearing first keeps repeated calls from leaving earlier zone items in the list.
            ddlZone.Items.Clear();
            var query = _reportManager.ZoneList.Select(t => new { key = t.Id, val = t.Name });
            ddlZone.DataSource = query;
            ddlZone.DataBind();
        }

        void LoadReport()
        {
            // Needs a selected zone; an empty selection would make Convert.ToInt32 throw a
            // FormatException.
            var zoneId = Convert.ToInt32(ddlZone.SelectedValue);
            var reportList = GetReportList(zoneId);
            // When the zone has no reports the data source is not assigned, so the cleared list
            // binds no items unless a source was set earlier in the same request.
            if (reportList.Count > 0)
            {
                var verificationList =
                    reportList.Select(t => new { key = t.Key, val = t.Value });
                chkReport.DataSource = verificationList;
            }
            chkReport.Items.Clear();
            chkReport.DataBind();
        }

        /// <summary>
        /// Caches each zone's report id/title dictionary in view state under "ReportList" plus the
        /// zone id, e.g. "ReportList3" for zone 3, so the database is read once per zone while this
        /// page's view state lives. A cached empty dictionary is not null and is reused too.
        /// </summary>
        Dictionary<long , string> GetReportList(int zoneId)
        {
            var reportList = ViewState["ReportList" + zoneId] as Dictionary<long, string>;
            if (reportList == null)
            {
                _repGenProvider = new RepGenPersistanceProvider();
                _repGenProvider.ConnectionString = _iprovider.ConnectionString;
                reportList = _repGenProvider.LoadReportsList(zoneId, true);
                ViewState["ReportList" + zoneId] = reportList;
            }
            return reportList;
        }

        /// <summary>
        /// The all-sections entry with value "-1" goes ahead of the section rows, which use CODE as
        /// value and NAME as text.
        /// </summary>
        void LoadSectionList()
        {
            var sectionDS = Sections.AllSection();
            var li = new ListItem { Text = "تمام قسمت ها", Value = "-1" };
            ddlSections.Items.Add(li);
            foreach (DataRow dt in sectionDS.Tables[0].Rows)
                ddlSections.Items.Add(new ListItem(dt["NAME"].ToString(), dt["CODE"].ToString()));
        }

        /// <summary>
        /// Hides the report list when no zone is selected. Otherwise it clears the checks and, for
        /// a non-empty person number, checks each listed report whose value appears in the result
        /// of GetPermission. Permissions for reports outside the current zone match no item and are
        /// ignored.
        /// </summary>
        void LoadReportPermission(string perno)
        {
           
                if (string.IsNullOrEmpty(ddlZone.SelectedValue))
                    chkReport.Visible = false;
                else
                {
                    chkReport.Visible = true;
                    
                    chkReport.ClearSelection();
                    if (!string.IsNullOrEmpty(perno))
                    {
                        var zoneId = Convert.ToInt32(ddlZone.SelectedValue);
                        var resultedRport = Briraria.WebKart.Domain.ReportPermission.GetPermission(perno);
                        if (resultedRport != null && resultedRport.Count > 0)
                        {
                            for (int i = 0; i < chkReport.Items.Count; i++)
                            {
                                if (resultedRport.Contains(chkReport.Items[i].Value))
                                {
                                    chkReport.Items[i].Selected = true;
                                }
                            }
                        }
                    }
                }
        }
        
    }
}
