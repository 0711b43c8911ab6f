/*
 * Exercises the domain layer's request and bookkeeping calls on one seeded employee, 9005. The
 * static constructor reseeds his person and year-rule rows and the work group, type and section
 * codes they use. It also empties each request and record table for him, so each fact can insert
 * and then expect exactly one listed row. The request facts use separate days of month 10, so the
 * leave, mission, clock and overtime requests don't collide. Later facts seed their own employees,
 * sections, year tables and even last year's database through Db.Execute, then assert computed
 * sums.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Briraria.WebKart.Domain;
using Xunit;

namespace WinKart.Tests
{
    // The domain layer (005) as 007's pages and 009 call it, on the SQL Server stand-in with the Database/
    // scripts and WebKart's DBupdate tables. Employee 9005 works in month 10 of the current Persian year.
    public class DomainTests
    {
        /// <summary>
        /// The current year value as the utility returns it. It names the year database and
        /// prefixes the full dates.
        /// </summary>
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        const string Perno = "      9005";

        // The pages pass their resource manager; the messages are looked up by name.
        class Resource : IResource
        {
            public string GetProperty(string name) { return name; }
        }

        static DomainTests()
        {
            Portal.Ready();
            // p is the quoted personnel number, spliced straight into the statements below.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..", p = "'" + Perno + "'";
            // Work group 905 uses calendar 905. Leave type 905 is daily and not ordinary, and
            // mission type 905 is daily. The year rule runs from 01/01 to 12/29 in section 905.
            // The deletes at the end empty the request, leave, mission and extra-work tables for
            // 9005, so each fact starts without earlier rows.
            var sql = new[]
            {
                "DELETE FROM Person WHERE PERNO = " + p,
                "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (" + p + ", 'Reza', 'Domain', '0111')",
                "DELETE FROM PerInfo WHERE PERNO = " + p, "INSERT INTO PerInfo (PERNO, FATHER, SHENASNO) VALUES (" + p + ", 'Hasan', '123')",
                "DELETE FROM WorkGrp WHERE CODE = 905", "INSERT INTO WorkGrp (CODE, CALCODE) VALUES (905, 905)",
                "DELETE FROM MorType WHERE CODE = 905", "INSERT INTO MorType (CODE, NAME, ISDAILY, ISORDINARY) VALUES (905, 'daily', 1, 0)",
                "DELETE FROM MamType WHERE CODE = 905", "INSERT INTO MamType (CODE, NAME, ISDAILY) VALUES (905, 'daily', 1)",
                "DELETE FROM Section WHERE CODE = '905'", "INSERT INTO Section (CODE, NAME) VALUES ('905', 'sec')",
                "DELETE FROM webClockDmp WHERE PERNO = " + p, "DELETE FROM ClockDmp WHERE PERNO = " + p,
                "DELETE FROM " + y + "PrjRule WHERE PERNO = " + p,
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (" + p + ", '01/01', '12/29', '9005', 905, '905')",
            }.Concat(new[] { "AskAbsence", "AskMission", "webExtraWorkRequest", "MORKHASI", "DayMor", "Mission", "DayMam", "DayExPrm" }
                .Select(t => "DELETE FROM " + y + t + " WHERE PERNO = " + p));
            // Each statement is run on its own over a single opened connection.
            using (SqlConnection connection = BrirariaDbConnection.WinkartSqlConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
        }

        [Fact]
        public void LeaveRequestIsSavedAndListed()
        {
            // BeginDate and EndDate carry month/day only, while the Real dates carry the year.
            // Daily leave of type 905 on 10/03 to 10/04, status 0.
            var vacation = new Vacation { Perno = Perno, BeginDate = "10/03", EndDate = "10/04", BeginTime = "", EndTime = "", VacationType = "905",
                IsDaily = "1", Status = 0, IsTransfer = "0", RequestDate = "10/01", LastChangeDate = Year + "/10/01", Description = "leave",
                RealBegiDate = Year + "/10/03", RealEndDate = Year + "/10/04" };
            // The success result comes back as the resource key, because Resource returns names
            // unchanged.
            Assert.Equal("requestRegister", Vacation.AddVacation(vacation, Year, new Resource()));

            // Listing month 10 finds exactly one leave. Its BEGINDATE comes back with the year and
            // in Farsi digits.
            var row = Vacation.PersonVacationList(Perno, Year + "/10/01", Year + "/10/31", "", "", false).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi(Year + "/10/03"), row["BEGINDATE"].ToString());
        }

        [Fact]
        public void MissionRequestIsSavedListedAndItsClashRefused()
        {
            var mission = new Mission { Perno = Perno, BeginDate = "10/10", EndDate = "10/11", BeginTime = "", EndTime = "", MissionType = "905",
                IsDaily = 1, RealBegiDate = Year + "/10/10", RealEndDate = Year + "/10/11", RequestDate = "10/01", LastChangeDate = Year + "/10/01",
                Location = "site", City = null, Description = "trip" };
            Assert.Equal("1", Mission.AddMission(mission, Year));
            // The same mission again returns "-2", and nothing is added: the list below still
            // holds one row.
            Assert.Equal("-2", Mission.AddMission(mission, Year));

            var row = Mission.PersonMissionList(Perno, Year + "/10/01", Year + "/10/31", "", "", false).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi(Year + "/10/11"), row["ENDDATE"].ToString());
        }

        [Fact]
        public void ClockCorrectionIsSavedAndOnFinalApprovalBecomesAPunch()
        {
            // A clock correction for 08:05 on Year/10/15. The one request listed for the month is
            // then approved.
            Assert.Equal("requestRegister", IoInfo.AddIo(Perno, Year + "/10/15", "08:05", "1", "forgot", "NULL,NULL", new Resource()));
            var request = IoInfo.IoList(Perno, Year + "/10/01", Year + "/10/31", "").Tables[0].Rows.Cast<DataRow>().Single();

            // Approval with level "6" by the site admin makes the request a punch in the clock
            // dump.
            Assert.True(IoInfo.ApproveIoRequest(request["id"].ToString(), "6", "brirariaWebKartAdmin", "ok", "", "", "", Year));
            // The constructor cleared ClockDmp, so the only punch that day is the approved one.
            var punch = IoInfo.PersonIoInfoClockDump(Perno, Year + "/10/15", Year + "/10/15").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi("08:05"), punch["CLOCKTIME"].ToString());
        }

        [Fact]
        public void OvertimeRequestIsSavedAndListed()
        {
            // Unlike the other add calls, this result is a fixed message rather than a resource
            // key, so it is compared as text.
            Assert.Equal("درخواست مورد نظر با موفقیت ثبت شد", ExtraWork.AddExtraWork(Perno, Year + "/10/20", Year + "/10/20", "16:00", "19:00", "work", null, null, new Resource()));

            var row = ExtraWork.ExtraWorkList(Perno, Year + "/10/01", Year + "/10/31", "").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi("19:00"), row["ENDTIME"].ToString());
        }

        [Fact]
        public void PersonDetailCarriesNameSectionAndPermission()
        {
            var person = Personels.BrirariaPersonelDetail(Perno);
            // PersonName here is first name then last name. Section is trimmed because the stored
            // code may be padded.
            Assert.Equal(new[] { "Reza Domain", "905" }, new[] { person.PersonName, person.Section.Trim() });
            // The permission '0111' gives false, true, true, true. The fifth position lies past
            // the end of the string and reads false.
            Assert.Equal(new[] { false, true, true, true, false }, Personels.permissionToBooleanArray(person.Permission).Take(5));
        }

        [Fact]
        public void YearEndLeaveOfAMonthlyPersonCountsTheOpeningBalanceInTheStartMonth()
        {
            // 9006 is reckoned by month (userPermission position 21); month 1 is SYSTEM's StartMorLeft.
            const string monthly = "      9006";
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // The work group allows 150 per month, and 20 zeros then "1" sets permission position
            // 21. MorLMah holds 300 carried over plus 600 opening, and month 1's MahWork leaves
            // 120.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (@p0, 'Ali', 'Monthly', @p1); " +
                "DELETE FROM WorkGrp WHERE CODE = 906; INSERT INTO WorkGrp (CODE, CALCODE, MAH_ABS_OK) VALUES (906, 905, 150); " +
                "DELETE FROM " + y + "PrjRule WHERE PERNO = @p0; INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p0, '01/01', '12/30', '9006', 906, '905'); " +
                "DELETE FROM " + y + "MorLMah WHERE PERNO = @p0; INSERT INTO " + y + "MorLMah (PERNO, AMOUNT, INITIALVALUE) VALUES (@p0, 300, 600); " +
                "DELETE FROM " + y + "MahWork WHERE PERNO = @p0; INSERT INTO " + y + "MahWork (PERNO, MMONTH, MORKHASILEFT) VALUES (@p0, 1, 120)",
                monthly, new string('0', 20) + "1");

            // 300 carried over + 600 opening + 120 left in month 1, and 150 for each of the 11 months to come.
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi("44:30"), Vacation.TotalVacationRemain(Year, 1, false, monthly)["MandeTapayanSal"]);
        }

        [Fact]
        public void ASectionManagerReachesHisSubSectionButNotASectionThatOnlyContainsHisCode()
        {
            // 9003 manages section 906 with right 6 and his sub-sections (position 2 off); 9004 works in 90601, 9007 in 1906.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // The admin permission is 100 characters with positions 1 and 6 set. JobInfo rows are
            // created for both staff, and their year rules put them in 90601 and 1906.
            Db.Execute("DELETE FROM Section WHERE CODE IN ('906', '90601', '1906'); INSERT INTO Section (CODE, NAME) VALUES ('906', 'a'); " +
                "INSERT INTO Section (CODE, NAME) VALUES ('90601', 'b'); INSERT INTO Section (CODE, NAME) VALUES ('1906', 'c'); " +
                "DELETE FROM webSection WHERE perno = @p0; INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('906', @p0, @p3); " +
                "DELETE FROM JobInfo WHERE PERNO IN (@p1, @p2); INSERT INTO JobInfo (PERNO) VALUES (@p1); INSERT INTO JobInfo (PERNO) VALUES (@p2); " +
                "DELETE FROM " + y + "PrjRule WHERE PERNO IN (@p1, @p2); " +
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/30', '9004', 905, '90601'); " +
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p2, '01/01', '12/30', '9007', 905, '1906')",
                "      9003", "      9004", "      9007", "100001" + new string('0', 94));

            // 90601 begins with 906, so the manager of 906 with right 6 reaches its staff.
            Assert.True(Sections.CanAccessThisPersonInThisPermission("      9004", "      9003", "6"));
            // 1906 contains 906 but does not begin with it, so its staff stay out of reach.
            Assert.False(Sections.CanAccessThisPersonInThisPermission("      9007", "      9003", "6"));
        }

        [Fact]
        public void FinallyApprovedSpecialOvertimeIsAddedToItsOwnPayrollLineOnly()
        {
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // Two payroll lines for month 10 (KIND 0 at 001:00 and KIND 1 at 002:00) and a pending
            // special-overtime request of 30 for period 10.
            Db.Execute("DELETE FROM " + y + "WebSpecificExtraWork WHERE PERNO = @p0; DELETE FROM " + y + "MSExtDef WHERE PERNO = @p0; " +
                "INSERT INTO " + y + "MSExtDef (PAGENO, PERNO, MAH, KIND, AMOUNT) VALUES (90051, @p0, 10, 0, '001:00'); " +
                "INSERT INTO " + y + "MSExtDef (PAGENO, PERNO, MAH, KIND, AMOUNT) VALUES (90052, @p0, 10, 1, '002:00'); " +
                "INSERT INTO " + y + "WebSpecificExtraWork (PERNO, SECTION, PERIOD, AMOUNT, RECDATE, STATUS) VALUES (@p0, '905', 10, '30', '10/01', 0)", Perno);
            // The request's PAGENO is read back from the table, so it is whatever the database
            // assigned on insert.
            string pageNo = Db.Query("SELECT PAGENO FROM " + y + "WebSpecificExtraWork WHERE PERNO = @p0", Perno).Rows[0][0].ToString();

            Assert.True(EspecificExtraWork.Approve(pageNo, "10", Year, "brirariaWebKartAdmin"));
            // 001:00 plus 30 gives 001:30 on the KIND 0 line, while the KIND 1 line stays 002:00.
            Assert.Equal(new[] { "001:30", "002:00" }, Db.Query("SELECT AMOUNT FROM " + y + "MSExtDef WHERE PERNO = @p0 ORDER BY KIND", Perno)
                .Rows.Cast<DataRow>().Select(r => r["AMOUNT"].ToString().Trim()));
        }

        [Fact]
        public void WorkSummaryOfAPeriodAcrossTheNewYearAddsTheDaysOfBothYears()
        {
            // A period from Esfand to Farvardin, as SYSTEM's periods may run; each year's days are in that year's database.
            string last = (int.Parse(Year) - 1).ToString(), y = BrirariaDbConnection.CreatedWinkartDbYearName(Year), l = BrirariaDbConnection.CreatedWinkartDbYearName(last);
            // If last year's database is missing, it is created with empty copies of three tables.
            // SELECT INTO with WHERE 1 = 0 copies their columns without rows.
            if (Db.Query("SELECT name FROM sys.databases WHERE name = @p0", l).Rows.Count == 0)
                Db.Execute("CREATE DATABASE " + l + "; SELECT * INTO " + l + "..DayWork FROM " + y + "..DayWork WHERE 1 = 0; " +
                    "SELECT * INTO " + l + "..DayMorDt FROM " + y + "..DayMorDt WHERE 1 = 0; SELECT * INTO " + l + "..TimeTab FROM " + y + "..TimeTab WHERE 1 = 0");
            // 400 on 12/20 of last year and 300 on 01/10 of this year, each stored in its own
            // year's database.
            Db.Execute("DELETE FROM " + l + "..DayWork WHERE PERNO = @p0; DELETE FROM " + y + "..DayWork WHERE PERNO = @p0; " +
                "INSERT INTO " + l + "..DayWork (PERNO, DDATE, WWORK) VALUES (@p0, '12/20', 400); INSERT INTO " + y + "..DayWork (PERNO, DDATE, WWORK) VALUES (@p0, '01/10', 300)", Perno);

            // The period from last/12/16 to Year/01/15 covers both days, so element 17 of the
            // summary is 400 + 300 = 700.
            Assert.Equal("700", DayWork.PersonelWorkDetail3Summary(Perno, last + "/12/16", Year + "/01/15")[17]);
        }
    }
}
