using System.IO;
using System.Linq;
using Briraria.WebKart.Domain;
using SiteJob;
using Xunit;

namespace WinKart.Tests
{
    // The portal's shell (007): Global's licence door, Config's database settings and brirariaLogin's sign-in, on the
    // SQL Server stand-in after the portal's update job. Employee 9010 has a password and a rule for this year.
    public class ShellTests
    {
        const string Perno = "      9010", Password = "p9010";

        static ShellTests()
        {
            Portal.Ready();
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(BrirariaUtility.TodayDate()[4].ToString()) + "..";
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, PwdP) VALUES (@p0, 'Navid', 'Shell', @p1)",
                Perno, PasswordSetting.GetHashedString(Password));
            Db.Execute("DELETE FROM " + y + "PrjRule WHERE PERNO = @p0; INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP) VALUES (@p0, '01/01', '12/29', '9010', 910)", Perno);
        }

        [Fact]
        public void WhileTheLicenceRefusesAPageLeadsToConfigAndConfigOpens()
        {
            SiteHost site = Portal.Ready();
            Assert.Contains("Location: /Config.aspx", site.Get("AccessDenied.aspx", ""));
            // Config itself runs: a visitor who is not 000 is sent on to the site root (the sign-in page).
            Assert.Contains("\nLocation: /\n", site.Get("Config.aspx", ""));
            Assert.Contains("txtCaptcha", site.Get("brirariaLogin.aspx", ""));
        }

        // Config's "test connection and save" as its page calls it, on a copy of the site's Web.config.
        static bool SaveConfig(string dbPassword, out string prompt, out string copy)
        {
            copy = Path.GetTempFileName();
            File.Copy(Path.Combine(Portal.Root, "007_WebKart", "src", "Web.config"), copy, true);
            var c = BrirariaDbConnection.loadConfig(copy);
            return BrirariaDbConnection.saveConfig(copy, null, c.ServerName, c.DBName, c.DBUserName, dbPassword,
                c.WinPrsDBName, c.WinPrsUserName, c.WinPrsPassword, c.LockServer, "17591", "000", out prompt);
        }

        [Fact]
        public void ConfigTestsTheConnectionAndSavesRightSettings()
        {
            Assert.True(SaveConfig("WinKart#1", out string prompt, out string copy), prompt);
            Assert.Equal("17591", BrirariaDbConnection.loadConfig(copy).LockPort);
        }

        [Fact]
        public void ConfigRefusesAWrongDatabasePassword()
        {
            Assert.False(SaveConfig("wrong", out string prompt, out string copy));
            Assert.Equal("اطلاعات مربوط به پایگاه داده درست نیستند.", prompt);
        }

        // The encryption type of 000 in the database Config's database step names is asked of SecurityManager; while the
        // site's database connects, a visitor who is not 000 gets it only for the site's own database, as he gets no Config.
        [Fact]
        public void AVisitorIsToldTheEncryptionTypeOnlyInTheSitesOwnDatabase()
        {
            var c = BrirariaDbConnection.loadConfig(Path.Combine(Portal.Root, "007_WebKart", "src", "Web.config"));
            System.Func<string, string> ask = fields => Portal.Ready().Send("POST", "Handlers/SecurityManager.ashx", "methodName=GetUserEncryptionType",
                new[] { "Content-Type: application/x-www-form-urlencoded" }, "userName=000&isChangingDb=" + fields);
            Assert.Contains("\"Success\":true", ask("false"));
            Assert.Contains("\"Success\":false", ask("true&serverName=" + System.Uri.EscapeDataString(c.ServerName) + "&dbName=" + c.DBName +
                "&dbUserName=" + c.DBUserName + "&dbPassword=" + System.Uri.EscapeDataString(c.DBPassWord)));
        }

        // The sign-in button after the person has typed the code the captcha image shows.
        static string[] SignIn(string user, string password)
        {
            return Portal.Ready().Post("~/brirariaLogin.aspx", "btnLogin_Click", new[] { "captcha=52817" },
                new[] { "txtUserName=" + user, "txtPassword=" + password, "txtCaptcha=52817" });
        }

        [Fact]
        public void AKnownPersonSignsInAndHisSessionIsSet()
        {
            string[] session = SignIn("9010", Password);
            Assert.Contains("perno=" + BrirariaUtility.EncodeContent(Perno), session);
            Assert.Contains("Location=/talriVan/default.aspx", session);
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            string[] session = SignIn("9010", "wrong");
            Assert.DoesNotContain(session, s => s.StartsWith("perno="));
            Assert.Contains("Location=", session);
        }
    }
}
