/*
 * Exercises the web API's routes, mostly through an in-memory HttpServer built from the API's own
 * route registration. Calls that need the site's own configuration go through a hosted copy of the
 * site. The static constructor seeds one employee with all 100 rights, plus his section, work
 * group, leave and mission types. It also adds a calendar for 01/01 to 01/20 and one work day on
 * 01/02, and clears his earlier requests. Send signs in again for every signed request, asserts
 * HTTP 200 and returns the JSON envelope whose ResponseResultType and Values the tests read.
 */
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
    /// <summary>
    /// Tests in this named collection never run alongside other collections, since they share the
    /// seeded employee and database rows.
    /// </summary>
    [CollectionDefinition(nameof(WebKartApiTests), DisableParallelization = true)]
    public class WebKartApiTestsLast { }

    // WebKartApi (008) through its own routes (WebApiConfig.Register on an in-memory HttpServer, so the token
    // filter runs), on the SQL Server stand-in with the Database/ scripts and WebKart's DBupdate tables.
    // Employee 9008 works in month 01 of the current Persian year; the manager is the WebKart admin.
    [Collection(nameof(WebKartApiTests))]
    public class WebKartApiTests
    {
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        /// <summary>
        /// Perno is unpadded, as the API takes it; the database stores it padded to ten characters,
        /// as p in the seed shows.
        /// </summary>
        const string Perno = "9008", Password = "p9008", Admin = "brirariaWebKartAdmin";
        /// <summary>
        /// One client for all tests, created with the type, so the route setup below runs once.
        /// </summary>
        static readonly HttpClient Client = NewClient();

        static HttpClient NewClient()
        {
            // Entity Framework's configuration must be set before any context is used, because it
            // cannot be replaced once in use.
            System.Data.Entity.DbConfiguration.SetConfiguration(new WebKartApi.Helpers.GeoDbConfiguration()); // as Global.asax starts the API
            var config = new HttpConfiguration();
            WebKartApi.WebApiConfig.Register(config);
            // The server is the client's handler, so requests pass through the registered routes
            // and filters in memory. The base address lets tests use relative URLs.
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        }

        static WebKartApiTests()
        {
            // Readies the portal's database before the seed runs against it.
            Portal.Ready();
            // y prefixes the year's tables; p is the padded number as a quoted SQL literal.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..", p = "'      9008'";
            // Each insert is preceded by a delete of its keys, so reruns start clean. The work
            // group names M_PARAM1 to M_PARAM12 and sets each to 480. Calendar rows are formatted
            // per day; for example, d = 5 gives '01/05'.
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
            }.Concat(new[] { "AskAbsence", "AskMission", "webExtraWorkRequest", "MORKHASI", "DayMor", "Mission", "DayMam", "DayWork", "IOInfo" }
                .Select(t => "DELETE FROM " + y + t + " WHERE PERNO = " + p))
            .Concat(new[] { "DELETE FROM webClockDmp WHERE PERNO = " + p })
            .Concat(Enumerable.Range(1, 20).Select(d => string.Format(
                "INSERT INTO {0}CalItem (CALCODE, DBEGINDATE, DBEGINTIME, DENDDATE, DENDTIME, EBEGINDATE, EBEGINTIME, EENDDATE, EENDTIME, " +
                "BBEGINDATE, BBEGINTIME, BENDDATE, BENDTIME, ENDDATE, ENDTIME, HOLIDAY) VALUES (908, '01/{1:00}', '08:00', '01/{1:00}', '16:00', '01/{1:00}', " +
                "'07:00', '01/{1:00}', '20:00', '01/{1:00}', '12:00', '01/{1:00}', '12:30', '01/{1:00}', '23:59', 0)", y, d)))
            .Concat(new[] { "INSERT INTO " + y + "DayWork (PERNO, DDATE, WORKGROUP, CALCODE, WWORK, HOLIDAY, LEAVEOFABSNOPAY, LEAVEOFABSPAY) VALUES (" + p + ", '01/02', 908, 908, 480, 0, 0, 0)" });
            // All statements run in order on one connection, each as its own command.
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
            // Bodies are sent as JSON; a call without a body has no content.
            if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // A fresh token is fetched for each signed request. SignIn passes signedIn false, so
            // this does not recurse.
            if (signedIn)
            {
                request.Headers.Add("Username", Perno);
                request.Headers.Add("Token", SignIn(Password)["Values"].ToString());
            }
            var response = Client.SendAsync(request).Result;
            // Every call through Send must answer 200; a refused sign-in also comes back as 200
            // with its own result type.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Replies carry Persian digits and may be padded, so values are trimmed and converted
        /// before they are compared with Latin text.
        /// </summary>
        static string Latin(JToken value) => BrirariaUtility.ConevertFarsiNumberToLatin(((string)value).Trim());

        static JObject SignIn(string password) =>
            Send(HttpMethod.Post, "LoginPersonel", new { UserName = Perno, Password = password }, false);

        [Fact]
        public void SignInGivesATokenAndAWrongPasswordDoesNot()
        {
            var signedIn = SignIn(Password);
            // Result type 9 marks a sign-in that gave a token; 10 marks a refusal.
            Assert.Equal(9, (int)signedIn["ResponseResultType"]);
            Assert.False(string.IsNullOrEmpty((string)signedIn["Values"]));

            var refused = SignIn("wrong");
            Assert.Equal(10, (int)refused["ResponseResultType"]);
            Assert.Equal(JTokenType.Null, refused["Values"].Type);
        }

        [Fact]
        public void ARequestWithoutATokenGets401()
        {
            // Called on the client directly, since Send would add the sign-in headers and assert
            // 200.
            var response = Client.GetAsync("api/DayWork/GetPersonDayWorks?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year + "/01/05").Result;
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void ALeaveIsAddedAndListed()
        {
            // Leave type 908 is the one seeded above.
            var added = Send(HttpMethod.Post, "AddVacation", new
            {
                BeginDate = Year + "/01/05", EndDate = Year + "/01/05", BeginTime = "", EndTime = "",
                PersonnelNo = Perno, Description = "leave", VacationType = 908
            });
            // Result type 1 marks success in the API's envelope.
            Assert.Equal(1, (int)added["ResponseResultType"]);

            var list = Send(HttpMethod.Get, "api/Vacation/PersonVacationList?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year +
                "/01/10&searchKind=5&sortType=DESC&sortExpression=BEGINDATE");
            // The list is searched for the Latin begin date, so other leaves in the range don't
            // affect the check.
            Assert.Contains(list["Values"], leave => Latin(leave["BeginDate"]) == Year + "/01/05");
        }

        /// <summary>
        /// Reads one column of the employee's row for a day from a year table, trimming PERNO's
        /// padding. Single fails when no row or more than one row matches.
        /// </summary>
        static object Saved(string table, string column, string date) =>
            Db.Query("SELECT " + column + " FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(Year) + ".." + table +
                " WHERE LTRIM(PERNO) = @p0 AND BEGINDATE = @p1", Perno, date).Rows.Cast<System.Data.DataRow>().Single()[0];

        [Fact]
        public void AMissionIsAdded()
        {
            // Mission type 908 is the one seeded above; only Place is checked, through the
            // LOCATION column.
            Send(HttpMethod.Post, "AddMission", new
            {
                Perno, BeginDate = Year + "/01/08", EndDate = Year + "/01/08", BeginTime = "", EndTime = "",
                Place = "office", CityCode = "1", Description = "mission", MissionType = 908
            });
            Assert.Equal("office", Saved("AskMission", "LOCATION", "01/08"));
        }

        [Fact]
        public void AnInOutCorrectionIsInTheArchiveAndItsDetail()
        {
            Send(HttpMethod.Post, "AddIo", new { Perno, InDate = Year + "/01/09", InTime = "08:10", ClockValue = "", Description = "io", IoKind = "1" });
            // Single requires exactly one correction on 01/09, which holds because the seed
            // cleared his clock corrections.
            var archive = Send(HttpMethod.Get, "api/IOInfo/GetIoListForArchive?perno=9008&beginDate=" + Year + "/01/09&endDate=" + Year +
                "/01/09&searchKind=5&sortType=DESC&sortExpression=CLOCKDATE")["Values"].Single();
            Assert.Equal("08:10", Latin(archive["ClockTime"]));

            // The detail is looked up by the archive row's Id together with the year.
            var detail = Send(HttpMethod.Get, "api/IOInfo/GetIoDetail?id=" + archive["Id"] + "&year=" + Year)["Values"].Single();
            Assert.Equal(new[] { "io", Year + "/01/09" }, new[] { (string)detail["UserDescription"], Latin(detail["ClockDate"]) });
        }

        [Fact]
        public void AnOvertimeRequestIsAdded()
        {
            // This action's body uses lower-case property names.
            Send(HttpMethod.Post, "InsertExtraWork", new
            {
                perno = Perno, beginDate = Year + "/01/10", beginTime = "16:00", endDate = Year + "/01/10", endTime = "18:00", userDescription = "overtime"
            });
            Assert.Equal("overtime", Saved("webExtraWorkRequest", "USERDESCRIPTION", "01/10"));
        }

        // The API in its own site's application domain, with its Web.config (this process's configuration is not the site's).
        static readonly Lazy<SiteJob.SiteHost> Site = new Lazy<SiteJob.SiteHost>(() => Portal.Site("008_WebKartApi"));

        static JObject SendToSite(string verb, string url, object body, params string[] headers)
        {
            // The URL is split into path and query. The JSON content type goes with every call,
            // with or without a body.
            string answer = Site.Value.Send(verb, url.Split('?')[0], url.Contains("?") ? url.Split('?')[1] : "",
                headers.Concat(new[] { "Content-Type: application/json" }).ToArray(), body == null ? "" : JsonConvert.SerializeObject(body));
            // The host answers with the raw response, headers first, so the JSON is taken after
            // the first blank line.
            return JObject.Parse(answer.Substring(answer.IndexOf("\n\n") + 2));
        }

        [Fact]
        public void LoadConfigGivesTheServerAndDatabaseOfWebConfig()
        {
            var values = SendToSite("GET", "LoadConfig", null)["Values"];
            Assert.Equal(new[] { "127.0.0.1,14330", "WinKart" }, new[] { (string)values["ServerName"], (string)values["DBName"] });
        }

        [Fact]
        public void ThePeriodGivesItsBeginEndAndKind()
        {
            // For period 2 of the year, the second month runs 02/01 to 02/31, since the first six
            // Persian months have 31 days; its type is "1".
            var period = Send(HttpMethod.Get, "api/IOInfo/GetPeriodBeginAndEndDate?employeeId=9008&periodNumber=2&year=" + Year)["Values"].Single();
            Assert.Equal(new[] { Year + "/02/01", Year + "/02/31", "1" }, new[] { (string)period["BeginDate"], (string)period["EndDate"], (string)period["Type"] });
        }

        [Fact]
        public void ASectionManagerAndAPatternAreSavedAndReadBack()
        {
            // The parameters go in the query string and no body is sent.
            Send(HttpMethod.Post, "api/Sections/AddSectionAdmin?sectionCode=908&perno=9008");
            // With SectionId empty, the new admin is looked for in the returned Table by Latin
            // perno and section.
            Assert.Contains(Send(HttpMethod.Get, "api/Sections/GetWebSectionsAdmins?SectionId=")["Values"]["Table"],
                admin => Latin(admin["perno"]) == Perno && Latin(admin["sectionCode"]) == "908");

            Send(HttpMethod.Post, "api/Pattern/AddPattern?name=night");
            Assert.Contains(Send(HttpMethod.Get, "api/Pattern/GetPatternList")["Values"]["Table"], pattern => (string)pattern["PatternName"] == "night");
        }

        [Fact]
        public void AClockInInsideAFenceIsAllowedAndOneOutsideRefused()
        {
            // One fence replaces any others: centre 35.7, 51.4 with radius 100.
            Db.Execute("DELETE FROM GeoLocation; INSERT INTO GeoLocation (Name, Lat, Long, Radius) VALUES ('gate', 35.7, 51.4, 100)");
            Func<string, JObject> clockIn = longitude => Send(HttpMethod.Post, "api/GeoLocation/IsValidLocation", new
            {
                Longtitude = longitude, Latitude = "35.7", Perno, Section = "908", PersonnelList = new string[0], SectionList = new string[0]
            });
            // At latitude 35.7 a longitude step of 0.0005 is about 45 m and 0.01 about 900 m. The
            // two points therefore lie on either side of the radius of 100.
            Assert.True((bool)clockIn("51.4005")["Values"]);
            Assert.Equal("OutOfRangeLocation", (string)clockIn("51.41")["RealMessage"]);
        }

        [Fact]
        public void AMessageIsSentAndRead()
        {
            Send(HttpMethod.Post, "api/Message/NewMessage", new { fromid = Admin, toid = Perno, subject = "hello", message = "text", isForced = false });
            // Re-reads the inbox on each call and picks the message by subject.
            Func<JToken> inbox = () => Send(HttpMethod.Get, "api/Message/GetInbox?perno=9008")["Values"]["Table"].Single(m => (string)m["Subject"] == "hello");
            // An unread message has an empty ReadDate.
            Assert.Equal("", (string)inbox()["ReadDate"]);

            // The message id comes back with Persian digits, so it is converted before going into
            // the URL.
            Send(HttpMethod.Post, "api/Message/MarkAsRead?messageId=" + Latin(inbox()["MessageId"]));
            Assert.NotEqual("", (string)inbox()["ReadDate"]);
        }

        [Fact]
        public void ASubscriptionReceivesAWebPush()
        {
            // The listener plays the push service, at a free local port.
            var listener = new HttpListener();
            string endpoint = "http://127.0.0.1:" + FreePort() + "/push/";
            listener.Prefixes.Add(endpoint);
            listener.Start();
            // This pending context completes when the site posts the push.
            var pushed = listener.GetContextAsync();
            // The token comes from the hosted site, which is the one that checks it below.
            string[] signedIn = { "Username: " + Perno, "Token: " + SendToSite("POST", "LoginPersonel", new { UserName = Perno, Password })["Values"] };
            var browserKeys = WebPush.VapidHelper.GenerateVapidKeys(); // a P-256 pair: its public key serves as the browser's
            // Registers the listener's URL as the employee's subscription endpoint, with a fixed
            // auth secret.
            SendToSite("POST", "api/Notification/AddSubscription", new
            {
                Name = "phone", Endpoint = endpoint, P256dh = browserKeys.PublicKey, Auth = "AAECAwQFBgcICQoLDA0ODw", EmployeeId = Perno
            }, signedIn);
            // Runs on another task, because the site's call returns only after the push endpoint
            // answers, and this thread answers it below.
            var sent = System.Threading.Tasks.Task.Run(() => SendToSite("POST", "api/Notification/SendNotification?senderPerno=9008&recieverPerno=9008" +
                "&RequestType=Vacation&requestState=Approve&date=" + Year + "/01/05&time=10:00", null, signedIn));

            // Fails when no push reaches the listener within 30 seconds.
            Assert.True(pushed.Wait(30000));
            var request = pushed.Result.Request; // signed with the VAPID key of the API's Web.config, the payload encrypted for the subscription
            // The key is looked for in both headers joined, so either one may carry it.
            Assert.Contains("BGMXpZchKQA2TdnHP5M281DkqidFkn8gQhswtunMMY0lBZFL-IOiPZSB4eZmNAZdWu6QZfopdSgUyLfmMZQwb1o", request.Headers["Authorization"] + request.Headers["Crypto-Key"]);
            Assert.True(request.ContentLength64 > 0);
            // 201 tells the site the push was accepted; after this the site's call can finish and
            // its envelope is read.
            pushed.Result.Response.StatusCode = 201;
            pushed.Result.Response.Close();
            Assert.Equal(1, (int)sent.Result["ResponseResultType"]);
            listener.Stop();
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port. The socket is stopped at once so the
            // HttpListener can take the port.
            var socket = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        [Fact]
        public void TheManagersInboxListsAPendingLeaveAndApprovingItChangesItsStatus()
        {
            Send(HttpMethod.Post, "AddVacation", new
            {
                BeginDate = Year + "/01/12", EndDate = Year + "/01/12", BeginTime = "", EndTime = "",
                PersonnelNo = Perno, Description = "inbox", VacationType = 908
            });
            // {0} is the search kind, filled in below. Kind 1 lists the pending leave before
            // approval and no longer lists it after.
            string inbox = "api/Vacation/GetVacationListForAdmins?adminPerno=" + Admin + "&beginDate=" + Year + "/01/12&endDate=" + Year +
                "/01/12&searchKind={0}&section=-1&editedByMe=false&onlyCanApprove=false";
            // The pending leave is found by Latin personnel number; Single expects one such
            // request on 01/12.
            var pending = Send(HttpMethod.Get, string.Format(inbox, "1"))["Values"].Single(page => Latin(page["Perno"]) == Perno);

            // One operation per array item: RequestState 3 with the request's current Status, the
            // admin and a reason.
            var done = Send(HttpMethod.Post, "OprationOnRequest", new[]
            {
                new { PageNo = (string)pending["Pageno"], AdminPerno = Admin, Year, ReasonOfAdmin = "ok", Status = (string)pending["Status"], RequestState = 3 }
            });
            // The operation answers with the request's new status "1".
            Assert.Equal("1", (string)done["Values"][0]["Status"]);
            Assert.DoesNotContain(Send(HttpMethod.Get, string.Format(inbox, "1"))["Values"], page => Latin(page["Perno"]) == Perno);
        }

        [Fact]
        public void TheDailyWorkReportGivesTheDayWithData()
        {
            // Only 01/02 has a seeded DayWork row, so the range 01/01 to 01/03 gives exactly one
            // day.
            var report = Send(HttpMethod.Get, "api/DayWork/GetPersonDayWorks?perno=9008&beginDate=" + Year + "/01/01&endDate=" + Year + "/01/03");
            Assert.Equal(1, (int)report["ResponseResultType"]);
            Assert.Single(report["Values"]);
        }

        // The in-out jobs run on WinKartService's data layer, which reads the site's Web.config.
        static string[] SignedInToSite() =>
            new[] { "Username: " + Perno, "Token: " + SendToSite("POST", "LoginPersonel", new { UserName = Perno, Password })["Values"] };

        [Fact]
        public void AnInOutListWithoutRowsIsOk()
        {
            // Days 01/25 to 01/26 hold no in/out rows, since the seed cleared them; an empty list
            // still counts as success.
            var list = SendToSite("GET", "GetEmployeeIoInfo?employeeId=9008&fromDate=" + Year + "/01/25&toDate=" + Year +
                "/01/26&itemPerPage=10&pageNo=1&sortColumnName=BeginDate&sortDirection=0", null, SignedInToSite());
            Assert.Equal(1, (int)list["ResponseResultType"]);
            Assert.Empty(list["Values"]);
        }

        [Fact]
        public void AnInOutPairOverMidnightIsSaved()
        {
            // The pair begins on 01/15 at 22:00 and ends on 01/16 at 06:00.
            var added = SendToSite("POST", "AddIoInfo", new
            {
                BeginDate = Year + "/01/15", BeginTime = "22:00", EndDate = Year + "/01/16", EndTime = "06:00", Descript = "night", Perno
            }, SignedInToSite());
            Assert.Equal(1, (int)added["ResponseResultType"]);
        }

        [Fact]
        public void TheSectionsOfPersonsInTheQueryAreRead()
        {
            // pernos takes personnel numbers, here just the seeded employee.
            var persons = Send(HttpMethod.Get, "api/Personel/getPersonelsSection?pernos=9008");
            Assert.Equal("Api", (string)persons["Values"].Single()["LastName"]);
        }

        [Fact]
        public void TheLicenceCheckAnswersInactive()
        {
            // Called without sign-in; Values false is the inactive answer.
            var licence = Send(HttpMethod.Get, "IsLockActive", signedIn: false);
            Assert.False((bool)licence["Values"]);
        }
    }
}
