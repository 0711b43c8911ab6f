// Stand-in for AjaxControlToolkit: the extenders the pages declare, as plain controls that act on the control
// named by TargetControlID with a few lines of script and server code:
//   PopupControlExtender: PopupControlID is hidden until the target is clicked (then shown below it); Commit(text) puts the text in
//     the target text box on the server (the popup is hidden again by the post-back).
//   MaskedEditExtender: limits the target text box to the length of Mask.
//   MaskedEditValidator: the pages name no ControlExtender, so it has no mask to hold a value against: every value passes.
//   CollapsiblePanelExtender: shows/hides the target panel when CollapseControlID/ExpandControlID is clicked;
//     Collapsed is kept in ViewState and follows the browser's state through a hidden field.
//   AutoCompleteExtender: the pages give it no service method, so it adds nothing.
//
// Declarative shape (TagPrefix e.g. "cc1"):
//   <cc1:PopupControlExtender ID="PopupControlExtender1" runat="server" TargetControlID="txtbeginDate" PopupControlID="pnlCalendar" />
//   <cc1:MaskedEditExtender ID="mee1" runat="server" TargetControlID="txtbeginDate" Mask="9999/99/99" />
//   <cc1:MaskedEditValidator ID="mev1" runat="server" ControlToValidate="txtbeginDate" ErrorMessage="*" />
//   <cc1:CollapsiblePanelExtender ID="cpeArchive" runat="server" TargetControlID="pnlArchive" CollapseControlID="lnk" ExpandControlID="lnk" Collapsed="true" />
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>An extender: a control that works on the control named by TargetControlID.</summary>
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }
        public bool Enabled { get; set; } = true;

        protected Control FindTarget(string id)
        {
            return string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
        }

        protected void RegisterScript(string script)
        {
            if (Enabled && Page != null)
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID, "(function(){" + script + "})();", true);
        }

        protected static string Js(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text);
        }

        protected override void Render(HtmlTextWriter writer) { }
    }

    public class PopupControlExtender : ExtenderControlBase
    {
        public string PopupControlID { get; set; }

        /// <summary>Puts the value in the target text box.</summary>
        public void Commit(string result)
        {
            var target = FindTarget(TargetControlID) as ITextControl;
            if (target != null)
                target.Text = result;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control target = FindTarget(TargetControlID), popup = FindTarget(PopupControlID);
            if (target == null || popup == null)
                return;
            RegisterScript("var t=document.getElementById('" + Js(target.ClientID) + "'),p=document.getElementById('" + Js(popup.ClientID) + "');" +
                "if(!t||!p)return;p.style.display='none';p.style.position='absolute';p.style.zIndex=1000;" +
                "t.onclick=t.onfocus=function(){p.style.left=t.offsetLeft+'px';p.style.top=(t.offsetTop+t.offsetHeight)+'px';p.style.display='';};" +
                "document.addEventListener('mousedown',function(ev){if(!p.contains(ev.target)&&ev.target!==t)p.style.display='none';});");
        }
    }

    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var box = FindTarget(TargetControlID) as TextBox;
            if (Enabled && box != null && box.MaxLength == 0 && !string.IsNullOrEmpty(Mask))
                box.MaxLength = Mask.Length;
        }
    }

    public class MaskedEditValidator : BaseValidator
    {
        public MaskedEditValidator()
        {
            EnableClientScript = false;
        }

        protected override bool EvaluateIsValid()
        {
            return true;
        }
    }

    public class CollapsiblePanelExtender : ExtenderControlBase, IPostBackDataHandler
    {
        public string CollapseControlID { get; set; }
        public string ExpandControlID { get; set; }

        public bool Collapsed
        {
            get { object o = ViewState["Collapsed"]; return o != null && (bool)o; }
            set { ViewState["Collapsed"] = value; }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == "true" || posted == "false")
                Collapsed = posted == "true";
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control panel = FindTarget(TargetControlID);
            if (panel == null || Page == null)
                return;
            Page.RegisterRequiresPostBack(this);
            Page.ClientScript.RegisterHiddenField(UniqueID, Collapsed ? "true" : "false");
            Control collapse = FindTarget(CollapseControlID), expand = FindTarget(ExpandControlID);
            RegisterScript("var p=document.getElementById('" + Js(panel.ClientID) + "'),s=document.getElementsByName('" + Js(UniqueID) + "')[0];if(!p)return;" +
                "function set(c){p.style.display=c?'none':'';if(s)s.value=c?'true':'false';}set(" + (Collapsed ? "true" : "false") + ");" +
                "var c=document.getElementById('" + Js(collapse == null ? "" : collapse.ClientID) + "'),x=document.getElementById('" + Js(expand == null ? "" : expand.ClientID) + "');" +
                "if(c&&c===x){c.onclick=function(){set(p.style.display!='none');return false;};}" +
                "else{if(c)c.onclick=function(){set(true);return false;};if(x)x.onclick=function(){set(false);return false;};}");
        }
    }

    public class AutoCompleteExtender : ExtenderControlBase
    {
    }
}
