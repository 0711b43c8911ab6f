/*
 * Signs users in to the portal. The first load issues a five-digit captcha and, when the lock
 * adaptor allows Active Directory sign-in and a directory name is set, signs in the Windows user
 * whose account maps to a personnel number not on LogoutList. The button checks the captcha, then
 * treats "000" as the set-up user sent to Config.aspx, "Admin" as the web admin, and any other
 * name as a personnel number. SignIn keeps the encoded number and a theme in session and
 * redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using WebKart.Properties;

namespace WebKart
{
    public partial class brirariaLogin : System.Web.UI.Page
    {
        /// <summary>
        /// Personnel numbers that signed out (SiteMenu); a Windows sign-in does not take them in again
        /// until they sign in with their password.
        /// </summary>
        public static List<string> LogoutList = new List<string>();

        /// <summary>
        /// The Windows user name of the current request, without its domain.
        /// </summary>
        public static string GetUserIdentity()
        {
            return HttpContext.Current.Request.ServerVariables["LOGON_USER"].Split('\\').Last().Trim();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            // Random.Next excludes its upper bound, so the value runs from 10000 to 99999.
            Session["captcha"] = new Random().Next(10000, 100000).ToString();

            var lockManager = (ApplicationLockManager)Application["appLockManager"];
            if (lockManager.WebKartLockAdaptor == null || !lockManager.WebKartLockAdaptor.HasActiveDirectoryLogin ||
                string.IsNullOrEmpty(WebSetting.ReadWebKartSetting().ActiveDirectoryName.Trim()))
                return;
            var username = GetUserIdentity();
            if (string.IsNullOrEmpty(username)) return;
            var perno = Personels.IsValidDomainLoginName(username);
            if (!string.IsNullOrEmpty(perno) && !LogoutList.Contains(perno))
                SignIn(perno, "~/talriVan/default.aspx");
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            var captcha = Session["captcha"];
            // A new value is stored before the compare, so each issued captcha can be checked only
            // once, whether the attempt succeeds or not.
            Session["captcha"] = new Random().Next(10000, 100000).ToString();
            if (captcha == null || txtCaptcha.Text.Trim() != captcha.ToString())
            {
                lblMsg.Text = talriVanResource.error;
                return;
            }

            var username = txtUserName.Text.Trim();
            var password = txtPassword.Text;
            switch (username)
            {
                case "000":
                    if (BrirariaDbConnection.BrirariaWinkartAdminLogin(username, password, ""))
                        SignIn(username, "~/Config.aspx");
                    break;
                case "Admin":
                    if (BrirariaDbConnection.BrirariaWebAdminLogin(username, password))
                        SignIn("brirariaWebKartAdmin", "~/talriVan/adminDefault.aspx");
                    break;
                default:
                    // The typed number is right-aligned with spaces to the WinKart length: with a
                    // length of 6, "42" becomes "    42".
                    var perno = username.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
                    if (Personels.Eoslogin(perno, password))
                    {
                        // The password is right but the person has no rule, so the sign-in stops
                        // with its own message.
                        if (!Personels.CheckHokm(perno))
                        {
                            lblMsg.Text = talriVanResource.hasNoPrjRule;
                            return;
                        }
                        // A password sign-in clears the logout mark, so the Windows sign-in in
                        // Page_Load works for this person again.
                        LogoutList.Remove(perno);
                        SignIn(perno, "~/talriVan/default.aspx");
                    }
                    break;
            }
            // Response.Redirect(url) ends the response, so this line runs only when no sign-in
            // took place.
            lblMsg.Text = talriVanResource.inValidUserName;
        }

        private void SignIn(string perno, string homePage)
        {
            Session["perno"] = BrirariaUtility.EncodeContent(perno);
            var theme = "brirariaMainThem";
            try
            {
                // Any failure to read the person's detail keeps the main theme.
                theme = Personels.BrirariaPersonelDetail(perno, null, null).Them.Trim();
            }
            catch
            {
                theme = "brirariaMainThem";
            }
            // Stored theme "2" maps to green, "3" to orange, and anything else to the main theme.
            Session["Them"] = theme == "2" ? "brirariaGreenThem" : theme == "3" ? "brirariaOrangeThem" : "brirariaMainThem";
            // Every user gets the same non-persistent cookie name "users"; who signed in is known
            // only from Session["perno"].
            FormsAuthentication.SetAuthCookie("users", false);
            Response.Redirect(homePage);
        }
    }
}
