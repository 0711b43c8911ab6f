// Stand-in for Telerik.Web.UI (RadGrid columns): the column kinds a page can declare inside
// <MasterTableView><Columns>...</Columns></MasterTableView>. Each one fills its cell of a row: bound text
// (an empty value shows as "&nbsp;"), a template, a command button, or a check box that selects the row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridColumn
    {
        bool visible = true;

        internal RadGrid Owner { get; set; }

        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public string SortExpression { get; set; }

        [DefaultValue(true)]
        public bool AllowSorting { get; set; } = true;

        /// <summary>Kept in the grid's ViewState once the grid tracks it, so a change made in code survives post-back.</summary>
        [DefaultValue(true)]
        public bool Visible
        {
            get
            {
                object o = Owner == null ? null : Owner.State["_!ColVisible_" + Key];
                return o == null ? visible : (bool)o;
            }
            set
            {
                visible = value;
                if (Owner != null)
                    Owner.State["_!ColVisible_" + Key] = value;
            }
        }

        internal virtual string DataFieldName { get { return null; } }

        internal string Key
        {
            get { return !string.IsNullOrEmpty(UniqueName) ? UniqueName : DataFieldName ?? GetType().Name; }
        }

        internal string SortField
        {
            get { return !string.IsNullOrEmpty(SortExpression) ? SortExpression : DataFieldName; }
        }

        internal virtual bool IsDataColumn { get { return true; } }

        internal virtual void InitializeHeaderCell(TableCell cell, GridHeaderItem item)
        {
            RadGrid grid = item.OwnerTableView.OwnerGrid;
            string field = SortField;
            if (grid.AllowSorting && AllowSorting && !string.IsNullOrEmpty(field))
            {
                GridSortOrder order = grid.MasterTableView.SortExpressions.GetSortOrder(field);
                cell.Controls.Add(new LinkButton
                {
                    CommandName = "Sort",
                    CommandArgument = field,
                    Text = HeaderText + (order == GridSortOrder.Ascending ? " \u25B2" : order == GridSortOrder.Descending ? " \u25BC" : "")
                });
            }
            else
                cell.Text = string.IsNullOrEmpty(HeaderText) ? "&nbsp;" : HeaderText;
        }

        /// <summary>Creates the cell's controls; runs when the row is made from data and when it is made again on post-back.</summary>
        internal virtual void InitializeCell(TableCell cell, GridDataItem item) { }

        /// <summary>Fills the cell from item.DataItem; runs only when the row is made from data.</summary>
        internal virtual void BindCell(TableCell cell, GridDataItem item) { }

        internal static object Eval(object dataItem, string field)
        {
            if (dataItem == null || string.IsNullOrEmpty(field))
                return null;
            try
            {
                object value = DataBinder.GetPropertyValue(dataItem, field);
                return value is DBNull ? null : value;
            }
            catch (HttpException)
            {
                return null;
            }
        }

        internal static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridBoundColumn : GridColumn
    {
        public string DataField { get; set; }
        public bool HtmlEncode { get; set; }
        internal override string DataFieldName { get { return DataField; } }

        internal override void BindCell(TableCell cell, GridDataItem item)
        {
            string text = Format(Eval(item.DataItem, DataField));
            if (HtmlEncode)
                text = HttpUtility.HtmlEncode(text);
            cell.Text = text.Length == 0 ? "&nbsp;" : text;
        }
    }

    public class GridTemplateColumn : GridColumn
    {
        public string DataField { get; set; }
        internal override string DataFieldName { get { return DataField; } }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)]
        public ITemplate HeaderTemplate { get; set; }

        internal override void InitializeHeaderCell(TableCell cell, GridHeaderItem item)
        {
            if (HeaderTemplate == null)
                base.InitializeHeaderCell(cell, item);
            else
                HeaderTemplate.InstantiateIn(cell);
        }

        internal override void InitializeCell(TableCell cell, GridDataItem item)
        {
            base.InitializeCell(cell, item);
            if (ItemTemplate != null)
                ItemTemplate.InstantiateIn(cell);
        }
    }

    /// <summary>A button per row whose click raises the grid's ItemCommand with CommandName.</summary>
    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }
        public string CommandArgument { get; set; }
        public string Text { get; set; }
        public string DataTextField { get; set; }
        internal override bool IsDataColumn { get { return false; } }

        internal override void InitializeCell(TableCell cell, GridDataItem item)
        {
            base.InitializeCell(cell, item);
            cell.Controls.Add(CreateButton(CommandName, Text));
        }

        internal Control CreateButton(string commandName, string text)
        {
            // The button is always a LinkButton here, while Telerik's GridButtonColumn chooses a
            // LinkButton, a push button or an image button from its ButtonType property.
            return new LinkButton { CommandName = commandName, CommandArgument = CommandArgument, Text = text };
        }

        internal override void BindCell(TableCell cell, GridDataItem item)
        {
            if (string.IsNullOrEmpty(DataTextField))
                return;
            string text = Format(Eval(item.DataItem, DataTextField));
            var button = cell.Controls[0];
            if (button is IButtonControl)
                ((IButtonControl)button).Text = text;
        }
    }

    /// <summary>An "Edit" button per row: raises ItemCommand and then EditCommand.</summary>
    public class GridEditCommandColumn : GridButtonColumn
    {
        public GridEditCommandColumn() { EditText = "Edit"; }
        public string EditText { get; set; }

        internal override void InitializeCell(TableCell cell, GridDataItem item)
        {
            cell.Controls.Add(CreateButton("Edit", EditText));
        }
    }

    /// <summary>A check box per row that selects the row: its posted state sets GridItem.Selected.</summary>
    public class GridClientSelectColumn : GridColumn
    {
        internal override bool IsDataColumn { get { return false; } }

        internal override void InitializeCell(TableCell cell, GridDataItem item)
        {
            base.InitializeCell(cell, item);
            // Selection here is a server-side check box: the row is selected only when its posted
            // state is processed on post-back. Telerik's GridClientSelectColumn selects the row on
            // the client, without a post-back.
            var box = new CheckBox();
            box.CheckedChanged += (s, e) => item.Selected = box.Checked;
            item.PreRender += (s, e) => box.Checked = item.Selected;
            cell.Controls.Add(box);
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        readonly RadGrid owner;
        internal GridColumnCollection(RadGrid owner) { this.owner = owner; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        public void Add(GridColumn column) { List.Add(column); }

        public GridColumn FindByUniqueName(string uniqueName)
        {
            foreach (GridColumn column in List)
                if (string.Equals(column.Key, uniqueName, StringComparison.OrdinalIgnoreCase))
                    return column;
            return null;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).Owner = owner;
        }
    }
}
