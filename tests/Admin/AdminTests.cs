/*
 * Runs the administration jobs against the database. The static constructor seeds two employees, a
 * section, a year rule and a known password. Each fact then makes the domain calls a page makes
 * and reads the result back from the same tables. Several facts change shared state: SYSTEM's
 * password policy, the web settings, WebSelectedPerson rows and Global.AddOnsManager. The password
 * facts put the policy back in finally blocks. The report fact must build its provider,
 * persistence store and report manager, and initialize them in order, before a zone can run.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Briraria.WebKart.AddOnsProvider;
using Briraria.WebKart.Domain;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.Data.StiClassess;
using BRIRARIA.ReportGenerator.WinKart;
using Microsoft.CSharp;
using WebKart;
using Xunit;
using Pattern = Briraria.WebKart.Domain.Pattern;
using FilterConditionType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionType;
using FilterDataType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterDataType;
using PasswordRule = Briraria.WebKart.Domain.Enum.PasswordRule;

namespace WinKart.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other collection, so
    /// the shared rows these facts change are not read halfway through by other tests.
    /// </summary>
    [CollectionDefinition(nameof(AdminTests), DisableParallelization = true)]
    public class AdminTestsAlone { }

    // The administration, message, password, custom report and add-on jobs of 007's pages, at the domain calls the
    // pages make. Alone: they change the shared settings rows and WebSelectedPerson, which other tests read.
    // Employees 9131 (sender) and 9132 (staff of section 913, working today) are this class's own.
    [Collection(nameof(AdminTests))]
    public class AdminTests
    {
        /// <summary>
        /// The current year value as the utility returns it. It names the year database and
        /// prefixes the full dates used below.
        /// </summary>
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        /// <summary>
        /// Personnel numbers are padded with leading spaces to ten characters, matching how PERNO
        /// is stored and compared.
        /// </summary>
        const string Sender = "      9131", Staff = "      9132";

        static AdminTests()
        {
            Portal.Ready();
            // The year database name with ".." appended, so table names below become
            // database..table references into that year's database.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // Deletes come before each insert, so reruns start from the same rows. The PrjRule row
            // covers 01/01 to 12/30 in section 913, which makes Staff active on any day of the
            // year. Old messages, section admin rows and report permissions for Staff are cleared,
            // so the counts and Single() calls below begin from nothing.
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Ali', 'Sender'); " +
                "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p1, 'Mina', 'Staff'); DELETE FROM Section WHERE CODE = '913'; " +
                "INSERT INTO Section (CODE, NAME) VALUES ('913', 'Stores'); DELETE FROM " + y + "PrjRule WHERE PERNO = @p1; " +
                "INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/30', '9132', 1, '913'); " +
                "DELETE FROM Message WHERE ToId = @p1; DELETE FROM webSection WHERE perno = @p1; DELETE FROM ReportPermission WHERE Perno = @p1", Sender, Staff);
            // Gives Staff the known password 9132. The password fact logs in with it before
            // replacing it.
            Personels.BrirariaChangePassword(Staff, "9132", false);
        }

        [Fact]
        public void ForcedMessageIsListedUntilReadInTheInbox()
        {
            // The recipient is passed in Farsi digits while the inbox is read with the Latin
            // number, so the two forms must end up at the same person.
            Assert.True(MessageClass.NewMessage(Sender, BrirariaUtility.ConevertLatinNumberToFarsi(Staff), "Stock count", "Count on Friday", true) > 0);
            // The static constructor cleared Staff's messages, so exactly one forced message is
            // expected here.
            Assert.Equal(1, MessageClass.GetForcedInboxCount(Staff));
            var row = MessageClass.GetForcedInbox(Staff).Tables[0].Rows.Cast<DataRow>().Single();
            // The sender shows as last name, a comma and first name. An empty ReadDate marks the
            // message as unread.
            Assert.Equal(new[] { "Stock count", "Sender، Ali", "" }, new[] { row["Subject"].ToString(), row["Sender"].ToString(), row["ReadDate"].ToString() });

            // After MarkAsRead, the message leaves the forced inbox (count back to 0) but stays in
            // the normal inbox, now with a ReadDate.
            Assert.True(MessageClass.MarkAsRead((int)row["MessageId"]));
            Assert.Equal(0, MessageClass.GetForcedInboxCount(Staff));
            Assert.NotEqual("", MessageClass.GetInbox(Staff).Tables[0].Rows.Cast<DataRow>().Single()["ReadDate"].ToString());
        }

        [Fact]
        public void WebSettingsAreSavedAndReadBack()
        {
            // As webSetting's save button: every limit box goes back, the IO request limit now 50.
            WebSetting s = WebSetting.ReadWebKartSetting();
            // Every value read is written back unchanged except the IO request limit. This way the
            // fact changes one setting and leaves the rest of the shared row as it was.
            WebSetting.UpdateLimitationDays(s.VacationPreDay, s.VacationEndDay, s.IoEndDay, s.EnableAccessAfterDay, s.MaxMorInDay, s.MotanavebDay, s.MotavaliDay, "50",
                s.MaxMorInPeriod, s.MissionPreDay, s.MissionNextDay, s.ExtraWorkPreDay, s.ExtraWorkNexDay, s.MaxVacation, s.EwStatusAfterDeadLine, s.IoStatusAfterDeadLine,
                s.VacStatusAfterDeadLine, s.MisStatusAfterDeadLine, s.DeadLineConfirmExtraWork, s.DeadLineConfirmIo, s.DeadLineConfirmVacation, s.DeadLineConfirmMission,
                s.MissionCount, s.VacationCount, s.TeloranceForBeginTimeVacation, s.TeloranceForBeginTimeMission, s.LimitOnTimmingMissionLength, s.MaxMisInDay,
                s.BeginTimeVacationCount, s.BeginTimeMissionCount);
            // All the added fields go back as read, except one flag passed as false.
            WebSetting.UpdateSomeAddedField(s.CanNotAddMorInHoliday, s.CanNotAddMorAfterHoliday, s.DisableShowingMorLeft, s.SaveMissionTime, s.IsCommentRequired,
                s.IsCommentRequiredForExtraWork, s.IsCommentRequiredForVacation, s.IsCommentRequiredForIo, s.InBeginTimeVacation, s.InBeginTimeMission,
                s.CheckIoForFirstTimeVacation, s.CheckIoForFirstTimeMission, s.LimitForOrdinaryVacation, s.MaxhourlyVacationPerYear, s.CheckBeginTimeVacationForNextDays,
                s.CheckBeginTimeMissionForNextDays, false, s.CheckBeginVacationConflict);

            WebSetting read = WebSetting.ReadWebKartSetting();
            // Checks the changed limit together with two untouched values from each update call.
            // This shows both calls wrote back the values they were given.
            Assert.Equal(new object[] { "50", s.VacationPreDay, s.MaxhourlyVacationPerYear }, new object[] { read.MaxIoRequestInPeriod, read.VacationPreDay, read.MaxhourlyVacationPerYear });
        }

        [Fact]
        public void PersonAddedAsSectionManagerIsListedAndNotAddedTwice()
        {
            // As addPersonToSection's add button, with the person picked in the list and section 913 chosen.
            string personId = Personels.BrirariaFindPersonByNameORperno(Staff);
            // Precondition of the add button: the person must be in a group and not already an
            // admin of 913. The constructor's webSection delete makes the second condition hold on
            // each run.
            Assert.False(Sections.IsOutOfGroup(personId) || Sections.IsDublicatedAdmin(personId, "913"));
            Sections.AddSectionAdmin("913", personId);

            int count;
            // Filters by the person's id and sorts by section code, taking page 1 of size 20. The
            // admin rows are in the second table of the set, and the total lands in count.
            var row = Sections.GetAdminsWithPaging("ASC", "AdminSectionCode", personId, 1, 20, out count).Tables[1].Rows.Cast<DataRow>().Single();
            // PersonName here is last name then first name.
            Assert.Equal(new[] { "Staff Mina", "913", "Stores" }, new[] { row["PersonName"].ToString(), row["AdminSectionCode"].ToString(), row["AdminSectionName"].ToString() });
            // Once added, the duplicate check turns true, which would stop the page adding the
            // same pair again.
            Assert.True(Sections.IsDublicatedAdmin(personId, "913"));
        }

        [Fact]
        public void SavedApprovalPatternIsListed()
        {
            // Removing any earlier pattern of this name keeps reruns from piling up rows.
            Db.Execute("DELETE FROM Pattern WHERE PatternName = 'Two-step approval'");
            Pattern.AddPatern(new Pattern { patternName = "Two-step approval" });
            Assert.Contains("Two-step approval", Pattern.PatternList().Tables[0].Rows.Cast<DataRow>().Select(r => r["PatternName"].ToString()));
        }

        [Fact]
        public void PasswordTooShortForThePolicyIsRefusedAndAGoodOneReplacesTheOld()
        {
            // Policy 1 turns the password rules on for the checks below. The finally block sets it
            // back to NULL for other tests.
            Db.Execute("UPDATE SYSTEM SET SystemPasswordPolicy = 1");
            try
            {
                // The seven-character password is refused for length and the ten-character one
                // with the same mix of characters passes. So the policy's minimum lies between
                // those two lengths.
                Assert.Equal(PasswordRule.MinimumLenght, PasswordSetting.PasswordState(Staff, "Kq7#Rw2"));
                Assert.Equal(PasswordRule.Ok, PasswordSetting.PasswordState(Staff, "Kq7#Rw2$Mz"));

                // As changePass: the old password checked, the new one saved under the policy's settings.
                Assert.True(Personels.Eoslogin(Staff, "9132"));
                // Passes the policy's repeat and per-day limits, as the page does, along with the
                // flag the page sets.
                Personels.BrirariaChangePassword(Staff, "Kq7#Rw2$Mz", PasswordSetting.MaxRepeatPassCount, true, PasswordSetting.MaxPassChangePerDay);
                // After the change the old password fails and the new one succeeds.
                Assert.Equal(new[] { false, true }, new[] { Personels.Eoslogin(Staff, "9132"), Personels.Eoslogin(Staff, "Kq7#Rw2$Mz") });
            }
            finally
            {
                Db.Execute("UPDATE SYSTEM SET SystemPasswordPolicy = NULL");
            }
        }

        // adminDefault's warning: the site admin changed his password 25 days ago, under a 30-day limit with 10 days' notice.
        [Fact]
        public void TheSiteAdminIsWarnedBeforeHisPasswordExpires()
        {
            // Only the site admin's last change date is moved to 25 days ago. Worked through: a
            // 30-day limit minus 25 days gives 5 days left, which is inside the 10-day notice, so
            // a warning is due.
            Db.Execute("UPDATE SYSTEM SET SystemPasswordPolicy = 1, ManagerMaxDayExist = 1, ManagerMaxDayCredit = 30, ManagerDayMessageCredit = 10; " +
                "UPDATE webkartSetting SET PwdLastChangeDate = @p0", BrirariaUtility.ConvertMiladiToShamsi(System.DateTime.Today.AddDays(-25))[0]);
            try
            {
                string message;
                // Returns true when a warning is due and puts the text in message.
                Assert.True(SecurityPolicy.GetAlarmExpire("brirariaWebKartAdmin", out message));
                // The spaces around 5 make the check match the day count as a separate number.
                Assert.Contains(" 5 ", message);
            }
            finally
            {
                // Only the policy and the ManagerMaxDayExist flag are cleared; the day counts and
                // PwdLastChangeDate stay as set above.
                Db.Execute("UPDATE SYSTEM SET SystemPasswordPolicy = NULL, ManagerMaxDayExist = NULL");
            }
        }

        [Fact]
        public void PermittedSavedReportRunsItsFilterOnTheUsersDays()
        {
            // CustomReports' set-up, for the signed-in staff member. The server as the first connection read it: once the Web API
            // tests have run in this process, ConfigurationManager.AppSettings reads empty.
            var connect = BrirariaDbConnection.CreatedConnectionSting();
            // TempTableName carries the user id. The selected employees are filed under that id,
            // as the next fact shows, and the zone reads them by it.
            var provider = new RepGenProvider { DbName = connect.WinKartDBname, CurYear = Year, TempTableName = "UserId=" + Staff,
                UserName = connect.WinKartDbUsername, Password = connect.WinkartDbPassword, ServerName = BrirariaDbConnection.WinkartSqlConnection().DataSource };
            // The persistence store shares the provider's connection string, so saved reports and
            // report data sit on the same server.
            var persistance = new RepGenPersistanceProvider { ConnectionString = provider.ConnectionString };
            var repManager = new StiReportDataManager();
            // The fixed zones are registered on the manager before the report table for zone 25 is
            // built below.
            provider.InitializeFixZone(repManager);
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // Staff gets two day-work rows in workgroup 913, one on 01/05 and one on 02/05. Only
            // the first falls inside the report's January filter.
            Db.Execute("DELETE FROM WorkGrp WHERE CODE = 913; INSERT INTO WorkGrp (CODE, NAME) VALUES (913, 'Day shift'); DELETE FROM " + y + "DayWork WHERE PERNO = @p0; " +
                "INSERT INTO " + y + "DayWork (PERNO, DDATE, SECTION, WORKGROUP) VALUES (@p0, '01/05', '913', 913); INSERT INTO " + y + "DayWork (PERNO, DDATE, SECTION, WORKGROUP) VALUES (@p0, '02/05', '913', 913)", Staff);

            // The daily-work report the designer saved with a date filter, and the user's permission to it.
            Directory.CreateDirectory(ExtensionsMethod.GetInstallPath("") + "\\DordenoSqlFunction");
            persistance.InitializeDataBase();
            // Builds the report table from the zone-25 entity. The date filter is attached to its
            // DayWorkDDATE field, which is where the saved report keeps it.
            var table = StiReportHelper.CreateReportTable(typeof(EntityZone25), null);
            table.ReportGeneratorFields.First(f => f.Name == "DayWorkDDATE").FilterList.Add(new RepGenFilter { FieldName = "DayWorkDDATE", TableName = table.Name,
                IsDateType = true, FilterDataType = FilterDataType.Date, FilterConditionType = FilterConditionType.Between, Value1 = Year + "/01/01", Value2 = Year + "/01/31" });
            // The designer bytes are saved so the fact can check, after the load below, that they
            // come back unchanged.
            persistance.SaveReport(new RepGenReport { ZoneId = 9025, ReportParams = new RepGenReportParams { Name = "Daily work" }, ReportGeneratorTable = table, DesignerBytes = new byte[] { 1, 2, 3 } });
            long id = persistance.LoadReportsList(9025, true).Single(r => r.Value == "Daily work").Key;
            // Grants Staff the new report. The page lists only reports whose id is in this
            // permission list.
            Db.Execute("INSERT INTO ReportPermission (Perno, ReportId) VALUES (@p0, @p1)", Staff, id);

            // The report list keeps the user's reports; the run button loads the chosen one with its filters and runs its zone.
            long reportId = persistance.LoadReportsList(9025, true).Keys.Single(k => ReportPermission.GetPermission(Staff).Contains(k.ToString()));
            RepGenReport report = persistance.LoadReport(reportId, true);
            // The zone reads the employees chosen for this user, so Staff is stored as his own
            // selection before the run.
            Assert.True(WebSelectedPerson.InsertSelectedPerson(Staff, null, false));
            var ds = new DataSet();
            // Initialize is called after the data and selection exist, and before the zone's
            // method runs.
            provider.Initialize(repManager, null, null, false);
            // All filters from every field of the loaded report are flattened into one list and
            // handed to the zone.
            repManager.ZoneList.First(z => z.Id == 9025).ExecuteMethod(new object(), ds, null,
                report.ReportGeneratorTable.ReportGeneratorFields.SelectMany(f => f.FilterList).ToList(), new List<object>(), new List<string>());

            // With the filter between Year/01/01 and Year/01/31, the 01/05 row stays and the 02/05
            // row is dropped, leaving one row.
            Assert.Equal(new[] { "9132 01/05" }, ds.Tables["EntityZone25"].Rows.Cast<DataRow>().Select(r => r["PersonPERNO"] + " " + r["DayWorkDDATE"]));
            Assert.Equal(new byte[] { 1, 2, 3 }, report.DesignerBytes);
        }

        [Fact]
        public void ReportRunOfOneUserKeepsTheSelectionOfAnother()
        {
            // CustomReports stores each run's employees under the user's number; the report reads them by UserId.
            Assert.True(WebSelectedPerson.InsertSelectedPerson(Staff, null, false));
            // A second user's run goes in after the first.
            Assert.True(WebSelectedPerson.InsertSelectedPerson(Sender, null, false));

            // Only Staff's row is found under his UserId, so inserting Sender's selection left
            // Staff's untouched.
            Assert.Equal(new[] { Staff }, Db.Query("SELECT Perno FROM WebSelectedPerson WHERE UserId = @p0", Staff).Rows.Cast<DataRow>().Select(r => r["Perno"].ToString()));
        }

        [Fact]
        public void AddOnModuleInTheBinFolderIsLoadedWithItsResources()
        {
            // An add-on as others hand it in: an IAddOnModule part exported for MEF, in Briraria.WebKart.AddOns.*.dll.
            string bin = Path.Combine(Path.GetTempPath(), "addons-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            // References the add-on interface's own assembly, so the compiled class implements the
            // same IAddOnModule type the manager imports. The output name matches the
            // Briraria.WebKart.AddOns.*.dll pattern.
            var options = new CompilerParameters(new[] { "System.dll", "System.ComponentModel.Composition.dll", typeof(IAddOnModule).Assembly.Location },
                Path.Combine(bin, "Briraria.WebKart.AddOns.Test.dll"));
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "using System.Collections.Generic; using System.ComponentModel.Composition; using Briraria.WebKart.AddOnsProvider;\n" +
                "[Export(typeof(IAddOnModule))] public class StoreModule : IAddOnModule {\n" +
                "  public string ConnectonString { get; set; }\n  public string ModuleName { get { return \"Store\"; } }\n" +
                "  public string ModuleFarsiName { get { return \"Store shop\"; } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleUserLevelControls { get { return new List<ModuleAddOnControlMetaData> { new ModuleAddOnControlMetaData(\"Basket\", \"Store.Basket.ascx\") }; } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleAdminLevelControls { get { return new List<ModuleAddOnControlMetaData>(); } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleNotInMenuControls { get { return new List<ModuleAddOnControlMetaData>(); } }\n" +
                "  public List<string> ModuleResources { get { return new List<string> { \"Basket.ascx\" }; } }\n}");
            // A compile error would leave no assembly to load, so the fact stops here first.
            Assert.Empty(built.Errors);

            // As Global's start: the manager is the application's, then loads the bin folder.
            Global.AddOnsManager = new AddOnsManager();
            Global.AddOnsManager.LoadAddOns(bin);

            // Single() expects exactly one exported module from the folder.
            IAddOnModule module = Global.AddOnsManager.Container.GetExports<IAddOnModule>().Single().Value;
            Assert.Equal(new[] { "Store shop", "Store.Basket.ascx" }, new[] { module.ModuleFarsiName, module.ModuleUserLevelControls.Single().FullControlName });
            // A resource path under ~/App_Resource/ resolves to the file name of the add-on that
            // lists it.
            Assert.Equal("Briraria.WebKart.AddOns.Test.dll", Global.AddOnsManager.IsRegisteredAddOnResource("~/App_Resource/Basket.ascx"));
            // The manager hands each module the WinKart connection string when it loads it.
            Assert.Equal(BrirariaDbConnection.CreatedConnectionSting().WinkartConnectionString, module.ConnectonString);
            Assert.Contains("database=", module.ConnectonString);
        }
    }
}
