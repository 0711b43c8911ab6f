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
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..", p = "'" + Perno + "'";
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
            var vacation = new Vacation { Perno = Perno, BeginDate = "10/03", EndDate = "10/04", BeginTime = "", EndTime = "", VacationType = "905",
                IsDaily = "1", Status = 0, IsTransfer = "0", RequestDate = "10/01", LastChangeDate = Year + "/10/01", Description = "leave",
                RealBegiDate = Year + "/10/03", RealEndDate = Year + "/10/04" };
            Assert.Equal("requestRegister", Vacation.AddVacation(vacation, Year, new Resource()));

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
            Assert.Equal("-2", Mission.AddMission(mission, Year));

            var row = Mission.PersonMissionList(Perno, Year + "/10/01", Year + "/10/31", "", "", false).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi(Year + "/10/11"), row["ENDDATE"].ToString());
        }

        [Fact]
        public void ClockCorrectionIsSavedAndOnFinalApprovalBecomesAPunch()
        {
            Assert.Equal("requestRegister", IoInfo.AddIo(Perno, Year + "/10/15", "08:05", "1", "forgot", "NULL,NULL", new Resource()));
            var request = IoInfo.IoList(Perno, Year + "/10/01", Year + "/10/31", "").Tables[0].Rows.Cast<DataRow>().Single();

            Assert.True(IoInfo.ApproveIoRequest(request["id"].ToString(), "6", "brirariaWebKartAdmin", "ok", "", "", "", Year));
            var punch = IoInfo.PersonIoInfoClockDump(Perno, Year + "/10/15", Year + "/10/15").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi("08:05"), punch["CLOCKTIME"].ToString());
        }

        [Fact]
        public void OvertimeRequestIsSavedAndListed()
        {
            Assert.Equal("درخواست مورد نظر با موفقیت ثبت شد", ExtraWork.AddExtraWork(Perno, Year + "/10/20", Year + "/10/20", "16:00", "19:00", "work", null, null, new Resource()));

            var row = ExtraWork.ExtraWorkList(Perno, Year + "/10/01", Year + "/10/31", "").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(BrirariaUtility.ConevertLatinNumberToFarsi("19:00"), row["ENDTIME"].ToString());
        }

        [Fact]
        public void PersonDetailCarriesNameSectionAndPermission()
        {
            var person = Personels.BrirariaPersonelDetail(Perno);
            Assert.Equal(new[] { "Reza Domain", "905" }, new[] { person.PersonName, person.Section.Trim() });
            Assert.Equal(new[] { false, true, true, true, false }, Personels.permissionToBooleanArray(person.Permission).Take(5));
        }
    }
}
