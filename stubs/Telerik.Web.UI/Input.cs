// Stand-in for Telerik.Web.UI input controls: RadComboBox (a <select>; items from <Items>, from code or from
// DataSource with DataTextField/DataValueField, kept in ViewState; raises SelectedIndexChanged, with
// AutoPostBack posting at once), RadTextBox and RadNumericTextBox (plain text inputs; Value reads the number),
// and RadToolTip (a box with Text and child controls, shown when VisibleOnPageLoad).
//
// Declarative shape:
//   <telerik:RadComboBox ID="cmbYears" runat="server" DataTextField="Name" DataValueField="Code" AutoPostBack="true"
//       OnSelectedIndexChanged="cmb_SelectedIndexChanged"><Items><telerik:RadComboBoxItem Text="..." Value="..." /></Items></telerik:RadComboBox>
//   <telerik:RadToolTip ID="radInfo" runat="server" Text="...">child controls</telerik:RadToolTip>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBoxItem : ControlItem
    {
        bool selected;

        public RadComboBoxItem() { }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; }

        internal RadComboBox Owner { get; set; }

        public bool Selected
        {
            get { return Owner == null ? selected : Owner.SelectedIndex == Owner.Items.IndexOf(this); }
            set
            {
                selected = value;
                if (Owner != null && value)
                    Owner.SelectedIndex = Owner.Items.IndexOf(this);
            }
        }
    }

    public class RadComboBoxItemCollection : IList
    {
        readonly RadComboBox owner;
        readonly List<RadComboBoxItem> items = new List<RadComboBoxItem>();

        internal RadComboBoxItemCollection(RadComboBox owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public RadComboBoxItem this[int index] { get { return items[index]; } }

        public void Add(RadComboBoxItem item) { Insert(items.Count, item); }

        public void Insert(int index, RadComboBoxItem item)
        {
            bool select = item.Selected;
            int selectedIndex = owner.StoredSelectedIndex;
            items.Insert(index, item);
            item.Owner = owner;
            if (select)
                owner.SelectedIndex = index;
            else if (selectedIndex >= index)
                owner.SelectedIndex = selectedIndex + 1;
        }

        public void Remove(RadComboBoxItem item) { items.Remove(item); }
        public void Clear() { items.Clear(); owner.SelectedIndex = -1; }
        public int IndexOf(RadComboBoxItem item) { return items.IndexOf(item); }
        public RadComboBoxItem FindItemByValue(string value) { return items.FirstOrDefault(i => i.Value == value); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        object IList.this[int index] { get { return items[index]; } set { throw new NotSupportedException(); } }
        int IList.Add(object value) { Add((RadComboBoxItem)value); return items.Count - 1; }
        bool IList.Contains(object value) { return items.Contains(value as RadComboBoxItem); }
        int IList.IndexOf(object value) { return items.IndexOf(value as RadComboBoxItem); }
        void IList.Insert(int index, object value) { Insert(index, (RadComboBoxItem)value); }
        void IList.Remove(object value) { Remove((RadComboBoxItem)value); }
        void IList.RemoveAt(int index) { items.RemoveAt(index); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }

    /// <summary>
    /// Carries only the new Text and Value. The real event arguments also give OldText and
    /// OldValue.
    /// </summary>
    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string value)
        {
            Text = text; Value = value;
        }
        public string Text { get; private set; }
        public string Value { get; private set; }
    }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    /// <summary>
    /// This stub renders a plain select whose option values are item indexes, and a post-back
    /// carries the chosen index. The real RadComboBox renders its own input-and-dropdown markup
    /// driven by client script, with typing, filtering and load-on-demand, none of which exist
    /// here.
    /// </summary>
    [ParseChildren(true), PersistChildren(false), ValidationProperty("SelectedValue")]
    public class RadComboBox : DataBoundControl, IPostBackDataHandler
    {
        static readonly object SelectedIndexChangedKey = new object();
        readonly RadComboBoxItemCollection items;
        RadComboBoxItem oldItem;

        public RadComboBox() { items = new RadComboBoxItemCollection(this); }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadComboBoxItemCollection Items { get { return items; } }

        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
        public bool AppendDataBoundItems { get; set; }
        public bool AutoPostBack { get; set; }

        internal int StoredSelectedIndex { get { object o = ViewState["SelectedIndex"]; return o == null ? -1 : (int)o; } }

        /// <summary>The first item is selected while no other is, as in the browser's list.</summary>
        public int SelectedIndex
        {
            get { int i = StoredSelectedIndex; return i >= 0 && i < items.Count ? i : items.Count > 0 ? 0 : -1; }
            set { ViewState["SelectedIndex"] = value; }
        }

        public RadComboBoxItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : items[i]; } }

        public string SelectedValue
        {
            get { RadComboBoxItem item = SelectedItem; return item == null ? "" : item.Value; }
            set
            {
                RadComboBoxItem item = items.FindItemByValue(value);
                if (item != null)
                    SelectedIndex = items.IndexOf(item);
            }
        }

        public RadComboBoxItem FindItemByValue(string value) { return items.FindItemByValue(value); }

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(SelectedIndexChangedKey, value); }
            remove { Events.RemoveHandler(SelectedIndexChangedKey, value); }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            if (!AppendDataBoundItems)
                items.Clear();
            if (data == null)
                return;
            foreach (object row in data)
            {
                string text = string.IsNullOrEmpty(DataTextField) ? Convert.ToString(row, CultureInfo.CurrentCulture) : Convert.ToString(DataBinder.GetPropertyValue(row, DataTextField), CultureInfo.CurrentCulture);
                string value = string.IsNullOrEmpty(DataValueField) ? text : Convert.ToString(DataBinder.GetPropertyValue(row, DataValueField), CultureInfo.CurrentCulture);
                items.Add(new RadComboBoxItem(text, value));
            }
        }

        protected override object SaveViewState()
        {
            var texts = new string[items.Count];
            var values = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                texts[i] = items[i].Text;
                values[i] = items[i].Value;
            }
            return new Triplet(base.SaveViewState(), texts, values);
        }

        protected override void LoadViewState(object savedState)
        {
            var state = (Triplet)savedState;
            base.LoadViewState(state.First);
            int selectedIndex = StoredSelectedIndex;
            var texts = (string[])state.Second;
            var values = (string[])state.Third;
            items.Clear();
            for (int i = 0; i < texts.Length; i++)
                items.Add(new RadComboBoxItem(texts[i], values[i]));
            SelectedIndex = selectedIndex;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            int index;
            if (posted == null || !int.TryParse(posted, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= items.Count)
                return false;
            Page.ClientScript.ValidateEvent(UniqueID, posted);
            oldItem = SelectedItem;
            SelectedIndex = index;
            return oldItem != SelectedItem;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            var handler = (RadComboBoxSelectedIndexChangedEventHandler)Events[SelectedIndexChangedKey];
            if (handler != null)
                handler(this, new RadComboBoxSelectedIndexChangedEventArgs(SelectedItem.Text, SelectedValue));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
                Page.RegisterRequiresPostBack(this);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int selected = SelectedIndex;
            for (int i = 0; i < items.Count; i++)
            {
                string index = i.ToString(CultureInfo.InvariantCulture);
                Page.ClientScript.RegisterForEventValidation(UniqueID, index);
                writer.Write("<option value=\"" + index + "\"" + (i == selected ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(items[i].Text) + "</option>");
            }
        }
    }

    /// <summary>A plain text input.</summary>
    public class RadInputControl : TextBox
    {
    }

    /// <summary>
    /// This is an empty subclass of TextBox. None of the real RadTextBox's own properties, such as
    /// EmptyMessage, exist here.
    /// </summary>
    public class RadTextBox : RadInputControl
    {
    }

    public class RadNumericTextBox : RadInputControl
    {
        /// <summary>
        /// This flag is stored but never read when rendering. The real control draws spin buttons
        /// when it is true.
        /// </summary>
        public bool ShowSpinButtons { get; set; }

        public double? Value
        {
            get
            {
                double value;
                // Parses with the invariant culture and applies no limits. The real control
                // formats and parses by its NumberFormat settings and clamps to MinValue and
                // MaxValue, which this stub lacks.
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : (double?)null;
            }
            set { Text = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : ""; }
        }
    }

    /// <summary>A box with Text and the child controls; hidden unless VisibleOnPageLoad.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadToolTip : WebControl
    {
        /// <summary>
        /// Rendered in place as a div with a close link and no target. The real RadToolTip is a
        /// positioned popup tied to a TargetControlID and opened by its client script.
        /// </summary>
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }

        public bool VisibleOnPageLoad { get { object o = ViewState["VisibleOnPageLoad"]; return o != null && (bool)o; } set { ViewState["VisibleOnPageLoad"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!VisibleOnPageLoad)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, string.IsNullOrEmpty(CssClass) ? "RadToolTip" : CssClass);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<a href=\"#\" onclick=\"this.parentNode.style.display='none';return false;\">&times;</a> ");
            writer.Write(Text);
            base.RenderContents(writer);
        }
    }
}
