/*
 * Base master page with the same static personnel-number and role pass-throughs to Personels as
 * the other base classes, plus a sign-out routine. It ends the forms-authentication ticket and the
 * session, then uses the stored site setting to decide where the browser goes.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;

namespace WebKart
{
    public class BaseMasterPage : MasterPage
    {
        public static string PersonnelNo
        {
            get
            {
                return Personels.PersonnelNo;
            }
        }

        public static bool isWebKartAdmin(string perno)
        {
            return Personels.isWebKartAdmin(perno);
        }
        public static bool isWebKartAdmin()
        {
            return Personels.isWebKartAdmin();
        }
        public static bool isManager(string perno)
        {
            return Personels.isManager(perno);
        }
        public static bool isManager()
        {
            return Personels.isManager();
        }

        public static void SignOut()
        {
            System.Web.Security.FormsAuthentication.SignOut();
            System.Web.HttpContext.Current.Session.Abandon();
            System.Web.HttpContext.Current.Server.ClearError();
            WebSetting ws = WebSetting.ReadWebKartSetting();
            // LogOutMode "2" redirects to the configured portal home page and "3" writes a script
            // that closes the window; any other value, including null, sends the user to the forms
            // login page.
            if (ws.LogOutMode == "2")
                System.Web.HttpContext.Current.Response.Redirect(ws.PortalHomePage);
            else if (ws.LogOutMode == "3")
                System.Web.HttpContext.Current.Response.Write("<script>window.close();</script>");
            else
                System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }
    }
}
