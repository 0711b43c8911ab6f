// Stand-in for Telerik.Web.UI.RadGrid and GridTableView: a System.Web DataBoundControl that renders its data
// (DataSource, or DataSourceID such as an ObjectDataSource that pages itself) as a plain HTML <table>: a header
// row (sort links when AllowSorting), one GridDataItem per record, optional group header rows
// (GroupByExpressions) and nested-view rows (NestedViewTemplate), and a pager row when AllowPaging.
// The rows are made again from ViewState on post-back, so cells keep their text and controls their state.
// Events: NeedDataSource (first load, Rebind, after a page/sort command), ItemCreated, ItemDataBound,
// ItemCommand for every command (row clicks post back "RowClick" when ClientSettings.EnablePostBackOnRowClick),
// then SortCommand, PageIndexChanged, PageSizeChanged or EditCommand. ExportToExcel/ExportToWord send the
// rows as an HTML table with the Excel or Word content type (both programs open such a file).
//
// Declarative shape:
//   <telerik:RadGrid ID="grd" runat="server" AllowPaging="true" PageSize="20" AllowSorting="true"
//       AutoGenerateColumns="false" OnItemCommand="grd_ItemCommand" OnNeedDataSource="grd_NeedDataSource">
//     <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
//     <MasterTableView DataKeyNames="PerNo" AllowCustomSorting="false">
//       <Columns>
//         <telerik:GridBoundColumn DataField="PerNo" UniqueName="PerNo" HeaderText="..." />
//         <telerik:GridTemplateColumn UniqueName="CheckBoxTemplateColumn"><ItemTemplate>...</ItemTemplate></telerik:GridTemplateColumn>
//         <telerik:GridButtonColumn CommandName="Select" Text="..." UniqueName="..." />
//       </Columns>
//       <NestedViewTemplate>...</NestedViewTemplate>
//     </MasterTableView>
//   </telerik:RadGrid>
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class GridTableView : Table
    {
        readonly GridColumnCollection columns;

        internal GridTableView(RadGrid ownerGrid)
        {
            OwnerGrid = ownerGrid;
            columns = new GridColumnCollection(ownerGrid);
            GridLines = GridLines.Both;
            CellPadding = 3;
            DataKeyNames = new string[0];
        }

        public RadGrid OwnerGrid { get; private set; }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns { get { return columns; } }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridNestedViewItem)), Browsable(false)]
        public ITemplate NestedViewTemplate { get; set; }

        public bool AllowPaging { get { return OwnerGrid.AllowPaging; } set { OwnerGrid.AllowPaging = value; } }
        public bool AllowSorting { get { return OwnerGrid.AllowSorting; } set { OwnerGrid.AllowSorting = value; } }
        public int PageSize { get { return OwnerGrid.PageSize; } set { OwnerGrid.PageSize = value; } }
        public bool AutoGenerateColumns { get { return OwnerGrid.AutoGenerateColumns; } set { OwnerGrid.AutoGenerateColumns = value; } }

        /// <summary>When true the grid shows the records in the order given (the page sorts them itself).</summary>
        public bool AllowCustomSorting
        {
            get { object o = OwnerGrid.State["AllowCustomSorting"]; return o != null && (bool)o; }
            set { OwnerGrid.State["AllowCustomSorting"] = value; }
        }

        /// <summary>
        /// FilterExpression is only stored in this stub and binding never filters the rows by it,
        /// unlike Telerik, where the table view applies the expression to its data on the next
        /// bind.
        /// </summary>
        public string FilterExpression
        {
            get { return (string)OwnerGrid.State["FilterExpression"] ?? ""; }
            set { OwnerGrid.State["FilterExpression"] = value; }
        }

        /// <summary>
        /// Setting IsItemInserted only stores a flag in this stub and no insert row is ever built,
        /// unlike Telerik, where the table view shows its insert form after the next rebind.
        /// </summary>
        public bool IsItemInserted
        {
            get { object o = OwnerGrid.State["IsItemInserted"]; return o != null && (bool)o; }
            set { OwnerGrid.State["IsItemInserted"] = value; }
        }

        public GridSortExpressionCollection SortExpressions { get { return OwnerGrid.sortExpressions; } }
        public GridGroupByExpressionCollection GroupByExpressions { get { return OwnerGrid.groupByExpressions; } }

        public GridDataItemCollection Items
        {
            get
            {
                OwnerGrid.EnsureRows();
                return new GridDataItemCollection(Rows.OfType<GridDataItem>());
            }
        }

        public GridDataKeyArray DataKeyValues { get { return OwnerGrid.GetDataKeys(); } }

        public void ExportToExcel() { OwnerGrid.Export("application/vnd.ms-excel", ".xls"); }

        public void ExportToWord() { OwnerGrid.Export("application/msword", ".doc"); }

        internal void ResetRows(bool clearState)
        {
            Rows.Clear();
            if (clearState)
                ClearChildViewState();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter)), ParseChildren(true)]
    public class GridClientSettings
    {
        readonly GridClientSelecting selecting = new GridClientSelecting();
        public bool EnablePostBackOnRowClick { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridClientSelecting Selecting { get { return selecting; } }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridClientSelecting
    {
        public bool AllowRowSelect { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridExportSettings
    {
        public bool IgnorePaging { get; set; }
        public bool OpenInNewWindow { get; set; }
        public bool ExportOnlyData { get; set; }
        public string FileName { get; set; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : DataBoundControl, IPostBackEventHandler, INamingContainer
    {
        static readonly object NeedDataSourceKey = new object(), ItemCommandKey = new object(), SortCommandKey = new object(),
            PageIndexChangedKey = new object(), PageSizeChangedKey = new object(), EditCommandKey = new object(),
            ItemCreatedKey = new object(), ItemDataBoundKey = new object();

        readonly GridTableView masterTableView;
        readonly GridClientSettings clientSettings = new GridClientSettings();
        readonly GridExportSettings exportSettings = new GridExportSettings();
        internal readonly GridSortExpressionCollection sortExpressions = new GridSortExpressionCollection();
        internal readonly GridGroupByExpressionCollection groupByExpressions = new GridGroupByExpressionCollection();
        readonly GridIndexCollection editIndexes = new GridIndexCollection();
        List<GridColumn> shownColumns = new List<GridColumn>();
        bool boundInRequest;

        public RadGrid()
        {
            masterTableView = new GridTableView(this) { ID = "MasterTable" };
            Controls.Add(masterTableView);
        }

        internal StateBag State { get { return ViewState; } }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridTableView MasterTableView { get { return masterTableView; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridClientSettings ClientSettings { get { return clientSettings; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridExportSettings ExportSettings { get { return exportSettings; } }

        public GridColumnCollection Columns { get { return masterTableView.Columns; } }

        public GridDataItemCollection Items { get { return masterTableView.Items; } }

        public GridItemCollection SelectedItems
        {
            get
            {
                EnsureRows();
                return new GridItemCollection(masterTableView.Rows.OfType<GridDataItem>().Where(i => i.Selected).Cast<GridItem>());
            }
        }

        public GridIndexCollection SelectedIndexes
        {
            get
            {
                var indexes = new GridIndexCollection();
                foreach (GridItem item in SelectedItems)
                    indexes.Add(item.ItemIndex.ToString(CultureInfo.InvariantCulture));
                return indexes;
            }
        }

        /// <summary>
        /// Indexes added here are kept across post-backs, but this stub never draws a row as an
        /// edit form, unlike Telerik, where each listed item index is rendered in edit mode.
        /// </summary>
        public GridIndexCollection EditIndexes { get { return editIndexes; } }

        public bool AllowPaging { get { return GetBool("AllowPaging", false); } set { ViewState["AllowPaging"] = value; } }
        public bool AllowSorting { get { return GetBool("AllowSorting", false); } set { ViewState["AllowSorting"] = value; } }
        public bool AutoGenerateColumns { get { return GetBool("AutoGenerateColumns", true); } set { ViewState["AutoGenerateColumns"] = value; } }
        public bool AllowMultiRowSelection { get { return GetBool("AllowMultiRowSelection", false); } set { ViewState["AllowMultiRowSelection"] = value; } }
        public int PageSize { get { return GetInt("PageSize", 10); } set { ViewState["PageSize"] = value; } }
        public int CurrentPageIndex { get { return GetInt("CurrentPageIndex", 0); } set { ViewState["CurrentPageIndex"] = value; } }

        bool GetBool(string key, bool defaultValue) { object o = ViewState[key]; return o == null ? defaultValue : (bool)o; }
        int GetInt(string key, int defaultValue) { object o = ViewState[key]; return o == null ? defaultValue : (int)o; }

        public event GridNeedDataSourceEventHandler NeedDataSource { add { Events.AddHandler(NeedDataSourceKey, value); } remove { Events.RemoveHandler(NeedDataSourceKey, value); } }
        public event GridCommandEventHandler ItemCommand { add { Events.AddHandler(ItemCommandKey, value); } remove { Events.RemoveHandler(ItemCommandKey, value); } }
        public event GridSortCommandEventHandler SortCommand { add { Events.AddHandler(SortCommandKey, value); } remove { Events.RemoveHandler(SortCommandKey, value); } }
        public event GridPageChangedEventHandler PageIndexChanged { add { Events.AddHandler(PageIndexChangedKey, value); } remove { Events.RemoveHandler(PageIndexChangedKey, value); } }
        public event GridPageSizeChangedEventHandler PageSizeChanged { add { Events.AddHandler(PageSizeChangedKey, value); } remove { Events.RemoveHandler(PageSizeChangedKey, value); } }
        public event GridCommandEventHandler EditCommand { add { Events.AddHandler(EditCommandKey, value); } remove { Events.RemoveHandler(EditCommandKey, value); } }
        public event GridItemEventHandler ItemCreated { add { Events.AddHandler(ItemCreatedKey, value); } remove { Events.RemoveHandler(ItemCreatedKey, value); } }
        public event GridItemEventHandler ItemDataBound { add { Events.AddHandler(ItemDataBoundKey, value); } remove { Events.RemoveHandler(ItemDataBoundKey, value); } }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e) { var h = (GridNeedDataSourceEventHandler)Events[NeedDataSourceKey]; if (h != null) h(this, e); }
        protected virtual void OnItemCommand(GridCommandEventArgs e) { var h = (GridCommandEventHandler)Events[ItemCommandKey]; if (h != null) h(this, e); }
        protected virtual void OnSortCommand(GridSortCommandEventArgs e) { var h = (GridSortCommandEventHandler)Events[SortCommandKey]; if (h != null) h(this, e); }
        protected virtual void OnPageIndexChanged(GridPageChangedEventArgs e) { var h = (GridPageChangedEventHandler)Events[PageIndexChangedKey]; if (h != null) h(this, e); }
        protected virtual void OnPageSizeChanged(GridPageSizeChangedEventArgs e) { var h = (GridPageSizeChangedEventHandler)Events[PageSizeChangedKey]; if (h != null) h(this, e); }
        protected virtual void OnEditCommand(GridCommandEventArgs e) { var h = (GridCommandEventHandler)Events[EditCommandKey]; if (h != null) h(this, e); }
        protected virtual void OnItemCreated(GridItemEventArgs e) { var h = (GridItemEventHandler)Events[ItemCreatedKey]; if (h != null) h(this, e); }
        protected virtual void OnItemDataBound(GridItemEventArgs e) { var h = (GridItemEventHandler)Events[ItemDataBoundKey]; if (h != null) h(this, e); }

        /// <summary>Asks the page for data (NeedDataSource) and binds the grid again.</summary>
        public void Rebind()
        {
            if (!IsBoundUsingDataSourceID)
                OnNeedDataSource(new GridNeedDataSourceEventArgs(GridRebindReason.ExplicitRebind));
            DataBind();
        }

        // ---- state ----

        protected override object SaveViewState()
        {
            ViewState["_!Sort"] = string.Join("\n", sortExpressions.Cast<GridSortExpression>().Select(s => s.FieldName + "\t" + (int)s.SortOrder));
            ViewState["_!Group"] = string.Join("\n", groupByExpressions.Cast<GridGroupByExpression>().Select(g =>
                string.Join("\t", g.SelectFields.Cast<GridGroupByField>().Select(f => f.FieldName + "|" + f.FieldAlias + "|" + (int)f.SortOrder)) + "\v" +
                string.Join("\t", g.GroupByFields.Cast<GridGroupByField>().Select(f => f.FieldName + "|" + f.FieldAlias + "|" + (int)f.SortOrder))));
            ViewState["_!Edit"] = string.Join(",", editIndexes.Cast<string>());
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            sortExpressions.Clear();
            foreach (string line in Lines((string)ViewState["_!Sort"]))
            {
                string[] p = line.Split('\t');
                sortExpressions.AddSortExpression(new GridSortExpression { FieldName = p[0], SortOrder = (GridSortOrder)int.Parse(p[1], CultureInfo.InvariantCulture) });
            }
            groupByExpressions.Clear();
            foreach (string line in Lines((string)ViewState["_!Group"]))
            {
                string[] parts = line.Split('\v');
                var expression = new GridGroupByExpression();
                ReadFields(parts[0], expression.SelectFields);
                ReadFields(parts[1], expression.GroupByFields);
                groupByExpressions.Add(expression);
            }
            editIndexes.Clear();
            foreach (string index in ((string)ViewState["_!Edit"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                editIndexes.Add(index);
            if (ChildControlsCreated && masterTableView.Rows.Count == 0 && ViewState["_!Layout"] != null)
                ChildControlsCreated = false;
        }

        static IEnumerable<string> Lines(string text)
        {
            return string.IsNullOrEmpty(text) ? new string[0] : text.Split('\n');
        }

        static void ReadFields(string text, GridGroupByFieldList fields)
        {
            foreach (string f in text.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = f.Split('|');
                fields.Add(new GridGroupByField { FieldName = p[0], FieldAlias = p[1].Length == 0 ? null : p[1], SortOrder = (GridSortOrder)int.Parse(p[2], CultureInfo.InvariantCulture) });
            }
        }

        internal GridDataKeyArray GetDataKeys()
        {
            var names = (string[])ViewState["_!KeyNames"] ?? new string[0];
            var values = (ArrayList)ViewState["_!Keys"] ?? new ArrayList();
            var keys = new List<Hashtable>();
            foreach (object[] row in values)
            {
                var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < names.Length; i++)
                    h[names[i]] = row[i];
                keys.Add(h);
            }
            return new GridDataKeyArray(keys);
        }

        // ---- data binding ----

        protected override DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            var arguments = new DataSourceSelectArguments();
            DataSourceView view = GetData();
            if (AllowPaging && view.CanPage)
            {
                arguments.StartRowIndex = CurrentPageIndex * PageSize;
                arguments.MaximumRows = PageSize;
                if (view.CanRetrieveTotalRowCount)
                    arguments.RetrieveTotalRowCount = true;
            }
            return arguments;
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            var rows = new List<object>();
            if (data != null)
                foreach (object row in data)
                    rows.Add(row);

            bool sourcePaged = SelectArguments != null && SelectArguments.MaximumRows > 0;
            int total = sourcePaged ? (SelectArguments.RetrieveTotalRowCount ? SelectArguments.TotalRowCount : SelectArguments.StartRowIndex + rows.Count) : rows.Count;
            rows = Order(rows);
            int dataSetBase = 0;
            if (AllowPaging)
            {
                int pageCount = Math.Max(1, (total + PageSize - 1) / PageSize);
                if (CurrentPageIndex >= pageCount)
                {
                    CurrentPageIndex = pageCount - 1;
                    if (sourcePaged)
                        RequiresDataBinding = true;   // the data source gave the rows of a page past the end
                }
                if (!sourcePaged)
                {
                    dataSetBase = CurrentPageIndex * PageSize;
                    rows = rows.Skip(dataSetBase).Take(PageSize).ToList();
                }
            }
            ViewState["_!Total"] = total;

            ViewState["_!Auto"] = AutoGenerateColumns ? AutoFields(data, rows) : null;
            string[] keyNames = masterTableView.DataKeyNames ?? new string[0];
            var keys = new ArrayList();
            foreach (object row in rows)
                keys.Add(keyNames.Select(k => GridColumn.Eval(row, k)).ToArray());
            ViewState["_!KeyNames"] = keyNames;
            ViewState["_!Keys"] = keys;

            CreateRows(rows, dataSetBase);
            ChildControlsCreated = true;
            boundInRequest = true;
        }

        static string[] AutoFields(IEnumerable data, List<object> rows)
        {
            PropertyDescriptorCollection props = data is ITypedList ? ((ITypedList)data).GetItemProperties(null)
                : rows.Count > 0 ? TypeDescriptor.GetProperties(rows[0]) : null;
            return props == null ? new string[0] : props.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
        }

        List<object> Order(List<object> rows)
        {
            var keys = new List<GridSortExpression>();
            foreach (GridGroupByExpression g in groupByExpressions)
                foreach (GridGroupByField f in g.GroupByFields)
                    keys.Add(new GridSortExpression { FieldName = f.FieldName, SortOrder = f.SortOrder });
            if (!masterTableView.AllowCustomSorting)
                keys.AddRange(sortExpressions.Cast<GridSortExpression>());
            IOrderedEnumerable<object> ordered = null;
            foreach (GridSortExpression key in keys)
            {
                string field = key.FieldName;
                Func<object, object> value = r => GridColumn.Eval(r, field);
                bool descending = key.SortOrder == GridSortOrder.Descending;
                ordered = ordered == null
                    ? (descending ? rows.OrderByDescending(value, ValueComparer.Instance) : rows.OrderBy(value, ValueComparer.Instance))
                    : (descending ? ordered.ThenByDescending(value, ValueComparer.Instance) : ordered.ThenBy(value, ValueComparer.Instance));
            }
            return ordered == null ? rows : ordered.ToList();
        }

        sealed class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                    return x == null ? (y == null ? 0 : -1) : 1;
                if (x.GetType() == y.GetType() && x is IComparable)
                    return ((IComparable)x).CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture), StringComparison.CurrentCulture);
            }
        }

        List<GridColumn> ColumnsToShow()
        {
            var list = masterTableView.Columns.Cast<GridColumn>().ToList();
            foreach (string field in (string[])ViewState["_!Auto"] ?? new string[0])
                list.Add(new GridBoundColumn { DataField = field, HeaderText = field, UniqueName = field, Owner = this });
            return list;
        }

        /// <summary>Makes the rows from data (rows != null) or again from the layout kept in ViewState (rows == null).</summary>
        void CreateRows(List<object> rows, int dataSetBase)
        {
            bool binding = rows != null;
            masterTableView.ResetRows(binding);
            shownColumns = ColumnsToShow();
            string layout = binding ? null : (string)ViewState["_!Layout"] ?? "";
            var built = new StringBuilder();

            var header = new GridHeaderItem(masterTableView);
            foreach (GridColumn column in shownColumns)
            {
                var cell = new TableHeaderCell();
                header.Cells.Add(cell);
                column.InitializeHeaderCell(cell, header);
            }
            AddItem(header, binding);
            built.Append('H');

            int index = 0;
            GridDataItem last = null;
            IEnumerable<char> plan = binding ? Plan(rows) : layout.Skip(1);
            foreach (char kind in plan)
            {
                switch (kind)
                {
                    case 'G':
                        var groupHeader = new GridGroupHeaderItem(masterTableView);
                        groupHeader.Cells.Add(new TableCell { ColumnSpan = shownColumns.Count });
                        AddItem(groupHeader, false);
                        if (binding)
                            groupHeader.Cells[0].Text = GroupText(rows[index]);
                        break;
                    case 'D':
                        last = new GridDataItem(masterTableView, index % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, index);
                        last.ID = "r" + masterTableView.Rows.Count.ToString(CultureInfo.InvariantCulture);
                        if (binding)
                            last.DataItem = rows[index];
                        foreach (GridColumn column in shownColumns)
                        {
                            var cell = new TableCell();
                            last.Cells.Add(cell);
                            last.cellsByColumn[column.Key] = cell;
                            column.InitializeCell(cell, last);
                        }
                        OnItemCreated(new GridItemEventArgs(last));
                        masterTableView.Rows.Add(last);
                        if (binding)
                        {
                            last.DataSetIndex = dataSetBase + index;
                            for (int i = 0; i < shownColumns.Count; i++)
                                shownColumns[i].BindCell(last.Cells[i], last);
                            last.DataBind();
                            OnItemDataBound(new GridItemEventArgs(last));
                        }
                        index++;
                        break;
                    case 'N':
                        var nested = new GridNestedViewItem(masterTableView, last);
                        var nestedCell = new TableCell { ColumnSpan = shownColumns.Count };
                        nested.Cells.Add(nestedCell);
                        if (masterTableView.NestedViewTemplate != null)
                            masterTableView.NestedViewTemplate.InstantiateIn(nestedCell);
                        if (binding)
                            nested.DataItem = last.DataItem;
                        AddItem(nested, binding);
                        break;
                    case 'E':
                        var none = new GridNoRecordsItem(masterTableView);
                        none.Cells.Add(new TableCell { ColumnSpan = shownColumns.Count, Text = "No records to display." });
                        AddItem(none, false);
                        break;
                    case 'P':
                        var pager = new GridPagerItem(masterTableView);
                        pager.Cells.Add(new GridPagerCell(this) { ColumnSpan = shownColumns.Count });
                        AddItem(pager, false);
                        break;
                }
                built.Append(kind);
            }
            if (binding)
                ViewState["_!Layout"] = built.ToString();
        }

        IEnumerable<char> Plan(List<object> rows)
        {
            string lastGroup = null;
            for (int i = 0; i < rows.Count; i++)
            {
                if (groupByExpressions.Count > 0)
                {
                    string group = GroupText(rows[i]);
                    if (i == 0 || group != lastGroup)
                        yield return 'G';
                    lastGroup = group;
                }
                yield return 'D';
                if (masterTableView.NestedViewTemplate != null)
                    yield return 'N';
            }
            if (rows.Count == 0)
                yield return 'E';
            if (AllowPaging)
                yield return 'P';
        }

        string GroupText(object row)
        {
            var parts = new List<string>();
            foreach (GridGroupByExpression g in groupByExpressions)
                foreach (GridGroupByField f in g.SelectFields)
                    parts.Add(HttpUtility.HtmlEncode((f.FieldAlias ?? f.FieldName) + ": " + GridColumn.Format(GridColumn.Eval(row, f.FieldName))));
            return string.Join("; ", parts);
        }

        void AddItem(GridItem item, bool binding)
        {
            item.ID = "r" + masterTableView.Rows.Count.ToString(CultureInfo.InvariantCulture);
            OnItemCreated(new GridItemEventArgs(item));
            masterTableView.Rows.Add(item);
            if (binding)
            {
                item.DataBind();
                OnItemDataBound(new GridItemEventArgs(item));
            }
        }

        protected override void CreateChildControls()
        {
            if (masterTableView.Rows.Count == 0 && ViewState["_!Layout"] != null)
                CreateRows(null, 0);
        }

        internal void EnsureRows()
        {
            EnsureChildControls();
        }

        // ---- commands ----

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            var e = args as GridCommandEventArgs;
            if (e == null)
                return false;
            HandleCommand(e);
            return true;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            int sep = eventArgument.IndexOf('$');
            string command = eventArgument.Substring(0, sep);
            int number = int.Parse(eventArgument.Substring(sep + 1), CultureInfo.InvariantCulture);
            GridItem pager = masterTableView.Rows.OfType<GridPagerItem>().FirstOrDefault();
            switch (command)
            {
                case "RowClick":
                    GridDataItem item = Items[number];
                    if (ClientSettings.Selecting.AllowRowSelect)
                    {
                        if (!AllowMultiRowSelection)
                            foreach (GridDataItem other in Items)
                                other.Selected = false;
                        item.Selected = true;
                    }
                    HandleCommand(new GridCommandEventArgs(item, this, new CommandEventArgs("RowClick", number.ToString(CultureInfo.InvariantCulture))));
                    break;
                case "Page":
                    HandleCommand(new GridPageChangedEventArgs(pager, this, new CommandEventArgs("Page", number), number));
                    break;
                case "PageSize":
                    HandleCommand(new GridPageSizeChangedEventArgs(pager, this, new CommandEventArgs("ChangePageSize", number), number));
                    break;
            }
        }

        void HandleCommand(GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Sort":
                    string field = Convert.ToString(e.CommandArgument, CultureInfo.InvariantCulture);
                    GridSortOrder oldOrder = sortExpressions.GetSortOrder(field);
                    GridSortOrder newOrder = oldOrder == GridSortOrder.None ? GridSortOrder.Ascending : oldOrder == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.None;
                    var sort = new GridSortCommandEventArgs(e.Item, e.CommandSource, e, field, oldOrder, newOrder);
                    OnItemCommand(sort);
                    if (!sort.Canceled)
                        OnSortCommand(sort);
                    if (sort.Canceled)
                        return;
                    sortExpressions.AddSortExpression(new GridSortExpression { FieldName = field, SortOrder = newOrder });
                    RebindAfterCommand();
                    break;
                case "Page":
                    var page = (GridPageChangedEventArgs)e;
                    OnItemCommand(page);
                    if (!page.Canceled)
                        OnPageIndexChanged(page);
                    if (page.Canceled)
                        return;
                    CurrentPageIndex = page.NewPageIndex;
                    RebindAfterCommand();
                    break;
                case "ChangePageSize":
                    var size = (GridPageSizeChangedEventArgs)e;
                    OnItemCommand(size);
                    if (!size.Canceled)
                        OnPageSizeChanged(size);
                    if (size.Canceled)
                        return;
                    PageSize = size.NewPageSize;
                    CurrentPageIndex = 0;
                    RebindAfterCommand();
                    break;
                // In this stub the Edit command only raises ItemCommand and EditCommand and puts
                // no item into edit mode, unlike Telerik, which on an uncancelled Edit command
                // sets the item's Edit flag and rebinds through NeedDataSource.
                case "Edit":
                    OnItemCommand(e);
                    if (!e.Canceled)
                        OnEditCommand(e);
                    break;
                case "Select":
                case "Deselect":
                    OnItemCommand(e);
                    if (!e.Canceled)
                        e.Item.Selected = e.CommandName == "Select";
                    break;
                default:
                    OnItemCommand(e);
                    break;
            }
        }

        void RebindAfterCommand()
        {
            if (IsBoundUsingDataSourceID)
                RequiresDataBinding = true;
            else if (Events[NeedDataSourceKey] != null)
            {
                OnNeedDataSource(new GridNeedDataSourceEventArgs(GridRebindReason.PostBackEvent));
                DataBind();
            }
            else if (DataSource != null && boundInRequest)
                DataBind();   // the page's handler bound the data before the new page/sort was applied
        }

        // ---- rendering ----

        protected override void OnPreRender(EventArgs e)
        {
            if (!boundInRequest && Page != null && !Page.IsPostBack && !IsBoundUsingDataSourceID && Events[NeedDataSourceKey] != null)
            {
                OnNeedDataSource(new GridNeedDataSourceEventArgs(GridRebindReason.InitialLoad));
                DataBind();
            }
            base.OnPreRender(e);
            EnsureRows();
            int visibleCount = shownColumns.Count(c => c.Visible);
            foreach (TableRow row in masterTableView.Rows)
            {
                if (row is GridHeaderItem || row is GridDataItem)
                {
                    for (int i = 0; i < shownColumns.Count && i < row.Cells.Count; i++)
                        row.Cells[i].Visible = shownColumns[i].Visible;
                }
                else if (row.Cells.Count == 1)
                    row.Cells[0].ColumnSpan = Math.Max(1, visibleCount);
            }
        }

        internal int TotalCount { get { object o = ViewState["_!Total"]; return o == null ? 0 : (int)o; } }

        /// <summary>Pager: page links and a page-size list; both post back to the grid.</summary>
        sealed class GridPagerCell : TableCell
        {
            readonly RadGrid grid;
            internal GridPagerCell(RadGrid grid) { this.grid = grid; }

            protected override void RenderContents(HtmlTextWriter writer)
            {
                ClientScriptManager script = grid.Page.ClientScript;
                int pageSize = Math.Max(1, grid.PageSize);
                int pageCount = Math.Max(1, (grid.TotalCount + pageSize - 1) / pageSize);
                int current = Math.Min(grid.CurrentPageIndex, pageCount - 1);
                int first = Math.Max(0, current - 5), lastPage = Math.Min(pageCount - 1, first + 9);
                WriteLink(writer, script, 0, "&laquo;", current > 0);
                WriteLink(writer, script, current - 1, "&lsaquo;", current > 0);
                for (int p = first; p <= lastPage; p++)
                    WriteLink(writer, script, p, (p + 1).ToString(CultureInfo.InvariantCulture), p != current);
                WriteLink(writer, script, current + 1, "&rsaquo;", current < pageCount - 1);
                WriteLink(writer, script, pageCount - 1, "&raquo;", current < pageCount - 1);

                var sizes = new SortedSet<int> { 10, 20, 50, 100, pageSize };
                string change = script.GetPostBackEventReference(grid, "PageSize$__SIZE__").Replace("'PageSize$__SIZE__'", "'PageSize$'+this.value");
                writer.Write(" <select onchange=\"" + HttpUtility.HtmlAttributeEncode(change) + "\">");
                foreach (int size in sizes)
                {
                    script.RegisterForEventValidation(grid.UniqueID, "PageSize$" + size.ToString(CultureInfo.InvariantCulture));
                    writer.Write("<option value=\"" + size + "\"" + (size == pageSize ? " selected=\"selected\"" : "") + ">" + size + "</option>");
                }
                writer.Write("</select> " + grid.TotalCount.ToString(CultureInfo.InvariantCulture));
            }

            void WriteLink(HtmlTextWriter writer, ClientScriptManager script, int page, string text, bool enabled)
            {
                if (!enabled)
                {
                    writer.Write("<span class=\"rgCurrentPage\">" + text + "</span> ");
                    return;
                }
                string href = script.GetPostBackClientHyperlink(grid, "Page$" + page.ToString(CultureInfo.InvariantCulture), true);
                writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\">" + text + "</a> ");
            }
        }

        // ---- export ----

        internal void Export(string contentType, string extension)
        {
            if (ExportSettings.IgnorePaging && AllowPaging)
            {
                AllowPaging = false;
                if (IsBoundUsingDataSourceID || Events[NeedDataSourceKey] != null)
                    Rebind();
                else if (DataSource != null)
                    DataBind();
            }
            EnsureRows();
            var columns = Enumerable.Range(0, shownColumns.Count)
                .Where(i => shownColumns[i].Visible && (!ExportSettings.ExportOnlyData || shownColumns[i].IsDataColumn)).ToList();
            var html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\">");
            html.Append("<tr>");
            foreach (int i in columns)
                html.Append("<th>").Append(HttpUtility.HtmlEncode(shownColumns[i].HeaderText)).Append("</th>");
            html.Append("</tr>");
            foreach (GridDataItem item in Items)
            {
                html.Append("<tr>");
                foreach (int i in columns)
                    html.Append("<td>").Append(CellText(item.Cells[i])).Append("</td>");
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");

            HttpResponse response = Page.Response;
            response.Clear();
            response.ContentType = contentType;
            response.ContentEncoding = Encoding.UTF8;
            response.AddHeader("Content-Disposition", (ExportSettings.OpenInNewWindow ? "attachment" : "inline") + "; filename=" +
                (string.IsNullOrEmpty(ExportSettings.FileName) ? "RadGridExport" : ExportSettings.FileName) + extension);
            response.Write(html.ToString());
            response.End();
        }

        static string CellText(Control cell)
        {
            if (!cell.HasControls())
                return cell is TableCell ? ((TableCell)cell).Text : "";
            var text = new StringBuilder();
            foreach (Control c in cell.Controls)
            {
                if (!c.Visible)
                    continue;
                if (c is ITextControl)
                    text.Append(c is LiteralControl || c is Literal ? ((ITextControl)c).Text : HttpUtility.HtmlEncode(((ITextControl)c).Text));
                else if (c is HyperLink)
                    text.Append(HttpUtility.HtmlEncode(((HyperLink)c).Text));
                else if (c is IButtonControl)
                    text.Append(HttpUtility.HtmlEncode(((IButtonControl)c).Text));
                else
                    text.Append(CellText(c));
            }
            return text.ToString();
        }
    }
}
