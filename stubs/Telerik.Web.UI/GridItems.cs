// Stand-in for Telerik.Web.UI (RadGrid's items, event arguments, sort/group expressions and collections):
// the grid's rows are System.Web TableRows (a cell's Parent.Parent is its GridItem), commands raised inside a
// row bubble up as GridCommandEventArgs, and the expressions and key collections hold what the pages set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// This enum has only these item kinds. Telerik's GridItemType has more, such as CommandItem
    /// and FilteringItem.
    /// </summary>
    public enum GridItemType { Item, AlternatingItem, SelectedItem, EditItem, Header, Footer, Pager, GroupHeader, NestedView, NoRecordsItem }

    public enum GridSortOrder { None, Ascending, Descending }

    public enum GridRebindReason { InitialLoad, ExplicitRebind, PostBackEvent }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);
    public delegate void GridSortCommandEventHandler(object sender, GridSortCommandEventArgs e);
    public delegate void GridPageChangedEventHandler(object sender, GridPageChangedEventArgs e);
    public delegate void GridPageSizeChangedEventHandler(object sender, GridPageSizeChangedEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs
    {
        public GridNeedDataSourceEventArgs(GridRebindReason rebindReason) { RebindReason = rebindReason; }
        public GridRebindReason RebindReason { get; private set; }
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs) : base(originalArgs)
        {
            Item = item;
            CommandSource = commandSource;
        }
        public GridItem Item { get; private set; }
        public object CommandSource { get; private set; }
        public bool Canceled { get; set; }
    }

    public class GridSortCommandEventArgs : GridCommandEventArgs
    {
        public GridSortCommandEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs,
            string sortExpression, GridSortOrder oldSortOrder, GridSortOrder newSortOrder) : base(item, commandSource, originalArgs)
        {
            SortExpression = sortExpression;
            OldSortOrder = oldSortOrder;
            NewSortOrder = newSortOrder;
        }
        public string SortExpression { get; private set; }
        public GridSortOrder OldSortOrder { get; private set; }
        public GridSortOrder NewSortOrder { get; private set; }
    }

    public class GridPageChangedEventArgs : GridCommandEventArgs
    {
        public GridPageChangedEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs, int newPageIndex)
            : base(item, commandSource, originalArgs) { NewPageIndex = newPageIndex; }
        public int NewPageIndex { get; private set; }
    }

    public class GridPageSizeChangedEventArgs : GridCommandEventArgs
    {
        public GridPageSizeChangedEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs, int newPageSize)
            : base(item, commandSource, originalArgs) { NewPageSize = newPageSize; }
        public int NewPageSize { get; private set; }
    }

    /// <summary>A row of the grid. Commands raised by controls in its cells bubble up as GridCommandEventArgs.</summary>
    public class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        internal GridItem(GridTableView ownerTableView, GridItemType itemType, int itemIndex)
        {
            OwnerTableView = ownerTableView;
            ItemType = itemType;
            ItemIndex = itemIndex;
        }

        public GridTableView OwnerTableView { get; private set; }
        public GridItemType ItemType { get; private set; }
        public int ItemIndex { get; private set; }
        public object DataItem { get; set; }

        public int DataSetIndex
        {
            get { object o = ViewState["DataSetIndex"]; return o == null ? ItemIndex : (int)o; }
            set { ViewState["DataSetIndex"] = value; }
        }

        public virtual bool Selected
        {
            get { object o = ViewState["Selected"]; return o != null && (bool)o; }
            set { ViewState["Selected"] = value; }
        }

        int IDataItemContainer.DataItemIndex { get { return DataSetIndex; } }
        int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            var ce = args as CommandEventArgs;
            if (ce == null || args is GridCommandEventArgs)
                return false;
            RaiseBubbleEvent(this, new GridCommandEventArgs(this, source, ce));
            return true;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RadGrid grid = OwnerTableView.OwnerGrid;
            if (this is GridDataItem)
            {
                if (string.IsNullOrEmpty(CssClass))
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, Selected ? "rgSelectedRow" : ItemType == GridItemType.AlternatingItem ? "rgAltRow" : "rgRow");
                if (Selected && BackColor.IsEmpty)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#ffe9a6");
                if (grid.ClientSettings.EnablePostBackOnRowClick && Page != null)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "var t=(event.target||event.srcElement).tagName;if(t!='INPUT'&&t!='A'&&t!='SELECT'){" +
                        Page.ClientScript.GetPostBackEventReference(grid, "RowClick$" + ItemIndex, true) + "}");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Cursor, "pointer");
                }
            }
        }
    }

    /// <summary>A data row whose cells are found by the column's UniqueName.</summary>
    public class GridEditableItem : GridItem
    {
        internal readonly Dictionary<string, TableCell> cellsByColumn = new Dictionary<string, TableCell>(StringComparer.OrdinalIgnoreCase);

        internal GridEditableItem(GridTableView ownerTableView, GridItemType itemType, int itemIndex) : base(ownerTableView, itemType, itemIndex) { }

        public TableCell this[string columnUniqueName]
        {
            get
            {
                TableCell cell;
                if (cellsByColumn.TryGetValue(columnUniqueName, out cell))
                    return cell;
                throw new ArgumentException("Cannot find a cell bound to column name '" + columnUniqueName + "'");
            }
        }

        public object GetDataKeyValue(string keyName)
        {
            return OwnerTableView.DataKeyValues[ItemIndex][keyName];
        }
    }

    public class GridDataItem : GridEditableItem
    {
        internal GridDataItem(GridTableView ownerTableView, GridItemType itemType, int itemIndex) : base(ownerTableView, itemType, itemIndex) { }
    }

    public class GridHeaderItem : GridItem
    {
        internal GridHeaderItem(GridTableView ownerTableView) : base(ownerTableView, GridItemType.Header, -1) { }
    }

    public class GridPagerItem : GridItem
    {
        internal GridPagerItem(GridTableView ownerTableView) : base(ownerTableView, GridItemType.Pager, -1) { }
    }

    public class GridGroupHeaderItem : GridItem
    {
        internal GridGroupHeaderItem(GridTableView ownerTableView) : base(ownerTableView, GridItemType.GroupHeader, -1) { }
    }

    public class GridNoRecordsItem : GridItem
    {
        internal GridNoRecordsItem(GridTableView ownerTableView) : base(ownerTableView, GridItemType.NoRecordsItem, -1) { }
    }

    /// <summary>The row under a data item that holds the MasterTableView's NestedViewTemplate.</summary>
    public class GridNestedViewItem : GridItem
    {
        internal GridNestedViewItem(GridTableView ownerTableView, GridDataItem parentItem)
            : base(ownerTableView, GridItemType.NestedView, parentItem.ItemIndex) { ParentItem = parentItem; }
        public GridDataItem ParentItem { get; private set; }
    }

    public class GridItemCollection : IEnumerable
    {
        readonly List<GridItem> items;
        internal GridItemCollection(IEnumerable<GridItem> items) { this.items = items.ToList(); }
        public int Count { get { return items.Count; } }
        public GridItem this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GridDataItemCollection : GridItemCollection
    {
        internal GridDataItemCollection(IEnumerable<GridDataItem> items) : base(items.Cast<GridItem>()) { }
        public new GridDataItem this[int index] { get { return (GridDataItem)base[index]; } }
    }

    /// <summary>Item indexes as strings ("0", "1", ...).</summary>
    public class GridIndexCollection : CollectionBase
    {
        public string this[int index] { get { return (string)List[index]; } }
        public void Add(string index) { List.Add(index); }
    }

    /// <summary>The DataKeyNames values of each data item, by item index.</summary>
    public class GridDataKeyArray : IEnumerable
    {
        readonly List<Hashtable> keys;
        internal GridDataKeyArray(List<Hashtable> keys) { this.keys = keys; }
        public int Count { get { return keys.Count; } }
        public Hashtable this[int index] { get { return keys[index]; } }
        public IEnumerator GetEnumerator() { return keys.GetEnumerator(); }
    }

    public class GridSortExpression
    {
        public GridSortExpression() { SortOrder = GridSortOrder.Ascending; }
        public string FieldName { get; set; }
        public GridSortOrder SortOrder { get; set; }
        public override string ToString() { return FieldName + (SortOrder == GridSortOrder.Descending ? " DESC" : " ASC"); }
    }

    /// <summary>The grid sorts by one column at a time: adding an expression replaces the one before.</summary>
    public class GridSortExpressionCollection : CollectionBase
    {
        public GridSortExpression this[int index] { get { return (GridSortExpression)List[index]; } }

        public void AddSortExpression(GridSortExpression expression)
        {
            // The collection is cleared even when the grid allows multi-column sorting, unlike
            // Telerik, which keeps the earlier expressions in that case. An expression whose
            // SortOrder is None adds nothing, so the grid is left unsorted.
            List.Clear();
            if (expression.SortOrder != GridSortOrder.None)
                List.Add(expression);
        }

        public GridSortOrder GetSortOrder(string fieldName)
        {
            foreach (GridSortExpression e in List)
                if (string.Equals(e.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                    return e.SortOrder;
            return GridSortOrder.None;
        }

        public override string ToString() { return string.Join(", ", List.Cast<GridSortExpression>()); }
    }

    public class GridGroupByField
    {
        public GridGroupByField() { SortOrder = GridSortOrder.Ascending; }
        public string FieldName { get; set; }
        public string FieldAlias { get; set; }
        public GridSortOrder SortOrder { get; set; }

        public void SetSortOrder(string sortOrder)
        {
            GridSortOrder order;
            if (Enum.TryParse(sortOrder, true, out order))
                SortOrder = order;
        }
    }

    public class GridGroupByFieldList : CollectionBase
    {
        public GridGroupByField this[int index] { get { return (GridGroupByField)List[index]; } }
        public void Add(GridGroupByField field) { List.Add(field); }
    }

    public class GridGroupByExpression
    {
        public GridGroupByExpression()
        {
            SelectFields = new GridGroupByFieldList();
            GroupByFields = new GridGroupByFieldList();
        }
        public GridGroupByFieldList SelectFields { get; private set; }
        public GridGroupByFieldList GroupByFields { get; private set; }
    }

    public class GridGroupByExpressionCollection : CollectionBase
    {
        public GridGroupByExpression this[int index] { get { return (GridGroupByExpression)List[index]; } }
        public void Add(GridGroupByExpression expression) { List.Add(expression); }
    }
}
