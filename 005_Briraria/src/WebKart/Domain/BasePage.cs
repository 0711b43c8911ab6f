/*
 * Gives pages static access to the signed-in person's number and the admin check, both handed
 * straight to Personels, plus two ways out. transferPage sends the user to AccessDenied.aspx.
 * SignOut ends the forms sign-in, the session and any pending error, then leaves by the route that
 * the WebKart setting LogOutMode picks.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Base of the pages that take the signed-in person from the domain layer. The person number
    /// is the one Personels reads from the session.
    /// </summary>
    public class BasePage : Page
    {
        public static string PersonnelNo
        {
            get
            {
                return Personels.PersonnelNo;
            }
        }

        public static bool isWebKartAdmin()
        {
            return Personels.isWebKartAdmin();
        }

        public static void transferPage()
        {
            // Redirect with true ends the response, so nothing after a transferPage call runs in
            // that request.
            HttpContext.Current.Response.Redirect("~/AccessDenied.aspx", true);
        }

        public static void SignOut()
        {
            System.Web.Security.FormsAuthentication.SignOut();
            HttpContext.Current.Session.Clear();
            HttpContext.Current.Server.ClearError();

            var ws = WebSetting.ReadWebKartSetting();
            if (ws != null)
            {
                // Mode "2" goes to the portal home page, and mode "3" writes a script that closes
                // the window and then ends the response.
                if (ws.LogOutMode == "2")
                {
                    HttpContext.Current.Response.Redirect(ws.PortalHomePage);
                    return;
                }
                else if (ws.LogOutMode == "3")
                {
                    HttpContext.Current.Response.Write("<script>window.close();</script>");
                    HttpContext.Current.Response.End();
                    return;
                }
            }
            // Any other LogOutMode, or no setting at all, ends at the forms login page.
            System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }
    }
}
