/*
 * Signs a portal user into the application using values passed on the query string. Page_Load
 * decodes a personnel number and portal credentials, checks the credentials, pads the number with
 * leading spaces to a configured width, and searches for that person. On a match it issues the
 * forms-authentication ticket and stores the encoded number, the person's detail and a theme name
 * in session. It then redirects when the target parameter equals one fixed value. A failed
 * credential check or an empty search result redirects to the configured portal error page with an
 * ErrorCode parameter.
 */
namespace WebKart
{
    using Briraria.WebKart.Domain;
    using System;
    using System.Web.Security;

    public partial class PortalSSO : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string personnelNO = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["pn"]);
            string username = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["pu"]);
            string password = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["pw"]);
            string target = Request.QueryString["ta"];

            string brirariaPortalErrorPage = WebSetting.ReadWebKartSetting().PortalErrorPage;

            // The decoded credentials are encoded again before the check, so CheckPortalAccess
            // receives them in encoded form.
            if (WebSetting.CheckPortalAccess(Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(username), Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(password)))
            {
                // With a configured width of 8 and number "1234", paddingCount is 4, giving "
                // 1234"; a longer number yields a negative count and no padding.
                int paddingCount = int.Parse(Briraria.WebKart.Domain.DataBase.PernoLenghtInWinkart()) - personnelNO.Length;
                for (int index = 0; index < paddingCount; index++)
                {
                    personnelNO = " " + personnelNO;
                }

                string personSearchResult = Briraria.WebKart.Domain.Personels.BrirariaFindPersonByNameORperno(personnelNO);
                if (!string.IsNullOrEmpty(personSearchResult))
                {
                    // Uses the fixed name "users" with a non-persistent cookie, so every portal
                    // user shares that identity.
                    FormsAuthentication.RedirectFromLoginPage("users", false);

                    Session["perno"] = Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(personnelNO);
                    Session["Person"] = Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(personnelNO, null, null);
                    string translatedThem = "brirariaMainThem";
                    // Any exception while reading the theme, such as a missing detail record,
                    // leaves the main theme.
                    try
                    {
                        translatedThem = Briraria.WebKart.Domain.Personels.BrirariaPersonelDetail(personnelNO, null, null).Them.Trim();
                    }
                    catch
                    {
                        translatedThem = "brirariaMainThem";
                    }

                    // Maps "2" to green and "3" to orange; every other value becomes the main
                    // theme.
                    switch (translatedThem)
                    {
                        case "2":
                            translatedThem = "brirariaGreenThem";
                            break;
                        case "3":
                            translatedThem = "brirariaOrangeThem";
                            break;
                        default:
                            translatedThem = "brirariaMainThem";
                            break;
                    }
                    Session.Add("Them", translatedThem);

                    if (target == "je8os4af3i3we6k8a9r9t0")
                        Response.Redirect("talriVan/default.aspx");
                }
                else
                {
                    Response.Redirect(brirariaPortalErrorPage + "?ErrorCode=" + personSearchResult);
                }
            }
            else
            {
                // ErrorCode 2 marks a failed portal credential check.
                Response.Redirect(brirariaPortalErrorPage + "?ErrorCode=2");
            }
        }
    }
}
