/*
 * Page whose load handler is empty, so it adds no behaviour.
 */
namespace WebKart.UnhandledErrorPages
{
    using System;

    public partial class ApplicationStartPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
