/*
 * Shows the access-denied page only to requests that come from a page on the same host, or that
 * have no referrer but a non-empty IsValidPreUrlReferrer cookie; all other requests are redirected
 * to the site root.
 */
using System;
using  System.Web.UI;
using System.Web.UI.HtmlControls;


namespace WebKart
{
    public partial class AccessDenied : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
                var preUrlReferrerCookie = System.Web.HttpContext.Current.Request.Cookies["IsValidPreUrlReferrer"];
            if (Request.UrlReferrer == null && preUrlReferrerCookie == null  ||
                Request.UrlReferrer == null && string.IsNullOrEmpty(preUrlReferrerCookie.Value) ||
                (Request.UrlReferrer != null && Request.Url.Host != Request.UrlReferrer.Host))
            {
                Response.Redirect("~");
            }
        }
    }
}
