using System.IO;
using System.Linq;
using Briraria.WebKart.Domain;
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
            string[] markup = Directory.GetFiles(site, "*.*", SearchOption.AllDirectories)
                .Where(f => new[] { ".aspx", ".ascx", ".master" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(f => f.Substring(site.Length).Replace('\\', '/')).ToArray();
            Assert.NotEmpty(markup);
            string failures = Portal.Site("007_WebKart").Compile(markup);
            Assert.True(failures.Length == 0, failures);
        }

        // The manager's special-overtime page: manager 9160 of section 916 sees employee 9161 with nothing allotted, allots
        // him 10 hours of period 1 as the page's save does, and then sees him with them.
        [Fact]
        public void SpecialOvertimePageListsAPersonOfTheSectionWithHisAllotment()
        {
            SiteJob.SiteHost site = Portal.Ready();
            string year = BrirariaUtility.TodayDate()[4].ToString(), y = BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..";
            const string manager = "      9160", person = "      9161";
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); DELETE FROM " + y + "PrjRule WHERE PERNO = @p1; DELETE FROM " + y + "WebSpecificExtraWork WHERE PERNO = @p1; " +
                "DELETE FROM webSectionDetail WHERE webSectionID IN (SELECT id FROM webSection WHERE perno = @p0); DELETE FROM webSection WHERE perno = @p0; DELETE FROM Section WHERE CODE = '916'", manager, person);
            Db.Execute("INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Mina', 'Boss'), (@p1, 'Reza', 'Worker'); INSERT INTO Section (CODE, NAME) VALUES ('916', 'workshop'); " +
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/29', '9161', 916, '916'); " +
                "INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('916', @p0, REPLICATE('0', 100)); " +
                "INSERT INTO webSectionDetail (webSectionID, pageKind, Code, statusCode) VALUES (SCOPE_IDENTITY(), 5, -1, 1)", manager, person);
            string[] session = { "perno=" + BrirariaUtility.EncodeContent(manager) };
            Assert.Contains("value=\"000:00\"", site.Post("~/talriVan/AddEspecificExtraWork.aspx", "Page_Load", session, new string[0]).Last());

            var period = BrirariaDbConnection.GetBeginAndEndOfPeriod("1");
            Assert.Equal("1", EspecificExtraWork.InsertUpdate(new EspecificExtraWork { Perno = "9161", Period = "1", ApprovedBy = manager, Amount = 600 },
                "916", year, "916", period[0], period[1]));

            string page = site.Post("~/talriVan/AddEspecificExtraWork.aspx", "Page_Load", session, new string[0]).Last();
            Assert.Contains("<td>Reza Worker</td><td>workshop</td>", page);
            Assert.Contains("value=\"010:00\"", page);
        }
    }
}
