/*
 * Handles sign-in through an external single sign-on server. On a first request, an
 * unauthenticated user is redirected to that server's login page, and an authenticated user's
 * identity name is padded to the database's personnel-number length and used to log in. The
 * literal admin account name goes straight to the admin home page. Anyone else must pass
 * Personels' password-less login and CheckHokm; only then are their encoded number and theme
 * stored in session and the default page shown. Any exception message is shown in Label1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;

namespace WebKart
{
    public partial class cas : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {                
                if (!IsPostBack)
                {
                    string perno;

                    if (User.Identity.IsAuthenticated)
                    {                        
                        // The trimmed identity name is used as the personnel number, so the
                        // external login name must equal the number stored in the database.
                        perno = GetPerno(User.Identity.Name.Trim());                        
                        Login(perno);
                    }
                    else
                       Response.Redirect("https://sso.example:8443/cas/login?returnUrl=http://172.20.111.102/web/cas.aspx");
                }
            }
            catch (Exception ex)
            {
                Label1.Text = "T3: " + ex.Message;
            }
        }

        private static string GetPerno(string perno)
        {
            perno=perno.Trim();
            // Pads on the left with spaces to the configured length, so with length 8 "123"
            // becomes "     123"; a longer value is left unchanged, and a non-numeric setting
            // makes int.Parse throw into the caller's catch.
            perno = perno.PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            return perno;
        }


        private void GotoHomePage(string perno)
        {
            // Stored encoded; BasePage.OnLoad only checks that this session value is present and
            // non-empty.
            Session["perno"] = BrirariaUtility.EncodeContent(perno);
            
            var theme= "brirariaMainThem";
            try
            {
                theme = Personels.BrirariaPersonelDetail(perno, null, null).Them.Trim();
            }
            catch
            {
                theme = "brirariaMainThem";
            }

            // Theme codes from the personnel record: "2" gives green, "3" gives orange, and
            // anything else, including a failed lookup, gives the main theme; BasePage.OnPreInit
            // applies this session value.
            switch (theme)
            {
                case "2":
                    theme = "brirariaGreenThem";
                    break;
                case "3":
                    theme = "brirariaOrangeThem";
                    break;
                default:
                    theme = "brirariaMainThem";
                    break;
            }
            Session.Add("Them", theme);
            Response.Redirect(@"talriVan/default.aspx");
        }

        private void Login(string perno)
        {
            switch (perno)
            {
                // The padded name is compared as is, so this case matches only when padding left
                // the name unchanged.
                case "webkartadmin":
                    Session["perno"] = BrirariaUtility.EncodeContent("brirariaWebKartAdmin");
                    Session.Add("Them", "brirariaMainThem");
                    Response.Redirect(@"talriVan/adminDefault.aspx");
                    break;
                default:
                    var Result = Personels.EosloginWithOutPassword(perno);
                    // When the login or CheckHokm fails, no redirect happens and the page renders
                    // without a session user.
                    if (Result)
                    {
                        if (!Personels.CheckHokm(perno))
                            break;
                        GotoHomePage(perno);
                    }
                    break;
            }
        }
    }
}
