// Stand-in for Telerik.Web.UI navigation controls: RadPanelBar (a nested list of links; items without a
// NavigateUrl post back and raise ItemClick), RadTabStrip (a row of tabs and a row of the selected tab's
// child tabs; a click selects the tab, shows its PageViewID page of the MultiPageID multipage and raises
// TabClick), RadMultiPage/RadPageView (shows the selected page view) and RadContextMenu (a hidden list whose
// items post back and raise ItemClick; the page's own script shows it). Items are child controls, so
// Visible/Selected/Enabled/Text set in code are kept in ViewState.
//
// Declarative shape:
//   <telerik:RadPanelBar ID="siteMenu" runat="server" OnItemClick="siteMenu_ItemClick">
//     <Items><telerik:RadPanelItem Text="..." Value="..."><Items><telerik:RadPanelItem Text="..." NavigateUrl="~/x.aspx" /></Items></telerik:RadPanelItem></Items>
//   </telerik:RadPanelBar>
//   <telerik:RadTabStrip ID="radTabs" runat="server" MultiPageID="radMultiPage" OnTabClick="radTabs_TabClick">
//     <Tabs><telerik:RadTab Text="..." Value="Config"><Tabs><telerik:RadTab Text="..." Value="DBConfig" PageViewID="pvDBConfig" /></Tabs></telerik:RadTab></Tabs>
//   </telerik:RadTabStrip>
//   <telerik:RadMultiPage ID="radMultiPage" runat="server"><telerik:RadPageView ID="pvDBConfig" runat="server">...</telerik:RadPageView></telerik:RadMultiPage>
//   <telerik:RadContextMenu ID="RadMenu1" runat="server" OnItemClick="RadMenu1_ItemClick"><Items><telerik:RadMenuItem Text="..." Value="1" /></Items></telerik:RadContextMenu>
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>Base of the items of the navigation controls and the combo box.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ControlItem : Control
    {
        System.Web.UI.AttributeCollection attributes;

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string Value { get { return (string)ViewState["Value"] ?? ""; } set { ViewState["Value"] = value; } }
        public bool Enabled { get { object o = ViewState["Enabled"]; return o == null || (bool)o; } set { ViewState["Enabled"] = value; } }

        [Browsable(false)]
        public System.Web.UI.AttributeCollection Attributes
        {
            get { return attributes ?? (attributes = new System.Web.UI.AttributeCollection(ViewState)); }
        }

        /// <summary>The position of this item among the items of the same control, as "0:2:1".</summary>
        internal string Path
        {
            get
            {
                string index = Parent.Controls.IndexOf(this).ToString(CultureInfo.InvariantCulture);
                return Parent is ControlItem ? ((ControlItem)Parent).Path + ":" + index : index;
            }
        }

        internal static ControlItem FindByPath(Control owner, string path)
        {
            Control current = owner;
            foreach (string part in path.Split(':'))
                current = current.Controls[int.Parse(part, CultureInfo.InvariantCulture)];
            return (ControlItem)current;
        }

        /// <summary>Set for an item added in code after the page began to track state (see RadPanelBar.SaveViewState).</summary>
        internal bool AddedInCode { get; set; }

        public override string ToString() { return Text; }
    }

    /// <summary>A list of items kept as the child controls of their owner (a control or a parent item).</summary>
    public abstract class ControlItemCollection : IList
    {
        readonly Control owner;
        protected ControlItemCollection(Control owner) { this.owner = owner; }

        public int Count { get { return owner.Controls.Count; } }
        protected ControlItem Get(int index) { return (ControlItem)owner.Controls[index]; }
        protected void AddItem(ControlItem item) { InsertItem(owner.Controls.Count, item); }

        protected void InsertItem(int index, ControlItem item)
        {
            Control top = owner;
            while (top is ControlItem)
                top = top.Parent;
            item.AddedInCode = top is RadPanelBar && ((RadPanelBar)top).Tracking;
            owner.Controls.AddAt(index, item);
        }
        protected void RemoveItem(ControlItem item) { owner.Controls.Remove(item); }
        protected T FindByValue<T>(string value) where T : ControlItem
        {
            return owner.Controls.OfType<T>().FirstOrDefault(i => i.Value == value);
        }
        public void Clear() { owner.Controls.Clear(); }
        public IEnumerator GetEnumerator() { return owner.Controls.GetEnumerator(); }

        object IList.this[int index] { get { return Get(index); } set { throw new NotSupportedException(); } }
        int IList.Add(object value) { AddItem((ControlItem)value); return Count - 1; }
        bool IList.Contains(object value) { return owner.Controls.Contains((Control)value); }
        int IList.IndexOf(object value) { return owner.Controls.IndexOf((Control)value); }
        void IList.Insert(int index, object value) { InsertItem(index, (ControlItem)value); }
        void IList.Remove(object value) { RemoveItem((ControlItem)value); }
        void IList.RemoveAt(int index) { owner.Controls.RemoveAt(index); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        void ICollection.CopyTo(Array array, int index) { owner.Controls.CopyTo(array, index); }
    }

    // ---- RadPanelBar ----

    public class RadPanelItem : ControlItem
    {
        public RadPanelItem() { }
        public RadPanelItem(string text) { Text = text; }
        public RadPanelItem(string text, string navigateUrl) { Text = text; NavigateUrl = navigateUrl; }

        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadPanelItemCollection Items { get { return new RadPanelItemCollection(this); } }
    }

    public class RadPanelItemCollection : ControlItemCollection
    {
        public RadPanelItemCollection(Control owner) : base(owner) { }
        public RadPanelItem this[int index] { get { return (RadPanelItem)Get(index); } }
        public void Add(RadPanelItem item) { AddItem(item); }
        public RadPanelItem FindItemByValue(string value) { return FindByValue<RadPanelItem>(value); }
    }

    public class RadPanelBarEventArgs : EventArgs
    {
        public RadPanelBarEventArgs(RadPanelItem item) { Item = item; }
        public RadPanelItem Item { get; private set; }
    }

    public delegate void RadPanelBarEventHandler(object sender, RadPanelBarEventArgs e);

    /// <summary>
    /// Renders nested ul lists with inline toggle scripts. Items have no Expanded or Selected
    /// property as in the real RadPanelBar. A group starts open only when it holds a link to the
    /// current page (see ContainsCurrentPage), rather than by state the real control keeps.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadPanelBar : WebControl, IPostBackEventHandler
    {
        static readonly object ItemClickKey = new object();

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadPanelItemCollection Items { get { return new RadPanelItemCollection(this); } }

        public event RadPanelBarEventHandler ItemClick { add { Events.AddHandler(ItemClickKey, value); } remove { Events.RemoveHandler(ItemClickKey, value); } }

        /// <summary>Searches the items at every level.</summary>
        public RadPanelItem FindItemByValue(string value)
        {
            return All(this).FirstOrDefault(i => i.Value == value);
        }

        static IEnumerable<RadPanelItem> All(Control owner)
        {
            foreach (RadPanelItem item in owner.Controls.OfType<RadPanelItem>())
            {
                yield return item;
                foreach (RadPanelItem child in All(item))
                    yield return child;
            }
        }

        internal bool Tracking { get { return IsTrackingViewState; } }

        /// <summary>Items added in code are kept with the state, so a post-back shows them again.</summary>
        protected override object SaveViewState()
        {
            var added = new ArrayList();
            CollectAdded(this, "", added);
            object baseState = base.SaveViewState();
            return added.Count == 0 ? baseState : new Pair(baseState, added);
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = savedState as Pair;
            base.LoadViewState(pair == null ? savedState : pair.First);
            if (pair == null)
                return;
            foreach (object[] record in (ArrayList)pair.Second)
            {
                string parentPath = (string)record[0];
                Control parent = parentPath.Length == 0 ? this : ControlItem.FindByPath(this, parentPath);
                RadPanelItem item = Restore((object[])record[2]);
                item.AddedInCode = true;
                parent.Controls.AddAt(Math.Min((int)record[1], parent.Controls.Count), item);
            }
        }

        static void CollectAdded(Control owner, string path, ArrayList added)
        {
            for (int i = 0; i < owner.Controls.Count; i++)
            {
                var item = owner.Controls[i] as RadPanelItem;
                if (item == null)
                    continue;
                if (item.AddedInCode)
                    added.Add(new object[] { path, i, Snapshot(item) });
                else
                    CollectAdded(item, path.Length == 0 ? i.ToString(CultureInfo.InvariantCulture) : path + ":" + i.ToString(CultureInfo.InvariantCulture), added);
            }
        }

        static object[] Snapshot(RadPanelItem item)
        {
            return new object[] { item.Text, item.Value, item.NavigateUrl, item.Controls.OfType<RadPanelItem>().Select(c => (object)Snapshot(c)).ToArray() };
        }

        static RadPanelItem Restore(object[] snapshot)
        {
            var item = new RadPanelItem((string)snapshot[0], (string)snapshot[2]) { Value = (string)snapshot[1] };
            foreach (object[] child in (object[])snapshot[3])
                item.Controls.Add(Restore(child));
            return item;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            var handler = (RadPanelBarEventHandler)Events[ItemClickKey];
            if (handler != null)
                handler(this, new RadPanelBarEventArgs((RadPanelItem)ControlItem.FindByPath(this, eventArgument)));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadPanelBar");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderItems(writer, this, true);
        }

        void RenderItems(HtmlTextWriter writer, Control owner, bool shown)
        {
            var items = owner.Controls.OfType<RadPanelItem>().Where(i => i.Visible).ToList();
            if (items.Count == 0)
                return;
            writer.Write(shown ? "<ul>" : "<ul style=\"display:none\">");
            foreach (RadPanelItem item in items)
            {
                bool hasChildren = item.Controls.OfType<RadPanelItem>().Any(i => i.Visible);
                string href = item.NavigateUrl.Length > 0 ? ResolveUrl(item.NavigateUrl)
                    : hasChildren ? "#" : Page.ClientScript.GetPostBackClientHyperlink(this, item.Path, true);
                writer.Write("<li><a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"");
                if (hasChildren && item.NavigateUrl.Length == 0)
                    writer.Write(" onclick=\"var u=this.nextSibling;u.style.display=u.style.display=='none'?'':'none';return false;\"");
                writer.Write(">" + item.Text + "</a>");
                RenderItems(writer, item, ContainsCurrentPage(item));
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }

        bool ContainsCurrentPage(RadPanelItem item)
        {
            string current = Page.Request.AppRelativeCurrentExecutionFilePath;
            return All(item).Any(i => i.NavigateUrl.Length > 0 &&
                string.Equals(i.NavigateUrl.Split('?')[0], current, StringComparison.OrdinalIgnoreCase));
        }
    }

    // ---- RadTabStrip ----

    public class RadTab : ControlItem
    {
        public string PageViewID { get { return (string)ViewState["PageViewID"] ?? ""; } set { ViewState["PageViewID"] = value; } }

        /// <summary>Selecting a tab unselects its sibling tabs.</summary>
        public bool Selected
        {
            get { object o = ViewState["Selected"]; return o != null && (bool)o; }
            set
            {
                if (value && Parent != null)
                    foreach (RadTab sibling in Parent.Controls.OfType<RadTab>())
                        sibling.ViewState["Selected"] = false;
                ViewState["Selected"] = value;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadTabCollection Tabs { get { return new RadTabCollection(this); } }
    }

    public class RadTabCollection : ControlItemCollection
    {
        public RadTabCollection(Control owner) : base(owner) { }
        public RadTab this[int index] { get { return (RadTab)Get(index); } }
        public void Add(RadTab tab) { AddItem(tab); }
        public void Remove(RadTab tab) { RemoveItem(tab); }
        public RadTab FindTabByValue(string value) { return FindByValue<RadTab>(value); }
    }

    public class RadTabStripEventArgs : EventArgs
    {
        public RadTabStripEventArgs(RadTab tab) { Tab = tab; }
        public RadTab Tab { get; private set; }
    }

    public delegate void RadTabStripEventHandler(object sender, RadTabStripEventArgs e);

    /// <summary>
    /// Each enabled tab is a post-back link, so every click goes to the server to select the tab
    /// and its page view. Tabs have no NavigateUrl. The real RadTabStrip can switch the linked
    /// RadMultiPage in the browser without a post-back, and its tabs can also link to URLs.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : WebControl, IPostBackEventHandler
    {
        static readonly object TabClickKey = new object();

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadTabCollection Tabs { get { return new RadTabCollection(this); } }

        public string MultiPageID { get; set; }

        public event RadTabStripEventHandler TabClick { add { Events.AddHandler(TabClickKey, value); } remove { Events.RemoveHandler(TabClickKey, value); } }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            var tab = (RadTab)ControlItem.FindByPath(this, eventArgument);
            for (Control c = tab; c is RadTab; c = c.Parent)
                ((RadTab)c).Selected = true;
            if (!string.IsNullOrEmpty(MultiPageID) && tab.PageViewID.Length > 0)
            {
                var multiPage = NamingContainer.FindControl(MultiPageID) as RadMultiPage;
                RadPageView view = multiPage == null ? null : multiPage.FindPageViewByID(tab.PageViewID);
                if (view != null)
                    view.Selected = true;
            }
            var handler = (RadTabStripEventHandler)Events[TabClickKey];
            if (handler != null)
                handler(this, new RadTabStripEventArgs(tab));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadTabStrip");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Control level = this;
            while (level != null)
            {
                var tabs = level.Controls.OfType<RadTab>().Where(t => t.Visible).ToList();
                if (tabs.Count == 0)
                    break;
                writer.Write("<ul class=\"rtsLevel\">");
                foreach (RadTab tab in tabs)
                {
                    writer.Write(tab.Selected ? "<li class=\"rtsSelected\" style=\"font-weight:bold\">" : "<li>");
                    if (tab.Enabled && Enabled)
                        writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, tab.Path, true)) + "\">" +
                            HttpUtility.HtmlEncode(tab.Text) + "</a>");
                    else
                        writer.Write("<span class=\"rtsDisabled\">" + HttpUtility.HtmlEncode(tab.Text) + "</span>");
                    writer.Write("</li>");
                }
                writer.Write("</ul>");
                level = tabs.FirstOrDefault(t => t.Selected);
            }
        }
    }

    // ---- RadMultiPage ----

    public class RadPageViewCollection : ControlCollection
    {
        public RadPageViewCollection(Control owner) : base(owner) { }
        public new RadPageView this[int index] { get { return (RadPageView)base[index]; } }
    }

    /// <summary>One page of a RadMultiPage; only the selected one is shown.</summary>
    public class RadPageView : Panel
    {
        RadMultiPage MultiPage { get { return Parent as RadMultiPage; } }

        public bool Selected
        {
            get { return MultiPage != null && MultiPage.SelectedIndex == MultiPage.PageViews.IndexOf(this); }
            set
            {
                if (MultiPage != null && value)
                    MultiPage.SelectedIndex = MultiPage.PageViews.IndexOf(this);
                else if (MultiPage != null && Selected)
                    MultiPage.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Unselected views are still rendered, only hidden with display:none. The real
        /// RadMultiPage can render just the selected view when RenderSelectedPageOnly is set.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!Selected)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        public RadPageViewCollection PageViews { get { return (RadPageViewCollection)Controls; } }

        public int SelectedIndex { get { object o = ViewState["SelectedIndex"]; return o == null ? 0 : (int)o; } set { ViewState["SelectedIndex"] = value; } }

        public RadPageView FindPageViewByID(string id)
        {
            return PageViews.OfType<RadPageView>().FirstOrDefault(v => v.ID == id);
        }

        protected override ControlCollection CreateControlCollection() { return new RadPageViewCollection(this); }

        protected override void AddParsedSubObject(object obj)
        {
            if (obj is RadPageView)
                base.AddParsedSubObject(obj);
        }
    }

    // ---- RadContextMenu ----

    public class RadMenuItem : ControlItem
    {
    }

    public class RadMenuItemCollection : ControlItemCollection
    {
        public RadMenuItemCollection(Control owner) : base(owner) { }
        public RadMenuItem this[int index] { get { return (RadMenuItem)Get(index); } }
        public void Add(RadMenuItem item) { AddItem(item); }
    }

    public class RadMenuEventArgs : EventArgs
    {
        public RadMenuEventArgs(RadMenuItem item) { Item = item; }
        public RadMenuItem Item { get; private set; }
    }

    public delegate void RadMenuEventHandler(object sender, RadMenuEventArgs e);

    /// <summary>Rendered hidden (display:none); the page's script shows it where the user right-clicks.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadContextMenu : WebControl, IPostBackEventHandler
    {
        static readonly object ItemClickKey = new object();

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadMenuItemCollection Items { get { return new RadMenuItemCollection(this); } }

        public event RadMenuEventHandler ItemClick { add { Events.AddHandler(ItemClickKey, value); } remove { Events.RemoveHandler(ItemClickKey, value); } }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            var handler = (RadMenuEventHandler)Events[ItemClickKey];
            if (handler != null)
                handler(this, new RadMenuEventArgs((RadMenuItem)ControlItem.FindByPath(this, eventArgument)));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, string.IsNullOrEmpty(CssClass) ? "RadMenu RadMenu_Context" : CssClass);
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// Renders one flat list, because this stub's RadMenuItem is empty. The real RadMenuItem
        /// also has NavigateUrl and nested Items, so in the real control not every item has to post
        /// back.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<ul>");
            foreach (RadMenuItem item in Controls.OfType<RadMenuItem>().Where(i => i.Visible))
                writer.Write("<li><a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, item.Path, true)) + "\">" +
                    HttpUtility.HtmlEncode(item.Text) + "</a></li>");
            writer.Write("</ul>");
        }
    }
}
