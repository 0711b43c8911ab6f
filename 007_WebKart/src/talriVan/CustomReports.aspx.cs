/*
 * Builds a filter form for a stored report the user picks, then runs that report. On first load it
 * fills the section, zone and report lists from the user's permissions and builds the filter rows
 * of the selected report. The report and its filter list are kept in session state so they survive
 * postbacks. The filter inputs are created in code, so SaveViewState stores the selected report id
 * and LoadViewState rebuilds the same controls before view state is restored. When a report is
 * requested, SetFilter copies posted values back into the filters by control id, GetFilter turns
 * them into a condition string, and the zone fills a DataSet that is passed through session to a
 * viewer window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.Data.StiClassess;
using Telerik.Web.UI;
using FilterConditionType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionType;
using FilterDataType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterDataType;

namespace WebKart.talriVan
{
    public partial class CustomReports : BasePage
    {
        #region properties
        /// <summary>
        /// گزارش انتخاب شده
        /// </summary>
        public static RepGenReport Report
        {
            // Stored in session state, so the value belongs to the user's session rather than to
            // one page instance. It is null until Page_Load assigns it on first load.
            get { return HttpContext.Current.Session["CustomReports.Report"] as RepGenReport; }
            set { HttpContext.Current.Session["CustomReports.Report"] = value; }
        }
        /// <summary>
        /// فیلتر های گزارش
        /// </summary>
        public static List<RepGenFilter> Filters
        {
            // Session-stored filters of the selected report, kept in the same order as the
            // Filter{n} controls that AddFilterControls builds. SetFilter depends on that order to
            // read the values back.
            get { return HttpContext.Current.Session["CustomReports.Filters"] as List<RepGenFilter>; }
            set { HttpContext.Current.Session["CustomReports.Filters"] = value; }
        }
        /// <summary>
        /// سرویس مربوط به گزارش ساز
        /// </summary>
        private BRIRARIA.ReportGenerator.WinKart.RepGenPersistanceProvider repGenProvider;
        /// <summary>
        /// عملیات گزارش ساز
        /// </summary>
        private BRIRARIA.ReportGenerator.Data.StiInterfaces.IRepGenProvider iprovider;
        /// <summary>
        /// اطلاعات مربوط به گزارش ساز
        /// </summary>
        private StiReportDataManager repManager;
        #endregion

        #region eventHandling
        /// <summary>
        /// رویداد بارگذاری اولیه صفحه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request, so a message shows only on the postback that set it.
            LblMessage.Text = string.Empty;

            // The provider fields are instance fields and are not persisted, so they are rebuilt
            // on every request before any handler uses them.
            InitializeReportGeneratorContents();

            if (!IsPostBack)
            {
                // New session objects on first load replace whatever an earlier visit to the page
                // left in the session.
                Report = new RepGenReport();
                Filters = new List<RepGenFilter>();
                // The order matters. LoadReports reads ddlZone's selection, so zones must be bound
                // first. AddFilterControls reads ddlReports' selection, so reports must be bound
                // before it runs.
                this.FillDdlSection();
                LoadReportZone();
                LoadReports();
                Filters.Clear();
                if (!string.IsNullOrEmpty(ddlReports.SelectedValue))
                {

                    // Passing true makes AddFilterControls add each filter to Filters as well as
                    // building its input controls.
                    AddFilterControls(Convert.ToInt32(ddlReports.SelectedValue), true);
                }


            }
        }

        /// <summary>
        /// راه اندازی اولیه گزارش ساز
        /// </summary>
        private void InitializeReportGeneratorContents()
        {
            iprovider = new BRIRARIA.ReportGenerator.WinKart.RepGenProvider();
            var connect = BrirariaDbConnection.CreatedConnectionSting();
            iprovider.DbName = connect.WinKartDBname;
            // CurYear is the element at position 4 of TodayDate's result, as text. The temp table
            // name embeds the personnel number left-padded to ten characters; for example, "123"
            // becomes seven spaces followed by "123".
            iprovider.CurYear = BrirariaUtility.TodayDate()[4].ToString();
            iprovider.TempTableName = String.Format("UserId={0}", BasePage.PersonnelNo.PadLeft(10));
            iprovider.UserName = connect.WinKartDbUsername;
            iprovider.Password = connect.WinkartDbPassword;
            iprovider.ServerName = connect.ServerName;

            // The persistence provider reuses the connection string that iprovider builds from the
            // settings above, so it must be created after them.
            repGenProvider = new BRIRARIA.ReportGenerator.WinKart.RepGenPersistanceProvider();
            repGenProvider.ConnectionString = iprovider.ConnectionString;

            repManager = new StiReportDataManager();
            // Fills repManager, whose ZoneList is read later by LoadReportZone and GetReportClick.
            iprovider.InitializeFixZone(repManager);
        }

        /// <summary>
        /// Saves a two-slot array. Slot 0 holds the selected report id, or null when nothing is
        /// selected. Slot 1 holds the ordinary view state. This lets LoadViewState rebuild the
        /// dynamic filter controls on the next postback.
        /// </summary>
        protected override Object SaveViewState()
        {
            object[] allStates = new object[2];

            if (!string.IsNullOrEmpty(ddlReports.SelectedValue))
                allStates[0] = int.Parse(ddlReports.SelectedValue);
            allStates[1] = base.SaveViewState();

            return allStates;
        }

        protected override void LoadViewState(Object savedState)
        {


            // Any other shape, such as state not written by SaveViewState above, goes straight to
            // the base class.
            if (savedState is Object[] && ((Object[])savedState).Length == 2)
            {
                var statesArray = (Object[])savedState;

                // The filter controls are rebuilt here, before base.LoadViewState and before
                // postback data is applied. That way their view state and posted values find
                // controls with matching IDs. Passing false stops Filters from gaining a second
                // copy of each filter.
                if (statesArray[0] != null)
                {
                    Int32 selectedReportIndex = int.Parse(statesArray[0].ToString());
                    //تجمیع مقدار ایندکس گزارش انتخاب شده با استحصال کنترل های فیلتر مربوط به آن گزارش
                    AddFilterControls(selectedReportIndex, false);
                }
                //بروز رسانی مقدار وضعیت فعلی صفحه
                base.LoadViewState(statesArray[1]);
            }
            else
            {
                base.LoadViewState(savedState);
            }
        }

        /// <summary>
        /// رویداد تغییر حوزه گزارش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ZoneSelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds ddlReports for the newly selected zone. The old filter list and the table
            // rows rebuilt in LoadViewState for the previous report are then removed.
            LoadReports();
            Filters.Clear();
            tblFilter.Rows.Clear();
            // When the new zone lists no permitted report, SelectedValue is empty and no filter
            // controls are built.
            if (!string.IsNullOrEmpty(ddlReports.SelectedValue))
                AddFilterControls(Convert.ToInt32(ddlReports.SelectedValue), true);
        }

        /// <summary>
        /// رویداد تغییر انتخاب گزارش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ReportsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Filters is emptied before AddFilterControls adds to it again. The rows rebuilt in
            // LoadViewState for the previously selected report are removed, so only the new
            // report's rows remain.
            Filters.Clear();
            tblFilter.Rows.Clear();
            AddFilterControls(Convert.ToInt32(ddlReports.SelectedValue), true);
        }

        /// <summary>
        /// اضافه کردن کنترل های فیلترینگ گزارش
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="addFilter"></param>
        private void AddFilterControls(int reportId, bool addFilter)
        {
            // This method is also called from LoadViewState, which runs before Page_Load on a
            // postback. The provider fields may not exist yet at that point, so they are built
            // here first.
            InitializeReportGeneratorContents();
            // The report is reloaded by id on every call, including view state rebuilds, and
            // replaces the copy in session.
            Report = repGenProvider.LoadReport(reportId, true);
            // Numbers the input controls Filter0, Filter1 and so on. SetFilter walks Filters with
            // the same counting, so both must advance in exactly the same way.
            int index = 0;

            // Only fields with at least one filter get rows. Each such field gets a header row
            // with its alias, one row per filter, and then a separator row.
            Report.ReportGeneratorTable.ReportGeneratorFields.Cast<RepGenField>()
                   .Where(t => t.FilterList.Any())
                   .ToList()
                   .ForEach((repGenField) =>
                       {
                           var row = new TableRow();

                           var filterDescCell = new TableCell { CssClass = "CenterTD" };
                           filterDescCell.Controls.Add(new Label { Text = repGenField.Alias });

                           var filterCell = new TableCell { ColumnSpan = 3, CssClass = "RightTD" };

                           // The alias cell is added after the three-column input cell, so it is
                           // the last cell in the header row.
                           row.Cells.Add(filterCell);
                           row.Cells.Add(filterDescCell);

                           tblFilter.Rows.Add(row);

                           //add filters
                           repGenField.FilterList.ForEach((IReportGeneratorFilter filter) =>
                           {
                               // True only on first load or after a selection change. On a view
                               // state rebuild the filters are already in the session list.
                               if (addFilter)
                                   Filters.Add((RepGenFilter)filter);

                               FilterDataType filterDataType = filter.FilterDataType;

                               var row1 = new TableRow();
                               var filterDescCell1 = new TableCell { CssClass = "LeftTD" };
                               // The condition label is the resource text looked up by the
                               // condition type's name, followed by a colon.
                               filterDescCell1.Controls.Add(new Label
                               {
                                   Text = new brirariaWinkartClass.BrirariaResourceManager().GetProperty(filter.FilterConditionType.ToString()) + ":"
                               });

                               var filterCell1 = new TableCell { CssClass = "RightTD" };
                               var filterCell2 = new TableCell { CssClass = "CenterTD" };
                               var filterCell3 = new TableCell { CssClass = "RightTD", Width = Unit.Pixel(100) };

                               // Exactly one of the following branches builds the first input. A
                               // date-flagged String filter skips the plain text branch and gets
                               // the date text box further down.
                               if (filterDataType == FilterDataType.Boolean)
                               {
                                   // A null Value1 converts to an unchecked box.
                                   var filterTextBox = new CheckBox
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Checked = Convert.ToBoolean(filter.Value1),
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                   filterCell1.Controls.Add(filterTextBox);
                               }

                               if (filterDataType == FilterDataType.String && !filter.IsDateType)
                               {
                                   var filterTextBox = new TextBox()
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Text = filter.Value1,
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                   filterCell1.Controls.Add(filterTextBox);
                               }

                               if (filterDataType == FilterDataType.Number || filterDataType == FilterDataType.Currency)
                               {
                                   RadNumericTextBox filterTextBox = new RadNumericTextBox
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Value = string.IsNullOrEmpty(filter.Value1) ? 0 : Convert.ToDouble(filter.Value1),
                                           ShowSpinButtons = true,
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                   filterCell1.Controls.Add(filterTextBox);
                               }

                               if (filterDataType == FilterDataType.Date || filter.IsDateType)
                               {
                                   // Only the first ten characters of a longer stored value are
                                   // shown; for example, a 16-character value keeps characters 0
                                   // to 9. Null or shorter values are shown as they are.
                                   var filterTextBox = new TextBox
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Text = filter.Value1 != null && filter.Value1.Length > 10 ? filter.Value1.Substring(0, 10) : filter.Value1,
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                   filterCell1.Controls.Add(filterTextBox);
                               }
                               // Range conditions get a second input in the third cell, with a
                               // separator label between the two inputs. index advances once here
                               // and once more at the end, so a range filter uses two consecutive
                               // numbers. For example, it gets Filter3 and Filter4, and the label
                               // gets the ID 4Filter3.
                               if (filter.FilterConditionType == FilterConditionType.Between || filter.FilterConditionType == FilterConditionType.NotBetween)
                               {
                                   filterCell2.Controls.Add(new Label { ID = String.Format("4Filter{0}", index), Text = "و" });
                                   index++;

                                   if (filterDataType == FilterDataType.String && !filter.IsDateType)
                                   {
                                       var filterTextBox2 = new TextBox()
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Text = filter.Value2,
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                       filterCell3.Controls.Add(filterTextBox2);
                                   }
                                   if (filterDataType == FilterDataType.Date || filter.IsDateType)
                                   {
                                       var filterTextBox2 = new TextBox
                                       {
                                           ID = String.Format("Filter{0}", index),
                                           Text = filter.Value2 != null && filter.Value2.Length > 10 ? filter.Value2.Substring(0, 10) : filter.Value2,
                                           ClientIDMode = ClientIDMode.Static
                                       };
                                       filterCell3.Controls.Add(filterTextBox2);
                                   }

                                   if (filterDataType == FilterDataType.Number || filterDataType == FilterDataType.Currency)
                                   {
                                       RadNumericTextBox filterTextBox2 = new RadNumericTextBox
                                           {
                                               ID = String.Format("Filter{0}", index),
                                               Value = string.IsNullOrEmpty(filter.Value2) ? 0 : Convert.ToDouble(filter.Value2),
                                               ShowSpinButtons = true,
                                               ClientIDMode = ClientIDMode.Static
                                           };
                                       filterCell3.Controls.Add(filterTextBox2);
                                   }
                               }

                               //add cells to row1
                               row1.Cells.Add(filterCell3);
                               // Cells go into the row in this order: second value, separator,
                               // first value, then the condition label.
                               row1.Cells.Add(filterCell2);
                               row1.Cells.Add(filterCell1);
                               row1.Cells.Add(filterDescCell1);

                               //add row1 to tbl
                               tblFilter.Rows.Add(row1);

                               // Moves past this filter's last input, which is the first input or,
                               // for a range, the second.
                               index++;
                           });

                           // A separator row spanning all four columns closes each field's block.
                           // The label emits the horizontal rule markup as its text.
                           var row2 = new TableRow();
                           var filterCell8 = new TableCell { CssClass = "RightTD", ColumnSpan = 4 };

                           filterCell8.Controls.Add(new Label
                           {
                               Text = "<hr style=\"color: Yellow; width: 500px\">"
                           });

                           row2.Cells.Add(filterCell8);

                           tblFilter.Rows.Add(row2);
                       });
            // The report button is shown once rows are built, even when the report has no
            // filterable fields.
            btnReport.Visible = true;
        }

        /// <summary>
        /// رویداد درخواست گزارش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GetReportClick(object sender, EventArgs e)
        {

            // A report with no designer data cannot be shown, so the request stops with a message.
            if (Report.DesignerBytes == null)
            {
                LblMessage.Text = "گزارش انتخاب شده خالی می باشد";
                return;
            }

            string message;
            // SetFilter must run before GetFilter. It copies the posted control values into
            // Filters, which GetFilter then reads.
            bool successSetFilter = SetFilter(out message);

            if (successSetFilter == false)
            {
                LblMessage.Text = message;
                return;
            }


            // A manager who picked option "1" records the chosen section; every other case is
            // recorded without a section. The same value "1" is what enables ddlSections in
            // rdbSelectType_OnSelectedIndexChanged.
            if (Personels.IsManagerPerson() && rdbSelectType.SelectedValue == "1")
                WebSelectedPerson.InsertSelectedPerson(BasePage.PersonnelNo, ddlSections.SelectedValue, true);
            else
                WebSelectedPerson.InsertSelectedPerson(BasePage.PersonnelNo, null, false);

            string curFilter = GetFilter(Filters);
            var ds = new System.Data.DataSet();
            // Looks up the selected zone id in repManager's ZoneList. If no zone matches, ds stays
            // empty but is still passed on.
            var zone = repManager.ZoneList.FirstOrDefault(t => t.Id == Convert.ToInt32(ddlZone.SelectedValue));
            this.iprovider.Initialize(repManager, null, null, false);

            if (zone != null)
                zone.ExecuteMethod(new object(), ds, curFilter, Filters.Cast<IReportGeneratorFilter>().ToList(), new List<object>(), new List<string>());

            // The DataSet and the report are handed through session under these keys to the page
            // that the startup script opens in a new window.
            Session["ReportData"] = ds;
            Session["Report"] = Report;
            ScriptManager.RegisterStartupScript(Page, typeof(Page), "OpenWindow", "window.open('../talriVan/reports/CustomReportView.aspx');", true);
        }
        #endregion

        #region privateMethod
        /// <summary>
        /// بارگذاری  گزارشات
        /// </summary>
        private void LoadReports()
        {
            // With no zone selected, ddlReports keeps its current items.
            if (!string.IsNullOrEmpty(ddlZone.SelectedValue))
            {
                int zoneId = Convert.ToInt32(ddlZone.SelectedValue);
                // Returns the report ids the user may see, as strings. They are parsed to long
                // below so they can join with the zone's report keys.
                var reportIdList = Briraria.WebKart.Domain.ReportPermission.GetPermission(PersonnelNo);
                var reportList = GetReportList(zoneId);
                // The inner join keeps only reports that are both in the zone and permitted, in
                // the zone list's order. Every permission entry that matches a key adds a row, so
                // an id listed twice appears twice.
                var publicReportList = reportList.Join(reportIdList, t => t.Key, u => long.Parse(u), (t, u) => new { t.Key, t.Value }).ToList();
                ddlReports.DataSource = publicReportList;
                ddlReports.DataBind();
            }
        }

        /// <summary>
        /// استحصال لیست گزارشات
        /// </summary>
        /// <param name="zoneId"></param>
        /// <returns></returns>
        private Dictionary<long, string> GetReportList(int zoneId)
        {
            // Report lists are cached in view state per zone under "ReportList" plus the zone id,
            // for example "ReportList7". Returning to a zone then reuses the stored list instead
            // of loading it again.
            var result = ViewState["ReportList" + zoneId.ToString()] as Dictionary<long, string>;
            if (result == null)
            {
                // Loads through a fresh persistence provider built on the current connection
                // string.
                repGenProvider = new BRIRARIA.ReportGenerator.WinKart.RepGenPersistanceProvider();
                repGenProvider.ConnectionString = iprovider.ConnectionString;
                result = repGenProvider.LoadReportsList(zoneId, true);
                ViewState["ReportList" + zoneId.ToString()] = result;
            }
            return result;

        }

        /// <summary>
        /// بارگذاری حوزه های گزارش
        /// </summary>
        private void LoadReportZone()
        {
            repGenProvider = new BRIRARIA.ReportGenerator.WinKart.RepGenPersistanceProvider();
            repGenProvider.ConnectionString = iprovider.ConnectionString;

            // Permission ids are read from the first column of each row of the first table, looked
            // up with the personnel number padded to ten characters.
            var list = Briraria.WebKart.Domain.ReportPermission.GetReportPermissionIds(PersonnelNo.PadLeft(10)).Tables[0];
            // Starts empty, so a user with no permission rows gets no zones.
            long[] reportIdsArray = new long[] { };
            if (list.Rows.Count > 0)
            {
                reportIdsArray = list.Rows.Cast<System.Data.DataRow>().Select(t => long.Parse(t[0].ToString())).ToArray();
            }

            var zoneToBind = new List<RepGenZone>();
            var zones = repManager.ZoneList.ToList();
            // A zone is listed only if at least one of its report keys is among the permitted ids.
            // A zone whose report list throws while loading is left out, and the loop moves on to
            // the next zone.
            zones.ForEach(t =>
                {
                    try
                    {
                        var reportList = repGenProvider.LoadReportsList(t.Id, true);

                        if (reportList.Keys.ToList().Any(u => reportIdsArray.Contains(u)))
                        {
                            zoneToBind.Add(t);
                        }
                    }
                    catch (Exception)
                    {
                    }
                });

            ddlZone.DataSource = zoneToBind;
            ddlZone.DataBind();
        }

        /// <summary>
        /// بارگذاری لیست واحد های سازمانی
        /// </summary>
        private void FillDdlSection()
        {
            // Section selection is set up only for users for whom IsManager returns true; for
            // anyone else the panel and list are left untouched.
            if (DataBase.IsManager(PersonnelNo))
            {
                System.Data.DataSet adminSectionDataSet = Sections.AdminDedicatedSection(PersonnelNo);
                if (adminSectionDataSet.Tables[0].Rows.Count == 0)
                    Response.Redirect("~", true);

                pnlSections.Visible = true;
                ddlSections.Visible = true;
                System.Data.DataSet sectionDataSet = Sections.AllSection();
                // If AllSection returns nothing, ddlSections stays empty even when
                // AdminDedicatedSection has rows. Each item shows NAME and uses CODE as its value.
                if (sectionDataSet != null && sectionDataSet.Tables[0].Rows.Count > 0)
                {
                    // When IsFreeOFGroupManager returns true, the AdminDedicatedSection rows are
                    // added first, followed by every AllSection row. Otherwise only the
                    // AdminDedicatedSection rows are added.
                    if (Personels.IsFreeOFGroupManager(PersonnelNo))
                    {
                        foreach (System.Data.DataRow dr in adminSectionDataSet.Tables[0].Rows)
                            this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

                        foreach (System.Data.DataRow dr in sectionDataSet.Tables[0].Rows)
                            this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                    }
                    else
                    {
                        foreach (System.Data.DataRow dr in adminSectionDataSet.Tables[0].Rows)
                            this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

                    }

                }
                else
                {
                    ddlSections.ClearSelection();
                    ddlSections.SelectedIndex = -1;
                }

            }
        }

        /// <summary>
        /// استحصال فیلتر ها
        /// </summary>
        /// <param name="curFilterList"></param>
        /// <returns></returns>
        private string GetFilter(IEnumerable<RepGenFilter> curFilterList)
        {
            
            // A null list gives null. An empty list, or one where no filter contributes, gives an
            // empty string.
            if (curFilterList == null)
                return null;
            string tmpStr = string.Empty;

            foreach (RepGenFilter filter in curFilterList)
            {
                // Filters with no field name or no first value are skipped entirely and add no
                // connector.
                if (!string.IsNullOrEmpty(filter.FieldName) && !string.IsNullOrEmpty(filter.Value1))
                {
                    if (!string.IsNullOrEmpty(tmpStr))
                        tmpStr += string.Format(" {0} ", filter.FilterModeType);

                    switch (filter.FilterConditionType)
                    {
                        case FilterConditionType.Equal:
                            // For field names containing "perno" in any letter case, Value1 is
                            // first left-padded with spaces to ten characters. This changes the
                            // filter in the session list as well, not just the query text.
                            if (filter.FieldName.ToLower().Contains("Perno".ToLower()))
                            {
                                AddDummyCharacters(filter, filter.Value1.Length);
                            }
                            // The value goes in single quotes after EscapeSqlValue doubles any
                            // quotes in it, so it's becomes 'it''s'. FieldName is inserted as it
                            // stands.
                            tmpStr += string.Format("{0} = '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.NotEqual:
                            if (filter.FieldName.ToLower().Contains("Perno".ToLower()))
                            {
                                AddDummyCharacters(filter, filter.Value1.Length);
                            }
                            tmpStr += string.Format("{0} <> '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.Contains:
                            if (filter.FieldName.ToLower().Contains("Perno".ToLower()))
                            {
                                AddDummyCharacters(filter, filter.Value1.Length);
                            }
                            // Contains wraps the value in % on both sides; LikeAtStart and
                            // LikeAtEnd put % on one side only.
                            tmpStr += string.Format("{0} like '%{1}%'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.NotContains:
                            if (filter.FieldName.ToLower().Contains("Perno".ToLower()))
                            {
                                AddDummyCharacters(filter, filter.Value1.Length);
                            }
                            tmpStr += string.Format("{0} not like '%{1}%'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.LikeAtStart:
                            if (filter.FieldName.ToLower().Contains("Perno".ToLower()))
                            {
                                AddDummyCharacters(filter, filter.Value1.Length);
                            }
                            tmpStr += string.Format("{0} like '{1}%'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.LikeAtEnd:
                            tmpStr += string.Format("{0} like '%{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.MoreThan:
                            tmpStr += string.Format("{0} > '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.MoreThanAndEqual:
                            tmpStr += string.Format("{0} >= '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.LessThan:
                            tmpStr += string.Format("{0} < '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.LessThanAndEqual:
                            tmpStr += string.Format("{0} <= '{1}'", filter.FieldName, EscapeSqlValue(filter.Value1));
                            break;
                        case FilterConditionType.Between:
                            // Only Value1 is tested above. Value2 is inserted as given, and a null
                            // Value2 formats as an empty string.
                            tmpStr += string.Format("{0} between '{1}' and '{2}'", filter.FieldName, EscapeSqlValue(filter.Value1), EscapeSqlValue(filter.Value2));
                            break;
                        case FilterConditionType.NotBetween:
                            tmpStr += string.Format("{0} not between '{1}' and '{2}'", filter.FieldName, EscapeSqlValue(filter.Value1), EscapeSqlValue(filter.Value2));
                            break;
                    }
                }
            }
            return tmpStr;
        }

        /// <summary>
        /// دو برابر کردن کوتیشن ها در مقدار فیلتر
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote, so a'b becomes a''b. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// اضافه کردن کاراکترهای فاصله برای جستجوی یکپارچه
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="length"></param>
        private void AddDummyCharacters(RepGenFilter filter, int length)
        {
            string tmpstr = string.Empty;
            // Pads to ten characters in total: a length of 4 adds 6 spaces. A length of 10 or more
            // adds none, because the loop bound is then zero or negative.
            for (int i = 0; i < 10 - length; i++)
            {
                tmpstr += " ";
            }

            // Changes the filter in place, so every later read of Value1 sees the padded value.
            filter.Value1 = tmpstr + filter.Value1;
        }

        /// <summary>
        /// تنظیم فیلتر ها
        /// </summary>
        /// <param name="message">پیام خطا</param>
        /// <returns> نتیجه عملیات</returns>
        private bool SetFilter(out string message)
        {
            // Any exception, such as a missing control or a control of an unexpected type,
            // produces the general error message and a false result.
            try
            {
                int index = 0;
                // index must follow the same sequence AddFilterControls used: one number per
                // filter, plus one extra for each range filter.
                foreach (var repFilter in Filters)
                {
                    //bool
                    if (repFilter.FilterDataType == FilterDataType.Boolean)
                    {
                        // The checks run in this order: Boolean first, then IsDateType before
                        // String. This matches how a date-flagged String filter was given a date
                        // text box.
                        repFilter.Value1 = ((CheckBox)panelFilter.FindControl("Filter" + index.ToString())).Checked.ToString();
                    }
                    //date
                    else if (repFilter.IsDateType)
                    {
                        repFilter.Value1 = ((TextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;
                        if (!BrirariaUtility.CheckDate(repFilter.Value1, false))
                        {
                            message = "تاریخ وارد شده معتبر نیست";
                            return false;
                        }
                    }
                    //string
                    else if (repFilter.FilterDataType == FilterDataType.String)
                    {
                        repFilter.Value1 = ((TextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;
                    }
                    //number
                    else if (repFilter.FilterDataType == FilterDataType.Currency || repFilter.FilterDataType == FilterDataType.Number)
                    {
                        // Stores the numeric box's Text, which must then pass
                        // BrirariaUtility.IsNumber.
                        repFilter.Value1 = ((RadNumericTextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;

                        if (false == BrirariaUtility.IsNumber(repFilter.Value1))
                        {
                            message = "فیلتر  عددی دارای مقدار معتبر نیستند";
                            return false;
                        }
                    }

                    #region between and not between

                    // Range filters read their second value from the next numbered control, using
                    // the same type checks as the first value.
                    if (repFilter.FilterConditionType == FilterConditionType.Between || repFilter.FilterConditionType == FilterConditionType.NotBetween)
                    {
                        index++;
                        //date
                        if (repFilter.IsDateType)
                        {
                            repFilter.Value2 = ((TextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;
                            if (!BrirariaUtility.CheckDate(repFilter.Value2, false))
                            {
                                message = "تاریخ وارد شده معتبر نیستند";
                                return false;
                            }
                        }
                        //string
                        else if (repFilter.FilterDataType == FilterDataType.String)
                        {
                            repFilter.Value2 = ((TextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;
                        }
                        //number
                        else if (repFilter.FilterDataType == FilterDataType.Currency || repFilter.FilterDataType == FilterDataType.Number)
                        {
                            repFilter.Value2 = ((RadNumericTextBox)panelFilter.FindControl("Filter" + index.ToString())).Text;

                            if (false == BrirariaUtility.IsNumber(repFilter.Value2))
                            {
                                message = "فیلتر  عددی دارای مقدار معتبر نیستند";
                                return false;
                            }
                        }
                    }

                    #endregion

                    // Steps to the first control of the next filter.
                    index++;
                }

                message = string.Empty;
                return true;

            }
            catch (Exception)
            {
                message = "خطا در مقدار فیلتر های گزارش رخ داده است.";
                return false;
            }
        }


        #endregion defined
        protected void rdbSelectType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Option "1" enables the section list. GetReportClick checks the same value before
            // passing the chosen section.
            ddlSections.Enabled = ((RadioButtonList)sender).SelectedItem.Value.Equals("1");
        }
    }
}
