using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.Data.StiClassess;
using BRIRARIA.ReportGenerator.WinKart;
using Xunit;
using FilterConditionType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterConditionType;
using FilterDataType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterDataType;
using FilterModeType = BRIRARIA.ReportGenerator.Data.Helper.Enums.FilterModeType;

namespace WinKart.Tests.ReportGenerator
{
    /// <summary>
    /// The report generator as CustomReports.aspx drives it. The database tests need the SQL Server
    /// stand-in with the schema (tests/App.config).
    /// </summary>
    public class ReportGeneratorTests
    {
        private const string PersonnelNo = "7001";

        private static string Setting(string key)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(ConfigurationManager.AppSettings[key]));
        }

        private static string CurYear
        {
            get { return new PersianCalendar().GetYear(DateTime.Now).ToString(CultureInfo.InvariantCulture); }
        }

        // As CustomReports.InitializeReportGeneratorContents sets it up.
        private static RepGenProvider NewProvider()
        {
            return new RepGenProvider
            {
                DbName = Setting("WinKartDBName"),
                CurYear = CurYear,
                TempTableName = string.Format("UserId={0}", PersonnelNo.PadLeft(10)),
                UserName = Setting("WinKartDBUserName"),
                Password = Setting("WinKartDBPassword"),
                ServerName = Setting("ServerName")
            };
        }

        private static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void SavedReportIsListedAndLoadsBackWithItsFieldsAndFilters()
        {
            var provider = NewProvider();
            var persistance = new RepGenPersistanceProvider { ConnectionString = provider.ConnectionString };
            // The install folder of the SQL function scripts; empty, as the functions come with the schema.
            Directory.CreateDirectory(ExtensionsMethod.GetInstallPath("") + "\\DordenoSqlFunction");
            persistance.InitializeDataBase();

            var table = StiReportHelper.CreateReportTable(typeof(EntityZone25), null);
            var dateField = table.ReportGeneratorFields.First(f => f.Name == "DayWorkDDATE");
            dateField.FilterList.Add(new RepGenFilter { FieldName = "DayWorkDDATE", TableName = table.Name, IsDateType = true, FilterDataType = FilterDataType.Date, FilterConditionType = FilterConditionType.Between, Value1 = "1405/01/01", Value2 = "1405/01/31" });
            var report = new RepGenReport { ZoneId = 9025, ReportParams = new RepGenReportParams { Name = "Daily work" }, ReportGeneratorTable = table, DesignerBytes = new byte[] { 1, 2, 3 } };
            persistance.SaveReport(report);

            var reportId = persistance.LoadReportsList(9025, true).Single(r => r.Value == "Daily work").Key;
            var loaded = persistance.LoadReport(reportId, true);

            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.DesignerBytes);
            Assert.Equal("EntityZone25", loaded.ReportGeneratorTable.Name);
            Assert.Equal(table.ReportGeneratorFields.Count, loaded.ReportGeneratorTable.ReportGeneratorFields.Count);
            var filter = loaded.ReportGeneratorTable.ReportGeneratorFields.Single(f => f.Name == "DayWorkDDATE").FilterList.Single();
            Assert.Equal(new object[] { FilterConditionType.Between, FilterDataType.Date, "1405/01/31" }, new object[] { filter.FilterConditionType, filter.FilterDataType, filter.Value2 });
        }

        [Fact]
        public void DailyWorkZoneReturnsTheSelectedPersonsDaysInTheFilteredRange()
        {
            var provider = NewProvider();
            var mainDb = provider.ConnectionString;
            var yearDb = "[" + provider.DbName + "_" + provider.CurYear + "].[dbo].";
            Portal.Ready();
            Execute(mainDb, "delete from WebSelectedPerson where UserId = @p0; insert into WebSelectedPerson (UserId, Perno) values (@p0, @p1)", PersonnelNo.PadLeft(10), PersonnelNo.PadLeft(10));
            Execute(mainDb, "delete from Person where Perno = @p0; insert into Person (Perno, FirstName, LastName) values (@p0, @p1, @p2)", PersonnelNo.PadLeft(10), "Sara", "Rad");
            Execute(mainDb, "delete from Section where Code = '71'; insert into Section (Code, Name) values ('71', @p0); delete from WorkGrp where Code = 71; insert into WorkGrp (Code, Name) values (71, @p1)", "Office", "Day shift");
            Execute(mainDb, "delete from " + yearDb + "DayWork where Perno = @p0; insert into " + yearDb + "DayWork (Perno, DDate, Section, WorkGroup) values (@p0, '01/05', '71', 71); insert into " + yearDb + "DayWork (Perno, DDate, Section, WorkGroup) values (@p0, '02/05', '71', 71)", PersonnelNo.PadLeft(10));

            var repManager = new StiReportDataManager();
            provider.InitializeFixZone(repManager);
            var zone = repManager.ZoneList.First(z => z.Id == 9025);
            provider.Initialize(repManager, null, null, false);
            var ds = new DataSet();
            var filters = new List<IReportGeneratorFilter> { new RepGenFilter { FieldName = "DayWorkDDATE", TableName = "EntityZone25", IsDateType = true, FilterDataType = FilterDataType.Date, FilterConditionType = FilterConditionType.Between, Value1 = "1405/01/01", Value2 = "1405/01/31" } };
            zone.ExecuteMethod(new object(), ds, null, filters, new List<object>(), new List<string>());

            var result = ds.Tables["EntityZone25"];
            Assert.Equal(new[] { PersonnelNo + " 01/05" }, result.Rows.Cast<DataRow>().Select(r => r["PersonPERNO"] + " " + r["DayWorkDDATE"]).ToArray());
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
            var getParamStr = typeof(RepGenProvider).GetMethod("GetParamStr", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(List<IReportGeneratorFilter>) }, null);

            var condition = (string)getParamStr.Invoke(new RepGenProvider(), new object[] { filters });

            Assert.Equal("(DW.DDate between '01/01' and '01/31' And DW.PERNO like 'O''7%' Or DW.ExtraWorkTotal >= '60' And DW.DAILYABSENCE = 'True')", condition);
        }

        [Fact]
        public void ZoneOfTheCurrentYearLimitsAssignmentsToToday()
        {
            // The web passes the 4-digit year; only another year's zone looks at its last day.
            ConstScripts.CurYear = CurYear;
            var today = PersianDateEx.Grigorian2Persian(DateTime.Now, Enums.PersianDateFormatType.DateWithSlash);

            Assert.Contains("prj.BeginDate <= '" + today + "'", ConstScripts.ScriptZone7[ConstScripts.WhereStr]);
        }
    }
}
