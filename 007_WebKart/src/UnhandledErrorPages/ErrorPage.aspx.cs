/*
 * Declares an error page class with no members beyond its Page base.
 */
namespace WebKart.UnhandledErrorPages
{
    public class ErrorPage : System.Web.UI.Page
    {
    }
}
