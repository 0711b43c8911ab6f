/*
 * Integration tests that call WinKartService web methods directly against the Winkart SQL Server
 * database. A static constructor runs once, before the first test. It deletes and re-creates every
 * row the tests rely on: a person, a work group, leave and mission types, users, calendar days and
 * a few per-year rows. Each test then saves through the service and reads back, or checks the
 * return code. Saves return -1 on success and a positive code when the entry is refused. Tests
 * share the person, so each one uses its own month to keep its rows apart.
 */
using System.Data.SqlClient;
using System.Linq;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using Entities = WinKartWebService.Infrastructure.Entities.Entities;
using ErrorSavePage = WinKartWebService.Infrastructure.Enums.Enums.ErrorSavePage;
using ServiceDelay = WinKartWebService.Infrastructure.BAL.ServiceDelay;
using Xunit;

namespace WinKart.Tests
{
    // WinKartService (010) web methods as the ASMX host calls them, on the SQL Server stand-in with the
    // Database/ scripts loaded for the current Persian year. Each job group works in its own month.
    public class WinKartServiceTests
    {
        /// <summary>
        /// The year is the value at index 4 of Utility.TodayDate(). Every "Year/MM/DD" argument and
        /// the year-database name are built from it.
        /// </summary>
        static readonly string Year = Utility.TodayDate()[4].ToString();
        const string Perno = "9001";
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test gets its own service
        /// object. The database rows are still shared.
        /// </summary>
        readonly WinKartWebService.WinKartService _service = new WinKartWebService.WinKartService();

        /// <summary>
        /// Every fixture row is deleted before it is inserted, so a rerun starts from the same
        /// state. Test rows left behind by a previous run are removed too, because each per-year
        /// table is cleared for this person.
        /// </summary>
        static WinKartServiceTests()
        {
            Portal.Ready();
            // y prefixes per-year tables as "database..Table". p is the person number padded to
            // ten characters (six spaces then 9001), as the PERNO columns hold it.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..", p = "'      9001'";
            // Each of the 12 M_PARAM columns gets 480. SYSTEM is only filled when it is empty;
            // month i runs from "i/01" to "i/31" for months 1-6 and to "i/30" after that, so month
            // 7 gives '07/01' to '07/30'. Each listed calendar day is a working day with duty from
            // 08:00 to 16:00. The last three inserts seed the June pair and work day and a delay
            // on 01/10 from 08:00 to 09:00.
            var sql = new[]
            {
                "DELETE FROM Person WHERE PERNO = " + p, "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (" + p + ", 'Ali', 'Test')",
                "DELETE FROM WorkGrp WHERE CODE = 901",
                "INSERT INTO WorkGrp (CODE, NAME, CALCODE, GROUPTYPE, MAH_ABS_OK, MandeMorFromSysP, E_N_MINBEFORE, E_N_MINAFTER, E_H_MIN, " +
                string.Join(", ", Enumerable.Range(1, 12).Select(i => "M_PARAM" + i)) + ") VALUES (901, 'wg', 901, 0, 10000, 0, 0, 0, 0" + string.Concat(Enumerable.Repeat(", 480", 12)) + ")",
                "DELETE FROM MorType WHERE CODE IN (901, 902)",
                "INSERT INTO MorType (CODE, NAME, ISDAILY, ISORDINARY, ISWAGED) VALUES (901, 'daily', 1, 1, 1)",
                "INSERT INTO MorType (CODE, NAME, ISDAILY, ISORDINARY, ISWAGED) VALUES (902, 'hourly', 0, 1, 1)",
                "DELETE FROM MamType WHERE CODE = 901", "INSERT INTO MamType (CODE, NAME, ISDAILY) VALUES (901, 'daily', 1)",
                "IF NOT EXISTS (SELECT * FROM SYSTEM) INSERT INTO SYSTEM (Elapse, StartMorLeft, " +
                string.Join(", ", Enumerable.Range(1, 12).Select(i => "Period" + i + "B, Period" + i + "E")) + ") VALUES (0, 1" +
                string.Concat(Enumerable.Range(1, 12).Select(i => string.Format(", '{0:00}/01', '{0:00}/{1}'", i, i <= 6 ? 31 : 30))) + ")",
                "DELETE FROM Users WHERE Code = 'wk010'", "INSERT INTO Users (Code, Name, Password) VALUES ('wk010', 'u', 'pass010')",
                "DELETE FROM ClockDmp WHERE KARTNO = '9001'",
                "DELETE FROM " + y + "PrjRule WHERE PERNO = " + p,
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP) VALUES (" + p + ", '01/01', '12/30', '9001', 901)",
                "DELETE FROM " + y + "CalItem WHERE CALCODE = 901"
            }.Concat(new[] { "IOInfo", "MORKHASI", "DayMor", "Mission", "DayMam", "DayExPrm", "MahExPrm", "DayWork", "DSExtDef", "MSExtDef", "ServLate" }
                .Select(t => "DELETE FROM " + y + t + " WHERE PERNO = " + p))
            .Concat(new[] { "01/10", "01/11", "01/12", "02/10", "02/11", "03/10", "03/11", "04/10", "05/10", "06/10", "08/10" }.Select(d => string.Format(
                "INSERT INTO {0}CalItem (CALCODE, DBEGINDATE, DBEGINTIME, DENDDATE, DENDTIME, EBEGINDATE, EBEGINTIME, EENDDATE, EENDTIME, " +
                "BBEGINDATE, BBEGINTIME, BENDDATE, BENDTIME, ENDDATE, ENDTIME, HOLIDAY) VALUES (901, '{1}', '08:00', '{1}', '16:00', '{1}', '07:00', " +
                "'{1}', '20:00', '{1}', '12:00', '{1}', '12:30', '{1}', '23:59', 0)", y, d)))
            .Concat(new[] { "INSERT INTO " + y + "IOInfo (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, DURATION) VALUES (" + p + ", '06/10', '08:00', '06/10', '16:00', 480)",
                "INSERT INTO " + y + "DayWork (PERNO, DDATE, WORKGROUP, CALCODE, WWORK, HOLIDAY) VALUES (" + p + ", '06/10', 901, 901, 480, 0)",
                "INSERT INTO " + y + "ServLate (PAGENO, PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME) VALUES (9001, " + p + ", '01/10', '08:00', '01/10', '09:00')" });
            // The statements run in array order on one connection, so every delete comes before
            // its insert. If any statement throws, the type initializer fails and so does every
            // test.
            using (SqlConnection connection = BrirariaDbConnection.WinkartSqlConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
        }

        [Fact]
        public void IoPairAndPunchAreSavedAndReadBackByPeriod()
        {
            var pair = new Entities.IoInfo { PerNo = Perno, BeginDate = "05/10", BeginTime = "08:00", EndDate = "05/10", EndTime = "16:30", Descript = "" };
            Assert.Equal(-1, _service.InsertIo(pair, Year));
            Assert.Equal(-1, _service.InsertInputOrOutput(Perno, Year + "/05/11", "07:45", "1"));
            // the punch the pair begins with (transferred into it) is listed once
            Assert.Equal(-1, _service.InsertInputOrOutput(Perno, Year + "/05/10", "08:00", "1"));

            // Dates come back with the year prefixed. The lone 05/11 punch is listed before the
            // pair's begin and end.
            var io = _service.GetPeriodIoInfo(Perno, Year + "/05/01", Year + "/05/31");
            Assert.Equal(new[] { Year + "/05/11 07:45", Year + "/05/10 08:00", Year + "/05/10 16:30" }, io.Select(e => e.Date + " " + e.Time));
        }

        [Fact]
        public void OperationDetailsGiveTheDaysEntryAndExit()
        {
            // June holds only the seeded 06/10 rows, so exactly one day comes back. Its date is
            // "MM/DD" without the year.
            var day = Assert.Single(_service.GetOperationDetails(Perno, Year + "/06/01", Year + "/06/30"));
            Assert.Equal(new[] { "06/10", "08:00", "16:00" }, new[] { day.Date, day.EntryTime, day.ExitTime });
        }

        [Fact]
        public void DailyAndHourlyLeaveAreSavedAndCountInTheRemainingLeave()
        {
            Assert.Equal(-1, _service.InsertDailyVacation(Perno, Year + "/02/10", Year + "/02/10", 901, "d", false));
            Assert.Equal(-1, _service.InsertTimmingVacation(Perno, Year + "/02/11", Year + "/02/11", "10:00", "12:00", 902, "h"));

            // This call takes the date without the year and the year separately. The two leaves
            // above are month 2's only ones, so the expected "10:00" comes from them together.
            var remain = _service.GetRemainVacation(Perno, "02/15", Year);
            Assert.Equal("10:00", remain.CurrentMonth);
        }

        [Fact]
        public void DailyMissionIsSavedAndListed()
        {
            Assert.Equal(-1, _service.InsertDailyMission(Perno, Year + "/03/10", Year + "/03/11", 901, 0, "site", "m"));

            // The argument order differs from the other getters: the dates come first, then the
            // year as an int, then the person.
            var mission = Assert.Single(_service.GetDailyMission(Year + "/03/01", Year + "/03/31", int.Parse(Year), Perno));
            Assert.Equal(new[] { "03/10", "03/11" }, new[] { mission.BeginDate, mission.EndDate });
        }

        [Fact]
        public void OvertimePermissionsAreSavedAndASecondMonthlyOneIsRefused()
        {
            var daily = new Entities.DailyOvertime { PerNo = Perno, BeginDate = "04/10", BeginTime = "16:00", EndDate = "04/10", EndTime = "20:00" };
            Assert.Equal(-1, _service.InsertDailyOvertime(daily, Year));
            Assert.Equal(-1, _service.InsertMonthlyOvertime(new Entities.MonthlyOvertime { PerNo = Perno, Mah = 4, Permmited = "20:00" }, Year));
            // A second monthly permission for month 4, where one already exists, is refused with
            // 21 instead of -1.
            Assert.Equal(21, _service.InsertMonthlyOvertime(new Entities.MonthlyOvertime { PerNo = Perno, Mah = 4, Permmited = "10:00" }, Year));

            // The range here is "MM/DD" without the year. Month 4 has 31 days, so "04/31" is its
            // last day.
            Assert.Single(_service.GetDailyOvertime("04/01", "04/31", int.Parse(Year), Perno));
        }

        [Fact]
        public void SpecialOvertimeDailyAndMonthlyIsSavedAndReadBackWithItsAmount()
        {
            Assert.Equal(-1, _service.InsertSpecialDailyOvertime(new Entities.SpecialDailyOvertime { PerNo = Perno, Date = "07/10", Amount = "2:00" }, Year));
            Assert.Equal(-1, _service.InsertSpecialMonthlyOvertime(new Entities.SpecialMonthlyOvertime { PerNo = Perno, Month = 7, Amount = "30:15" }, Year));

            // Amounts are read back with hours padded to three digits, so "2:00" becomes "002:00"
            // and "30:15" becomes "030:15".
            Assert.Equal("002:00", Assert.Single(_service.GetSpecialDailyOvertime("07/10", int.Parse(Year), Perno)).Amount);
            Assert.Equal("030:15", Assert.Single(_service.GetSpecialMonthlyOvertime(int.Parse(Year), 7, Perno)).Amount);
        }

        [Fact]
        public void DailyMissionOnAWorkingDayMeetsTheHourlyLeaveOfThatDay()
        {
            Assert.Equal(-1, _service.InsertTimmingVacation(Perno, Year + "/08/10", Year + "/08/10", "10:00", "12:00", 902, "h"));

            // 08/10 is a seeded working day. The hourly leave from 10:00 to 12:00 already on it
            // makes the daily mission return 9.
            Assert.Equal(9, _service.InsertDailyMission(Perno, Year + "/08/10", Year + "/08/10", 901, 0, "site", "m"));
        }

        [Fact]
        public void HourlyAndDailyLeaveOverAnHourlyMissionAreRefused()
        {
            Assert.Equal(-1, _service.InsertTimmingMission(Perno, Year + "/01/12", Year + "/01/12", "10:00", "12:00", 901, 0, "site", "m"));

            // Leave from 11:00 to 13:00 overlaps the mission between 11:00 and 12:00, so it is
            // refused with 15. The daily leave covers the whole day, so it is refused with 15 as
            // well.
            Assert.Equal(15, _service.InsertTimmingVacation(Perno, Year + "/01/12", Year + "/01/12", "11:00", "13:00", 902, "h"));
            Assert.Equal(15, _service.InsertDailyVacation(Perno, Year + "/01/12", Year + "/01/12", 901, "d", false));
        }

        [Fact]
        public void ADelayMeetsTheDailyMissionOfItsDayButNotAnotherDelayOutsideItsHours()
        {
            string pageNo;
            Assert.Equal(-1, _service.InsertDailyMission(Perno, Year + "/01/11", Year + "/01/11", 901, 0, "site", "m"));

            // This calls the business layer directly rather than the service. On 01/10 the given
            // times do not overlap the seeded 08:00 to 09:00 delay, so the result is Ok. On 01/11
            // the daily mission saved above covers the day, so the result is DailyMission.
            Assert.Equal(ErrorSavePage.Ok, ServiceDelay.CheckDuplicateServLate(Perno, null, "01/10", "01/10", "15:00", "14:00", Year, out pageNo, "1"));
            Assert.Equal(ErrorSavePage.DailyMission, ServiceDelay.CheckDuplicateServLate(Perno, null, "01/11", "01/11", "10:00", "09:00", Year, out pageNo, "1"));
        }

        [Fact]
        public void AMissionOfSeveralDaysCountsOnEachOfItsDays()
        {
            Assert.Equal(-1, _service.InsertDailyMission(Perno, Year + "/09/10", Year + "/09/12", 901, 0, "site", "m"));

            // Only the middle day, 09/11, is asked for. It still counts the 09/10 to 09/12 mission
            // once.
            Assert.Equal(1, _service.GetMissionCountForOneDay(Perno, "09/11"));
        }

        [Fact]
        public void ADescendingPageOfIoStartsWithTheLatestDay()
        {
            foreach (string day in new[] { "10/10", "10/11", "10/12" })
                Assert.Equal(-1, _service.InsertIo(new Entities.IoInfo { PerNo = Perno, BeginDate = day, BeginTime = "08:00", EndDate = day, EndTime = "16:00", Descript = "" }, Year));

            // pageNo 0 is the first page. With two items per page sorted by BeginDate descending,
            // 10/10 is left for the next page.
            var page = _service.GetEmployeeIoInfo(Perno, Year + "/10/01", Year + "/10/30",
                new Utility.Paging { itemPerPage = 2, pageNo = 0, sortByColumnName = "BeginDate", sortDirection = Utility.SortDirection.Desc });
            Assert.Equal(new[] { Year + "/10/12", Year + "/10/11" }, page.Select(e => e.BeginDate));
        }

        [Fact]
        public void APunchAfterAnApprovedMissionHasNoStatusName()
        {
            Assert.Equal(-1, _service.InsertDailyMission(Perno, Year + "/11/10", Year + "/11/10", 901, 0, "site", "m"));
            Assert.Equal(-1, _service.InsertInputOrOutput(Perno, Year + "/11/11", "08:00", "1"));

            // The month is passed as the string "11". The mission row comes first, with the status
            // text shown. The later punch carries an empty status.
            var rows = _service.GetPersonMergeIo(Perno, "11", int.Parse(Year));
            Assert.Equal(new[] { "تائید نهایی", "" }, rows.Select(e => e.StatusName));
        }

        [Fact]
        public void AnIoPairOverMidnightIsSaved()
        {
            // The pair ends on the day after it begins, at 06:00.
            Assert.Equal(-1, _service.InsertIo(new Entities.IoInfo { PerNo = Perno, BeginDate = "12/10", BeginTime = "22:00", EndDate = "12/11", EndTime = "06:00", Descript = "" }, Year));
        }

        [Fact]
        public void LoginUserChecksThePassword()
        {
            // The user and password are the ones inserted by the static constructor.
            Assert.True(_service.LoginUser("wk010", "pass010"));
            Assert.False(_service.LoginUser("wk010", "wrong"));
        }
    }
}
