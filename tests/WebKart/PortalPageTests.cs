using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Briraria.WebKart.Domain;
using Xunit;

namespace WinKart.Tests
{
    // The portal's request, inbox and view pages through their own handlers, as a signed-in person opens them behind the
    // licence door. Employee 9141 works in section 914; 9140 manages it with the rights to its overtime inbox (position 11),
    // its merged in/out (53) and his staff's overtime (58), and approves their overtime finally.
    public class PortalPageTests
    {
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        static readonly string YearDb = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
        const string Manager = "      9140", Employee = "      9141";

        static PortalPageTests()
        {
            Portal.Ready();
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Reza', 'Boss'); " +
                "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p1, 'Leila', 'Worker'); DELETE FROM Section WHERE CODE = '914'; " +
                "INSERT INTO Section (CODE, NAME) VALUES ('914', 'Packing'); DELETE FROM " + YearDb + "PrjRule WHERE PERNO IN (@p0, @p1); " +
                "INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p0, '01/01', '12/29', '9140', 1, '914'); " +
                "INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/29', '9141', 1, '914'); " +
                "DELETE FROM webClockDmp WHERE PERNO = @p1; DELETE FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p1; DELETE FROM webSection WHERE perno = @p0; " +
                "INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('914', @p0, @p2); " +
                "INSERT INTO webSectionDetail (webSectionID, pageKind, Code, statusCode) SELECT id, 4, -1, 10 FROM webSection WHERE perno = @p0",
                Manager, Employee, string.Concat(Enumerable.Range(1, 100).Select(i => i == 11 || i == 53 || i == 58 ? '1' : '0')));
            // The pages' access as Config's page list sets it.
            foreach (string page in new[] { "iolist.aspx", "extraworkrequest.aspx", "viewpersonextrawork.aspx", "mergeioindate.aspx", "brirariachangethem.aspx" })
                Db.Execute("DELETE FROM pageAccess WHERE Url = @p0; INSERT INTO pageAccess (Url, Title, AdminAllowAccess, ManagerAllowAccess, EmployeeAllowAccess) VALUES (@p0, 'p', 1, 1, 1)", page);
        }

        static void Overtime(string day, int status)
        {
            Db.Execute("INSERT INTO " + YearDb + "webExtraWorkRequest (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, REQUESTDATE, STATUS) " +
                "VALUES (@p0, @p1, '16:00', @p1, '18:00', @p2, @p3)", Employee, day, Year + "/01/20", status);
        }

        [Fact]
        public void AnEmployeesOwnCorrectionListShowsHisRequest()
        {
            Db.Execute("INSERT INTO webClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, IO_TYPE, status, requestDate, requestTime, lastChangeDate, isTransfer, ClockCode, ComCode) " +
                "VALUES ('9141', @p1, '07:40', @p0, '1', 0, @p1, '09:00', @p1, 0, 0, 1)", Employee, Year + "/02/03");
            Assert.Matches(Year + "/02/03</td><td>07:40", Portal.Page("talriVan/ioList.aspx", Employee));
        }

        [Fact]
        public void TheManagersOvertimeInboxListsTwoPendingRequestsAndApprovesOne()
        {
            Overtime("03/10", 0);
            Overtime("03/11", 0);
            string inbox = Portal.Page("talriVan/extraWorkRequest.aspx", Manager);
            Assert.Equal(2, Regex.Matches(inbox, "Leila Worker").Count);

            // The first row (the latest day) ticked, then "approve the ticked ones".
            Portal.Page("talriVan/extraWorkRequest.aspx", Manager, inbox, "CheckBox1=on", "btnApproveAll=x");
            Assert.Equal(new[] { "03/10 0", "03/11 10" }, Db.Query("SELECT BEGINDATE + ' ' + CAST(STATUS AS varchar) FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p0 AND BEGINDATE < '04/01' ORDER BY BEGINDATE", Employee)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void AManagerWithTheOvertimeViewRightSeesHisStaffsOvertime()
        {
            Overtime("04/02", 10);
            string page = Portal.Page("talriVan/viewPersonExtraWork.aspx", Manager);
            Assert.Contains("Leila Worker", page);
            page = Portal.Page("talriVan/viewPersonExtraWork.aspx", Manager, page, "txtPerno=9141", "ddlSerachKind=6", "btnSearchRequest=x");
            Assert.Contains(BrirariaUtility.ConevertLatinNumberToFarsi(Year + "/04/02"), page);
        }

        [Fact]
        public void TheMergedInOutOfADayShowsAProcessedPair()
        {
            Db.Execute("DELETE FROM " + YearDb + "IOInfo WHERE PERNO = @p0; INSERT INTO " + YearDb + "IOInfo (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME) VALUES (@p0, '05/06', '08:00', '05/06', '16:30')", Employee);
            string page = Portal.Page("talriVan/mergeIOInDate.aspx", Manager);
            page = Portal.Page("talriVan/mergeIOInDate.aspx", Manager, page, "txtbeginDate=" + Year + "/05/06", "ddlSections=914", "btnSubmit=x");
            foreach (string row in new[] { "Leila Worker</td><td>914</td><td>08:00</td><td>ورود", "16:30</td><td>خروج" })
                Assert.Contains(BrirariaUtility.ConevertLatinNumberToFarsi(row), page);
        }
    }
}
