/*
 * Supplies the WinKart report generator with its data. It registers numbered report zones and
 * plain mapped tables with an IStiReportDataManager. Each zone delegate later turns the user's
 * filter list into a SQL Server query, runs it through RepGenPersistanceProvider and adds the
 * result to the caller's DataSet as a DataTable named after an entity type. Initialize must run
 * first, because it publishes the database name, the year and the selected-person subquery into
 * static ConstScripts and MappedTable state that the scripts read. Filters pass through
 * GetParamStr, GetHavingStr and GetConditionString, which map virtual field names to real columns
 * and cut date text down to its stored form. The monthly and period summary zones, and the
 * web-request zones, also add child tables related to the main table on an ID column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Globalization;
using System.IO.MemoryMappedFiles;
using System.Threading;
using BRIRARIA.ReportGenerator.Data;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.Data.StiInterfaces;
using static BRIRARIA.ReportGenerator.Data.Helper.Enums;
using BRIRARIA.ReportGenerator.WinKart.Properties;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Exported through MEF as an IRepGenProvider with AppType metadata "WinKart", so a host that
    /// imports several providers can choose this one by that metadata value. The connection and
    /// user settings are instance properties. The script scratch fields and the handshake flag are
    /// static, so every instance in the process shares them.
    /// </summary>
    [Serializable]
    [Export(typeof(IRepGenProvider))]
    [ExportMetadata("AppType", "WinKart")]
    public class RepGenProvider : IRepGenProvider
    {
        /// <summary>
        /// Schema suffix placed after a bracketed database name. With DbName "Main" and CurYear
        /// "1402", FullDbName gives "[Main].[dbo]." and FullDbNameYear gives "[Main_1402].[dbo].".
        /// Callers append a bracketed table name such as "[Person]" to either one to get a
        /// three-part name.
        /// </summary>
        protected string BaseDb { get { return ".[dbo]."; } }
        protected string FullDbName { get { return string.Format("[{0}]",DbName)+BaseDb; } }
        /// <summary>
        /// The yearly tables live in a separate database named DbName, an underscore, and CurYear.
        /// Queries join tables from both databases in one statement, so both must be reachable
        /// through the same connection.
        /// </summary>
        protected string FullDbNameYear { get { return "[" + DbName + "_" + CurYear + "]" + BaseDb; } }

        /// <summary>
        /// Scratch clauses filled by GetScript and its recursive helpers. They are static, so all
        /// instances share them. The public GetScript resets them at the start of every call, which
        /// means one script build must finish before another begins.
        /// </summary>
        static string _select;
        static string _from;
        static string _where;
        /// <summary>
        /// Set by Initialize. When true, most zone delegates call ShowSelectPersonForm before they
        /// query. Because the field is static, the most recent Initialize call decides this for
        /// every instance.
        /// </summary>
        static bool _isShowrepGenForm = false;

        #region Properties
        /// <summary>
        /// Today's date converted from the Gregorian clock to the Persian calendar in the short
        /// format of PersianDateEx. It is recomputed on every read.
        /// </summary>
        public static string CurrentDate { get { return PersianDateEx.Grigorian2Persian(DateTime.Now, PersianDateFormatType.Short); } }
        #endregion
        #region IRepGenProvider

        /// <summary>
        /// Main database name. The year database name is this value plus "_" and CurYear.
        /// </summary>
        public string DbName { get; set; }
        /// <summary>
        /// Compared as text with PersianCalendar.GetYear in GetCurrentDate, so it holds a Persian
        /// year. It is also parsed with Convert.ToInt16 in the month, period and year-walk code, so
        /// it must be numeric text.
        /// </summary>
        public string CurYear { get; set; }
        /// <summary>
        /// Either a value that starts with "UserId=" or the name of a global temporary table.
        /// InitializeFixZone turns it into the selected-person subquery; a null value makes that
        /// call throw when Contains is invoked.
        /// </summary>
        public string TempTableName { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Placed verbatim into ConnectionString together with UserName as the SQL login
        /// credentials.
        /// </summary>
        public string Password { get; set; }
        public string ServerName { get; set; }
        public bool IsAccessSaveReport { get; set; }
        public bool IsAccessDeleteReport { get; set; }

        /// <summary>
        /// Rebuilt from the current property values on every read, so a change to the server,
        /// database or credentials applies to the next query. The string always uses a SQL login
        /// through User ID and Password and sets Persist Security Info to True.
        /// </summary>
        public string ConnectionString
        {
            get { return "Data Source=" + ServerName + ";Initial Catalog = " + DbName + ";Persist Security Info=True;User ID=" + UserName + ";Password=" + Password; }
        }

        /// <summary>
        /// Entry point the host calls before any report runs. It stores the handshake flag,
        /// publishes both database prefixes to static MappedTable fields, and then registers the
        /// zones through InitializeFixZone.
        /// </summary>
        public void Initialize(IStiReportDataManager reportDataManager, RepGenReport selectedReport, RepGenZone saveReportZone, bool showRepGenForm = true)
        {
            _isShowrepGenForm = showRepGenForm;
            // These are the same strings that FullDbName and FullDbNameYear produce. They are
            // stored in static MappedTable fields so code that only sees MappedTable uses the
            // current database and year.
            MappedTable.FullDBName = string.Format("[{0}]",DbName) + BaseDb;
            MappedTable.FullDBNameYear = "[" + DbName + "_" + CurYear + "]" + BaseDb;

            InitializeFixZone(reportDataManager);
        }

        /// <summary>
        /// Registers zone 9001, zones 9004 through 9036, and, when the web tables exist, zones 9037
        /// through 9040 with the data manager. Each zone gets the delegate the manager calls to
        /// fill a DataSet, the entity type whose name that delegate gives its table, and a lookup
        /// flag. The static ConstScripts values are set first because the delegates run later and
        /// build their scripts from them.
        /// </summary>
        public void InitializeFixZone(IStiReportDataManager reportDataManager)
        {
            // CurYearForPeriod starts out equal to CurYear. The period daily-work and IO builders
            // move it to each year in turn and set it back to ConstScripts.CurYear when they
            // finish.
            ConstScripts.CurYear = CurYear;
            ConstScripts.CurYearForPeriod = CurYear;
            ConstScripts.DbName = DbName;
            ConstScripts.BaseDb = BaseDb;

            // If TempTableName is "UserId=42", Substring(7) drops the seven-character prefix and
            // the subquery reads WebSelectedPerson rows for user '42', with any quotes doubled.
            // Otherwise the value names a global temporary table: "Sel" becomes [##Sel], and any
            // ']' is doubled so the bracketed name stays closed. Spaces and parentheses are kept
            // around the text so callers can place it directly after IN.
            ConstScripts.SelectValidPersonList = TempTableName.Contains("UserId=") ? " (Select Perno from WebSelectedPerson Where UserId = '" + EscapeSqlValue(TempTableName.Substring(7)) + "') " : " (Select Perno from [##" + TempTableName.Replace("]", "]]") + "]) ";

            //پرسنل
            RepGenZone zone1 = reportDataManager.CreateZone(9001, "پرسنل");
            // Every zone is registered with the same three steps: delegate, entity table type,
            // then IsCanLookup.
            reportDataManager.AddDelegateToZone(zone1, ExecuteFixZone1);
            reportDataManager.AddReportTableToZone(zone1, typeof(EntityZone1));
            // Lookup is enabled only for zones 9001, 9005, 9010, 9011 and 9012. Every other zone
            // sets the flag to false.
            zone1.IsCanLookup = true;

            //پرسنل جابجایی شیفت
            RepGenZone zone4 = reportDataManager.CreateZone(9004, "پرسنل تغییر شیفت");
            reportDataManager.AddDelegateToZone(zone4, ExecuteFixZone4);
            reportDataManager.AddReportTableToZone(zone4, typeof(EntityZone4));
            zone4.IsCanLookup = false;

            //کارت های نامشخص
            RepGenZone zone5 = reportDataManager.CreateZone(9005, "کارتهای تعریف نشده");
            reportDataManager.AddDelegateToZone(zone5, ExecuteFixZone5);
            reportDataManager.AddReportTableToZone(zone5, typeof(EntityZone5));
            zone5.IsCanLookup = true;

            //برگه های نامشخص
            RepGenZone zone6 = reportDataManager.CreateZone(9006, "برگه های استفاده نشده");
            reportDataManager.AddDelegateToZone(zone6, ExecuteFixZone6);
            reportDataManager.AddReportTableToZone(zone6, typeof(EntityZone6));
            zone6.IsCanLookup = false;

            //ورود و خروج ها-همه
            RepGenZone zone7 = reportDataManager.CreateZone(9007, "ورود خروجها-همه");
            reportDataManager.AddDelegateToZone(zone7, ExecuteFixZone7);
            reportDataManager.AddReportTableToZone(zone7, typeof(EntityZone7));
            zone7.IsCanLookup = false;

            //ورود و خروج ها-ناقص ها
            RepGenZone zone8 = reportDataManager.CreateZone(9008, "ورود خروجها-فقط ناقص ها");
            reportDataManager.AddDelegateToZone(zone8, ExecuteFixZone8);
            reportDataManager.AddReportTableToZone(zone8, typeof(EntityZone8));
            zone8.IsCanLookup = false;

            //ورود و خروج ها-مغایرت کارتزنی
            RepGenZone zone9 = reportDataManager.CreateZone(9009, "ورود خروجها-فقط مغایرت کارت زنی");
            reportDataManager.AddDelegateToZone(zone9, ExecuteFixZone9);
            reportDataManager.AddReportTableToZone(zone9, typeof(EntityZone9));
            zone9.IsCanLookup = false;
            //سرویس
            RepGenZone zone10 = reportDataManager.CreateZone(9010, "سرویسها");
            reportDataManager.AddDelegateToZone(zone10, ExecuteFixZone10);
            reportDataManager.AddReportTableToZone(zone10, typeof(EntityZone10));
            zone10.IsCanLookup = true;
            //قسمتها
            RepGenZone zone11 = reportDataManager.CreateZone(9011, "قسمتها");
            reportDataManager.AddDelegateToZone(zone11, ExecuteFixZone11);
            reportDataManager.AddReportTableToZone(zone11, typeof(EntityZone11));
            zone11.IsCanLookup = true;
            //گروههای کاری
            RepGenZone zone12 = reportDataManager.CreateZone(9012, "گروههای کاری");
            reportDataManager.AddDelegateToZone(zone12, ExecuteFixZone12);
            reportDataManager.AddReportTableToZone(zone12, typeof(EntityZone12));
            zone12.IsCanLookup = true;

            // مرخصی های پرسنل - روزانه...
            RepGenZone zone13 = reportDataManager.CreateZone(9013, "مرخصی های پرسنل - روزانه...");
            reportDataManager.AddDelegateToZone(zone13, ExecuteFixZone13);
            reportDataManager.AddReportTableToZone(zone13, typeof(EntityZone13));
            zone13.IsCanLookup = false;

            // مرخصی های پرسنل - ماهانه...
            RepGenZone zone14 = reportDataManager.CreateZone(9014, "مرخصی های پرسنل - ماهانه...");
            reportDataManager.AddDelegateToZone(zone14, ExecuteFixZone14);
            reportDataManager.AddReportTableToZone(zone14, typeof(EntityZone14));
            zone14.IsCanLookup = false;
            // مرخصی های پرسنل - دوره ای...
            RepGenZone zone15 = reportDataManager.CreateZone(9015, "مرخصی های پرسنل - دوره ای...");
            reportDataManager.AddDelegateToZone(zone15, ExecuteFixZone15);
            reportDataManager.AddReportTableToZone(zone15, typeof(EntityZone15));
            zone15.IsCanLookup = false;

            // ماموریتهای پرسنل - روزانه...
            RepGenZone zone16 = reportDataManager.CreateZone(9016, "ماموریتهای پرسنل - روزانه...");
            reportDataManager.AddDelegateToZone(zone16, ExecuteFixZone16);
            reportDataManager.AddReportTableToZone(zone16, typeof(EntityZone16));
            zone16.IsCanLookup = false;

            // ماموریتهای پرسنل - ماهانه...
            RepGenZone zone17 = reportDataManager.CreateZone(9017, "ماموریتهای پرسنل - ماهانه...");
            reportDataManager.AddDelegateToZone(zone17, ExecuteFixZone17);
            reportDataManager.AddReportTableToZone(zone17, typeof(EntityZone17));
            zone17.IsCanLookup = false;
            // ماموریتهای پرسنل - دوره ای...
            RepGenZone zone18 = reportDataManager.CreateZone(9018, "ماموریتهای پرسنل - دوره ای...");
            reportDataManager.AddDelegateToZone(zone18, ExecuteFixZone18);
            reportDataManager.AddReportTableToZone(zone18, typeof(EntityZone18));
            zone18.IsCanLookup = false;

            // اضافه کاریهای پرسنل - روزانه...
            RepGenZone zone19 = reportDataManager.CreateZone(9019, "اضافه کاریهای پرسنل - روزانه...");
            reportDataManager.AddDelegateToZone(zone19, ExecuteFixZone19);
            reportDataManager.AddReportTableToZone(zone19, typeof(EntityZone19));
            zone19.IsCanLookup = false;

            // اضافه کاریهای پرسنل - ماهانه...
            RepGenZone zone20 = reportDataManager.CreateZone(9020, "اضافه کاریهای پرسنل - ماهانه...");
            reportDataManager.AddDelegateToZone(zone20, ExecuteFixZone20);
            reportDataManager.AddReportTableToZone(zone20, typeof(EntityZone20));
            zone20.IsCanLookup = false;
            // اضافه کاریهای پرسنل - دوره ای...
            RepGenZone zone21 = reportDataManager.CreateZone(9021, "اضافه کاریهای پرسنل - دوره ای...");
            reportDataManager.AddDelegateToZone(zone21, ExecuteFixZone21);
            reportDataManager.AddReportTableToZone(zone21, typeof(EntityZone21));
            zone21.IsCanLookup = false;

            // کسرکار پرسنل - روزانه...
            RepGenZone zone22 = reportDataManager.CreateZone(9022, "کسرکار پرسنل - روزانه...");
            reportDataManager.AddDelegateToZone(zone22, ExecuteFixZone22);
            reportDataManager.AddReportTableToZone(zone22, typeof(EntityZone22));
            zone22.IsCanLookup = false;

            // کسرکار پرسنل - ماهانه...
            RepGenZone zone23 = reportDataManager.CreateZone(9023, "کسرکار پرسنل - ماهانه...");
            reportDataManager.AddDelegateToZone(zone23, ExecuteFixZone23);
            reportDataManager.AddReportTableToZone(zone23, typeof(EntityZone23));
            zone23.IsCanLookup = false;
            // کسرکار پرسنل - دوره ای...
            RepGenZone zone24 = reportDataManager.CreateZone(9024, "کسرکار پرسنل - دوره ای...");
            reportDataManager.AddDelegateToZone(zone24, ExecuteFixZone24);
            reportDataManager.AddReportTableToZone(zone24, typeof(EntityZone24));
            zone24.IsCanLookup = false;

            // کارکرد پرسنل - روزانه...
            RepGenZone zone25 = reportDataManager.CreateZone(9025, "کارکرد پرسنل - روزانه...");
            reportDataManager.AddDelegateToZone(zone25, ExecuteFixZone25);
            reportDataManager.AddReportTableToZone(zone25, typeof(EntityZone25));
            zone25.IsCanLookup = false;

            // کارکرد پرسنل - ماهانه...
            RepGenZone zone26 = reportDataManager.CreateZone(9026, "کارکرد پرسنل - ماهانه...");
            reportDataManager.AddDelegateToZone(zone26, ExecuteFixZone26);
            reportDataManager.AddReportTableToZone(zone26, typeof(EntityZone26));
            zone26.IsCanLookup = false;
            // کارکرد پرسنل - دوره ای...
            RepGenZone zone27 = reportDataManager.CreateZone(9027, "کارکرد پرسنل - دوره ای...");
            reportDataManager.AddDelegateToZone(zone27, ExecuteFixZone27);
            reportDataManager.AddReportTableToZone(zone27, typeof(EntityZone27));
            zone27.IsCanLookup = false;
            // کارکرد پرسنل - طی تاریخ...
            RepGenZone zone28 = reportDataManager.CreateZone(9028, "کارکرد پرسنل - طی تاریخ...");
            reportDataManager.AddDelegateToZone(zone28, ExecuteFixZone28);
            reportDataManager.AddReportTableToZone(zone28, typeof(EntityZone28));
            zone28.IsCanLookup = false;
            // ریز کارکرد پرسنل
            RepGenZone zone29 = reportDataManager.CreateZone(9029, "ریز کارکرد پرسنل");
            reportDataManager.AddDelegateToZone(zone29, ExecuteFixZone29);
            reportDataManager.AddReportTableToZone(zone29, typeof(EntityZone29));
            zone29.IsCanLookup = false;
            // مشاهده محاسبه روزانه فرد
            RepGenZone zone30 = reportDataManager.CreateZone(9030, "مشاهده محاسبه روزانه فرد");
            reportDataManager.AddDelegateToZone(zone30, ExecuteFixZone30);
            reportDataManager.AddReportTableToZone(zone30, typeof(PersonWorkGroupSection));
            // Zone 9030 is the only zone registered with two tables: PersonWorkGroupSection first,
            // then EntityZone30 with the extra false argument that the data manager interprets.
            reportDataManager.AddReportTableToZone(zone30, typeof(EntityZone30), false);
            zone30.IsCanLookup = false;
            // مشاهده محاسبه پرسنل
            RepGenZone zone31 = reportDataManager.CreateZone(9031, "مشاهده محاسبه پرسنل");
            reportDataManager.AddDelegateToZone(zone31, ExecuteFixZone31);
            reportDataManager.AddReportTableToZone(zone31, typeof(EntityZone31));
            zone31.IsCanLookup = false;
            // وضعیت مرخصی مستخدم
            RepGenZone zone32 = reportDataManager.CreateZone(9032, "وضعیت مرخصی مستخدم");
            reportDataManager.AddDelegateToZone(zone32, ExecuteFixZone32);
            reportDataManager.AddReportTableToZone(zone32, typeof(EntityZone32));
            zone32.IsCanLookup = false;
            // گزارش مانده مرخصی ماهانه
            RepGenZone zone33 = reportDataManager.CreateZone(9033, "گزارش مانده مرخصی ماهانه");
            reportDataManager.AddDelegateToZone(zone33, ExecuteFixZone33);
            reportDataManager.AddReportTableToZone(zone33, typeof(EntityZone33));
            zone33.IsCanLookup = false;
            // گزارش مانده مرخصی دوره ای
            RepGenZone zone34 = reportDataManager.CreateZone(9034, "گزارش مانده مرخصی دوره ای");
            reportDataManager.AddDelegateToZone(zone34, ExecuteFixZone34);
            reportDataManager.AddReportTableToZone(zone34, typeof(EntityZone34));
            zone34.IsCanLookup = false;
            // گزارش جامع کارکرد ماهانه پرسنل
            RepGenZone zone35 = reportDataManager.CreateZone(9035, "گزارش جامع کارکرد ماهانه پرسنل");
            reportDataManager.AddDelegateToZone(zone35, ExecuteFixZone35);
            reportDataManager.AddReportTableToZone(zone35, typeof(EntityZone35));
            zone35.IsCanLookup = false;
            // گزارش جامع کارکرد دوره ای پرسنل
            RepGenZone zone36 = reportDataManager.CreateZone(9036, "گزارش جامع کارکرد دوره ای پرسنل");
            reportDataManager.AddDelegateToZone(zone36, ExecuteFixZone36);
            reportDataManager.AddReportTableToZone(zone36, typeof(EntityZone36));
            zone36.IsCanLookup = false;
            #region گزارش های ماژول وب

            // Zones 9037–9040 read the web request tables, so they are registered only when an
            // AskAbsence table exists in the year database. The early return leaves all earlier
            // zones registered either way.
            if (!RepGenHelper.ExistTableName(ConnectionString, "AskAbsence", FullDbNameYear))
                return;
            // برگه های درخواست مرخصی پرسنل
            RepGenZone zone37 = reportDataManager.CreateZone(9037, "برگه های درخواست مرخصی پرسنل");
            reportDataManager.AddDelegateToZone(zone37, ExecuteFixZone37);
            reportDataManager.AddReportTableToZone(zone37, typeof(EntityZone37));
            zone37.IsCanLookup = false;

            // برگه های درخواست ماموریت پرسنل
            RepGenZone zone38 = reportDataManager.CreateZone(9038, "برگه های درخواست ماموریت پرسنل");
            reportDataManager.AddDelegateToZone(zone38, ExecuteFixZone38);
            reportDataManager.AddReportTableToZone(zone38, typeof(EntityZone38));
            zone38.IsCanLookup = false;

            // برگه های درخواست ورود و خروج
            RepGenZone zone39 = reportDataManager.CreateZone(9039, "برگه های درخواست ورود و خروج");
            reportDataManager.AddDelegateToZone(zone39, ExecuteFixZone39);
            reportDataManager.AddReportTableToZone(zone39, typeof(EntityZone39));
            zone39.IsCanLookup = false;

            // برگه های درخواست مجوز اضافه کاری
            RepGenZone zone40 = reportDataManager.CreateZone(9040, "برگه های درخواست مجوز اضافه کاری");
            reportDataManager.AddDelegateToZone(zone40, ExecuteFixZone40);
            reportDataManager.AddReportTableToZone(zone40, typeof(EntityZone40));
            zone40.IsCanLookup = false;

            #endregion
        }

        /// <summary>
        /// Registers the mapped base tables that a user can combine into a new custom report. Every
        /// type gets the same ExecuteCustomReportTable callback, which builds its SELECT through
        /// GetScript from the table's fields and relations.
        /// </summary>
        public void InitializeCreateNewZone(IStiReportDataManager reportDataManager)
        {
            reportDataManager.AddReportTableToList(typeof(Calendar), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(City), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(ClockDmp), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Clocks), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Country), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Course), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Degree), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Employ), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(FrgnLang), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(InsuType), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Job), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(JobInfo), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(LANGUAGE), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MajField), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MamType), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Military), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MorType), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(PerInfo), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Person), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Positions), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Resmue), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(RezType), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Section), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(ServCode), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(SpecCard), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(TAHSIL), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(TAKAFOL), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(WorkGrp), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(WorkShifts), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(CalItem), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(DayMamDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(DayMor), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(DayMorDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(DayWork), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Intrwork), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(IOInfo), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MahMamDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MahMorDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MahWork), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(Mission), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(MORKHASI), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(PrdMamDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(PrdMorDt), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(PrdWork), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(PrjRule), ExecuteCustomReportTable);
            reportDataManager.AddReportTableToList(typeof(TimeTab), ExecuteCustomReportTable);
        }
        #endregion
        #region Execute Methods

        /// <summary>
        /// Shared runner for each zone and child table whose script is given as a dictionary of
        /// parts. The parts are joined in this order: select, from, where, the mapped filters
        /// prefixed with AND, group by, order by, and then the HAVING text for duration filters.
        /// The where part must already contain WHERE whenever a filter can map. The SelectStr,
        /// FromStr and WhereStr keys are required, because the Dictionary indexer throws
        /// KeyNotFoundException for a missing key; GroupByStr and OrderByStr are optional.
        /// </summary>
        private void ExecuteMethod(DataSet dataSet, List<IReportGeneratorFilter> paramList, Dictionary<string, string> scriptZone, Type entityZoneType)
        {
            // A new persistence provider is created for each call from the ConnectionString
            // current at that moment.
            var provider = new RepGenPersistanceProvider(this.ConnectionString);

            var strParam = string.Empty;
            var strHaving = string.Empty;

            // A null or empty list skips both builders and adds no condition. The child-table
            // builders rely on this and pass a fresh empty list so their hand-written WHERE is
            // used as it is.
            if (paramList != null && paramList.Count != 0)
            {
                strParam = GetParamStr(paramList);
                strHaving = GetHavingStr(paramList);
            }

            // Placeholder {3} is empty when GetParamStr returns nothing. Otherwise it is " AND
            // (...)", which joins the fixed WHERE text of the zone script with the grouped user
            // conditions.
            var script = string.Format("{0} {1} {2} {3} {4} {5} {6}",
                scriptZone[ConstScripts.SelectStr], scriptZone[ConstScripts.FromStr],
                scriptZone[ConstScripts.WhereStr],
                string.IsNullOrEmpty(strParam) ? string.Empty : " AND " + strParam,
                scriptZone.ContainsKey(ConstScripts.GroupByStr) ? scriptZone[ConstScripts.GroupByStr] : string.Empty,
                scriptZone.ContainsKey(ConstScripts.OrderByStr) ? scriptZone[ConstScripts.OrderByStr] : string.Empty,
                strHaving);


            DataTable dr = provider.ExecuteQuery(script);

            // The table name is what the child relations look up, for example "EntityZone35" or
            // "JobInfo". DataSet.Tables.Add throws DuplicateNameException when a table of that
            // name is already present, so each entity type can be added to a given DataSet only
            // once.
            dr.TableName = entityZoneType.Name;
            // Copy() gives the DataSet its own table with the same schema and rows, separate from
            // the DataTable the provider returned.
            dataSet.Tables.Add(dr.Copy());
        }

        /// <summary>
        /// Person list zone. It has no mandatory filter; the optional handshake runs first, then
        /// the zone's ConstScripts script.
        /// </summary>
        private void ExecuteFixZone1(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone1, typeof(EntityZone1));
        }

        private void ExecuteFixZone2(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone2, typeof(EntityZone2));
        }

        private void ExecuteFixZone3(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("CalItemDBEGINDATE".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_Date);
            }
            var filterDeviceId = paramList.Any(filter => filter.FieldName.ToLower() == ("CalItemDBeginTime".ToLower()));
            if (!filterDeviceId)
            {
                throw new Exception(Resources.No_Time);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            var provider = new RepGenPersistanceProvider(ConnectionString);
            var script = String.Format("{0}{1}{2}", @"Select  P.PERNO as PersonPERNO,P.FIRSTNAME as PERSONFIRSTNAME,P.LASTNAME as PERSONLASTNAME,P.SortLastName as PersonSortLastName, s.name as SectionName, wg.name as WorkGrpName  ,Cast(cal.Holiday as integer) as CalItemHOLIDAY ,  wg.GroupType as WorkgrpGroupType , cal.DbeginDate as CalItemDbeginDate, cal.DBeginTime as CalItemDBeginTime,  cal.DEndDate as CalItemDEndDate, cal.DEndTime as CalItemDEndTime,cal.DBeginDate as CalItemDBeginDate,cal.DBeginTime as CalItemDBeginTime,'' as AbsentTypeName, 0 AbsentType " ,
                @"from " + FullDbName + @"[Person] as p  , " + FullDbName + @"[JobInfo] as JOB , " + FullDbNameYear + @"[PrjRule] as prj , " + FullDbNameYear + @"[CalItem] as cal , " + FullDbName + @"[Workgrp] as  wg ," + FullDbName + @"[section] As s",
                @" where PRJ.Perno = P.Perno AND job.perno = p.perno and PRJ.Section = s.code and PRJ.WorkGroup = wg.code  and cal.DBeginDate between prj.BeginDate and prj.EndDate  and wg.CalCode = Cast(cal.CalCode as integer)    and wg.Grouptype <> 2   and cal.Holiday = 0  and (cal.DBeginTime <>''or cal.DBeginTime is not null)  and (cal.DEndTime <>''or cal.DEndTime is not null)   and (JOB.EndDate is null  or JOB.EndDate > cal.DBeginDate)  and (p.PerNo IN " + ConstScripts.SelectValidPersonList +
                 ") "
                );
            var filterDBEGINDATE = string.Empty;
            var filterDBeginDate = string.Empty;
            var filterDBeginTime = string.Empty;

            foreach (var filter in paramList)
            {
                if (filter.FieldName.ToLower() == ("CalItemDBEGINDATE".ToLower()))
                {
                    filterDBEGINDATE = filter.Value1;
                    filterDBeginDate = filter.Value1.Substring(5);
                    continue;
                }
                if (filter.FieldName.ToLower() == ("CalItemDBeginTime".ToLower()))
                {
                    filterDBeginTime = filter.Value1;
                    continue;
                }

                var map = MappedFiled.MappStructList.Find(mappStruct =>
                    mappStruct.VirtualFeildName.ToLower() == filter.FieldName.ToLower());

                if (map.MasterFeildName == null)
                    continue;
                script = script + " " + filter.FilterModeType + " ";
                script = GetConditionString(filter, script, map.MasterFeildName);
            }

            var scriptWhere = string.Format(@"and Cal.DBeginDate = '{0}' and Cal.DBeginDate + Cal.DBeginTime <= '{0}{1}'", EscapeSqlValue(filterDBeginDate), EscapeSqlValue(filterDBeginTime));
            var finalScript = script + scriptWhere;
            var dt1 = provider.ExecuteQuery(finalScript);
            if (dt1 == null || dt1.Rows.Count == 0)
                return;
            dt1.TableName = typeof(EntityZone3).Name;
            dataSet.Tables.Add(dt1.Copy());

            GenatareReportFixZone3.ExecuteMethod(provider, dataSet, FullDbNameYear, FullDbName,
                filterDBeginDate, filterDBeginTime,
                filterDBEGINDATE);
        }

        /// <summary>
        /// Needs both the IoInfo begin-date and end-date filters, checked in that order, and throws
        /// the resource message for the first one missing. It then builds its own join of IoInfo,
        /// Person, PrjRule, Workgrp, CalItem and Section. Each IoInfo row is matched to the
        /// calendar item of the same day for the workgroup whose PrjRule range covers that day.
        /// </summary>
        private void ExecuteFixZone4(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("IoInfobeginDate".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_BeginDate);
            }
            var filterDeviceId = paramList.Any(filter => filter.FieldName.ToLower() == ("IoInfoendDate".ToLower()));
            if (!filterDeviceId)
            {
                throw new Exception(Resources.No_EndDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            var report = string.Empty;
            var provider = new RepGenPersistanceProvider(ConnectionString);

            // Keeps only rows whose entry, exit and calendar begin and end times are all
            // non-empty. AttendanceAmount casts both IoInfo times to datetime, subtracts them, and
            // keeps the first five characters of style 108. For 08:00 in and 16:30 out the result
            // is "08:30"; if either time is blank, the result is NULL instead of a cast.
            report = report + " select p.perno as PersonPERNO ,p.firstname as PERSONFIRSTNAME,p.lastname as PERSONLASTNAME ,  info.begintime as IoInfoBEGINTIME, info.beginDate as IoInfoBEGINDATE, info.Endtime as IoInfoENDTIME, info.enddate as IoInfoENDDATE,  cal.endtime as CalItemENDTIME,  cal.dbegindate as CalItemDBEGINDATE, cal.dbegintime as CalItemDBEGINTIME, cal.denddate as CalItemDENDDATE, cal.dendtime as CalItemDENDTIME ,  s.name as SectionName, wg.name as WorkGrpName, (case when info.BeginTime ='' or info.EndTime ='' then convert(varchar(5), null, 108)  else convert(varchar(5),(cast(INFO.ENDTIME as datetime) - cast(INFO.BEGINTIME as datetime)) , 108) end) as AttendanceAmount  from " + FullDbNameYear + "[IoInfo] as info , "
                       + FullDbName + @"[Person] as p, " + FullDbNameYear + @"[PrjRule] as prj,"
                       + FullDbName + @"[Workgrp] as  wg , "
                       + FullDbNameYear + @"[CalItem] as cal ,"
                       + FullDbName + @"[section] As s where "
                       + "info.perno = p.perno " +
                       " AND info.begintime <> '' and info.endtime <> '' " +
                       " and cal.dbegintime <> '' and cal.dendtime <> '' " +

                       " and prj.perno = p.perno " +
                       " and prj.begindate <= cal.dbegindate " +
                       "  and prj.enddate >= cal.dbegindate " +

                       " and prj.workgroup = wg.code and PRJ.Section = s.code and wg.calcode = cast(cal.calcode as int) " +

                       " and cal.dbegindate = info.begindate " +
                       " and (p.perno in " + ConstScripts.SelectValidPersonList + ") ";

            // Each mapped filter is written after its own FilterModeType, so the first one is
            // joined to the fixed WHERE text by that operator. A filter whose lookup gives no
            // MasterFeildName is skipped. This path builds no group brackets and no HAVING part.
            foreach (var filter in paramList)
            {
                var map = MappedFiled.MappStructList.Find(mappStruct => mappStruct.VirtualFeildName.ToLower() == filter.FieldName.ToLower());
                if (map.MasterFeildName == null)
                    continue;
                report = report + " " + filter.FilterModeType + " ";
                report = GetConditionString(filter, report, map.MasterFeildName);
            }

            // Rows are ordered by IoInfo begin date, then person, then entry time, and reach
            // GenatareReportFixZone4 in that order.
            report = report + "order by " +
                     "  info.begindate, p.perno, info.begintime";

            var dt1 = provider.ExecuteQuery(report);
            // When nothing matches, no EntityZone4 table is added at all, and
            // GenatareReportFixZone4 is not called.
            if (dt1 == null || dt1.Rows.Count == 0)
                return;
            dt1.TableName = typeof(EntityZone4).Name;

            dataSet.Tables.Add(dt1.Copy());

            // The DataSet, which now holds EntityZone4, is passed to
            // GenatareReportFixZone4.ExecuteMethod for further processing.
            GenatareReportFixZone4.ExecuteMethod(dataSet);
        }

        /// <summary>
        /// Needs the ClockDmp clock-date filter and runs without the handshake. GetConditionString
        /// drops the first two characters of Value1 for every filter whose TableName is
        /// EntityZone5, before any date handling.
        /// </summary>
        private void ExecuteFixZone5(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "ClockDmpCLOCKDATE".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_PeriodDate);
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone5, typeof(EntityZone5));
        }

        /// <summary>
        /// Needs both the Morkhasi begin-date and end-date filters. It builds a UNION of four
        /// branches over Morkhasi, DayMor, Mission and DayMam. Each branch is joined to Person, its
        /// type table, PrjRule, Workgrp and Section, and is tagged in the MorMam column as 0, 1, 2
        /// or 3. Branches 0 and 2 keep sheets whose page-and-person key is absent from TimeTab rows
        /// of a type with Isdaily 0. Branches 1 and 3 keep sheets whose key appears in TimeTab with
        /// status 18 or 19. This zone does not use the handshake.
        /// </summary>
        private void ExecuteFixZone6(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterMorkhasiBeginDate = paramList.Any(filter => filter.FieldName.ToLower() == "morkhasiBEGINDATE".ToLower());
            if (!filterMorkhasiBeginDate)
            {
                throw new Exception(Resources.No_BeginDate);
            }
            var filterMorkhasiEndDate = paramList.Any(filter => filter.FieldName.ToLower() == "morkhasiENDDATE".ToLower());
            if (!filterMorkhasiEndDate)
            {
                throw new Exception(Resources.No_EndDate);
            }

            var provider = new RepGenPersistanceProvider(ConnectionString);

            var filterMorkhasiBeginDate2 = string.Empty;
            var filterMorkhasiEndDate2 = string.Empty;
            // PrjRule rows are chosen by the date GetCurrentDate returns. Section and workgroup
            // therefore come from the assignment valid today, or valid on "12/29" when CurYear is
            // not the current Persian year.
            var currentDate = GetCurrentDate();

            foreach (var filter in paramList)
            {
                // Only the two date filters are read in this loop; every other filter waits for
                // the outer WHERE built below.
                if ((filter.FieldName.ToLower() != "morkhasiBEGINDATE".ToLower()) && (filter.FieldName.ToLower() != "morkhasiENDDATE".ToLower()))
                    continue;
                // Substring(5) keeps everything after the year and its separator, so "1402/03/15"
                // becomes "03/15". That text is compared as a string with the stored BeginDate and
                // EndDate. Quotes are doubled before the value enters the script.
                if (filter.FieldName.ToLower() == "morkhasiBEGINDATE".ToLower())
                    filterMorkhasiBeginDate2 = EscapeSqlValue(filter.Value1.Substring(5));
                if (filter.FieldName.ToLower() == "morkhasiENDDATE".ToLower())
                    filterMorkhasiEndDate2 = EscapeSqlValue(filter.Value1.Substring(5));
            }

            // Placeholder {3} is the " union " argument and is reused between each pair of
            // branches, so the thirteen arguments produce four SELECTs joined by three UNIONs;
            // UNION drops duplicate rows. The overlap test Not(End < from or Begin > to) keeps a
            // sheet running 03/10 to 03/20 for a request of 03/15 to 03/31, because neither of its
            // ends lies outside the request.
            var reportFinalText =
                " select * from (" +

                    string.Format("{0}{1}{2}{3}{4}{5}{6}{3}{7}{8}{9}{3}{10}{11}{12}"
                    , " Select cast(mor.PageNo as varchar) as MorkhasiPAGENO, mor.perno as MorkhasiPERNO ,mor.BeginDate as  MorkhasiBEGINDATE,mor.EndDate as  MorkhasiENDDATE,  mor.BeginTime as  MorkhasiBEGINTIME,  mor.EndTime as  MorkhasiENDTIME,P.PERNO as PersonPERNO,P.FIRSTNAME as PERSONFIRSTNAME,  P.LASTNAME as PERSONLASTNAME,P.SortLastName as PersonSortLastName ,  prj.Section as  PrjRuleSection, prj.WorkGroup as  PrjRuleWorkGroup, 0 MorMam, cast(mor.Type as varchar) as  MorkhasiType, mt.Name as  MorTypeName,  s.name as SectionName, wg.name as WorkGrpName "
                    , @" from  " + FullDbNameYear + "[Morkhasi] mor , " + FullDbName + "[Person] p , " + FullDbName + "[MorType] mt  , " + FullDbNameYear + "[PrjRule] prj ," + FullDbName + "[Workgrp] as  wg ," + FullDbName + "[section] As s"
                    , " where Not(mor.EndDate < '" + filterMorkhasiBeginDate2 + @"'  or  mor.BeginDate > '" + filterMorkhasiEndDate2 + @"') " +
                      " and prj.workgroup = wg.code and PRJ.Section = s.code " +
                      " and (p.PerNo IN " + ConstScripts.SelectValidPersonList + ") " +
                      " and mor.Perno = p.Perno  and mt.Code = mor.Type  and prj.Perno = p.Perno  and prj.BeginDate <='" + currentDate + @"' and prj.EndDate >='" + currentDate + @"'" +
                      " And Cast(mor.PageNo As Varchar(6)) + '_' + mor.PerNo Not In (Select Cast(MorkhasiSheetCode As Varchar(6)) + '_' + PerNo " +
                      " From  " + FullDbNameYear + "[TimeTab] tt " +
                      " Where (tt.MorkhasiType Is Not Null ) And (tt.EndDate >= '" + filterMorkhasiBeginDate2 + "' And  tt.BeginDate <= '" + filterMorkhasiEndDate2 + "') " +
                      " And(tt.MorkhasiType In (Select Code From  " + FullDbName + " [MorType] mt1 Where mt1.Isdaily = 0))) "
                      , " union "                     
                    , " Select cast(dm.PageNo as varchar) as DayMorPageNo , dm.Perno as  DayMorPerno,  dm.BeginDate as  DayMorBeginDate, dm.EndDate as  DayMorEndDate,  '  :   ' BeginTime , '  :   'EndTime,P.PERNO as PersonPERNO,P.FIRSTNAME as PERSONFIRSTNAME,P.LASTNAME as PERSONLASTNAME,P.SortLastName as PersonSortLastName ,  prj.Section as  PrjRuleSection, prj.WorkGroup as  PrjRuleSection, 1 MorMam, cast(dm.Type as varchar) as DayMorType,  mt.Name as MorTypeName , s.name as SectionName, wg.name as WorkGrpName "
                    , @" from  " + FullDbNameYear + "[DayMor] dm  ,  " + FullDbName + "[Person] p ,  " + FullDbName + "[MorType] mt  ,  " + FullDbNameYear + "[PrjRule] prj, " + FullDbName + "[Workgrp] as  wg ," + FullDbName + "[section] As s"
                    , " where Not(dm.EndDate < '" + filterMorkhasiBeginDate2 + @"'  or  dm.BeginDate > '" + filterMorkhasiEndDate2 + "') " +
                      " and prj.workgroup = wg.code and PRJ.Section = s.code " +
                      " and (p.PerNo IN " + ConstScripts.SelectValidPersonList + ") " +
                      " and dm.Perno = p.Perno  and mt.Code = dm.Type  and prj.Perno = p.Perno  and prj.BeginDate <='" + currentDate + @"' and prj.EndDate >='" + currentDate + @"'" +
                      " And Cast(dm.PageNo As Varchar(6)) + '_' + dm.PerNo In (Select Cast(MorkhasiSheetCode As Varchar(6)) + '_' + PerNo " +
                      " From  " + FullDbNameYear + "[TimeTab] tt " +
                      " Where (tt.MorkhasiType Is Not Null ) And (tt.Status = 18) And (tt.EndDate >= '" + filterMorkhasiBeginDate2 + @"' And  tt.BeginDate <= '" + filterMorkhasiEndDate2 + @"'))"
                     , " Select cast(m.PageNo as varchar) as MissionPageNo, m.Perno as  MissionPerno, m.BeginDate as  MissionBeginDate, m.EndDate as  MissionEndDate, m.BeginTime as  MissionBeginTime,  m.EndTime as  MissionEndTime,P.PERNO as PersonPERNO,P.FIRSTNAME as PERSONFIRSTNAME,P.LASTNAME as PERSONLASTNAME,P.SortLastName as PersonSortLastName,  prj.Section  as  PrjRuleSection, prj.WorkGroup  as  PrjRuleSection,   2 MorMam, cast(m.Type as varchar) as  MissionType, mat.Name as  MamTypeName ,s.name as SectionName, wg.name as WorkGrpName "
                     , @" from  " + FullDbNameYear + "[Mission] m,  " + FullDbName + "[Person] p ,  " + FullDbName + " [MamType] mat  ,  " + FullDbNameYear + "[PrjRule]  prj ," + FullDbName + "[Workgrp] as  wg ," + FullDbName + "[section] As s"
                     , " where Not(m.EndDate < '" + filterMorkhasiBeginDate2 + @"'  or  m.BeginDate > '" + filterMorkhasiEndDate2 + "') " +
                       " and prj.workgroup = wg.code and PRJ.Section = s.code " +
                       " and (p.PerNo IN " + ConstScripts.SelectValidPersonList + ") " +
                       " and m.Perno = p.Perno  and mat.Code = m.Type  and prj.Perno = p.Perno  and prj.BeginDate <='" + currentDate + @"' and prj.EndDate >='" + currentDate + @"'" +
                       " And Cast(m.PageNo As Varchar(6)) + '_' + m.PerNo Not In (Select Cast(MamuriatSheetCode As Varchar(6)) + '_' + PerNo " +
                       " From  " + FullDbNameYear + "[TimeTab] tt " +
                       " Where (MamuriatType Is Not Null ) And (tt.EndDate >= '" + filterMorkhasiBeginDate2 + "' And  tt.BeginDate <= '" + filterMorkhasiEndDate2 + "') " +
                       " And (MamuriatType In (select Code from " + FullDbName + "[MamType] where Isdaily=0))) "
                     , " Select cast(dmam.PageNo as varchar) as DayMamPageNo, dmam.Perno as DayMamPerno, dmam.BeginDate as DayMamBeginDate, dmam.EndDate as DayMamEndDate, '  :   'BeginTime,  '  :   'EndTime,P.PERNO as PersonPERNO,P.FIRSTNAME as PERSONFIRSTNAME,P.LASTNAME as PERSONLASTNAME,  P.SortLastName as PersonSortLastName,prj.Section as  PrjRuleSection,  prj.WorkGroup as  PrjRuleWorkGroup, 3 MorMam, cast(dmam.Type as varchar) as DayMamType, mat.Name as MamTypeName,  s.name as SectionName, wg.name as WorkGrpName"
                     , @" from  " + FullDbNameYear + "[DayMam] dmam  ,  " + FullDbName + "[Person] p  ,  " + FullDbName + "[MamType] mat , " + FullDbNameYear + "[PrjRule] prj ," + FullDbName + "[Workgrp] as  wg ," + FullDbName + "[section] As s"
                     , " where Not(dmam.EndDate < '" + filterMorkhasiBeginDate2 + @"'  or  dmam.BeginDate > '" + filterMorkhasiEndDate2 + "') " +
                       " and prj.workgroup = wg.code and PRJ.Section = s.code " +
                       " and (p.PerNo IN " + ConstScripts.SelectValidPersonList + ") " +
                       " and dmam.Perno = p.Perno  and mat.Code = dmam.Type  and prj.Perno = p.Perno  and prj.BeginDate <='" + currentDate + @"' and prj.EndDate >='" + currentDate + @"'" +
                       " And Cast(dmam.PageNo As Varchar(6)) + '_' + dmam.PerNo In (Select Cast(MamuriatSheetCode As Varchar(6)) + '_' + PerNo " +
                       " From  " + FullDbNameYear + " [TimeTab] tt Where (tt.MamuriatType Is Not Null ) And (tt.Status = 19) " +
                       " And (tt.EndDate >= '" + filterMorkhasiBeginDate2 + "' And  tt.BeginDate <= '" + filterMorkhasiEndDate2 + "')) ")
                + ") as temp ";



            // The remaining filters are applied to the outer derived table "temp". Each one uses
            // filter.FieldName directly as the column name, with no MappedFiled lookup. In SQL
            // Server a UNION takes its column names from the first branch, so names such as
            // MorkhasiPERNO and PersonSortLastName are the ones available here.
            var filterText = string.Empty;

            foreach (var filter in paramList)
            {
                // The two date filters were already placed inside every branch, so they are left
                // out of the outer WHERE.
                if ((filter.FieldName.ToLower() == "morkhasiBEGINDATE".ToLower()) || (filter.FieldName.ToLower() == "morkhasiENDDATE".ToLower()))
                    continue;
                // The first condition gets no operator in front of it; each later one is preceded
                // by its own FilterModeType.
                if (!string.IsNullOrEmpty(filterText))
                    filterText = filterText + " " + filter.FilterModeType + " ";
                filterText = GetConditionString(filter, filterText, filter.FieldName);
            }

            if (!string.IsNullOrEmpty(filterText))
                reportFinalText += " where " + filterText;

            // The table is added even when the query returns no rows.
            var dataTable = provider.ExecuteQuery(reportFinalText);
            dataTable.TableName = typeof(EntityZone6).Name;
            dataSet.Tables.Add(dataTable.Copy());
        }

        /// <summary>
        /// Zones 9007, 9008 and 9009 share this shape: an IoInfo begin-date filter is mandatory,
        /// then the optional handshake runs, then the zone's ConstScripts script.
        /// </summary>
        private void ExecuteFixZone7(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("IOINFOBEGINDATE".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone7, typeof(EntityZone7));
        }

        private void ExecuteFixZone8(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("IOINFOBEGINDATE".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_PeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone8, typeof(EntityZone8));
        }

        private void ExecuteFixZone9(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("IOINFOBEGINDATE".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if(_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone9, typeof(EntityZone9));
        }

        /// <summary>
        /// Services zone: no mandatory filter, only the optional handshake.
        /// </summary>
        private void ExecuteFixZone10(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone10, typeof(EntityZone10));
        }
        /// <summary>
        /// The section and workgroup zones have neither a mandatory filter nor the handshake.
        /// </summary>
        private void ExecuteFixZone11(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone11, typeof(EntityZone11));
        }
        private void ExecuteFixZone12(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone12, typeof(EntityZone12));
        }
        private void ExecuteFixZone13(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // All(name != DayMorDDate) is true only when no filter names that field, so this is
            // the same presence check that the other zones write with Any.
            var filterCalcDate = paramList.All(filter => filter.FieldName.ToLower() != "DayMorDDate".ToLower());
            if (filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone13, typeof(EntityZone13));
        }
        private void ExecuteFixZone14(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // Zones 9014 through 9027 each require one key filter before running their
            // ConstScripts script: a date field for the daily zones, a month for the monthly
            // zones, or a period for the period zones. When the key filter is absent they throw
            // the matching resource message.
            var filterMounth = paramList.Any(filter => filter.FieldName.ToLower() == "MahMorDtMMonth".ToLower());
            if (!filterMounth)
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }

            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone14, typeof(EntityZone14));
        }
        private void ExecuteFixZone15(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "PrdMorDtPeriod".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone15, typeof(EntityZone15));
        }
        /// <summary>
        /// This daily zone keys on the TimeTab calculation date rather than a DayWork or DayMor
        /// date.
        /// </summary>
        private void ExecuteFixZone16(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == "TimeTabCALCDATE".ToLower());
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone16, typeof(EntityZone16));
        }
        private void ExecuteFixZone17(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDate = paramList.Any(filter => filter.FieldName.ToLower() == "MahMamDTMMONTH".ToLower());
            if (!filterDate)
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone17, typeof(EntityZone17));
        }
        private void ExecuteFixZone18(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "PrdMamDTPERIOD".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }

            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone18, typeof(EntityZone18));
        }
        private void ExecuteFixZone19(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == "DayWorkDDate".ToLower());
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }

            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone19, typeof(EntityZone19));
        }
        private void ExecuteFixZone20(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // Both sides of each field-name test are lowered, so "MahWorkMMonth" here and
            // "MahWorkMMONTH" in other zones match the same filter.
            var filterDate = paramList.Any(filter => filter.FieldName.ToLower() == "MahWorkMMonth".ToLower());
            if (!filterDate)
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone20, typeof(EntityZone20));
        }
        private void ExecuteFixZone21(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "PrdWorkPeriod".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone21, typeof(EntityZone21));
        }
        private void ExecuteFixZone22(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == "DayWorkDDate".ToLower());
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }

            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone22, typeof(EntityZone22));
        }
        private void ExecuteFixZone23(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDate = paramList.Any(filter => filter.FieldName.ToLower() == "MahWorkMMONTH".ToLower());
            if (!filterDate)
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone23, typeof(EntityZone23));
        }
        private void ExecuteFixZone24(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "PrdWorkPeriod".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone24, typeof(EntityZone24));
        }
        private void ExecuteFixZone25(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == "DayWorkDDATE".ToLower());
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone25, typeof(EntityZone25));
        }
        private void ExecuteFixZone26(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // Where(...).ToList() returns a list even when nothing matches, so the test that
            // decides is the count: at least one month filter is needed.
            var filterDate = paramList.Where(filter => filter.FieldName.ToLower() == "MahWorkMMONTH".ToLower()).ToList();
            if ((filterDate == null) || (filterDate.Count < 1))
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone26, typeof(EntityZone26));
        }
        private void ExecuteFixZone27(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filter = paramList.Any(filter1 => filter1.FieldName.ToLower() == "PrdWorkPeriod".ToLower());
            if (!filter)
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone27, typeof(EntityZone27));
        }
        /// <summary>
        /// Zone 9028 needs both IntrWork begin and end filters. They are checked in that order, so
        /// a request missing both gets the begin-date message.
        /// </summary>
        private void ExecuteFixZone28(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterDeviceName = paramList.Any(filter => filter.FieldName.ToLower() == ("IntrWorkBEGINDATE".ToLower()));
            if (!filterDeviceName)
            {
                throw new Exception(Resources.No_BeginDate);
            }
            var filterDeviceId = paramList.Any(filter => filter.FieldName.ToLower() == ("IntrWorkENDDATE".ToLower()));
            if (!filterDeviceId)
            {
                throw new Exception(Resources.No_EndDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone28, typeof(EntityZone28));
        }
        private void ExecuteFixZone29(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // Zones 9029, 9030 and 9031 key on a calculation date. Zone 9029 reports the
            // calculation-period message, zones 9030 and 9031 report the general date message, and
            // 9031 also skips the handshake.
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == ("TIMETABCALCDATE".ToLower()));
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_CalcPeriodDate);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone29, typeof(EntityZone29));
        }

        private void ExecuteFixZone30(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == ("DAYWORKDDATE".ToLower()));
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_Date);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone30, typeof(EntityZone30));
        }
        private void ExecuteFixZone31(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var filterCalcDate = paramList.Any(filter => filter.FieldName.ToLower() == ("DayWorkDDATE".ToLower()));
            if (!filterCalcDate)
            {
                throw new Exception(Resources.No_Date);
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone31, typeof(EntityZone31));
        }
        private void ExecuteFixZone32(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // FirstOrDefault keeps the month filter itself so its raw Value1 can be stored in
            // static ConstScripts.SelectedMonth.
            var filterMounth = paramList.FirstOrDefault(filter => filter.FieldName.ToLower() == "MahWorkMMonth".ToLower());
            if (filterMounth == null)
            {
                throw new Exception(Resources.No_Mounth);
            }

            // This assignment happens before ConstScripts.ScriptZone32 is read as an argument to
            // ExecuteMethod below. The value stays in the static field until the next run of this
            // zone replaces it.
            ConstScripts.SelectedMonth = filterMounth.Value1;
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone32, typeof(EntityZone32));
        }
        private void ExecuteFixZone33(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // Zones 9033 and 9034 have no mandatory filter; only the optional handshake runs
            // before the zone's script.
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone33, typeof(EntityZone33));
        }
        private void ExecuteFixZone34(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            ExecuteMethod(dataSet, paramList, ConstScripts.ScriptZone34, typeof(EntityZone34));
        }

        /// <summary>
        /// Returns today's Persian short date when CurYear is the current Persian year, and the
        /// fixed text "12/29" for any other year. The year comes from PersianCalendar.GetYear
        /// formatted with the invariant culture, for example "1402", and is compared with CurYear
        /// as text. A CurYear such as "01402" therefore takes the fixed branch.
        /// </summary>
        private string GetCurrentDate()
        {
            var curDate = PersianDateEx.Grigorian2Persian(DateTime.Now, PersianDateFormatType.Short);

            var curYear = new PersianCalendar().GetYear(DateTime.Now).ToString(CultureInfo.InvariantCulture);

            if (CurYear != curYear)
            {
                curDate = "12/29";
            }
            return curDate;
        }

        /// <summary>
        /// Monthly summary zone. After the month check and the handshake, GetNestedStrFilter turns
        /// the filters into SQL fragments. The first date fragment, a d.DDate range covering the
        /// chosen month or months, goes to the ConstScripts builders that produce the derived
        /// tables in FROM. The main rows are added as EntityZone35, and seven child tables are then
        /// added and related to it on ID.
        /// </summary>
        private void ExecuteFixZone35(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var mounth = paramList.Where(filter => filter.FieldName.ToLower() == "MahWorkMMONTH".ToLower()).ToList();
            if ((mounth == null) || (mounth.Count < 1))
            {
                throw new Exception(Resources.No_Mounth);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            #region Complex Script

            string filterMissionStr;
            List<string> filterDateStrList;
            string filterVacationDays;
            string filterVacationAmount;
            string filterMissionAmount;
            string filterMissionDays;
            GetNestedStrFilter(paramList, out filterMissionStr, out filterDateStrList, out filterVacationDays, out filterVacationAmount, out filterMissionAmount, out filterMissionDays);
            // GetNestedStrFilter always returns at least one entry. A first entry shorter than
            // three characters after trimming holds no condition, so it is replaced with an empty
            // string before the builders receive it.
            if (filterDateStrList.First().Trim().Length < 3)
                filterDateStrList[0] = string.Empty;

            // SelectStr combines the person, MahWork, Friday, holiday, job and mission column
            // lists from ConstScripts. FromStr adds one derived table per helper call. WhereStr
            // ties every derived-table alias from the df, dh, dm and d families to p.Perno, so
            // each summary is joined once per person.
            var reportScript = new Dictionary<string, string>
            {
                {ConstScripts.SelectStr, @"Select (p.perno)as ID," + ConstScripts.PersonSelect + @" , " + ConstScripts.MahWorkSelect + @" ,s.name as SectionName, wg.name as WorkGrpName, " + ConstScripts.MahFridayWorkingSelect +  @" , " + ConstScripts.MahHolidayWorkingSelect + ConstScripts.JobInfoNeededFieldsSelect + ConstScripts.MahMissionDetailsSelect + @" , " + ConstScripts.MahEwHoliDayGroupByTypeSelect},
                {ConstScripts.FromStr, @" from " 
                                         + @"" + FullDbName + @"[person] as p  , " 
                                         + FullDbNameYear + @"[MahWork] as MW , "
                                         + FullDbName + @"[WorkGrp]  as wg , "
                                         + FullDbName + @"[Section]  as s  , "
                                         + FullDbName + @"[JobInfo] as job , "

                                         + ConstScripts.MahTotalAmountFridayWork(filterDateStrList.First(), CurYear) + @", "
                                         + ConstScripts.MahFridayWorkAmount(filterDateStrList.First(), CurYear) + ", "
                                         + ConstScripts.MahFridayWorkDays(filterDateStrList.First(), CurYear) + ", "
                                         + ConstScripts.MahTotalDaysFridayWork(filterDateStrList.First(), CurYear) + ", "
                                         + ConstScripts.MahHolidayWorkingAmount(filterDateStrList.First(), CurYear)  + ", "
                                         + ConstScripts.MahHolidayWorkingDays(filterDateStrList.First(), CurYear)  + ", "
                                         + ConstScripts.MahTotalAmountHolidayWorking(filterDateStrList.First(), CurYear)  + ", "
                                         + ConstScripts.MahTotalDaysHolidayWorking(filterDateStrList.First(), CurYear)  + ", "
                                         + ConstScripts.MahTotalAmountMissionInHoliday(filterDateStrList.First(), filterMissionStr)  + ", "
                                         + ConstScripts.MahTotalAmountMissionInWorkday(filterDateStrList.First(), filterMissionStr)  + ", "
                                         + ConstScripts.MahTotalDaysMissionInWorkday(filterDateStrList.First(), filterMissionStr)  + ", "
                                         + ConstScripts.MahTotalDaysMissionInHoliday(filterDateStrList.First(), filterMissionStr)  + ", "
                                         + ConstScripts.MahWorkTotalEwHoliPermType1(filterDateStrList.First())  + ", "
                                         + ConstScripts.MahWorkTotalEwHoliNotPermType1(filterDateStrList.First())  + ", "
                                         + ConstScripts.MahWorkTotalEwHoliPermType2(filterDateStrList.First())  + ", "
                                         + ConstScripts.MahWorkTotalEwHoliNotPermType2(filterDateStrList.First()) 
                       },
                {ConstScripts.WhereStr, " where MW.Perno = p.Perno "
                                        + " and MW.Section = s.Code and MW.workgroup = wg.code "
                                        + " and (df1.Perno = p.Perno and df2.Perno = p.Perno and df3.Perno = p.Perno and df4.Perno = p.Perno) " 
                                        + " and (dh1.Perno = p.Perno and dh2.Perno = p.Perno and dh3.Perno = p.Perno and dh4.Perno = p.Perno) "
                                        + " and (dm1.Perno = p.Perno and dm2.Perno = p.Perno) and (dm3.Perno = p.Perno and dm4.Perno = p.Perno) "
                                        + " and p.perno = job.perno and dm1.Perno = p.Perno and dm2.Perno = p.Perno "
                                        + " and d1.perno = p.perno and d2.perno = p.perno and d3.perno = p.perno and d4.perno = p.perno " 
                                        + " and (p.PerNo IN " + ConstScripts.SelectValidPersonList +") "
                       },
                {ConstScripts.OrderByStr, @"Order by MW.perno" }
            };

            // The full paramList goes to ExecuteMethod, so any filter that MappedFiled can map
            // narrows EntityZone35 as well.
            ExecuteMethod(dataSet, paramList, reportScript, typeof(EntityZone35));
            #endregion

            // Relations are cleared before the children are added. Each child uses a fixed
            // relation name such as "JobInfo", and DataRelationCollection rejects a second
            // relation with a name it already holds.
            dataSet.Relations.Clear();
            // Only the month filters are passed to the JobInfo child, which ExecuteMethod then
            // maps into that child's WHERE.
            var filterMounthList = paramList.Where(x => x.FieldName.ToLower() == "MahWorkMMONTH".ToLower()).ToList();
            AddJobInfoToExecuteFixZone35(dataSet, filterMounthList);
            // Each child builder gets the same first date fragment and rewrites it to its own date
            // column. Where relevant, it also gets the vacation or mission code fragment that
            // GetNestedStrFilter built.
            AddTotalAmountVacationUsedToExecuteFixZone35(dataSet, filterDateStrList.First(), filterVacationAmount);
            AddTotalDaysVacationUsedToExecuteFixZone35(dataSet, filterDateStrList.First(), filterVacationDays);
            AddTotalAmountMissionUsedToExecuteFixZone35(dataSet, filterDateStrList.First(), filterMissionAmount);
            AddTotalDaysMissionUsedToExecuteFixZone35(dataSet, filterDateStrList.First(), filterMissionDays);
            AddDayworkToExecuteFixZone35(dataSet, filterDateStrList.First());
            AddIoRecordsToExecuteFixZone35(dataSet, filterDateStrList.First());
        }

        /// <summary>
        /// Period summary zone, similar to zone 9035 but based on PrdWork. A period that crosses
        /// the year end yields two date fragments, one for each year database. The select columns
        /// come from ConstScripts Prd helpers that receive the whole fragment list and the
        /// connection string. Filters on the computed columns become WHERE conditions through the
        /// second GetParamStr overload. The main rows are added as EntityZone36, followed by seven
        /// related child tables.
        /// </summary>
        private void ExecuteFixZone36(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            var dateList = paramList.Where(filter => filter.FieldName.ToLower() == "PrdWorkPERIOD".ToLower()).ToList();
            if ((dateList == null) || (dateList.Count < 1))
            {
                throw new Exception(Resources.No_Period);
            }
            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            #region Complex Script

            string filterMissionStr;
            List<string> filterDateStrList;
            string filterVacationDays;
            string filterVacationAmount;
            string filterMissionAmount;
            string filterMissionDays;
            GetNestedStrFilter(paramList, out filterMissionStr, out filterDateStrList, out filterVacationDays, out filterVacationAmount, out filterMissionAmount, out filterMissionDays);

            // Each Prd helper gets the full fragment list, CurYear, the connection string and a
            // final true flag. The GetParamStr overload calls the same helpers with false to get
            // the expressions it compares in WHERE.
            var select = "Select (p.perno)as ID," + ConstScripts.PersonSelect + @" , " + ConstScripts.PrdWorkSelect + @" ,s.name as SectionName, wg.name as WorkGrpName, " +
                         @"" + ConstScripts.PrdTotalAmountFridayWork(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdFridayWorkAmount(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdFridayWorkDays(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdTotalDaysFridayWork(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdHolidayWorkingAmount(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdHolidayWorkingDays(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdTotalAmountHolidayWorking(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdTotalDaysHolidayWorking(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdTotalAmountMissionInHoliday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, true) + @"" +
                       @"," + ConstScripts.PrdTotalAmountMissionInWorkday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, true) + @"" +
                       @"," + ConstScripts.PrdTotalDaysMissionInWorkday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, true) + @"" +
                       @"," + ConstScripts.PrdTotalDaysMissionInHoliday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, true) + @"" +
                       @"," + ConstScripts.PrdWorkTotalEwHoliPermType1(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdWorkTotalEwHoliNotPermType1(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdWorkTotalEwHoliPermType2(filterDateStrList, CurYear, ConnectionString, true) + @"" +
                       @"," + ConstScripts.PrdWorkTotalEwHoliNotPermType2(filterDateStrList, CurYear, ConnectionString, true);

            var from = " from "
                       + @"" + FullDbName + @"[person] as p  , "
                       + FullDbNameYear + @"[PrdWork] as PW , "
                       + FullDbName + @"[WorkGrp]  as wg , "
                       + FullDbName + @"[Section]  as s  , "
                       + FullDbName + @"[JobInfo] as job ";

            // Only filters on the computed PrdWork columns become conditions here, each comparing
            // the helper's expression with the quoted filter value. When any exist, the result is
            // added to the WHERE with a leading and.
            var filterWhere = GetParamStr(paramList, filterDateStrList);

            if (!string.IsNullOrEmpty(filterWhere.Trim()))
            {
                filterWhere = " and " + filterWhere;
            }

            // The selected-person subquery limits p.PerNo, and the computed-column conditions,
            // already led by and, follow it.
            var where = " where PW.Perno = p.Perno and PW.Section = s.Code and PW.workgroup = wg.code and p.perno = job.perno "
                        + " and (p.PerNo IN " + ConstScripts.SelectValidPersonList + ") " + filterWhere;

            var orderBy = "Order by PW.perno ";

            var reportScript = new Dictionary<string, string>
            {
                {ConstScripts.SelectStr, select},
                {ConstScripts.FromStr, from},
                {ConstScripts.WhereStr, where},
                {ConstScripts.OrderByStr, orderBy}
            };

            // The computed Friday, holiday and mission columns and the JobInfo date filters are
            // removed before ExecuteMethod maps the rest, so they are not passed to MappedFiled a
            // second time. The returned list is a new one, and paramList now refers to it.
            paramList = DeleteSpcialFieldsFromFilterLIst(paramList);
            ExecuteMethod(dataSet, paramList, reportScript, typeof(EntityZone36));
            #endregion

            dataSet.Relations.Clear();

            // This reads the filtered list. PrdWorkPERIOD is not among the removed names, so the
            // period filters survive and narrow the JobInfo child.
            var listFilterPeriod = paramList.Where(x => x.FieldName.ToLower() == "PrdWorkPERIOD".ToLower()).ToList();

            AddJobInfoToExecuteFixZone36(dataSet, listFilterPeriod);
            AddTotalAmountVacationUsedToExecuteFixZone36(dataSet, filterDateStrList, filterVacationAmount);
            AddTotalDaysVacationUsedToExecuteFixZone36(dataSet, filterDateStrList, filterVacationDays);
            AddTotalAmountMissionUsedToExecuteFixZone36(dataSet, filterDateStrList, filterMissionAmount);
            AddTotalDaysMissionUsedToExecuteFixZone36(dataSet, filterDateStrList, filterMissionDays);
            AddDayworkToExecuteFixZone36(dataSet, filterDateStrList);
            AddIoRecordsToExecuteFixZone36(dataSet, filterDateStrList);
        }

        /// <summary>
        /// The web-request zones 9037–9040 share one pattern. At least one of the sheet's date
        /// filters must be present, and filters on WebPageLog are split off. The remaining filters
        /// drive the main script, and the split-off filters then narrow the page-log child of the
        /// matching page type.
        /// </summary>
        private void ExecuteFixZone37(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // اگر تاریخ انتخاب نشود
            var filter = paramList.Where(filter1 =>
                filter1.FieldName.ToLower() == "WebAskAbsenceBeginDate".ToLower()
                || filter1.FieldName.ToLower() == "WebAskAbsenceEndDate".ToLower()
                || filter1.FieldName.ToLower() == "WebAskAbsenceRecDate".ToLower()
                    ).ToList();
            if ((filter == null) || filter.Count < 1)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            // Filters are split by TableName, with both sides lowered, so the main query never
            // receives WebPageLog conditions.
            var paramListFilter = paramList.Where(x => x.TableName.ToLower() != "WebPageLog".ToLower()).ToList();

            ExecuteMethod(dataSet, paramListFilter, ConstScripts.ScriptZone37, typeof(EntityZone37));

            // Cleared because the page-log relation always carries the same name, "WebPageLog".
            dataSet.Relations.Clear();
            var paramListPageLog = paramList.Where(x => x.TableName.ToLower() == "WebPageLog".ToLower()).ToList();

            // The zone number 37 must match the EntityZone37 table that ExecuteMethod just added.
            // Page type 1 selects this sheet's log rows; zones 9038, 9039 and 9040 pass 2, 3 and
            // 4.
            AddPageLogToExecuteFixZone(dataSet, paramListPageLog, 37, 1);
        }

        private void ExecuteFixZone38(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // اگر تاریخ انتخاب نشود
            var filter = paramList.Where(filter1 =>
                filter1.FieldName.ToLower() == "WebAskMissionBeginDate".ToLower()
                || filter1.FieldName.ToLower() == "WebAskMissionEndDate".ToLower()
                || filter1.FieldName.ToLower() == "WebAskMissionIssueDate".ToLower()
                || filter1.FieldName.ToLower() == "WebAskMissionLastChangeDate".ToLower()
                    ).ToList();
            if ((filter == null) || filter.Count < 1)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            var paramListFilter = paramList.Where(x => x.TableName.ToLower() != "WebPageLog".ToLower()).ToList();

            ExecuteMethod(dataSet, paramListFilter, ConstScripts.ScriptZone38, typeof(EntityZone38));

            dataSet.Relations.Clear();
            var paramListPageLog = paramList.Where(x => x.TableName.ToLower() == "WebPageLog".ToLower()).ToList();

            AddPageLogToExecuteFixZone(dataSet, paramListPageLog, 38, 2);
        }

        private void ExecuteFixZone39(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // اگر تاریخ انتخاب نشود
            var filter = paramList.Where(filter1 =>
                filter1.FieldName.ToLower() == "WebClockDmpClockDate".ToLower()
                || filter1.FieldName.ToLower() == "WebClockDmpRequestDate".ToLower()
                    ).ToList();
            if ((filter == null) || filter.Count < 1)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            var paramListFilter = paramList.Where(x => x.TableName.ToLower() != "WebPageLog".ToLower()).ToList();

            ExecuteMethod(dataSet, paramListFilter, ConstScripts.ScriptZone39, typeof(EntityZone39));

            dataSet.Relations.Clear();
            var paramListPageLog = paramList.Where(x => x.TableName.ToLower() == "WebPageLog".ToLower()).ToList();

            AddPageLogToExecuteFixZone(dataSet, paramListPageLog, 39, 3);
        }

        private void ExecuteFixZone40(object value, DataSet dataSet, string param, List<IReportGeneratorFilter> paramList, object entityObject, List<string> refList)
        {
            // اگر تاریخ انتخاب نشود
            var filter = paramList.Where(filter1 =>
                filter1.FieldName.ToLower() == "WebExtraWorkBeginDate".ToLower()
                || filter1.FieldName.ToLower() == "WebExtraWorkEndDate".ToLower()
                || filter1.FieldName.ToLower() == "WebExtraWorkRequestDate".ToLower()
                    ).ToList();
            if ((filter == null) || filter.Count < 1)
            {
                throw new Exception(Resources.No_PeriodDate);
            }

            if (_isShowrepGenForm)
            {
                ShowSelectPersonForm();
            }
            var paramListFilter = paramList.Where(x => x.TableName.ToLower() != "WebPageLog".ToLower()).ToList();

            ExecuteMethod(dataSet, paramListFilter, ConstScripts.ScriptZone40, typeof(EntityZone40));

            dataSet.Relations.Clear();
            var paramListPageLog = paramList.Where(x => x.TableName.ToLower() == "WebPageLog".ToLower()).ToList();

            AddPageLogToExecuteFixZone(dataSet, paramListPageLog, 40, 4);
        }




        /// <summary>
        /// Walks the filters once and rewrites the recognised ones into SQL fragments on fixed
        /// aliases. Mission codes go on m.Code, month and period ranges on d.DDate, daily vacation
        /// and mission codes on d.DailyMorkhasi and d.DailyMamuriat, and vacation and mission
        /// amount codes on t.morkhasitype and t.MamuriatType. Several filters of one kind are
        /// joined with each filter's FilterModeType, and filters with other names are ignored.
        /// </summary>
        private void GetNestedStrFilter(List<IReportGeneratorFilter> paramList
        , out String filterMissionStr, out List<string> filterDateStrList, out string filterVacationDays, out string filterVacationAmount, out string filterMissionAmount, out string filterMissionDays)
        {
            filterMissionStr =string.Empty;
            filterDateStrList = new List<string>();
            filterVacationDays = string.Empty;
            filterVacationAmount =string.Empty;
            filterMissionAmount = string.Empty;
            filterMissionDays =string.Empty;
            var tempDateStr =string.Empty;
            var tempDateStr2 =string.Empty;

            foreach (var filter in paramList)
            {
                // The switch lowers the field name, so the case labels are written in lower case
                // and match any casing in the filter.
                switch (filter.FieldName.ToLower())
                {
                    //Mission codes
                    case "prdworkmissioncode":
                    case "mahworkmissioncode":
                        // A new RepGenFilter carries the values, so the caller's filter keeps its
                        // own field name. IsDateType false keeps GetConditionString from cutting
                        // the values down as dates.
                        var d1Mission = new RepGenFilter()
                        {
                            FieldName = "m.Code",
                            FieldFullName = "m.Code",
                            Value1 = filter.Value1.DeepClone<string>(),
                            Value2 = filter.Value2.DeepClone<string>(),
                            IsDateType = false,
                            FilterDataType = FilterDataType.Number,
                            FilterConditionType = filter.FilterConditionType,
                        };
                        // The operator of the current filter is placed between the condition
                        // already collected and this new one, so the first condition has no
                        // operator in front.
                        if (!string.IsNullOrEmpty(filterMissionStr))
                            filterMissionStr += " " + filter.FilterModeType + " ";
                        filterMissionStr = GetConditionString(d1Mission, filterMissionStr, d1Mission.FieldName);
                        continue;

                    //Monthly date range
                    case "mahworkmmonth":
                        var d1Month = new RepGenFilter();
                        string beginMonthDateStr, endMonthDateStr;
                        // For Between and NotBetween the range runs from the first day of the
                        // Value1 month to the last day of the Value2 month. The second
                        // GetDatesFromMonth call overwrites both outputs, so the begin date saved
                        // from the first call is put back. Any other condition becomes Between
                        // over the single Value1 month; for example, month 3 with Equal becomes a
                        // range over that month's first and last days. A non-numeric month makes
                        // Convert.ToInt16 throw.
                        if (filter.FilterConditionType == FilterConditionType.Between || filter.FilterConditionType == FilterConditionType.NotBetween)
                        {
                            RepGenHelper.GetDatesFromMonth(Convert.ToInt16(filter.Value1), out beginMonthDateStr, out endMonthDateStr, Convert.ToInt16(CurYear));
                            var firstBeginMonthDateStr = beginMonthDateStr;
                            RepGenHelper.GetDatesFromMonth(Convert.ToInt16(filter.Value2), out beginMonthDateStr, out endMonthDateStr, Convert.ToInt16(CurYear));
                            beginMonthDateStr = firstBeginMonthDateStr;
                            d1Month.FilterConditionType = filter.FilterConditionType;
                        }
                        else
                        {
                            RepGenHelper.GetDatesFromMonth(Convert.ToInt16(filter.Value1), out beginMonthDateStr, out endMonthDateStr, Convert.ToInt16(CurYear));
                            d1Month.FilterConditionType = FilterConditionType.Between;
                        }

                        d1Month.FieldName = "d.DDate";
                        d1Month.FieldFullName = "d.DDate";
                        d1Month.Value1 = beginMonthDateStr;
                        d1Month.Value2 = endMonthDateStr;
                        d1Month.IsDateType = true;
                        d1Month.FilterDataType = FilterDataType.Date;
                        if (!string.IsNullOrEmpty(tempDateStr))
                            tempDateStr += " " + filter.FilterModeType + " ";
                        tempDateStr = GetConditionString(d1Month, tempDateStr, d1Month.FieldName);
                        continue;

                    //Periodic date range
                    case "prdworkperiod":
                        var d1Period = new RepGenFilter();
                        string beginPeriodDateStr, endPeriodDateStr;
                        // Period numbers are turned into dates by GetDatesFromPeriod, which reads
                        // the period table through the connection. As with months, Between spans
                        // from the start of the first period to the end of the second, and every
                        // other condition becomes Between over one period.
                        if (filter.FilterConditionType == FilterConditionType.Between || filter.FilterConditionType == FilterConditionType.NotBetween)
                        {
                            RepGenHelper.GetDatesFromPeriod(ConnectionString, FullDbName, Convert.ToInt16(filter.Value1), out beginPeriodDateStr, out endPeriodDateStr);
                            var firstBeginPeriodDateStr = beginPeriodDateStr;
                            RepGenHelper.GetDatesFromPeriod(ConnectionString, FullDbName, Convert.ToInt16(filter.Value2), out beginPeriodDateStr, out endPeriodDateStr);
                            beginPeriodDateStr = firstBeginPeriodDateStr;
                            d1Period.FilterConditionType = filter.FilterConditionType;
                        }
                        else
                        {
                            RepGenHelper.GetDatesFromPeriod(ConnectionString, FullDbName, Convert.ToInt16(filter.Value1), out beginPeriodDateStr, out endPeriodDateStr);
                            d1Period.FilterConditionType = FilterConditionType.Between;
                        }

                        // Period dates are read as MM/DD text: characters 0–1 are the month and
                        // 3–4 the day, and any other layout makes Convert.ToInt16 throw. isEndYear
                        // is true when the end falls earlier in the year than the start. With
                        // start "11/21" and end "02/20", 11 > 2, so the first fragment runs to
                        // "12/30" and a second fragment from "01/01" to "02/20" goes into
                        // tempDateStr2.
                        var startPeriodPeriod = Convert.ToInt16(beginPeriodDateStr.Substring(0, 2));
                        var endPeriodPeriod = Convert.ToInt16(endPeriodDateStr.Substring(0, 2));
                        var isEndYear = startPeriodPeriod > endPeriodPeriod || (startPeriodPeriod == endPeriodPeriod && Convert.ToInt16(beginPeriodDateStr.Substring(3, 2)) > Convert.ToInt16(endPeriodDateStr.Substring(3, 2)));

                        d1Period.FieldName = "d.DDate";
                        d1Period.FieldFullName = "d.DDate";
                        d1Period.Value1 = beginPeriodDateStr;
                        // Five-character values such as "12/30" pass through GetConditionString
                        // unchanged, because its date cutting applies only to values of six or
                        // more characters.
                        d1Period.Value2 = isEndYear ? "12/30" : endPeriodDateStr;
                        d1Period.IsDateType = true;
                        d1Period.FilterDataType = FilterDataType.Date;
                        if (!string.IsNullOrEmpty(tempDateStr))
                            tempDateStr += " " + filter.FilterModeType + " ";
                        tempDateStr = GetConditionString(d1Period, tempDateStr, d1Period.FieldName);

                        // Only year-crossing periods add to tempDateStr2. In zone 9036 the child
                        // builders query the first fragment in the year before CurYear and this
                        // second fragment in CurYear.
                        if (isEndYear)
                        {
                            var d2Period2 = new RepGenFilter()
                            {
                                FieldName = "d.DDate",
                                FieldFullName = "d.DDate",
                                Value1 = "01/01",
                                Value2 = endPeriodDateStr,
                                IsDateType = true,
                                FilterDataType = FilterDataType.Date,
                                FilterConditionType = FilterConditionType.Between
                            };
                            if (!string.IsNullOrEmpty(tempDateStr2))
                                tempDateStr2 += " " + filter.FilterModeType + " ";
                            tempDateStr2 = GetConditionString(d2Period2, tempDateStr2, d2Period2.FieldName);
                        }

                        break;
                    //Vacation

                    case "totaldaysvacdailymorkhasi":
                        // Daily vacation codes become a number condition on d.DailyMorkhasi.
                        // AddTotalDaysVacationUsed appends it to its DayWork query with And.
                        var d1Vacation = new RepGenFilter()
                        {
                            FieldName = "d.DailyMorkhasi",
                            FieldFullName = "d.DailyMorkhasi",
                            Value1 = filter.Value1.DeepClone<string>(),
                            Value2 = filter.Value2.DeepClone<string>(),
                            IsDateType = false,
                            FilterDataType = FilterDataType.Number,
                            FilterConditionType = filter.FilterConditionType,
                        };
                        if (!string.IsNullOrEmpty(filterVacationDays))
                            filterVacationDays += " " + filter.FilterModeType + " ";
                        filterVacationDays = GetConditionString(d1Vacation, filterVacationDays, d1Vacation.FieldName);
                        break;
                    case "totalamountvacationcode":
                        // Vacation amount codes become a condition on t.morkhasitype for the
                        // TimeTab amount queries.
                        var d1VacationAmount = new RepGenFilter()
                        {
                            FieldName = "t.morkhasitype",
                            FieldFullName = "t.morkhasitype",
                            Value1 = filter.Value1.DeepClone<string>(),
                            Value2 = filter.Value2.DeepClone<string>(),
                            IsDateType = false,
                            FilterDataType = FilterDataType.Number,
                            FilterConditionType = filter.FilterConditionType,
                        };
                        if (!string.IsNullOrEmpty(filterVacationAmount))
                            filterVacationAmount += " " + filter.FilterModeType + " ";
                        filterVacationAmount = GetConditionString(d1VacationAmount, filterVacationAmount, d1VacationAmount.FieldName);
                        break;

                    //Mission
                    case "totalamountmissioncode":
                        // Mission amount codes become a condition on t.MamuriatType for the
                        // TimeTab amount queries.
                        var d1MissionAmount = new RepGenFilter()
                        {
                            FieldName = "t.MamuriatType",
                            FieldFullName = "t.MamuriatType",
                            Value1 = filter.Value1.DeepClone<string>(),
                            Value2 = filter.Value2.DeepClone<string>(),
                            IsDateType = false,
                            FilterDataType = FilterDataType.Number,
                            FilterConditionType = filter.FilterConditionType,
                        };
                        if (!string.IsNullOrEmpty(filterMissionAmount))
                            filterMissionAmount += " " + filter.FilterModeType + " ";
                        filterMissionAmount = GetConditionString(d1MissionAmount, filterMissionAmount, d1MissionAmount.FieldName);
                        break;
                    case "totaldaysmissiondailymamuriat":
                        // Daily mission codes become a condition on d.DailyMamuriat for the
                        // DayWork day-count queries.
                        var d1MissionDays = new RepGenFilter()
                        {
                            FieldName = "d.DailyMamuriat",
                            FieldFullName = "d.DailyMamuriat",
                            Value1 = filter.Value1.DeepClone<string>(),
                            Value2 = filter.Value2.DeepClone<string>(),
                            IsDateType = false,
                            FilterDataType = FilterDataType.Number,
                            FilterConditionType = filter.FilterConditionType,
                        };
                        if (!string.IsNullOrEmpty(filterMissionDays))
                            filterMissionDays += " " + filter.FilterModeType + " ";
                        filterMissionDays = GetConditionString(d1MissionDays, filterMissionDays, d1MissionDays.FieldName);
                        break;
                }
            }
            // The collected date fragment is added even when it is empty, so callers can always
            // read First(). The year-crossing fragment is added only when it is non-blank, which
            // makes the list length either 1 or 2.
            filterDateStrList.Add(tempDateStr);
            if (string.IsNullOrEmpty(tempDateStr2.Trim()))
                return;
            filterDateStrList.Add(tempDateStr2);
        }

        /// <summary>
        /// JobInfo child for zone 9035: every JobInfo column for people who have MahWork rows and
        /// are in the selected-person list, with perno repeated as ID for the relation. The month
        /// filters passed in reach this WHERE only through ExecuteMethod's field mapping.
        /// </summary>
        private void AddJobInfoToExecuteFixZone35(DataSet dataSet, List<IReportGeneratorFilter> paramList)
        {
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, @"select (j.perno)as ID,j.* "},
                        {ConstScripts.FromStr, " from " + FullDbName + "jobinfo j inner join " + FullDbNameYear + "mahwork MW on MW.perno = j.perno "},
                        {ConstScripts.WhereStr , " Where (MW.PerNo IN " + ConstScripts.SelectValidPersonList + ") " },
                        {ConstScripts.OrderByStr , @"order by MW.perno " }
                    };

            ExecuteMethod(dataSet, paramList, reportScript, typeof(JobInfo));

            // The relation is created with createConstraints false, so no unique constraint is
            // placed on EntityZone35.ID and no foreign key on the child. Child rows whose ID has
            // no parent row stay in the table.
            var rela = new DataRelation("JobInfo",
                   dataSet.Tables["EntityZone35"].Columns["ID"],
                   dataSet.Tables["JobInfo"].Columns["ID"], false);

            // Namespace is set after the table was added; the Persian text is the label attached
            // to this child table.
            dataSet.Tables["JobInfo"].Namespace = "اطلاعات شغلی";
            dataSet.Relations.Add(rela);
        }
        /// <summary>
        /// Same as the zone 9035 JobInfo child, but joined to PrdWork and related to EntityZone36.
        /// The period filters passed in are mapped by ExecuteMethod.
        /// </summary>
        private void AddJobInfoToExecuteFixZone36(DataSet dataSet, List<IReportGeneratorFilter> paramList)
        {
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, @"select (j.perno)as ID,j.* "},
                        {ConstScripts.FromStr, " from " + FullDbName + "jobinfo j inner join " + FullDbNameYear + "prdwork PW on PW.perno = j.perno "},
                        {ConstScripts.WhereStr , " Where (PW.PerNo IN " + ConstScripts.SelectValidPersonList + ") " },
                        {ConstScripts.OrderByStr , @"order by PW.perno " }
                    };

            ExecuteMethod(dataSet, paramList, reportScript, typeof(JobInfo));

            var rela = new DataRelation("JobInfo",
                   dataSet.Tables["EntityZone36"].Columns["ID"],
                   dataSet.Tables["JobInfo"].Columns["ID"], false);

            dataSet.Tables["JobInfo"].Namespace = "اطلاعات شغلی";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Totals per person and vacation type for the month from TimeTab. The d.DDate fragment is
        /// rewritten to t.CalcDate, and duration is summed only for status 12 or 20, so a type
        /// whose rows all have other statuses still appears with a total of 0. The GROUP BY text is
        /// placed in the OrderByStr slot ahead of ORDER BY, and the empty filter list adds no
        /// further conditions.
        /// </summary>
        private void AddTotalAmountVacationUsedToExecuteFixZone35(DataSet dataSet, string filterDateStr, string filterVacationCodes)
        {
            // A blank code fragment adds nothing. Otherwise it is joined to the WHERE with " And
            // ".
            var filterVacationCodes2 = string.IsNullOrEmpty(filterVacationCodes.Trim()) ? string.Empty : " And " + filterVacationCodes;
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr,
                                            "select t.Perno as ID,t.Perno,t.MorkhasiType as TotalAmountVacationCode,"
                                           + "mr.[name] as VacationName,p.FirstName,p.LastName,"
                                           + "sum(case when t.[status] in (12,20) then t.duration else 0 end) as VacationDuration "},
                        {ConstScripts.FromStr, "from " + FullDbNameYear + "timetab t left outer join " + FullDbName + "mortype mr on mr.code = t.morkhasitype "
                                               +"left outer join " + FullDbName + "person p on p.perno = t.perno " },
                        {ConstScripts.WhereStr,
                                    " Where (t.PerNo IN " + ConstScripts.SelectValidPersonList + ")  and (t.morkhasitype is not null) and ("
                                    + filterDateStr.Replace("d.DDate", "t.CalcDate")
                                    + ") "+ filterVacationCodes2 },
                        {ConstScripts.OrderByStr, " group by t.perno,t.morkhasitype,mr.[name],p.FirstName,p.LastName "
                                                  + " order by t.perno " }
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalAmountVacationUsed));

            var rela = new DataRelation("TotalAmountVacationUsed",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["TotalAmountVacationUsed"].Columns["ID"], false);

            dataSet.Tables["TotalAmountVacationUsed"].Namespace = "مقدار مرخصی های استفاده شده";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Period version: one grouped query per date fragment, each run against the year database
        /// that fragment belongs to. The queries are combined with UNION ALL and summed again in an
        /// outer query.
        /// </summary>
        private void AddTotalAmountVacationUsedToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList, string filterVacationCodes)
        {
            var filterVacationCodes2 = string.IsNullOrEmpty(filterVacationCodes.Trim()) ? string.Empty : " And " + filterVacationCodes;
            var unionText = string.Empty;
            // The year walk starts at CurYear + 1 − count. With CurYear 1402 and two fragments,
            // the first fragment queries 1401 and the second 1402; with one fragment, only 1402 is
            // queried.
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var dateStr in filterDateStrList)
            {
                var dbNameYear = DbName + "_" + (curYear).ToString();
                // If the year database does not exist, that fragment is skipped, but the year
                // still advances so later fragments stay matched to their own years.
                if (!RepGenHelper.ExistDbName(ConnectionString, dbNameYear))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                // TimeTab dates are compared on CalcDate, so the shared d.DDate alias in the
                // fragment is renamed before the fragment is used.
                var dateStr2 = dateStr.Replace("d.DDate", "t.CalcDate");
                unionText += @"select t.Perno as ID,t.Perno as Perno,t.MorkhasiType as TotalAmountVacationCode,mr.[name] as VacationName,p.FirstName,p.LastName,sum(case when t.[status] in (12,20) then t.duration else 0 end) as VacationDuration from " + dbNameYear + "..timetab t left outer join " 
                             + FullDbName + "mortype mr on mr.code = t.morkhasitype " 
                             +"left outer join " + FullDbName + "person p on p.perno = t.perno " 
                             +" Where (t.PerNo IN " + ConstScripts.SelectValidPersonList +") and (t.morkhasitype is not null) and (" + dateStr2 + ") "+ filterVacationCodes2 
                             +" group by t.perno,t.morkhasitype,mr.[name],p.FirstName,p.LastName ";
                curYear = curYear + 1;
            }

            // The outer query sums again per person and type across years: 120 in 1401 plus 60 in
            // 1402 for the same type gives one row of 180. UNION ALL keeps equal rows from two
            // years so both are counted.
            if (!string.IsNullOrEmpty(unionText.Trim()))
                unionText = @"Select Id,Perno,TotalAmountVacationCode,VacationName,FirstName,LastName,Sum(VacationDuration)as VacationDuration from (" + unionText + @") as tav1 ";

            // The outer GROUP BY and ORDER BY share the OrderByStr slot. FromStr and WhereStr are
            // empty because the whole query already sits in SelectStr.
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr, " Group By Id,TotalAmountVacationCode,perno,VacationName,FirstName,LastName Order by perno,TotalAmountVacationCode "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalAmountVacationUsed));

            var rela = new DataRelation("TotalAmountVacationUsed",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["TotalAmountVacationUsed"].Columns["ID"], false);

            dataSet.Tables["TotalAmountVacationUsed"].Namespace = "مقدار مرخصی های استفاده شده";
            dataSet.Relations.Add(rela);
        }


        /// <summary>
        /// Counts DayWork days per person and vacation code for the month: each row with
        /// DailyMorkhasi above zero counts as one. MorType supplies the code's name.
        /// </summary>
        private void AddTotalDaysVacationUsedToExecuteFixZone35(DataSet dataSet, string filterDateStr, string filterVacationCodes)
        {
            var filterVacationCodes2 = string.IsNullOrEmpty(filterVacationCodes.Trim()) ? string.Empty : " And " + filterVacationCodes;

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr,
                                            "select d.Perno as ID,d.Perno,d.DailyMorkhasi as TotalDaysVacDailyMorkhasi,"
                                           +"m.[name] as VacationName,p.FirstName,p.LastName,"
                                           + "sum(case when d.dailymorkhasi > 0 then 1 else 0 end)VacationDays "},
                        {ConstScripts.FromStr, "from " + FullDbNameYear + "daywork d left outer join " + FullDbName + "mortype m on m.code = d.dailymorkhasi "
                                               + "left outer join " + FullDbName + "person p on p.perno = d.perno " },
                        {ConstScripts.WhereStr, " Where (d.PerNo IN " + ConstScripts.SelectValidPersonList + ")  and (d.dailymorkhasi > 0) and (" + filterDateStr + ") " + filterVacationCodes2},
                        {ConstScripts.OrderByStr, " group by d.perno,d.dailymorkhasi,m.[name],p.FirstName,p.LastName "
                                                  + " order by d.perno " }
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalDaysVacationUsed));

            var rela = new DataRelation("TotalDaysVacationUsed",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["TotalDaysVacationUsed"].Columns["ID"], false);

            dataSet.Tables["TotalDaysVacationUsed"].Namespace = "مرخصی های استفاده شده روزانه";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Period version of the day count, using the same year walk, skipping of missing year
        /// databases and outer re-summing as the period amount builder.
        /// </summary>
        private void AddTotalDaysVacationUsedToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList, string filterVacationCodes)
        {
            var filterVacationCodes2 = string.IsNullOrEmpty(filterVacationCodes.Trim()) ? string.Empty : " And " + filterVacationCodes;
            var unionText = string.Empty;
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var dateStr in filterDateStrList)
            {
                var dbNameYear = DbName + "_" + (curYear).ToString();
                if (!RepGenHelper.ExistDbName(ConnectionString, dbNameYear))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                unionText += @"select d.Perno as ID,d.Perno as Perno,d.DailyMorkhasi as TotalDaysVacDailyMorkhasi,m.[name] as VacationName,p.FirstName,p.LastName,sum(case when d.dailymorkhasi > 0 then 1 else 0 end)VacationDays from " + dbNameYear + "..daywork d left outer join " 
                             + FullDbName + "mortype m on m.code = d.dailymorkhasi " 
                             +"left outer join " + FullDbName + "person p on p.perno = d.perno " 
                             +" Where (d.PerNo IN " + ConstScripts.SelectValidPersonList +")  and (d.dailymorkhasi > 0) and (" + dateStr 
                             + ") " + filterVacationCodes2 + "  group by d.perno,d.dailymorkhasi,m.[name],p.FirstName,p.LastName ";
                curYear = curYear + 1;
            }

            if (!string.IsNullOrEmpty(unionText.Trim()))
                unionText = @"Select Id,Perno,TotalDaysVacDailyMorkhasi,VacationName,FirstName,LastName,Sum(VacationDays)as VacationDays from (" + unionText + @") as tav2 ";

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr, " group by Id,perno,TotalDaysVacDailyMorkhasi,VacationName,FirstName,LastName order by perno,TotalDaysVacDailyMorkhasi "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalDaysVacationUsed));

            var rela = new DataRelation("TotalDaysVacationUsed",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["TotalDaysVacationUsed"].Columns["ID"], false);

            dataSet.Tables["TotalDaysVacationUsed"].Namespace = "مرخصی های استفاده شده روزانه";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Totals per person and mission type for the month from TimeTab, summing duration only for
        /// status 13 or 21. MamType supplies the name.
        /// </summary>
        private void AddTotalAmountMissionUsedToExecuteFixZone35(DataSet dataSet, string filterDateStr, string filterMissionCodes)
        {
            var filterMissionCodes2 = string.IsNullOrEmpty(filterMissionCodes.Trim()) ? string.Empty : " And " + filterMissionCodes;

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr,
                                            "select t.Perno as ID,t.Perno,t.MAMURIATTYPE as TotalAmountMissionCode,"
                                            +"mi.[name] as MissionName,p.FirstName,p.LastName,"
                                            +"sum(case when t.[status] in (13,21) then t.duration else 0 end) as MissionDuration "},
                        {ConstScripts.FromStr, "from " + FullDbNameYear + "timetab t left outer join " + FullDbName + "mamtype mi on mi.code = t.MAMURIATTYPE " 
                                               + "left outer join " + FullDbName + "person p on p.perno = t.perno "  },
                        {ConstScripts.WhereStr, " Where (t.PerNo IN " + ConstScripts.SelectValidPersonList + ")  and (t.MAMURIATTYPE is not null) and (" + filterDateStr.Replace("d.DDate", "t.CalcDate") + ") " + filterMissionCodes2},
                        {ConstScripts.OrderByStr, " group by t.perno,t.MAMURIATTYPE,mi.[name],p.FirstName,p.LastName "
                                                  + " order by t.perno " }
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalAmountMissionUsed));

            var rela = new DataRelation("TotalAmountMissionUsed",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["TotalAmountMissionUsed"].Columns["ID"], false);

            dataSet.Tables["TotalAmountMissionUsed"].Namespace = "مقدار ماموریت های استفاده شده";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Period version with the same year walk and UNION ALL. It passes the outer GROUP BY in
        /// GroupByStr, which ExecuteMethod places just before ORDER BY, so the final text matches
        /// the vacation versions.
        /// </summary>
        private void AddTotalAmountMissionUsedToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList, string filterMissionCodes)
        {
            var filterMissionCodes2 = string.IsNullOrEmpty(filterMissionCodes.Trim()) ? string.Empty : " And " + filterMissionCodes;
            var unionText = string.Empty;
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var dateStr in filterDateStrList)
            {
                var dbNameYear = DbName + "_" + (curYear).ToString();
                if (!RepGenHelper.ExistDbName(ConnectionString, dbNameYear))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                var dateStr2 = dateStr.Replace("d.DDate", "t.CalcDate");
                unionText += @"select t.Perno as ID,t.Perno,t.MAMURIATTYPE as TotalAmountMissionCode,mi.[name] as MissionName,p.FirstName,p.LastName,sum(case when t.[status] in (13,21) then t.duration else 0 end) as MissionDuration from " + dbNameYear + "..timetab t left outer join " 
                             + FullDbName + "mamtype mi on mi.code = t.MAMURIATTYPE " 
                             +"left outer join " + FullDbName + "person p on p.perno = t.perno " 
                             +" Where (t.PerNo IN " + ConstScripts.SelectValidPersonList +")  and (t.MAMURIATTYPE is not null) and (" + dateStr2 
                             + ") " + filterMissionCodes2 + "  group by t.perno,t.MAMURIATTYPE,mi.[name],p.FirstName,p.LastName ";
                curYear = curYear + 1;
            }

            if (!string.IsNullOrEmpty(unionText.Trim()))
                unionText = @"Select Id,Perno,TotalAmountMissionCode,MissionName,FirstName,LastName,Sum(MissionDuration)as MissionDuration from (" + unionText + @") as tam1 ";

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.GroupByStr, " Group By Id,TotalAmountMissionCode,perno,MissionName,FirstName,LastName "},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr, " Order by perno,TotalAmountMissionCode "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalAmountMissionUsed));

            var rela = new DataRelation("TotalAmountMissionUsed",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["TotalAmountMissionUsed"].Columns["ID"], false);

            dataSet.Tables["TotalAmountMissionUsed"].Namespace = "مقدار ماموریت های استفاده شده";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Counts DayWork days with DailyMamuriat above zero per person and mission code for the
        /// month.
        /// </summary>
        private void AddTotalDaysMissionUsedToExecuteFixZone35(DataSet dataSet, string filterDateStr, string filterMissionCodes)
        {
            var filterMissionCodes2 = string.IsNullOrEmpty(filterMissionCodes.Trim()) ? string.Empty : " And " + filterMissionCodes;

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr,
                                            "select d.Perno as ID,d.Perno,d.DailyMamuriat as TotalDaysMissionDailyMamuriat,"
                        +"m.[name] as MissionName,p.FirstName,p.LastName,"
                        + "sum(case when d.dailyMamuriat > 0 then 1 else 0 end)MissionDays "},
                        {ConstScripts.FromStr, "from " + FullDbNameYear + "daywork d left outer join " + FullDbName + "mamtype m on m.code = d.dailyMamuriat "
                        + "left outer join " + FullDbName + "person p on p.perno = d.perno " },
                        {ConstScripts.WhereStr, " Where (d.PerNo IN " + ConstScripts.SelectValidPersonList + ")  and (d.dailyMamuriat > 0) and (" + filterDateStr + ") " + filterMissionCodes2},
                        {ConstScripts.OrderByStr, " group by d.perno,d.dailyMamuriat,m.[name],p.FirstName,p.LastName "
                                                  + " order by d.perno " }
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalDaysMissionUsed));

            var rela = new DataRelation("TotalDaysMissionUsed",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["TotalDaysMissionUsed"].Columns["ID"], false);

            dataSet.Tables["TotalDaysMissionUsed"].Namespace = "ماموریت های استفاده شده روزانه";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Period version of the mission day count: one grouped SELECT per existing year database,
        /// combined with UNION ALL and summed again per person and code.
        /// </summary>
        private void AddTotalDaysMissionUsedToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList, string filterMissionCodes)
        {
            var filterMissionCodes2 = string.IsNullOrEmpty(filterMissionCodes.Trim()) ? string.Empty : " And " + filterMissionCodes;
            var unionText = string.Empty;
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var dateStr in filterDateStrList)
            {
                var dbNameYear = DbName + "_" + (curYear).ToString();
                if (!RepGenHelper.ExistDbName(ConnectionString, dbNameYear))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                unionText += @"select d.Perno as ID,d.Perno,d.DailyMamuriat as TotalDaysMissionDailyMamuriat,m.[name] as MissionName,p.FirstName,p.LastName,sum(case when d.dailyMamuriat > 0 then 1 else 0 end)MissionDays from " + dbNameYear + "..daywork d left outer join " 
                             + FullDbName + "mamtype m on m.code = d.dailyMamuriat " 
                             +"left outer join " + FullDbName + "person p on p.perno = d.perno " 
                             +" Where (d.PerNo IN " + ConstScripts.SelectValidPersonList +") and (d.dailyMamuriat > 0) and (" + dateStr 
                             + ") "+ filterMissionCodes2 +" group by d.perno,d.dailyMamuriat,m.[name],p.FirstName,p.LastName ";
                curYear = curYear + 1;
            }

            if (!string.IsNullOrEmpty(unionText.Trim()))
                unionText = @"Select Id,Perno,TotalDaysMissionDailyMamuriat,MissionName,FirstName,LastName,Sum(MissionDays)as MissionDays from (" + unionText + @") as tam2 ";

            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.GroupByStr, " Group by Id,perno,TotalDaysMissionDailyMamuriat,MissionName,FirstName,LastName "},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr, " Order by perno,TotalDaysMissionDailyMamuriat "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(TotalDaysMissionUsed));

            var rela = new DataRelation("TotalDaysMissionUsed",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["TotalDaysMissionUsed"].Columns["ID"], false);

            dataSet.Tables["TotalDaysMissionUsed"].Namespace = "ماموریت های استفاده شده روزانه";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Daily work rows for the month, with the fragment's alias rewritten from d.DDate to
        /// DW.DDATE. The rows are joined to Section and Workgrp and ordered by person and day.
        /// </summary>
        private void AddDayworkToExecuteFixZone35(DataSet dataSet, string filterDateStr)
        {
            filterDateStr = filterDateStr.Replace("d.DDate", "DW.DDATE");
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, @"Select " + ConstScripts.PersonSelect + @" , " + ConstScripts.DayWorkSelect + @" ,s.name as SectionName, wg.name as WorkGrpName "},
                        {ConstScripts.FromStr, " from  "+ FullDbName + "[person] as p  , "
                                               + FullDbNameYear + "[DayWork] as DW , "
                                               + FullDbName + "[WorkGrp]  as wg , "
                                               + FullDbName + "[Section]  as s "
                        },
                        {ConstScripts.WhereStr, " where DW.Perno = p.Perno  and DW.Section = s.Code and DW.workgroup = wg.code "
                                                + " and (p.PerNo IN " + ConstScripts.SelectValidPersonList +") and (" + filterDateStr + ") " },
                        {ConstScripts.OrderByStr , " order by DW.PERNO,DW.DDATE "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(DayWork));

            var rela = new DataRelation("DayWork",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["DayWork"].Columns["ID"], false);

            dataSet.Tables["DayWork"].Namespace = "کارکرد روزانه";
            dataSet.Relations.Add(rela);
        }
        /// <summary>
        /// IoInfo rows whose BeginDate falls in the month fragment, with columns from
        /// ConstScripts.ScriptIoRecords, ordered by person, date and entry time.
        /// </summary>
        private void AddIoRecordsToExecuteFixZone35(DataSet dataSet, string filterDateStr)
        {
            filterDateStr = filterDateStr.Replace("d.DDate", "info.BeginDate");
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, "Select " + ConstScripts.ScriptIoRecords},
                        {ConstScripts.FromStr, " from  " + FullDbNameYear + "[IoInfo] info "},
                        {ConstScripts.WhereStr, " where (info.PerNo IN " + ConstScripts.SelectValidPersonList + ") and (" + filterDateStr + ") " },
                        {ConstScripts.OrderByStr , " order by info.PERNO,info.BeginDate,info.BeginTime " }
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(IoRecords));

            var rela = new DataRelation("IoRecords",
                    dataSet.Tables["EntityZone35"].Columns["ID"],
                    dataSet.Tables["IoRecords"].Columns["ID"], false);

            dataSet.Tables["IoRecords"].Namespace = "ورود و خروج";
            dataSet.Relations.Add(rela);
        }
        /// <summary>
        /// Period version of the daily-work child. Rows are listed rather than summed, so the
        /// per-year SELECTs are joined with UNION ALL and no outer aggregate is used.
        /// </summary>
        private void AddDayworkToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList)
        {
            var filterDateStrList2 = filterDateStrList.Select(dateStr => dateStr.Replace("d.DDate", "DW.DDATE")).ToList();

            var unionText = string.Empty;
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var filterDateStr in filterDateStrList2)
            {
                // curYear2 always equals curYear, for example 1401 for the first of two fragments.
                // The static ConstScripts.CurYearForPeriod is moved to that year before this
                // year's SELECT is built from ConstScripts text.
                var curYear2 = Convert.ToInt16(CurYear) + (curYear - Convert.ToInt16(CurYear));
                ConstScripts.CurYearForPeriod = (curYear2).ToString();
                if (!RepGenHelper.ExistDbName(ConnectionString, DbName + "_" + curYear2.ToString()))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                unionText += "Select " + ConstScripts.PersonSelect + @" , " + ConstScripts.DayWorkSelect + @" ,s.name as SectionName, wg.name as WorkGrpName " +
                           @" from  " + FullDbName + @"[person] as p  , "
                            + "[" + DbName + "_" + curYear2.ToString() + "]" + BaseDb + @"[DayWork] as DW , "
                            + FullDbName + @"[WorkGrp]  as wg , "
                            + FullDbName + @"[Section]  as s "
                            + @" where DW.Perno = p.Perno  and DW.Section = s.Code and DW.workgroup = wg.code "
                            + @" and (p.PerNo IN " + ConstScripts.SelectValidPersonList + @") and (" + filterDateStr + @") ";
                curYear = curYear + 1;
            }
            // After the loop, CurYearForPeriod is set back to the working year so later scripts
            // that read it see CurYear again.
            ConstScripts.CurYearForPeriod = ConstScripts.CurYear;
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr , " order by DW.PERNO,DW.DDATE "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(DayWork));

            var rela = new DataRelation("DayWork",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["DayWork"].Columns["ID"], false);

            dataSet.Tables["DayWork"].Namespace = "کارکرد روزانه";
            dataSet.Relations.Add(rela);
        }
        /// <summary>
        /// Period version of the IO child. It follows the same per-year walk and the same
        /// save-and-restore of ConstScripts.CurYearForPeriod, and reads IoInfo from each existing
        /// year database.
        /// </summary>
        private void AddIoRecordsToExecuteFixZone36(DataSet dataSet, List<string> filterDateStrList)
        {
            var filterDateStrList2 = filterDateStrList.Select(dateStr => dateStr.Replace("d.DDate", "info.BeginDate")).ToList();

            var unionText = string.Empty;
            var curYear = Convert.ToInt16(CurYear) + 1 - filterDateStrList.Count;
            foreach (var filterDateStr in filterDateStrList2)
            {
                var curYear2 = Convert.ToInt16(CurYear) + (curYear - Convert.ToInt16(CurYear));
                ConstScripts.CurYearForPeriod = (curYear2).ToString();
                if (!RepGenHelper.ExistDbName(ConnectionString, DbName + "_" + curYear2.ToString()))
                {
                    curYear = curYear + 1;
                    continue;
                }
                if (!string.IsNullOrEmpty(unionText))
                {
                    unionText += " Union All ";
                }
                // The fragment's d.DDate alias was already rewritten to info.BeginDate, so each
                // year's rows are limited by entry date.
                unionText += "Select " + ConstScripts.ScriptIoRecords
                            + " from  " + "[" + DbName + "_" + curYear2.ToString() + "]" + BaseDb + "[IoInfo] info "
                            + " where (info.PerNo IN " + ConstScripts.SelectValidPersonList + ") and (" + filterDateStr + ") ";
                curYear = curYear + 1;
            }
            ConstScripts.CurYearForPeriod = ConstScripts.CurYear;
            var reportScript = new Dictionary<string, string>
                    {
                        {ConstScripts.SelectStr, unionText},
                        {ConstScripts.FromStr, string.Empty},
                        {ConstScripts.WhereStr, string.Empty},
                        {ConstScripts.OrderByStr , " order by info.PERNO,info.BeginDate,info.BeginTime "}
                    };

            var paramList = new List<IReportGeneratorFilter>();
            ExecuteMethod(dataSet, paramList, reportScript, typeof(IoRecords));

            var rela = new DataRelation("IoRecords",
                    dataSet.Tables["EntityZone36"].Columns["ID"],
                    dataSet.Tables["IoRecords"].Columns["ID"], false);

            dataSet.Tables["IoRecords"].Namespace = "ورود و خروج";
            dataSet.Relations.Add(rela);
        }

        /// <summary>
        /// Adds the WebPageLog child for a web-request zone. It lists page-log rows of the given
        /// page type with their Person data, filtered by the WebPageLog filters the caller split
        /// off, and relates them to the table named "EntityZone" plus fixZoneNo.
        /// </summary>
        private void AddPageLogToExecuteFixZone(DataSet dataSet, List<IReportGeneratorFilter> filterList, short fixZoneNo, short pageLogType)
        {
            var reportScript = new Dictionary<string, string>
                                    {
                                        {ConstScripts.SelectStr, ConstScripts.WebPageLogSelect},
                                        {ConstScripts.FromStr, " from " + FullDbNameYear + "pagelog pa Left Outer join " 
                                                                 + FullDbName + "Person p on p.Perno = pa.Perno "},
                                        {ConstScripts.WhereStr, @" Where (pa.pageType = " + pageLogType + ") "},
                                        {ConstScripts.OrderByStr, @"order by pa.requestId "}
                                    };

            ExecuteMethod(dataSet, filterList, reportScript, typeof(WebPageLog));

            // The parent is looked up by name, so fixZoneNo must match the entity type that
            // ExecuteMethod used for the main table.
            var rela = new DataRelation("WebPageLog",
                   dataSet.Tables["EntityZone" + fixZoneNo.ToString()].Columns["ID"],
                   dataSet.Tables["WebPageLog"].Columns["ID"], false);

            dataSet.Tables["WebPageLog"].Namespace = "گزارش عملکرد بر روی برگه های درخواست";
            dataSet.Relations.Add(rela);
        }

        private void ExecuteCustomReportTable(IReportGeneratorTable reportTable)
        {
            var rgProvider = new RepGenPersistanceProvider(ConnectionString);

            var scriptStr = GetScript(reportTable, reportTable is RepGenTable && ((RepGenTable)reportTable).RelationReportTableList.Count > 0);

            var dt = rgProvider.ExecuteQuery(scriptStr);
            dt.TableName = reportTable.Alias;
        }

        /// <summary>
        /// Builds the three clause parts for one table: the select list, the mapped view with its
        /// alias, and, when a relation is given, an equality join between the master and detail
        /// columns such as "P.Perno=J.Perno". With no relation, where stays null and GetScript
        /// treats it as empty.
        /// </summary>
        private void GetFullScript(IReportGeneratorTable reportTable, RepGenRelation relation, out string select, out string from, out string where)
        {
            select = GetSelectScript(reportTable);

            from = GetFrom(reportTable);

            where = null;
            if (relation == null)
                return;
            where += relation.MasterTable.Alias + "." + relation.MasterColumn.Name + "=" + relation.DetailTable.Alias + "." + relation.DetailColumn.Name;
        }

        /// <summary>
        /// Finds the view for the table by comparing MasterTableName case-insensitively and
        /// attaches the table alias, giving text of the form "ViewName as P".
        /// </summary>
        private string GetFrom(IReportGeneratorTable reportTable)
        {
            var vName = MappedTable.MappStructList.Find(mappStruct => mappStruct.MasterTableName.ToLower() == reportTable.Name.ToLower());
            return vName.VirtualTableName + " as " + reportTable.Alias;
        }

        /// <summary>
        /// Builds the comma-separated select list. Data fields are written as alias.name as
        /// aliasname, for example P.FirstName as PFirstName. Other field kinds are treated as
        /// expressions, "(name) as alias", with spaces in the alias turned into underscores, so
        /// "Total Hours" becomes Total_Hours. With searchInFormulField true, only the non-Data
        /// fields are listed.
        /// </summary>
        private string GetSelectScript(IReportGeneratorTable reportTable, bool searchInFormulField = false)
        {
            var selectCulomns = string.Empty;

            var fieldList = !searchInFormulField ? reportTable.ReportGeneratorFields : reportTable.ReportGeneratorFields.Where(field => field.RepGenFormulFieldType != RepGenFormulFieldType.Data);

            foreach (var field in fieldList)
            {
                if (!string.IsNullOrEmpty(selectCulomns))
                    selectCulomns += ",";

                selectCulomns += field.RepGenFormulFieldType != RepGenFormulFieldType.Data
                    ? "(" + field.Name + ") as " + GetAlias(field.Alias)
                    : reportTable.Alias + "." + field.Name + " as " + reportTable.Alias + field.Name;
            }

            return selectCulomns;
        }

        private static string GetAlias(string alias)
        {
            return alias.Replace(' ', '_');
        }

        /// <summary>
        /// Public entry that builds a full SELECT for one table. With withChild false, the table is
        /// used alone. With withChild true, the root's expression fields are listed first, then the
        /// related tables are walked depth first and each one's columns, view and join condition
        /// are added to the static clauses. " where " is added only when a join was collected.
        /// </summary>
        public string GetScript(IReportGeneratorTable reportTable, bool withChild)
        {
            _select = string.Empty;
            _from = string.Empty;
            _where = string.Empty;
            if (withChild)
            {
                _select = GetSelectScript(reportTable, true);
                GetChildScript(reportTable);
            }
            else
            {
                GetFullScript(reportTable, null, out _select, out _from, out _where);
            }

            return string.Format("select {0} from {1} {2}", _select, _from, string.IsNullOrEmpty(_where) ? string.Empty : " where " + _where);
        }

        /// <summary>
        /// Depth first: each related table's own children are added before the related table
        /// itself, so the deepest tables come first in the from list. A table that is not a
        /// RepGenTable has no relation list and ends that branch.
        /// </summary>
        private void GetChildScript(IReportGeneratorTable reportTable)
        {
            var table = reportTable as RepGenTable;
            if (table == null) return;

            foreach (var pair in table.RelationReportTableList)
            {
                GetChildScript(pair.Key);
                GetScript(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Adds one table's parts to the static clauses. A comma goes before its select part only
        /// when something is already listed and the table has fields; views are separated by
        /// commas; join conditions are combined with and.
        /// </summary>
        private void GetScript(IReportGeneratorTable reportTable, RepGenRelation relation)
        {
            string select, from, where;
            GetFullScript(reportTable, relation, out select, out from, out where);
            if (!string.IsNullOrEmpty(_select) && reportTable.ReportGeneratorFields.Count > 0)
                _select += ",";
            _select += select;

            if (!string.IsNullOrEmpty(_from))
                _from += ",";
            _from += from;

            if (string.IsNullOrEmpty(where))
                return;
            if (!string.IsNullOrEmpty(_where))
                _where += " and ";
            _where += where;
        }

        /// <summary>
        /// Handshake through a named memory-mapped file. It reads five bytes, and if byte 4 is zero
        /// it sets that byte to 1 and writes all five back. It then polls every 500 ms until byte 4
        /// reads zero again. The loop has no timeout, so the calling thread stays blocked until
        /// another holder of the mapping clears the byte, and OpenExisting throws if no mapping
        /// with that name exists.
        /// </summary>
        private void ShowSelectPersonForm()
        {
            object lockObj = new object();

            using (MemoryMappedFile data = MemoryMappedFile.OpenExisting("winkart dorvinex", MemoryMappedFileRights.FullControl))
            using (var accesssor = data.CreateViewAccessor(0, 5, MemoryMappedFileAccess.ReadWrite))
            {
                var values = new byte[5];
                accesssor.ReadArray(0, values, 0, values.Length);

                // If byte 4 is already nonzero, nothing is written, but the method still waits
                // below for it to return to zero.
                if (values[4] == 0)
                {
                    lock (lockObj)
                    {
                        if (accesssor.CanWrite)
                        {
                            // Bytes 0–3 are written back exactly as they were read; only byte 4
                            // changes.
                            values[4] = 1;
                            accesssor.WriteArray(0, values, 0, values.Length);
                            accesssor.Flush();
                        }
                    }
                }

                while (true)
                {
                    accesssor.ReadArray(0, values, 0, values.Length);
                    if (values[4] == 0)
                        break;
                    Thread.Sleep(500);
                }
            }
        }

        #region Get Filter String
        /// <summary>
        /// Builds the grouped WHERE text from filters that MappedFiled can map. Each condition is
        /// written through GetConditionString on the mapped master column, and conditions are
        /// joined with each filter's FilterModeType, or with GroupFilterModeType after a group
        /// closes. An empty list or an empty mapping table gives an empty string.
        /// </summary>
        private string GetParamStr(List<IReportGeneratorFilter> paramList)
        {
            var query = string.Empty;
            try
            {
                if (paramList.Count == 0 || MappedFiled.MappStructList.Count == 0)
                    return string.Empty;

                // Sorting by GroupIndex keeps the members of one group together. Filters with
                // equal group indexes keep their original order, because OrderBy is a stable sort.
                paramList = (from x in paramList orderby x.GroupIndex select x).ToList();

                var canBracket = false;
                var changeGroupModeType = false;
                for (int i = 0; i < paramList.Count; i++)
                {
                    var filter = paramList[i];
                    // TimeTab duration filters outside EntityZone29 are left for GetHavingStr,
                    // which applies them as SUM conditions.
                    if (filter.FieldName.ToLower() == "TIMETABDURATION".ToLower() && filter.TableName.ToLower() != "entityzone29")
                    {
                        continue;
                    }
                    var map = MappedFiled.MappStructList.Find(mappStruct => mappStruct.VirtualFeildName.ToLower() == filter.FieldName.ToLower());
                    if (map.MasterFeildName == null)
                        continue;
                    // A filter with GroupIndex above zero opens "(" when none is open. The bracket
                    // closes after the last filter of that group index, or at the end of the list.
                    // Trace with A(g0, AND), B(g1, OR), C(g1) and D(g2): "A AND (B OR C) G (D)",
                    // where G is C's GroupFilterModeType, and the whole text is then wrapped in
                    // parentheses.
                    if (paramList[i].GroupIndex > 0 && !canBracket)
                    {
                        query += " (";
                        canBracket = true;
                    }

                    query = GetConditionString(filter, query, map.MasterFeildName);

                    if (canBracket)
                    {
                        if (i < paramList.Count - 1)
                        {
                            if (paramList[i].GroupIndex < paramList[i + 1].GroupIndex)
                            {
                                query += ") ";
                                canBracket = false;
                                changeGroupModeType = true;
                            }
                        }
                        else
                        {
                            query += ") ";
                        }
                    }
                    // An operator is added only when the next filter is one that will itself be
                    // written. When the next filter is a HAVING-only duration filter or has no
                    // mapping, no operator is added after this condition.
                    if (i < paramList.Count - 1)
                    {
                        var isNotLastTimetabDurationField = true;
                        var nextFilter = paramList[i + 1];
                        if (nextFilter.FieldName.ToLower() == "TIMETABDURATION".ToLower() && nextFilter.TableName.ToLower() != "entityzone29")
                        {
                            isNotLastTimetabDurationField = false;
                        }
                        if (MappedFiled.MappStructList.Find(mappStruct => mappStruct.VirtualFeildName.ToLower() == nextFilter.FieldName.ToLower()).MasterFeildName == null)
                            isNotLastTimetabDurationField = false;

                        if (isNotLastTimetabDurationField)
                        {
                            if (changeGroupModeType)
                            {
                                query += " " + paramList[i].GroupFilterModeType + " ";
                                changeGroupModeType = false;
                            }
                            else
                            {
                                query += " " + paramList[i].FilterModeType + " ";
                            }
                        }
                    }
                }
                // A non-empty result is wrapped in parentheses so ExecuteMethod can put AND in
                // front of it. Any exception while building gives an empty string, which means no
                // extra filter.
                return (query.Trim() != string.Empty) ? "(" + query + ")" : query;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Handles only the computed PrdWork columns, matching FieldName exactly and with case.
        /// Each known name is replaced by the ConstScripts expression built over filterDateStrList
        /// with its final flag false, and GetConditionString compares that expression with the
        /// quoted filter value. Filters with other names add nothing, and an exception gives an
        /// empty string.
        /// </summary>
        private string GetParamStr(List<IReportGeneratorFilter> paramList, List<string> filterDateStrList, string filterMissionStr = "")
        {
            var query = string.Empty;
            try
            {
                if (paramList.Count == 0)
                    return string.Empty;

                foreach (var filter in paramList)
                {
                    var filterStr = string.Empty;
                    // For example, a PrdWorkFridayWorkingDays filter with GreaterThan and value 2
                    // becomes "<expression> > '2'", where the expression is what PrdFridayWorkDays
                    // returns.
                    switch (filter.FieldName)
                    {
                        case "PrdWorkHolidayWorkingDays":
                            filterStr = ConstScripts.PrdHolidayWorkingDays(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalAmountFridayWorking":
                            filterStr = ConstScripts.PrdTotalAmountFridayWork(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkFridayWorkingAmount":
                            filterStr = ConstScripts.PrdFridayWorkAmount(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkFridayWorkingDays":
                            filterStr = ConstScripts.PrdFridayWorkDays(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalDaysFridayWorking":
                            filterStr = ConstScripts.PrdTotalDaysFridayWork(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkHolidayWorkingAmount":
                            filterStr = ConstScripts.PrdHolidayWorkingAmount(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalAmountHolidayWorking":
                            filterStr = ConstScripts.PrdTotalAmountHolidayWorking(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalDaysHolidayWorking":
                            filterStr = ConstScripts.PrdTotalDaysHolidayWorking(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalAmountMissionInHoliday":
                            filterStr = ConstScripts.PrdTotalAmountMissionInHoliday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, false);
                            break;
                        case "PrdWorkTotalAmountMissionInWorkday":
                            filterStr = ConstScripts.PrdTotalAmountMissionInWorkday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, false);
                            break;
                        case "PrdWorkTotalDaysMissionInWorkday":
                            filterStr = ConstScripts.PrdTotalDaysMissionInWorkday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, false);
                            break;
                        case "PrdWorkTotalDaysMissionInHoliday":
                            filterStr = ConstScripts.PrdTotalDaysMissionInHoliday(filterDateStrList, CurYear, ConnectionString, filterMissionStr, false);
                            break;
                        case "PrdWorkTotalEwHoliPerm1":
                            filterStr = ConstScripts.PrdWorkTotalEwHoliPermType1(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalEwHoliNotPerm1":
                            filterStr = ConstScripts.PrdWorkTotalEwHoliNotPermType1(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalEwHoliPerm2":
                            filterStr = ConstScripts.PrdWorkTotalEwHoliPermType2(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                        case "PrdWorkTotalEwHoliNotPerm2":
                            filterStr = ConstScripts.PrdWorkTotalEwHoliNotPermType2(filterDateStrList, CurYear, ConnectionString, false);
                            break;
                    }
                    if (string.IsNullOrEmpty(filterStr))
                        continue;
                    if (!string.IsNullOrEmpty(query))
                        query = query + " " + filter.FilterModeType + " ";
                    query = GetConditionString(filter, query, filterStr);
                }

                return (!string.IsNullOrEmpty(query.Trim())) ? "(" + query + ")" : query;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Collects only TimeTab duration filters whose table is not EntityZone29, and writes them
        /// as SUM(column) conditions through GetHavingConditionString. Conditions are joined by
        /// each filter's FilterModeType. A non-empty result becomes "HAVING (...)", which
        /// ExecuteMethod adds last.
        /// </summary>
        private string GetHavingStr(List<IReportGeneratorFilter> paramList)
        {
            var query = string.Empty;
            try
            {
                if (paramList.Count == 0 || MappedFiled.MappStructList.Count == 0)
                    return string.Empty;
                foreach (var filtr in paramList)
                {
                    var filter = filtr;
                    // True for filters that stay in WHERE; false marks a duration filter that
                    // belongs in HAVING.
                    var filterDeviceName = (filter.FieldName.ToLower() != "TIMETABDURATION".ToLower()) || (filter.TableName.ToLower() == "entityzone29");
                    if (!filterDeviceName)
                    {
                        if (!string.IsNullOrEmpty(query))
                            query = query + " " + filter.FilterModeType + " ";
                        var map = MappedFiled.MappStructList.Find(mappStruct => mappStruct.VirtualFeildName.ToLower() == filter.FieldName.ToLower());
                        if (map.MasterFeildName == null)
                            continue;
                        query = GetHavingConditionString(filter, query, map.MasterFeildName);
                    }
                }
                return ((query != null) && (query.Trim() != string.Empty)) ? "HAVING (" + query + ")" : query;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its '...' literal, for example O'Hara
        /// becomes O''Hara. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds one condition to query and returns the result: masterFieldName compared with quoted
        /// values. The values are shaped first. For EntityZone5 filters, the first two characters
        /// of Value1 are dropped. For date filters, the master column decides how the value is cut.
        /// </summary>
        private static string GetConditionString(IReportGeneratorFilter filter, string query, string masterFieldName)
        {
            string value1 = filter.Value1.DeepClone<string>(), value2 = filter.Value2.DeepClone<string>();

            if (filter.TableName == typeof(EntityZone5).Name)
                value1 = value1.Substring(2);
            else if (filter.IsDateType)
            {
                // Request, last-change and register dates keep the full value. per.birthdate has
                // no statements of its own, so it falls into the a.clockdate branch and drops two
                // leading characters: "1402/03/15" becomes "02/03/15". Job dates drop two
                // characters only when longer than eight, so "02/03/15" stays as it is. Any other
                // date column keeps five characters from index 5, so "1402/03/15" becomes "03/15";
                // values shorter than six characters are left alone.
                switch (masterFieldName.ToLower())
                {
                    case ("a.requestdate"):
                    case ("a.lastchangedate"):
                    case ("pa.registerdate"):
                        break;
                    case ("per.birthdate"):

                    case ("a.clockdate"):
                        value1 = value1.Substring(2);
                        if (value2.Length > 2)
                            value2 = value2.Substring(2);
                        break;

                    case ("job.begindate"):
                    case ("job.enddate"):
                        if (value1.Length > 8)
                            value1 = value1.Substring(2);
                        if (value2.Length > 8)
                            value2 = value2.Substring(2);
                        break;
                    default:
                        if (value1.Trim().Length >= 6)
                        {
                            value1 = value1.Substring(5, 5);
                            if (!string.IsNullOrEmpty(value2) && value2.Length > 5)
                                value2 = value2.Substring(5, 5);
                        }
                        break;
                }
            }
            // Escaping comes after the cutting, so the Substring positions apply to the raw text.
            value1 = EscapeSqlValue(value1);
            value2 = EscapeSqlValue(value2);
            // Each condition type writes its operator with quoted values; for example, Between on
            // d.DDate with 03/01 and 03/31 gives d.DDate between '03/01' and '03/31'. Contains,
            // NotContains, BeginWith and EndWith place % around the value for LIKE. A condition
            // type not listed here adds nothing.
            switch (filter.FilterConditionType)
            {
                case FilterConditionType.Equal:
                    query += string.Format("{0} = '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.NotEqual:
                    query += string.Format("{0} <> '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.GreaterThan:
                    query += string.Format("{0} > '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.GreaterOrEqual:
                    query += string.Format("{0} >= '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.LessThan:
                    query += string.Format("{0} < '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.LessOrEqual:
                    query += string.Format("{0} <= '{1}'", masterFieldName, value1);
                    break;
                case FilterConditionType.Between:
                    query += string.Format("{0} between '{1}' and '{2}'", masterFieldName, value1, value2);
                    break;
                case FilterConditionType.NotBetween:
                    query += string.Format("{0} not between '{1}' and '{2}'", masterFieldName, value1, value2);
                    break;
                case FilterConditionType.Contains:
                    query += string.Format("{0} like '%{1}%'", masterFieldName, value1);
                    break;
                case FilterConditionType.NotContains:
                    query += string.Format("{0} not like '%{1}%'", masterFieldName, value1);
                    break;
                case FilterConditionType.BeginWith:
                    query += string.Format("{0} like '{1}%'", masterFieldName, value1);
                    break;
                case FilterConditionType.EndWith:
                    query += string.Format("{0} like '%{1}'", masterFieldName, value1);
                    break;
            }
            return query;
        }

        /// <summary>
        /// Shapes values the same way as GetConditionString, except that the default date branch
        /// keeps everything from index 5 instead of exactly five characters. The column is wrapped
        /// in SUM for use in HAVING. Only the eight comparison types are handled.
        /// </summary>
        private static string GetHavingConditionString(IReportGeneratorFilter filter, string query, string masterFieldName)
        {
            string value1 = filter.Value1.DeepClone<string>(), value2 = filter.Value2.DeepClone<string>();

            if (filter.TableName == typeof(EntityZone5).Name)
                value1 = value1.Substring(2);
            else if (filter.IsDateType)
            {
                switch (masterFieldName.ToLower())
                {
                    case ("a.requestdate"):
                    case ("a.LastChangedate"):
                    case ("pa.registerdate"):
                        break;
                    case ("per.birthdate"):

                    case ("a.clockdate"):
                        value1 = value1.Substring(2);
                        if (value2.Length > 2)
                            value2 = value2.Substring(2);
                        break;

                    case ("job.begindate"):
                    case ("job.enddate"):
                        if (value1.Length > 8)
                            value1 = value1.Substring(2);
                        if (value2.Length > 8)
                            value2 = value2.Substring(2);
                        break;
                    default:
                        if (value1.Trim().Length >= 6)
                        {
                            value1 = value1.Substring(5);
                            if (value2.Length > 5)
                                value2 = value2.Substring(5);
                        }
                        break;
                }
            }
            value1 = EscapeSqlValue(value1);
            value2 = EscapeSqlValue(value2);

            // For example, a GreaterThan filter with value 480 on mapped column X produces SUM(X)
            // > '480'.
            if (filter.FilterConditionType == FilterConditionType.Equal)
            {
                query += string.Format("{2}({0}) = '{1}'", masterFieldName, value1, "SUM");        
            }
            else if (filter.FilterConditionType == FilterConditionType.NotEqual)
            {
                query += string.Format("{2}({0}) <> '{1}'", masterFieldName, value1, "SUM");
            }
             else if (filter.FilterConditionType == FilterConditionType.GreaterThan)
            {
                query += string.Format("{2}({0}) > '{1}'", masterFieldName, value1, "SUM");       
            }
            else if (filter.FilterConditionType == FilterConditionType.GreaterOrEqual)
            {
                query += string.Format("{2}({0}) >= '{1}'", masterFieldName, value1, "SUM");       
            }
             else if (filter.FilterConditionType == FilterConditionType.LessThan)
            {
                query += string.Format("{2}({0}) < '{1}'", masterFieldName, value1, "SUM");
            }
            else if (filter.FilterConditionType == FilterConditionType.LessOrEqual)
            {
                query += string.Format("{2}({0}) <= '{1}'", masterFieldName, value1, "SUM");
            }
             else if (filter.FilterConditionType == FilterConditionType.Between)
            {
                query += string.Format("{3}({0}) between '{1}' and '{2}'", masterFieldName, value1, value2, "SUM");
            }
             else if (filter.FilterConditionType == FilterConditionType.NotBetween)
            {
                query += string.Format("{3}({0}) not between '{1}' and '{2}'", masterFieldName, value1, value2, "SUM");
            }

            return query;
        }
        #endregion

        /// <summary>
        /// Returns a new list without the computed Friday, holiday and mission summary columns of
        /// MahWork and PrdWork and without the JobInfo begin and end dates, matched exactly on
        /// FieldFullName. The input list itself is left unchanged.
        /// </summary>
        private List<IReportGeneratorFilter> DeleteSpcialFieldsFromFilterLIst(List<IReportGeneratorFilter> filtersList)
        {
            var valList = new List<IReportGeneratorFilter>();
            foreach (var filter in filtersList)
            {
                switch (filter.FieldFullName)
                {
                    case "MahWorkFridayWorkingAmount":
                        continue;
                    case "MahWorkFridayWorkingDays":
                        continue;
                    case "MahWorkTotalDaysFridayWorking":
                        continue;
                    case "MahWorkHolidayWorkingAmount":
                        continue;
                    case "MahWorkTotalAmountHolidayWorking":
                        continue;
                    case "MahWorkHolidayWorkingDays":
                        continue;
                    case "MahWorkTotalDaysHolidayWorking":
                        continue;
                    case "MahWorkTotalAmountMissionInHoliday":
                        continue;
                    case "MahWorkTotalAmountMissionInWorkday":
                        continue;
                    case "MahWorkTotalDaysMissionInHoliday":
                        continue;
                    case "MahWorkTotalDaysMissionInWorkday":
                        continue;
                    case "PrdWorkFridayWorkingAmount":
                        continue;
                    case "PrdWorkFridayWorkingDays":
                        continue;
                    case "PrdWorkTotalDaysFridayWorking":
                        continue;
                    case "PrdWorkHolidayWorkingAmount":
                        continue;
                    case "PrdWorkTotalAmountHolidayWorking":
                        continue;
                    case "PrdWorkHolidayWorkingDays":
                        continue;
                    case "PrdWorkTotalDaysHolidayWorking":
                        continue;
                    case "PrdWorkTotalAmountMissionInHoliday":
                        continue;
                    case "PrdWorkTotalAmountMissionInWorkday":
                        continue;
                    case "PrdWorkTotalDaysMissionInHoliday":
                        continue;
                    case "PrdWorkTotalDaysMissionInWorkday":
                        continue;
                    case "JobInfoBeginDate":
                        continue;
                    case "JobInfoEndDate":
                        continue;
                }
                valList.Add(filter);
            }
            return valList;
        }
        #endregion
    }
}
