using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Briraria.WebKart.Domain;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WinKart.Tests
{
    [CollectionDefinition(nameof(WebKartApiTests), DisableParallelization = true)]
    public class WebKartApiTestsLast { }

    // WebKartApi (008) through its own routes (WebApiConfig.Register on an in-memory HttpServer, so the token
    // filter runs), on the SQL Server stand-in with the Database/ scripts and WebKart's DBupdate tables.
    // Employee 9008 works in month 01 of the current Persian year; the manager is the WebKart admin.
    [Collection(nameof(WebKartApiTests))]
    public class WebKartApiTests
    {
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        const string Perno = "9008", Password = "p9008", Admin = "brirariaWebKartAdmin";
        static readonly HttpClient Client = NewClient();

        static HttpClient NewClient()
        {
            var config = new HttpConfiguration();
            WebKartApi.WebApiConfig.Register(config);
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        }

        static WebKartApiTests()
        {
            Portal.Ready();
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..", p = "'      9008'";
            var sql = new[]
            {
                "DELETE FROM Person WHERE PERNO = " + p,
                "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, PwdP, userPermission) VALUES (" + p + ", 'Sara', 'Api', '" + PasswordSetting.GetHashedString(Password) + "', '" + new string('1', 100) + "')",
                "DELETE FROM Section WHERE CODE = '908'", "INSERT INTO Section (CODE, NAME) VALUES ('908', 'api')",
                "DELETE FROM WorkGrp WHERE CODE = 908",
                "INSERT INTO WorkGrp (CODE, NAME, CALCODE, GROUPTYPE, MAH_ABS_OK, MandeMorFromSysP, E_N_MINBEFORE, E_N_MINAFTER, E_H_MIN, " +
                string.Join(", ", Enumerable.Range(1, 12).Select(i => "M_PARAM" + i)) + ") VALUES (908, 'wg', 908, 0, 10000, 0, 0, 0, 0" + string.Concat(Enumerable.Repeat(", 480", 12)) + ")",
                "DELETE FROM MorType WHERE CODE = 908", "INSERT INTO MorType (CODE, NAME, ISDAILY, ISORDINARY, ISWAGED) VALUES (908, 'daily', 1, 1, 1)",
                "DELETE FROM MamType WHERE CODE = 908", "INSERT INTO MamType (CODE, NAME, ISDAILY) VALUES (908, 'daily', 1)",
                "DELETE FROM " + y + "PrjRule WHERE PERNO = " + p,
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (" + p + ", '01/01', '12/29', '9008', 908, '908')",
                "DELETE FROM " + y + "CalItem WHERE CALCODE = 908"
            }.Concat(new[] { "AskAbsence", "AskMission", "webExtraWorkRequest", "MORKHASI", "DayMor", "Mission", "DayMam", "DayWork" }
                .Select(t => "DELETE FROM " + y + t + " WHERE PERNO = " + p))
            .Concat(new[] { "DELETE FROM webClockDmp WHERE PERNO = " + p })
            .Concat(Enumerable.Range(1, 20).Select(d => string.Format(
                "INSERT INTO {0}CalItem (CALCODE, DBEGINDATE, DBEGINTIME, DENDDATE, DENDTIME, EBEGINDATE, EBEGINTIME, EENDDATE, EENDTIME, " +
                "BBEGINDATE, BBEGINTIME, BENDDATE, BENDTIME, ENDDATE, ENDTIME, HOLIDAY) VALUES (908, '01/{1:00}', '08:00', '01/{1:00}', '16:00', '01/{1:00}', " +
                "'07:00', '01/{1:00}', '20:00', '01/{1:00}', '12:00', '01/{1:00}', '12:30', '01/{1:00}', '23:59', 0)", y, d)))
            .Concat(new[] { "INSERT INTO " + y + "DayWork (PERNO, DDATE, WORKGROUP, CALCODE, WWORK, HOLIDAY, LEAVEOFABSNOPAY, LEAVEOFABSPAY) VALUES (" + p + ", '01/02', 908, 908, 480, 0, 0, 0)" });
            using (SqlConnection connection = BrirariaDbConnection.WinkartSqlConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
        }

        static JObject Send(HttpMethod method, string url, object body = null, bool signedIn = true)
        {
            var request = new HttpRequestMessage(method, url);
            if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            if (signedIn)
            {
                request.Headers.Add("Username", Perno);
                request.Headers.Add("Token", SignIn(Password)["Values"].ToString());
            }
            var response = Client.SendAsync(request).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        static string Latin(JToken value) => BrirariaUtility.ConevertFarsiNumberToLatin(((string)value).Trim());

        static JObject SignIn(string password) =>
            Send(HttpMethod.Post, "LoginPersonel", new { UserName = Perno, Password = password }, false);

        [Fact]
        public void SignInGivesATokenAndAWrongPasswordDoesNot()
        {
            var signedIn = SignIn(Password);
            Assert.Equal(9, (int)signedIn["ResponseResultType"]);
            Assert.False(string.IsNullOrEmpty((string)signedIn["Values"]));

            var refused = SignIn("wrong");
            Assert.Equal(10, (int)refused["ResponseResultType"]);
            Assert.Equal(JTokenType.Null, refused["Values"].Type);
        }

        [Fact]
        public void ARequestWithoutATokenGets401()
        {
            var response = Client.GetAsync("api/DayWork/GetPersonDayWorks?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year + "/01/05").Result;
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void ALeaveIsAddedAndListed()
        {
            var added = Send(HttpMethod.Post, "AddVacation", new
            {
                BeginDate = Year + "/01/05", EndDate = Year + "/01/05", BeginTime = "", EndTime = "",
                PersonnelNo = Perno, Description = "leave", VacationType = 908
            });
            Assert.Equal(1, (int)added["ResponseResultType"]);

            var list = Send(HttpMethod.Get, "api/Vacation/PersonVacationList?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year +
                "/01/10&searchKind=5&sortType=DESC&sortExpression=BEGINDATE");
            Assert.Contains(list["Values"], leave => Latin(leave["BeginDate"]) == Year + "/01/05");
        }

        [Fact]
        public void AMissionIsAdded()
        {
            var added = Send(HttpMethod.Post, "AddMission", new
            {
                Perno, BeginDate = Year + "/01/08", EndDate = Year + "/01/08", BeginTime = "", EndTime = "",
                Place = "office", CityCode = "1", Description = "mission", MissionType = 908
            });
            Assert.Equal(1, (int)added["ResponseResultType"]);
        }

        [Fact]
        public void AnInOutRequestIsAdded()
        {
            var added = Send(HttpMethod.Post, "AddIo", new { Perno, InDate = Year + "/01/09", InTime = "08:10", ClockValue = "", Description = "io", IoKind = "1" });
            Assert.Equal(1, (int)added["ResponseResultType"]);
        }

        [Fact]
        public void AnOvertimeRequestIsAdded()
        {
            var added = Send(HttpMethod.Post, "InsertExtraWork", new
            {
                perno = Perno, beginDate = Year + "/01/10", beginTime = "16:00", endDate = Year + "/01/10", endTime = "18:00", userDescription = "overtime"
            });
            Assert.Equal(1, (int)added["ResponseResultType"]);
        }

        [Fact]
        public void TheManagersInboxListsAPendingLeaveAndApprovingItChangesItsStatus()
        {
            Send(HttpMethod.Post, "AddVacation", new
            {
                BeginDate = Year + "/01/12", EndDate = Year + "/01/12", BeginTime = "", EndTime = "",
                PersonnelNo = Perno, Description = "inbox", VacationType = 908
            });
            string inbox = "api/Vacation/GetVacationListForAdmins?adminPerno=" + Admin + "&beginDate=" + Year + "/01/12&endDate=" + Year +
                "/01/12&searchKind={0}&section=-1&editedByMe=false&onlyCanApprove=false";
            var pending = Send(HttpMethod.Get, string.Format(inbox, "1"))["Values"].Single(page => Latin(page["Perno"]) == Perno);

            var done = Send(HttpMethod.Post, "OprationOnRequest", new[]
            {
                new { PageNo = (string)pending["Pageno"], AdminPerno = Admin, Year, ReasonOfAdmin = "ok", Status = (string)pending["Status"], RequestState = 3 }
            });
            Assert.Equal("1", (string)done["Values"][0]["Status"]);
            Assert.DoesNotContain(Send(HttpMethod.Get, string.Format(inbox, "1"))["Values"], page => Latin(page["Perno"]) == Perno);
        }

        [Fact]
        public void TheDailyWorkReportGivesTheDayWithData()
        {
            var report = Send(HttpMethod.Get, "api/DayWork/GetPersonDayWorks?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year + "/01/03");
            Assert.Equal(1, (int)report["ResponseResultType"]);
            Assert.Single(report["Values"]);
        }

        [Fact]
        public void TheLicenceCheckAnswersInactive()
        {
            var licence = Send(HttpMethod.Get, "IsLockActive", signedIn: false);
            Assert.False((bool)licence["Values"]);
        }
    }
}
