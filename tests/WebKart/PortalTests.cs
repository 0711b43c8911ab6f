/*
 * Checks that readying the portal runs its database update, which creates its tables with one
 * settings row and changes nothing on a second run, and that every page, control and master of the
 * site compiles.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace WinKart.Tests
{
    public class PortalTests
    {
        [Fact]
        public void UpdateJobCreatesThePortalTablesAndASecondRunChangesNothing()
        {
            Portal.Ready();
            Assert.Contains("webkartsetting.portalaccessusername", Portal.CatalogAfterUpdate.ToLowerInvariant());
            Assert.Contains("person.pwdp", Portal.CatalogAfterUpdate.ToLowerInvariant());
            Assert.Equal(Portal.CatalogAfterUpdate, Portal.CatalogAfterSecondUpdate);
            Assert.Equal("1", Db.Query("select count(*) from webkartSetting").Rows[0][0].ToString());
        }

        [Fact]
        public void EveryPageControlAndMasterCompilesAgainstItsCodeBehind()
        {
            string site = Path.Combine(Portal.Root, "007_WebKart", "src");
            // Paths relative to the site root, with forward slashes.
            string[] markup = Directory.GetFiles(site, "*.*", SearchOption.AllDirectories)
                .Where(f => new[] { ".aspx", ".ascx", ".master" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(f => f.Substring(site.Length).Replace('\\', '/')).ToArray();
            Assert.NotEmpty(markup);
            // Compile answers an empty string when everything compiles, otherwise the failures,
            // which become the assertion's message.
            string failures = Portal.Site("007_WebKart").Compile(markup);
            Assert.True(failures.Length == 0, failures);
        }
    }
}
