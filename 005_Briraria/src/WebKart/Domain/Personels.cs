/*
 * Reads and writes the person records of the WinKart databases for the web pages: profile details,
 * permission strings, work calendars, person lists, presence, logins and passwords. Every query
 * uses the main database named by Dbname, and queries about rules, calendars, leaves and missions
 * also use a per-year database from BrirariaDbConnection. Person numbers go in as the @perno
 * parameter built by PernoParameter. Most person lists come from PersonsOfSection, which filters
 * by section prefix and by the manager's webSection rows; totalReport, PresentPersonel and
 * absencePersonel then add presence columns one person at a time. The paging members share
 * thread-static fields, so a page sets them and then calls GetPersons and GetCount on the same
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using static Briraria.WebKart.Domain.Enum;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// The persons of WinKart (Person, PerInfo, JobInfo and the year's PrjRule) as the web sees
    /// them: who is signed in, what a person may do (the permission strings of Person and
    /// webSection), logins and passwords, and the person lists of the managers' pages.
    /// </summary>
    public class Personels
    {
        /// <summary>
        /// Read once, when the type is first used; every query here prefixes main-database tables
        /// with this name and "..".
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// The session's person number of the WebKart administrator.
        /// </summary>
        private const string WebKartAdmin = "brirariaWebKartAdmin";

        #region ParamsForPaging
        /// <summary>
        /// Each request thread has its own copy of these paging fields; the page sets them before
        /// GetPersons reads them, and GetCount returns what GetPersons last stored on the same
        /// thread.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        [ThreadStatic]
        public static int PageSize;

        /// <summary>
        /// Passed on as the section filter of PersonsOfSection, so empty, "0" or "-1" lists every
        /// section.
        /// </summary>
        [ThreadStatic]
        public static string SectionCode;

        /// <summary>
        /// A column name of the result; GetPersonsWithPageing sorts by PERNO when the name is not a
        /// column.
        /// </summary>
        [ThreadStatic]
        public static string SortExpression;

        /// <summary>
        /// "DESC" in any letter case sorts descending; any other value sorts ascending.
        /// </summary>
        [ThreadStatic]
        public static string SortType;

        /// <summary>
        /// Total rows before paging, written by GetPersons and read back by GetCount.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        #endregion

        /// <summary>
        /// The number passed to BrirariaPersonelDetail, or the PERNO column as read in
        /// GetPersonInfo.
        /// </summary>
        public string Perno { get; set; }
        public string PersonName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// A string of '0' and '1' characters, one position per permission, read by
        /// permissionToBooleanArray.
        /// </summary>
        public string Permission { get; set; }
        /// <summary>
        /// The person's webSection rows (sectionCode, adminPermission, id, PatternId), ordered by
        /// sectionCode; an empty table for someone who manages no section.
        /// </summary>
        public DataSet AdminPermission { get; set; }
        /// <summary>
        /// Filled from the Theme column and written back by ChangeSetting.
        /// </summary>
        public string Them { get; set; }
        /// <summary>
        /// Null when the picture database has no row or the read fails.
        /// </summary>
        public byte[] PersonImage { get; set; }
        /// <summary>
        /// Section of the rule covering the chosen day; empty when no rule covers it, since the
        /// rule is outer-joined.
        /// </summary>
        public string Section { get; set; }
        public string SectionName { get; set; }
        public string PwdLastChangeDate { get; set; }
        public string ShenasNo { get; set; }
        /// <summary>
        /// Null rather than empty when PerInfo has no value, so the password rules can tell
        /// "unknown" from blank.
        /// </summary>
        public string FatherName { get; set; }
        public string BirthDate { get; set; }

        /// <summary>
        /// The person signed in; the session keeps the number Base64-encoded.
        /// </summary>
        public static string PersonnelNo
        {
            get
            {
                // Without an HTTP context or session, for example on a background thread, no one
                // counts as signed in and the result is empty.
                var context = HttpContext.Current;
                if (context == null || context.Session == null || context.Session["perno"] == null)
                    return string.Empty;
                // The stored value is encoded; the decoded number is what every other method
                // compares with PERNO.
                return BrirariaUtility.DecodeContent(context.Session["perno"].ToString());
            }
        }

        #region Paging Methods

        /// <summary>
        /// Paging comes from the thread-static fields, and startRecord and maxRecords are not read;
        /// PersonnelNo is the manager whose rights limit the list.
        /// </summary>
        public static DataSet GetPersons(int startRecord, int maxRecords)
        {
            int totalRowCount;
            DataSet ds = GetPersonsWithPageing(SectionCode, PersonnelNo, SortType, SortExpression, PageIndex, PageSize, out totalRowCount);
            // Saved for GetCount, which a data-bound control calls after GetPersons on the same
            // request.
            Count = totalRowCount;
            return ds;
        }

        public static int GetCount()
        {
            return Count;
        }

        #endregion

        private static SqlParameter[] PernoParameter(string perno)
        {
            return new SqlParameter[] { new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty } };
        }

        private static string CurrentYearDb
        {
            // The empty year argument gives the database of the current year, the one the "this
            // year" summaries below refer to.
            get { return BrirariaDbConnection.CreatedWinkartDbYearName(""); }
        }

        public static bool isWebKartAdmin()
        {
            return isWebKartAdmin(PersonnelNo);
        }

        public static bool isWebKartAdmin(string perno)
        {
            // The administrator is a fixed session value, not a Person row; surrounding spaces are
            // ignored and null never matches.
            return (perno ?? string.Empty).Trim() == WebKartAdmin;
        }

        public static bool isManager()
        {
            return isManager(PersonnelNo);
        }

        public static bool isManager(string perno)
        {
            // Delegates the decision entirely to DataBase.IsManager.
            return DataBase.IsManager(perno);
        }

        public static bool IsManagerPerson()
        {
            return isManager();
        }

        /// <summary>
        /// A manager of every section (webSection code -1), who is not bound to a group.
        /// </summary>
        public static bool IsFreeOFGroupManager(string perno)
        {
            // Only an exact "1" counts, so a missing row gives an empty or null scalar and the
            // result is false.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT 1 FROM " + Dbname + "..webSection WHERE perno = @perno AND LTRIM(RTRIM(sectionCode)) = '-1'", PernoParameter(perno)) == "1";
        }

        #region Calendar

        private static string CalendarJoin(string yearDb)
        {
            // Links the year's PrjRule to WorkGrp in the main database by work group code, then to
            // that year's CalItem rows by calendar code; callers append their own WHERE and ORDER
            // BY.
            return "FROM " + yearDb + "..PrjRule pj INNER JOIN " + Dbname + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE "
                + "INNER JOIN " + yearDb + "..CalItem ci ON ci.CALCODE = wg.CALCODE ";
        }

        /// <summary>
        /// Whether the person's rule of today has a work calendar.
        /// </summary>
        public static bool HasCalender(string perno)
        {
            // The day value is the same kind of date string PrjRule BEGINDATE/ENDDATE hold, so the
            // range test compares strings.
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] } }).ToArray();
            // Any calendar item joined to a rule that covers today gives a non-empty scalar; a
            // rule whose work group has no calendar items joins nothing and counts as no calendar.
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT TOP 1 1 " + CalendarJoin(CurrentYearDb) + "WHERE pj.PERNO = @perno AND pj.BEGINDATE <= @today AND pj.ENDDATE >= @today", param));
        }

        /// <summary>
        /// The working days (Gregorian) of the year of date: the non-holidays of the person's
        /// calendar, or every day of the year when the calendar is not used or missing.
        /// </summary>
        public static List<DateTime> getPersonWorkCalendar(string date, string perno, bool useWorkCalendar, bool hasCalender)
        {
            // Digits are converted first so Persian digits also give a numeric four-character
            // year; the date must start with that year.
            string year = BrirariaUtility.ConevertFarsiNumberToLatin(date).Substring(0, 4);
            if (!useWorkCalendar || !hasCalender)
            {
                // Fallback: from the first day of the Shamsi year up to, but not including, the
                // first day of the next, so the list holds 365 or 366 consecutive Gregorian days.
                DateTime first = BrirariaUtility.ConvertShamsiToMiladi(year + "/01/01");
                DateTime last = BrirariaUtility.ConvertShamsiToMiladi((int.Parse(year) + 1) + "/01/01");
                return Enumerable.Range(0, (last - first).Days).Select(d => first.AddDays(d)).ToList();
            }
            // The year's database is picked from the date, not the current year, so past years
            // read their own calendars.
            DataSet days = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT DISTINCT ci.DBEGINDATE " + CalendarJoin(BrirariaDbConnection.CreatedWinkartDbYearName(year)) +
                "WHERE pj.PERNO = @perno AND ci.HOLIDAY = 0 AND pj.BEGINDATE <= ci.DBEGINDATE AND pj.ENDDATE >= ci.DBEGINDATE", PernoParameter(perno));
            // DISTINCT in SQL removes days repeated by overlapping rules; sorting after conversion
            // orders the list by Gregorian date.
            return days.Tables[0].AsEnumerable()
                .Select(r => BrirariaUtility.ConvertShamsiToMiladi(year + "/" + r["DBEGINDATE"].ToString().Trim()))
                .OrderBy(d => d).ToList();
        }

        /// <summary>
        /// The working days (DBeginDate, MM/dd) of the person's calendar between two days of this
        /// year.
        /// </summary>
        public static DataSet GetPersonCalendar(string perno, string beginDate, string endDate)
        {
            // Null bounds become empty strings; every MM/dd value is greater than or equal to an
            // empty string, so a null beginDate removes the lower bound, while a null endDate
            // leaves no day at all.
            var param = PernoParameter(perno).Concat(new[]
                {
                    new SqlParameter { ParameterName = "beginDate", Value = (object)beginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = (object)endDate ?? string.Empty },
                }).ToArray();
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT DISTINCT ci.DBEGINDATE AS DBeginDate " + CalendarJoin(CurrentYearDb) +
                "WHERE pj.PERNO = @perno AND ci.HOLIDAY = 0 AND ci.DBEGINDATE >= @beginDate AND ci.DBEGINDATE <= @endDate " +
                "AND pj.BEGINDATE <= ci.DBEGINDATE AND pj.ENDDATE >= ci.DBEGINDATE ORDER BY ci.DBEGINDATE", param);
        }

        /// <summary>
        /// The person's calendar day (shift) that begins on date (MM/dd) of the year.
        /// </summary>
        public static DataSet GetCalenderForPersonByDate(string date, string time, string year, string perno)
        {
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "date", Value = (object)date ?? string.Empty } }).ToArray();
            // TOP 1 without ORDER BY: if several rules cover the date, which calendar row comes
            // back is up to SQL Server. The time argument is not used by the query.
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT TOP 1 ci.DBEGINDATE AS DBeginDate, ci.DBEGINTIME AS DBeginTime, ci.DENDDATE AS DEndDate, ci.DENDTIME AS DEndTime, ci.ENDTIME AS EndTime " +
                CalendarJoin(BrirariaDbConnection.CreatedWinkartDbYearName(year)) +
                "WHERE pj.PERNO = @perno AND ci.DBEGINDATE = @date AND pj.BEGINDATE <= @date AND pj.ENDDATE >= @date", param);
        }

        /// <summary>
        /// Start of the working time of the person's calendar on date (MM/dd, this year).
        /// </summary>
        public static string GetBeginTime(string perno, string date)
        {
            // Digits are converted so a date typed with Persian digits still matches DBEGINDATE.
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "date", Value = BrirariaUtility.ConevertFarsiNumberToLatin(date ?? string.Empty) } }).ToArray();
            // BBEGINTIME is used where set; otherwise the day's DBEGINTIME. An empty or null
            // result means no calendar row for that date.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT TOP 1 ISNULL(ci.BBEGINTIME, ci.DBEGINTIME) " + CalendarJoin(CurrentYearDb) +
                "WHERE pj.PERNO = @perno AND ci.DBEGINDATE = @date AND pj.BEGINDATE <= @date AND pj.ENDDATE >= @date", param);
        }

        /// <summary>
        /// The person's calendar of this year, one row per day with Date (yyyy/MM/dd) and Holiday.
        /// </summary>
        public static List<DataRow> loadWorkCalendar(string perno)
        {
            // The year from TodayDate is joined into the SQL text as a literal; only the person
            // number is a parameter.
            string year = BrirariaUtility.TodayDate()[4].ToString();
            DataSet days = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT DISTINCT '" + year + "/' + ci.DBEGINDATE AS Date, ci.HOLIDAY AS Holiday " + CalendarJoin(CurrentYearDb) +
                "WHERE pj.PERNO = @perno AND pj.BEGINDATE <= ci.DBEGINDATE AND pj.ENDDATE >= ci.DBEGINDATE ORDER BY Date", PernoParameter(perno));
            return days.Tables[0].AsEnumerable().ToList();
        }

        #endregion

        #region Person detail

        /// <summary>
        /// A person with his permission string, his manager rows (webSection) and his rule of the
        /// day (MM/dd, today when null) in the year's database.
        /// </summary>
        public static Personels BrirariaPersonelDetail(string perno, string year = null, string date = null)
        {
            // A null year gives the current year's database, the same one CurrentYearDb names.
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year ?? string.Empty);
            // When date is null the rule of today is used; the value must have the same form as
            // PrjRule dates.
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "day", Value = date ?? BrirariaUtility.TodayDate()[6] } }).ToArray();
            StringBuilder strQuery = new StringBuilder();
            // TOP 1 guards against several rules covering the day, which would otherwise give one
            // row per rule.
            strQuery.Append("SELECT TOP 1 p.PERNO, RTRIM(p.FIRSTNAME) AS FIRSTNAME, RTRIM(p.LASTNAME) AS LASTNAME, p.userPermission, p.Theme, p.PwdLastChangeDate, ");
            strQuery.Append("pi.SHENASNO, pi.FATHER, pi.BIRTHDATE, pr.SECTION, s.NAME AS SectionName ");
            strQuery.Append("FROM " + Dbname + "..Person p ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..PerInfo pi ON pi.PERNO = p.PERNO ");
            // Outer joins keep the person even without PerInfo or a rule for the day; SECTION and
            // SectionName then come back empty.
            strQuery.Append("LEFT OUTER JOIN " + yearDb + "..PrjRule pr ON pr.PERNO = p.PERNO AND pr.BEGINDATE <= @day AND pr.ENDDATE >= @day ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..Section s ON s.CODE = pr.SECTION ");
            strQuery.Append("WHERE p.PERNO = @perno");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);

            // An unknown number still returns an object, with empty names and the number as given,
            // rather than null.
            var person = new Personels { Perno = perno, PersonName = string.Empty, FirstName = string.Empty, LastName = string.Empty };
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                person.FirstName = row["FIRSTNAME"].ToString();
                person.LastName = row["LASTNAME"].ToString();
                // Trim drops the joining space when one of the names is empty, e.g. an empty first
                // name and "Karimi" give "Karimi".
                person.PersonName = (person.FirstName + " " + person.LastName).Trim();
                person.Them = row["Theme"].ToString();
                person.PwdLastChangeDate = row["PwdLastChangeDate"].ToString();
                person.ShenasNo = row["SHENASNO"] == DBNull.Value ? null : row["SHENASNO"].ToString();
                person.FatherName = row["FATHER"] == DBNull.Value ? null : row["FATHER"].ToString();
                person.BirthDate = row["BIRTHDATE"] == DBNull.Value ? null : row["BIRTHDATE"].ToString();
                person.Section = row["SECTION"].ToString();
                person.SectionName = row["SectionName"].ToString();
            }
            // Permission, manager rows and picture are read even when no Person row was found, so
            // callers can tell nothing from a null result.
            person.Permission = GetPersonPermission(perno);
            person.AdminPermission = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT sectionCode, adminPermission, id, PatternId FROM " + Dbname + "..webSection WHERE perno = @perno ORDER BY sectionCode", PernoParameter(perno));
            person.PersonImage = PersonImageOf(perno);
            return person;
        }

        private static byte[] PersonImageOf(string perno)
        {
            // The picture database is separate; any failure to reach it gives null so the profile
            // still loads without a picture.
            try
            {
                // The "as" cast makes a DBNull or non-binary value null.
                return BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("SELECT TOP 1 Pic FROM BRIRARIAPics..PersonPics WHERE PerNo = @perno", PernoParameter(perno)) as byte[];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Name, father's name, identity number and birth date, for the password rules; null for
        /// an unknown person.
        /// </summary>
        public static Personels GetPersonInfo(string perno)
        {
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT p.PERNO, RTRIM(p.FIRSTNAME) AS FIRSTNAME, RTRIM(p.LASTNAME) AS LASTNAME, pi.SHENASNO, pi.FATHER, pi.BIRTHDATE FROM " + Dbname + "..Person p " +
                "LEFT OUTER JOIN " + Dbname + "..PerInfo pi ON pi.PERNO = p.PERNO WHERE p.PERNO = @perno", PernoParameter((perno ?? string.Empty).PadLeft(10)));
            // Unlike BrirariaPersonelDetail, an unknown person gives null here.
            if (ds.Tables[0].Rows.Count == 0)
                return null;
            DataRow row = ds.Tables[0].Rows[0];
            return new Personels
                {
                    Perno = row["PERNO"].ToString(),
                    FirstName = row["FIRSTNAME"].ToString(),
                    LastName = row["LASTNAME"].ToString(),
                    PersonName = (row["FIRSTNAME"] + " " + row["LASTNAME"]).Trim(),
                    ShenasNo = row["SHENASNO"] == DBNull.Value ? null : row["SHENASNO"].ToString(),
                    FatherName = row["FATHER"] == DBNull.Value ? null : row["FATHER"].ToString(),
                    BirthDate = row["BIRTHDATE"] == DBNull.Value ? null : row["BIRTHDATE"].ToString(),
                };
        }

        public static string PesonnelFullName(string perno)
        {
            // With no Person row both parts are empty and the result is an empty string.
            return string.Join(" ", PesonnelNameFamily(perno)).Trim();
        }

        public static string[] PesonnelNameFamily(string perno)
        {
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT RTRIM(FIRSTNAME) AS FIRSTNAME, RTRIM(LASTNAME) AS LASTNAME FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
            if (ds.Tables[0].Rows.Count == 0)
                return new[] { string.Empty, string.Empty };
            return new[] { ds.Tables[0].Rows[0]["FIRSTNAME"].ToString(), ds.Tables[0].Rows[0]["LASTNAME"].ToString() };
        }

        /// <summary>
        /// A number or a name part; the person number of the single match, else empty.
        /// </summary>
        public static string BrirariaFindPersonByNameORperno(string nameOrPerno)
        {
            // Surrounding spaces are trimmed and digits converted so a Persian-digit number
            // matches PERNO; an empty key returns at once, since it would otherwise match every
            // name.
            string key = BrirariaUtility.ConevertFarsiNumberToLatin((nameOrPerno ?? string.Empty).Trim());
            if (key == string.Empty)
                return string.Empty;
            // One query serves both kinds of key: PERNO equal to the key, or full name containing
            // it.
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT PERNO FROM " + Dbname + "..Person WHERE LTRIM(RTRIM(PERNO)) = @key OR RTRIM(FIRSTNAME) + ' ' + RTRIM(LASTNAME) LIKE '%' + @key + '%'",
                new[] { new SqlParameter { ParameterName = "key", Value = key } });
            // An exact number match wins even if the key also appears inside other names.
            var exact = ds.Tables[0].AsEnumerable().FirstOrDefault(r => r["PERNO"].ToString().Trim() == key);
            if (exact != null)
                return exact["PERNO"].ToString();
            // A name part matching several persons is ambiguous and gives empty, e.g. a key found
            // in three names returns "".
            return ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0]["PERNO"].ToString() : string.Empty;
        }

        /// <summary>
        /// Counts persons whose JobInfo end date is missing, blank or not yet passed; a person
        /// without JobInfo counts as employed through the outer join. The count is returned as the
        /// scalar string.
        /// </summary>
        public static string PesonnelCount()
        {
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT COUNT(*) FROM " + Dbname + "..Person p LEFT OUTER JOIN " + Dbname + "..JobInfo ji ON ji.PERNO = p.PERNO " +
                "WHERE ji.ENDDATE IS NULL OR ji.ENDDATE = '' OR ji.ENDDATE >= @today",
                new[] { new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] } });
        }

        #endregion

        #region Permissions

        /// <summary>
        /// The person's own permission string, or the default of the settings when he has none.
        /// </summary>
        public static string GetPersonPermission(string perno)
        {
            string permission = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT userPermission FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
            // A NULL or blank personal string falls back to the first defaultPermission in
            // webkartSetting.
            if (string.IsNullOrEmpty(permission.Trim()))
                permission = BrirariaDbConnection.BrirariaExecuteScalar("SELECT TOP 1 defaultPermission FROM " + Dbname + "..webkartSetting");
            return permission;
        }

        /// <summary>
        /// Position i of the string is permission i ('1' granted); positions past its end are
        /// not granted. The array holds at least the 100 positions of a permission string.
        /// </summary>
        public static bool[] permissionToBooleanArray(string permission)
        {
            // Null is treated as an empty string, which gives an array of 100 false values.
            permission = permission ?? string.Empty;
            // At least 100 entries, so callers can index any standard position; a longer string
            // keeps all its positions. Example: "101" gives true, false, true and 97 false values.
            var result = new bool[Math.Max(100, permission.Length)];
            for (int i = 0; i < permission.Length; i++)
                result[i] = permission[i] == '1';
            return result;
        }

        public static void UpdatePermission(string perno, string permission)
        {
            // Null permission is written as an empty string, which GetPersonPermission then
            // replaces with the default.
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET userPermission = @permission WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "permission", Value = (object)permission ?? string.Empty } }).ToArray());
        }

        /// <summary>
        /// pernos is the list of quoted numbers the permission page makes ("'12','34'").
        /// </summary>
        public static void UpdateSectionsPersonPermission(string permission, string pernos)
        {
            // Quotes and spaces are stripped from each item and empty items dropped, e.g. "'12',
            // '34'," gives 12 and 34; with no numbers nothing is updated.
            var numbers = (pernos ?? string.Empty).Split(',').Select(x => x.Trim().Trim('\'')).Where(x => x != string.Empty).ToList();
            if (numbers.Count == 0)
                return;
            // One parameter per number (@perno0, @perno1, ...), so the IN list is built from
            // parameter names and never from the values themselves.
            var param = numbers.Select((x, i) => new SqlParameter { ParameterName = "perno" + i, Value = x }).ToList();
            param.Add(new SqlParameter { ParameterName = "permission", Value = (object)permission ?? string.Empty });
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                "UPDATE " + Dbname + "..Person SET userPermission = @permission WHERE LTRIM(RTRIM(PERNO)) IN (" + string.Join(", ", numbers.Select((x, i) => "LTRIM(RTRIM(@perno" + i + "))")) + ")",
                param.ToArray());
        }

        /// <summary>
        /// The persons of a section (sub-sections included) the manager may change, with whether
        /// each has his own permission string.
        /// </summary>
        public static DataSet getSectionPermissions(string section, string adminPerno)
        {
            // permissionNumber -1 skips the test of the manager's permission positions;
            // havePermission is 0 for a NULL or empty userPermission, else 1.
            return PersonsOfSection(section, adminPerno, -1, "p.userPermission, CASE WHEN ISNULL(p.userPermission, '') = '' THEN 0 ELSE 1 END AS havePermission");
        }

        #endregion

        #region Person lists

        /// <summary>
        /// The persons with a rule today in the section (every section for an empty, 0 or -1
        /// code) whom the manager sees: the WebKart administrator and a manager of every section
        /// see all, another manager the persons of his sections whose permission position
        /// (permissionNumber, 1-based, -1 for any) he holds.
        /// </summary>
        private static DataSet PersonsOfSection(string section, string adminPerno, int permissionNumber, string columns)
        {
            // DISTINCT removes duplicates that come from several JobInfo rows or several matching
            // webSection rows of the manager.
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT DISTINCT p.PERNO, RTRIM(p.FIRSTNAME) + ' ' + RTRIM(p.LASTNAME) AS PersonName, RTRIM(p.FIRSTNAME) + ' ' + RTRIM(p.LASTNAME) AS JustName, ");
            strQuery.Append("pr.SECTION, s.NAME AS SectionName" + (string.IsNullOrEmpty(columns) ? string.Empty : ", " + columns) + " ");
            strQuery.Append("FROM " + Dbname + "..Person p ");
            // The inner join keeps only persons with a rule covering today in the current year's
            // database.
            strQuery.Append("INNER JOIN " + CurrentYearDb + "..PrjRule pr ON pr.PERNO = p.PERNO AND pr.BEGINDATE <= @today AND pr.ENDDATE >= @today ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..Section s ON s.CODE = pr.SECTION ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..JobInfo ji ON ji.PERNO = p.PERNO ");
            // Outer-joined JobInfo: no end date, a blank one or one on or after today keeps the
            // person.
            strQuery.Append("WHERE (ji.ENDDATE IS NULL OR ji.ENDDATE = '' OR ji.ENDDATE >= @todayFull) ");
            // Sections are prefix codes: section "12" matches rule sections "12", "123" and
            // "1205", which is how sub-sections are included.
            strQuery.Append("AND (@section IN ('', '0', '-1') OR LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@section)) + '%') ");
            // A non-administrator needs at least one webSection row of his own that either covers
            // all sections (-1) or is a prefix of the person's section.
            strQuery.Append("AND (@isAdmin = 1 OR EXISTS (SELECT 1 FROM " + Dbname + "..webSection ws WHERE ws.perno = @adminPerno ");
            strQuery.Append("     AND (LTRIM(RTRIM(ws.sectionCode)) = '-1' OR LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(ws.sectionCode)) + '%') ");
            // SUBSTRING is 1-based, so permission 47 tests the 47th character of adminPermission;
            // a negative number accepts any row.
            strQuery.Append("     AND (@permission < 0 OR SUBSTRING(ws.adminPermission, @permission, 1) = '1'))) ");
            strQuery.Append("ORDER BY p.PERNO");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "todayFull", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "section", Value = (section ?? string.Empty).Trim() },
                    new SqlParameter { ParameterName = "adminPerno", Value = (object)adminPerno ?? string.Empty },
                    new SqlParameter { ParameterName = "isAdmin", Value = isWebKartAdmin(adminPerno) ? 1 : 0 },
                    new SqlParameter { ParameterName = "permission", Value = permissionNumber },
                };
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
        }

        /// <summary>
        /// The persons a manager may see for one of his permissions (the 1-based position in the
        /// adminPermission string), all persons for the WebKart administrator.
        /// </summary>
        public static DataSet AccessPersonList(string perno, int permissionNumber)
        {
            // No section filter: every section the manager's rows allow.
            return PersonsOfSection(string.Empty, perno, permissionNumber, null);
        }

        /// <summary>
        /// The person a page's address names, where the signed-in person may open his profile (right 47 over his
        /// section, as PersonelsShow links to it; the web administrator always); anyone else is given himself.
        /// </summary>
        public static string AddressedPerson(string perno)
        {
            // An empty number is returned unchanged; a number in the signed-in person's list for
            // permission 47 is returned as asked; any other number is replaced by the signed-in
            // person's own.
            return string.IsNullOrEmpty(perno) || AccessPersonList(PersonnelNo, 47).Tables[0].Rows.Cast<DataRow>()
                .Any(r => r["PERNO"].ToString().Trim() == perno.Trim()) ? perno : PersonnelNo;
        }

        public static DataSet AccessPersonListForView(string perno, int permissionNumber)
        {
            return PersonsOfSection(string.Empty, perno, permissionNumber, null);
        }

        public static DataSet BrirariaPersons(string section, string adminPerno)
        {
            // Permission position 46 governs this list, which also carries DomainLoginName.
            return PersonsOfSection(section, adminPerno, 46, "p.DomainLoginName");
        }

        public static DataSet BrirariaPersonsFullName(string section, string adminPerno)
        {
            string strQuery = "SELECT PERNO, LTRIM(RTRIM(PERNO)) + ' - ' + RTRIM(FIRSTNAME) + ' ' + RTRIM(LASTNAME) AS FullName FROM " + Dbname + "..Person ORDER BY PERNO";
            // Lists every person, ordered by PERNO; section and adminPerno are not used.
            return BrirariaDbConnection.BrirariaExecuteReader(strQuery);
        }

        public static DataSet AllPersonInSection(string section)
        {
            // Passing the administrator constant sets @isAdmin to 1, so no manager rights limit
            // the list.
            return PersonsOfSection(section, WebKartAdmin, -1, null);
        }

        public static List<Personels> getPersonelsSection(string[] pernos)
        {
            // One full BrirariaPersonelDetail per number, each with its own queries for details,
            // permissions and picture.
            return pernos.Select(x => BrirariaPersonelDetail(x)).ToList();
        }

        public static DataSet GetPersonsWithPageing(string section, string adminPerno, string sortType, string sortExpression, int pageIndex, int pageSize, out int totalRowCount)
        {
            DataSet ds = PersonsOfSection(section, adminPerno, -1, null);
            // The total is taken before paging so the pager can show the full count.
            totalRowCount = ds.Tables[0].Rows.Count;
            // Sorting is on the ToString value, so numbers sort as text, e.g. "10" before "9".
            string column = ds.Tables[0].Columns.Contains(sortExpression ?? string.Empty) ? sortExpression : "PERNO";
            var rows = string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase)
                ? ds.Tables[0].AsEnumerable().OrderByDescending(r => r[column].ToString())
                : ds.Tables[0].AsEnumerable().OrderBy(r => r[column].ToString());
            var result = new DataSet();
            // Clone copies the columns without rows; ImportRow then copies each chosen row,
            // because a row cannot belong to two tables.
            DataTable page = ds.Tables[0].Clone();
            // pageIndex is 1-based: page 3 of size 10 skips 20 rows and takes 10; 0 or a negative
            // index gives the first page.
            foreach (DataRow row in rows.Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize))
                page.ImportRow(row);
            result.Tables.Add(page);
            return result;
        }

        /// <summary>
        /// Persons seen at the time: in (an in without an out today), out, on leave or mission
        /// today, or absent. PresenceType 0 absent, 1 in, 2 out, 3 daily leave, 4 hourly leave,
        /// 5 daily mission, 6 hourly mission.
        /// </summary>
        public static DataSet totalReport(string section, string adminPerno)
        {
            // Permission position 60 governs the presence report.
            DataSet persons = PersonsOfSection(section, adminPerno, 60, null);
            persons.Tables[0].Columns.Add(new DataColumn("PresenceType", typeof(int)));
            persons.Tables[0].Columns.Add(new DataColumn("PresenceText"));
            // Labels indexed by PresenceType, so their order must follow the codes in the summary.
            string[] names = { "غائب", "حاضر", "خارج شده", "مرخصی روزانه", "مرخصی ساعتی", "ماموریت روزانه", "ماموریت ساعتی" };
            foreach (DataRow row in persons.Tables[0].Rows)
            {
                // One query per person, so the report costs one round trip for each listed person.
                int type = PresenceOf(row["PERNO"].ToString());
                row["PresenceType"] = type;
                row["PresenceText"] = names[type];
            }
            return persons;
        }

        private static int PresenceOf(string perno)
        {
            // Presence uses the current year's database for leaves and missions and the main
            // database for punches.
            string yearDb = CurrentYearDb;
            var param = PernoParameter(perno).Concat(new[]
                {
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "todayFull", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "now", Value = BrirariaUtility.TimeNow()[2] },
                }).ToArray();
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CASE ");
            // The order of WHEN sets precedence: daily leave, then daily mission, hourly leave and
            // hourly mission win over any punch.
            strQuery.Append("WHEN EXISTS (SELECT 1 FROM " + yearDb + "..DayMor WHERE PERNO = @perno AND BEGINDATE <= @today AND ENDDATE >= @today) THEN 3 ");
            strQuery.Append("WHEN EXISTS (SELECT 1 FROM " + yearDb + "..DayMam WHERE PERNO = @perno AND BEGINDATE <= @today AND ENDDATE >= @today) THEN 5 ");
            // Hourly leave and mission count only while the current time lies between their begin
            // and end times.
            strQuery.Append("WHEN EXISTS (SELECT 1 FROM " + yearDb + "..Morkhasi WHERE PERNO = @perno AND BEGINDATE = @today AND BEGINTIME <= @now AND ENDTIME >= @now) THEN 4 ");
            strQuery.Append("WHEN EXISTS (SELECT 1 FROM " + yearDb + "..Mission WHERE PERNO = @perno AND BEGINDATE = @today AND BEGINTIME <= @now AND ENDTIME >= @now) THEN 6 ");
            // The latest punch at or before now decides: IO_TYPE '1' means in; otherwise any punch
            // today means out.
            strQuery.Append("WHEN (SELECT TOP 1 IO_TYPE FROM " + Dbname + "..ClockDmp WHERE PERNO = @perno AND CLOCKDATE = @todayFull AND CLOCKTIME <= @now ORDER BY CLOCKTIME DESC) = '1' THEN 1 ");
            strQuery.Append("WHEN EXISTS (SELECT 1 FROM " + Dbname + "..ClockDmp WHERE PERNO = @perno AND CLOCKDATE = @todayFull) THEN 2 ");
            strQuery.Append("ELSE 0 END");
            // The CASE always yields a number from 0 to 6, so the parse and the index into the
            // labels stay in range.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param));
        }

        public static DataSet PresentPersonel(string section, string adminPerno)
        {
            DataSet persons = totalReport(section, adminPerno);
            // ToList fixes the rows first, since removing rows while enumerating the table would
            // throw.
            foreach (DataRow row in persons.Tables[0].AsEnumerable().Where(r => (int)r["PresenceType"] != 1).ToList())
                persons.Tables[0].Rows.Remove(row);
            return persons;
        }

        /// <summary>
        /// The persons without a punch on date (yyyy/MM/dd) up to time, with the reason in
        /// AbsentType: 0 absent, 1 daily leave, 2 daily mission, 3 hourly leave, 4 hourly mission.
        /// </summary>
        public static DataSet absencePersonel(string section, string adminPerno, string date, string time)
        {
            // A null date means today; digits are converted so the substrings below are numeric.
            date = BrirariaUtility.ConevertFarsiNumberToLatin(date ?? BrirariaUtility.TodayDate()[3].ToString());
            // The first four characters are the year and choose that year's database.
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(date.Substring(0, 4));
            // Permission position 17 governs the absence list.
            DataSet persons = PersonsOfSection(section, adminPerno, 17, null);
            persons.Tables[0].Columns.Add(new DataColumn("AbsentType", typeof(int)));
            // ToList fixes the rows because absent rows are removed inside the loop.
            foreach (DataRow row in persons.Tables[0].AsEnumerable().ToList())
            {
                var param = PernoParameter(row["PERNO"].ToString()).Concat(new[]
                    {
                        new SqlParameter { ParameterName = "day", Value = date.Substring(5, 5) },
                        new SqlParameter { ParameterName = "date", Value = date },
                        new SqlParameter { ParameterName = "time", Value = (object)time ?? "23:59" },
                    }).ToArray();
                string absentType = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                    "SELECT CASE WHEN EXISTS (SELECT 1 FROM " + Dbname + "..ClockDmp WHERE PERNO = @perno AND CLOCKDATE = @date AND CLOCKTIME <= @time) THEN -1 " +
                    "WHEN EXISTS (SELECT 1 FROM " + yearDb + "..DayMor WHERE PERNO = @perno AND BEGINDATE <= @day AND ENDDATE >= @day) THEN 1 " +
                    "WHEN EXISTS (SELECT 1 FROM " + yearDb + "..DayMam WHERE PERNO = @perno AND BEGINDATE <= @day AND ENDDATE >= @day) THEN 2 " +
                    "WHEN EXISTS (SELECT 1 FROM " + yearDb + "..Morkhasi WHERE PERNO = @perno AND BEGINDATE = @day AND BEGINTIME <= @time AND ENDTIME >= @time) THEN 3 " +
                    "WHEN EXISTS (SELECT 1 FROM " + yearDb + "..Mission WHERE PERNO = @perno AND BEGINDATE = @day AND BEGINTIME <= @time AND ENDTIME >= @time) THEN 4 ELSE 0 END", param);
                if (absentType == "-1")
                    persons.Tables[0].Rows.Remove(row);
                else
                    row["AbsentType"] = int.Parse(absentType);
            }
            return persons;
        }

        #endregion

        #region Login and password

        /// <summary>
        /// A password as the person table keeps it under an encryption type.
        /// </summary>
        private static string StoredPassword(string password, EncryptionType encryptionType)
        {
            // Any type other than Sha256 is stored in the old encoding.
            if (encryptionType == EncryptionType.Sha256)
                return PasswordSetting.GetHashedString(password);
            // Old encoding: ASCII bytes, then Base64, then PasswordEncrypt; characters outside
            // ASCII become '?' before encoding.
            return PasswordSetting.PasswordEncrypt(Convert.ToBase64String(Encoding.ASCII.GetBytes(password)));
        }

        /// <summary>
        /// Whether the password is the person's, kept in either encryption.
        /// </summary>
        public static bool Eoslogin(string perno, string password)
        {
            if (string.IsNullOrEmpty(password))
                return false;
            // Trailing spaces and CR/LF are removed from the stored value before comparing, and
            // NULL becomes empty.
            string saved = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT replace(replace(RTRIM(ISNULL(PwdP, '')), char(10), ''), char(13), '') FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
            // An empty stored password never matches, so a person without a password cannot log in
            // with one.
            if (string.IsNullOrEmpty(saved))
                return false;
            // Both forms are tried, so passwords kept before the Sha256 type still log in.
            return saved == StoredPassword(password, EncryptionType.OldEncoding) || saved == StoredPassword(password, EncryptionType.Sha256);
        }

        /// <summary>
        /// A login vouched for elsewhere (the single sign-on): the person must exist.
        /// </summary>
        public static bool EosloginWithOutPassword(string perno)
        {
            // Only the existence of the Person row is checked; no password is read.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT 1 FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno)) == "1";
        }

        public static bool BrirariaUserLogin(string userCode, string password)
        {
            // Delegates to BrirariaWinkartAdminLogin with an empty third argument.
            return BrirariaDbConnection.BrirariaWinkartAdminLogin(userCode, password, "");
        }

        /// <summary>
        /// Whether the person has a rule (hokm) covering today.
        /// </summary>
        public static bool CheckHokm(string perno)
        {
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] } }).ToArray();
            // Only the current year's database is checked, for a rule covering today.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT TOP 1 1 FROM " + CurrentYearDb + "..PrjRule WHERE PERNO = @perno AND BEGINDATE <= @today AND ENDDATE >= @today", param) == "1";
        }

        public static bool CheckEmployementDate()
        {
            return CheckEmployementDate(PersonnelNo);
        }

        /// <summary>
        /// Whether the person is still employed: no end date in JobInfo, or one not yet passed.
        /// </summary>
        public static bool CheckEmployementDate(string perno)
        {
            var param = PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] } }).ToArray();
            // Returns false only for a non-empty end date earlier than today; no JobInfo row, or a
            // blank one, counts as employed.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT 1 FROM " + Dbname + "..JobInfo WHERE PERNO = @perno AND ENDDATE IS NOT NULL AND ENDDATE <> '' AND ENDDATE < @today", param) != "1";
        }

        /// <summary>
        /// Changes the password and counts the change of the day, keeping the old one in the
        /// history when the security policy is on.
        /// </summary>
        public static bool BrirariaChangePassword(string perno, string password, int maxRepeatPassCount, bool isActiveSecurity, int maxPassChangePerDay)
        {
            // Read before saving, since SavePassword overwrites PwdLastChangeDate with today and
            // the history needs the previous date.
            string oldLastChangeDate = GetPasswordLastChangeDate(perno);
            // If the update fails, nothing goes into the history.
            if (!SavePassword(perno, password, maxPassChangePerDay))
                return false;
            if (isActiveSecurity)
                PasswordStorage.InsertPassword(perno, StoredPassword(password, PasswordSetting.SystemEncryptionType()), maxRepeatPassCount, oldLastChangeDate);
            return true;
        }

        /// <summary>
        /// Sets a password given by an administrator; active also lets a locked person in again.
        /// </summary>
        public static bool BrirariaChangePassword(string perno, string password, bool active, bool savePassword = false)
        {
            // A limit of 0 takes the uncounted branch of SavePassword, so an administrator's reset
            // is never limited by the day's count.
            if (!SavePassword(perno, password, 0))
                return false;
            if (active)
                ActivePerson(perno);
            if (savePassword)
                PasswordStorage.InsertPassword(perno, StoredPassword(password, PasswordSetting.SystemEncryptionType()), PasswordSetting.MaxRepeatPassCount, null);
            return true;
        }

        private static bool SavePassword(string perno, string password, int maxPassChangePerDay)
        {
            // The system's current type is used and written to EncryptionType, so the row says how
            // PwdP is kept.
            EncryptionType encryption = PasswordSetting.SystemEncryptionType();
            // The count rises by one for another change on the same day and restarts at 1 on a new
            // day. With a limit, reaching it also restarts the count: with max 3, a count of 2
            // becomes 3 and a count of 3 becomes 1. This method refuses no change itself.
            string counter = maxPassChangePerDay <= 0
                ? "CASE WHEN ISNULL(PwdLastChangeDate, '') = @today THEN ISNULL(PassChangePerDayCount, 0) + 1 ELSE 1 END"
                : "CASE WHEN ISNULL(PwdLastChangeDate, '') = @today AND ISNULL(PassChangePerDayCount, 0) < @max THEN ISNULL(PassChangePerDayCount, 0) + 1 ELSE 1 END";
            var param = PernoParameter(perno).Concat(new[]
                {
                    new SqlParameter { ParameterName = "password", Value = StoredPassword(password ?? string.Empty, encryption) },
                    new SqlParameter { ParameterName = "encryptionType", Value = (int)encryption },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "max", Value = maxPassChangePerDay },
                }).ToArray();
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                "UPDATE " + Dbname + "..Person SET PwdP = @password, EncryptionType = @encryptionType, PassChangePerDayCount = " + counter + ", PwdLastChangeDate = @today WHERE PERNO = @perno", param);
        }

        /// <summary>
        /// A person without a password gets his person number as password (the reset rule of
        /// resetPass).
        /// </summary>
        public static void UpdateNullPassword()
        {
            // NULL and blank passwords both count as missing.
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader("SELECT PERNO FROM " + Dbname + "..Person WHERE PwdP IS NULL OR RTRIM(PwdP) = ''");
            foreach (DataRow row in ds.Tables[0].Rows)
                BrirariaChangePassword(row["PERNO"].ToString(), row["PERNO"].ToString().Trim(), false);
        }

        /// <summary>
        /// Fills the encryption type of the persons that have none with the old encoding, the form
        /// their passwords were kept in before the types existed.
        /// </summary>
        public static void UpdatePassword()
        {
            // Only NULL types change, so rows already marked Sha256 or old encoding are left as
            // they are.
            BrirariaDbConnection.BrirariaExecuteNonQuery("UPDATE " + Dbname + "..Person SET EncryptionType = " + (int)EncryptionType.OldEncoding + " WHERE EncryptionType IS NULL");
        }

        public static string GetPasswordLastChangeDate(string perno)
        {
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT PwdLastChangeDate FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
        }

        /// <summary>
        /// A first login is one before the person has ever set his password.
        /// </summary>
        public static bool IsFirstLogin(string perno)
        {
            // A NULL or blank change date counts as never changed.
            return string.IsNullOrEmpty(GetPasswordLastChangeDate(perno).Trim());
        }

        /// <summary>
        /// The failed-login state: lastLoginDateTime is the time of the last failure
        /// (yyyy/MM/ddHH:mm), failedCount the failures since (-1 locked by the failures, -2 by an
        /// administrator). Active means not locked.
        /// </summary>
        public static bool IsActive(string perno, out string lastLoginDateTime, out string failedCount)
        {
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT LoginLastDateTime, LoginFailedCount FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
            lastLoginDateTime = string.Empty;
            failedCount = string.Empty;
            // An unknown person counts as active with empty outputs.
            if (ds.Tables[0].Rows.Count == 0)
                return true;
            lastLoginDateTime = ds.Tables[0].Rows[0]["LoginLastDateTime"].ToString().Trim();
            failedCount = ds.Tables[0].Rows[0]["LoginFailedCount"].ToString().Trim();
            int count;
            // A missing or non-numeric count counts as active; only a negative count locks, e.g.
            // "-1" or "-2" give false and "3" gives true.
            return !int.TryParse(failedCount, out count) || count >= 0;
        }

        public static bool ActivePerson(string perno)
        {
            // Returns the result of the update.
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                "UPDATE " + Dbname + "..Person SET LoginFailedCount = 0 WHERE PERNO = @perno", PernoParameter(perno));
        }

        public static void UpdateLoginLastDateTimeForPerson(string perno, string dateTime)
        {
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET LoginLastDateTime = @dateTime WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "dateTime", Value = (object)dateTime ?? string.Empty } }).ToArray());
        }

        /// <summary>
        /// Locks the person after too many failures at dateTime.
        /// </summary>
        public static void DeActive(string perno, string dateTime)
        {
            // -1 marks a lock by failures, and the time is kept for the end of the lock.
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET LoginFailedCount = -1, LoginLastDateTime = @dateTime WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "dateTime", Value = (object)dateTime ?? string.Empty } }).ToArray());
        }

        /// <summary>
        /// Records the failures counted so far; -2 is an administrator's lock.
        /// </summary>
        public static void DeActive(string perno, int failedCount)
        {
            // The time is left unchanged, so the counting window keeps running from the last
            // recorded failure.
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET LoginFailedCount = @count WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "count", Value = failedCount } }).ToArray());
        }

        /// <summary>
        /// A failure after the counting window: counting starts again from this one.
        /// </summary>
        public static void FailedAfterDedline(string perno, string dateTime)
        {
            // The count restarts at 1 with this failure's time as the new start of the window.
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET LoginFailedCount = 1, LoginLastDateTime = @dateTime WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "dateTime", Value = (object)dateTime ?? string.Empty } }).ToArray());
        }

        #endregion

        #region Settings and domain login

        /// <summary>
        /// Whether the person logs in through the active directory.
        /// </summary>
        public static object loadSetting(string perno)
        {
            // The raw scalar is returned, so a NULL column comes back as DBNull and a missing
            // person as whatever the helper returns for no row.
            return BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("SELECT UseActiveDirectory FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
        }

        public static bool ChangeSetting(string perno, string theme, string loginType)
        {
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET Theme = @theme, UseActiveDirectory = @loginType WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[]
                    {
                        new SqlParameter { ParameterName = "theme", Value = (object)theme ?? string.Empty },
                        new SqlParameter { ParameterName = "loginType", Value = loginType == "1" || string.Equals(loginType, "true", StringComparison.OrdinalIgnoreCase) ? 1 : 0 },
                    }).ToArray());
        }

        public static string IsValidDomainLoginName(string domainLoginName)
        {
            // Returns the PERNO of one person with that login name; names are trimmed before
            // comparing, and no match gives the helper's empty result.
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT TOP 1 PERNO FROM " + Dbname + "..Person WHERE DomainLoginName = @name",
                new[] { new SqlParameter { ParameterName = "name", Value = (domainLoginName ?? string.Empty).Trim() } });
        }

        public static string FinUserDomainName(string perno)
        {
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT DomainLoginName FROM " + Dbname + "..Person WHERE PERNO = @perno", PernoParameter(perno));
        }

        public static bool BrirariaUpdateDomainUserName(string perno, string domainLoginName)
        {
            // The name is trimmed before saving, matching the trimmed lookup in
            // IsValidDomainLoginName.
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..Person SET DomainLoginName = @name WHERE PERNO = @perno",
                PernoParameter(perno).Concat(new[] { new SqlParameter { ParameterName = "name", Value = (domainLoginName ?? string.Empty).Trim() } }).ToArray());
        }

        #endregion
    }
}
