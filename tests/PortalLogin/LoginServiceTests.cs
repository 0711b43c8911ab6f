/*
 * Calls LoginService.Login inside the portal-login site's own host and checks its three answer
 * codes against seeded portal credentials and a seeded person.
 */
using System;
using System.Text;
using Xunit;

namespace WinKart.Tests
{
    public class LoginServiceTests
    {
        /// <summary>
        /// Login takes the person number as Base64 of its UTF-8 bytes, so every call encodes it
        /// first.
        /// </summary>
        static string Encoded(string perno)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(perno));
        }

        [Fact]
        public void LoginChecksThePortalCredentialsThenThePerson()
        {
            Portal.Ready();
            Db.Execute("update webkartSetting set portalAccessUserName = 'portal', portalAccessPassword = 'secret'");
            // The stored PERNO is padded to ten characters, but callers pass the bare "9002".
            Db.Execute("delete from Person where PERNO = @p0; insert into Person (PERNO, FIRSTNAME, LASTNAME) values (@p0, 'Nima', 'Portal')", "      9002");
            var service = Portal.Site("002_BrirariaPortalLogin");
            Func<string, string, object> login = (perno, password) => service.Call("Briraria.PortalLogin.LoginService, Briraria.PortalLogin", "Login", Encoded(perno), "portal", password);

            // A wrong portal password gives "3" even for a known person, an unknown person with
            // the right password gives "2", and both right gives "1".
            Assert.Equal("3", login("9002", "wrong"));
            Assert.Equal("2", login("9999", "secret"));
            Assert.Equal("1", login("9002", "secret"));
        }
    }
}
