using System.Data;
using System.IO;
using System.Linq;
using SiteJob;
using Xunit;

namespace WinKart.Tests
{
    [CollectionDefinition(nameof(PortalTests), DisableParallelization = true)]
    public class PortalTestsAlone { }

    // Alone, so no other test's tables appear between the two catalog reads.
    [Collection(nameof(PortalTests))]
    public class PortalTests
    {
        static string Catalog()
        {
            return string.Join(",", Db.Query("select o.name + '.' + c.name from sysobjects o join syscolumns c on c.id = o.id order by 1")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void UpdateJobCreatesThePortalTablesAndASecondRunChangesNothing()
        {
            SiteHost site = Portal.Ready();
            string before = Catalog();
            Assert.Contains("webkartsetting.portalaccessusername", before.ToLowerInvariant());
            Assert.Contains("person.pwdp", before.ToLowerInvariant());

            Portal.UpdateDatabase(site);
            Assert.Equal(before, Catalog());
            Assert.Equal("1", Db.Query("select count(*) from webkartSetting").Rows[0][0].ToString());
        }

        [Fact]
        public void EveryPageControlAndMasterCompilesAgainstItsCodeBehind()
        {
            string site = Path.Combine(Portal.Root, "007_WebKart", "src");
            string[] markup = Directory.GetFiles(site, "*.*", SearchOption.AllDirectories)
                .Where(f => new[] { ".aspx", ".ascx", ".master" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(f => f.Substring(site.Length).Replace('\\', '/')).ToArray();
            Assert.NotEmpty(markup);
            string failures = Portal.Site("007_WebKart").Compile(markup);
            Assert.True(failures.Length == 0, failures);
        }
    }
}
