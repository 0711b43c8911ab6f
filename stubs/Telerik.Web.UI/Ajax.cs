// Stand-in for Telerik.Web.UI AJAX and page helpers: without client-side AJAX every request is a full
// post-back, so RadAjaxManager and RadFormDecorator render nothing, RadAjaxPanel and RadAjaxLoadingPanel are
// plain panels (the loading panel stays hidden), RadScriptBlock/RadCodeBlock render their content as written
// (code blocks <%= %> allowed), and RadScriptManager is the ASP.NET ScriptManager.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadAjaxManager : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadAjaxPanel : Panel
    {
    }

    public class RadAjaxLoadingPanel : Panel
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    public class RadScriptBlock : PlaceHolder
    {
    }

    public class RadCodeBlock : PlaceHolder
    {
    }

    public class RadScriptManager : ScriptManager
    {
    }

    public class RadFormDecorator : Control
    {
        public string DecoratedControls { get; set; }
        protected override void Render(HtmlTextWriter writer) { }
    }
}
