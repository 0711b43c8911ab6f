/*
 * Drives the report generator's provider and persistence classes directly. It builds a WHERE
 * condition from typed filters through a private method and reads the year-dependent zone script.
 * It also saves and reloads a report whose fields nest two levels, and checks that saving fails
 * when the server cannot be reached. The database test first brings the portal to its ready state,
 * then points the providers at the site's configured connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Briraria.WebKart.Domain;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.WinKart;
using Xunit;
using FilterConditionType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionType;
using FilterDataType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterDataType;
using FilterModeType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterModeType;

namespace WinKart.Tests.ReportGenerator
{
    /// <summary>
    /// The report generator as CustomReports.aspx drives it (the report run itself: AdminTests).
    /// </summary>
    public class ReportGeneratorTests
    {
        /// <summary>
        /// Current year in the Persian calendar, written with invariant digits so that it has four
        /// plain digits.
        /// </summary>
        private static string CurYear
        {
            get { return new PersianCalendar().GetYear(DateTime.Now).ToString(CultureInfo.InvariantCulture); }
        }

        [Fact]
        public void FiltersOfEachDataTypeBuildTheirConditions()
        {
            // The operator words are the web page's; the date keeps its month and day.
            var filters = new List<IReportGeneratorFilter>
            {
                new RepGenFilter { FieldName = "DayWorkDDate", IsDateType = true, FilterDataType = FilterDataType.Date, FilterConditionType = FilterConditionType.Between, Value1 = "1405/01/01", Value2 = "1405/01/31", TableName = "EntityZone25" },
                new RepGenFilter { FieldName = "DayWorkPERNO", FilterDataType = FilterDataType.String, FilterConditionType = FilterConditionType.LikeAtStart, Value1 = "O'7", TableName = "EntityZone25", FilterModeType = FilterModeType.Or },
                new RepGenFilter { FieldName = "DayWorkExtraWorkTotal", FilterDataType = FilterDataType.Number, FilterConditionType = FilterConditionType.MoreThanAndEqual, Value1 = "60", TableName = "EntityZone25" },
                new RepGenFilter { FieldName = "DayWorkDAILYABSENCE", FilterDataType = FilterDataType.Boolean, FilterConditionType = FilterConditionType.Equal, Value1 = "True", TableName = "EntityZone25" }
            };
            // GetParamStr is non-public, so reflection picks the instance overload that takes a
            // filter list; a null result would fail at Invoke.
            var getParamStr = typeof(RepGenProvider).GetMethod("GetParamStr", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(List<IReportGeneratorFilter>) }, null);

            var condition = (string)getParamStr.Invoke(new RepGenProvider(), new object[] { filters });

            // Traced: the DayWork prefix becomes the DW alias, and dates keep only month/day
            // ("1405/01/01" becomes '01/01'). The quote in O'7 is doubled and LikeAtStart appends
            // %. Each filter's mode word links it to the next filter, so the Or set on the PERNO
            // filter sits before ExtraWorkTotal, and the last filter's word is not written.
            Assert.Equal("(DW.DDate between '01/01' and '01/31' And DW.PERNO like 'O''7%' Or DW.ExtraWorkTotal >= '60' And DW.DAILYABSENCE = 'True')", condition);
        }

        [Fact]
        public void ZoneOfTheCurrentYearLimitsAssignmentsToToday()
        {
            // The web passes the 4-digit year; only another year's zone looks at its last day.
            ConstScripts.CurYear = CurYear;
            // Today's Persian date in the slash format the zone script compares against.
            var today = PersianDateEx.Grigorian2Persian(DateTime.Now, Enums.PersianDateFormatType.DateWithSlash);

            // With CurYear equal to the current year, the zone 7 WHERE text caps project begin
            // dates at today.
            Assert.Contains("prj.BeginDate <= '" + today + "'", ConstScripts.ScriptZone7[ConstScripts.WhereStr]);
        }

        [Fact]
        public void SavedReportLoadsItsFieldsNestedTwoLevelsDeep()
        {
            Portal.Ready();
            var connect = BrirariaDbConnection.CreatedConnectionSting();
            // Database name and credentials come from the site's configured connection, and the
            // server comes from the live SqlConnection's DataSource; persistence reuses the
            // connection string the provider builds from them.
            var provider = new RepGenProvider { DbName = connect.WinKartDBname, UserName = connect.WinKartDbUsername, Password = connect.WinkartDbPassword,
                ServerName = BrirariaDbConnection.WinkartSqlConnection().DataSource };
            var persistance = new RepGenPersistanceProvider { ConnectionString = provider.ConnectionString };
            // The folder is created before InitializeDataBase runs; CreateDirectory leaves an
            // existing folder as it is.
            Directory.CreateDirectory(ExtensionsMethod.GetInstallPath("") + "\\DordenoSqlFunction");
            persistance.InitializeDataBase();
            var table = StiReportHelper.CreateReportTable(typeof(EntityZone25), null);
            // Chains the first three EntityZone25 fields as 0 → 1 → 2 and keeps only field 0 at
            // the top, giving a two-level hierarchy.
            var fields = table.ReportGeneratorFields.Take(3).ToList();
            fields[0].HierarchyFieldList = new List<IReportGeneratorField> { fields[1] };
            fields[1].HierarchyFieldList = new List<IReportGeneratorField> { fields[2] };
            table.ReportGeneratorFields = new List<IReportGeneratorField> { fields[0] };
            // Zone 9925 and this name are the key LoadReportWithNameAndZoneId reads the report
            // back by.
            persistance.SaveReport(new RepGenReport { ZoneId = 9925, ReportParams = new RepGenReportParams { Name = "Nested fields" }, ReportGeneratorTable = table });

            var loaded = persistance.LoadReportWithNameAndZoneId("Nested fields", 9925).ReportGeneratorTable.ReportGeneratorFields.Single();

            // Single() at each level also fails if a field was duplicated on save or load.
            Assert.Equal(fields[2].Name, loaded.HierarchyFieldList.Single().HierarchyFieldList.Single().Name);
        }

        [Fact]
        public void SavingAReportWhenTheServerCannotBeReachedFails()
        {
            // Port 1 on loopback with a two-second connect timeout makes the connection fail
            // quickly; any exception type passes.
            var persistance = new RepGenPersistanceProvider("Data Source=127.0.0.1,1;Initial Catalog=WinKart;User ID=sa;Password=x;Connect Timeout=2");
            var report = new RepGenReport { ZoneId = 9925, ReportParams = new RepGenReportParams { Name = "Unsaved" }, ReportGeneratorTable = new RepGenTable() };

            Assert.ThrowsAny<Exception>(() => persistance.SaveReport(report));
        }
    }
}
