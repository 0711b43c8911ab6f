/*
 * Reads and writes personnel leave records in a database whose name is built from the year
 * argument, and uses the main database's MorType table to classify leave types. Lookup methods
 * build SQL text by concatenation, pass each quoted string value through EscapeSql, and return the
 * DataSet from BrirariaExecuteReader, or null when a caught exception occurs. The overlap queries
 * compare joined date and time strings as text, so their results depend on fixed-width values.
 * Insert runs a parameterized statement. The overload taking a user id then calls DbLog, which
 * writes the new values beside an old record into a separate log table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;
using BrirariaUtility = Briraria.WebKart.Domain.BrirariaUtility;

namespace WinKartWebService.Infrastructure.DAL
{
    public class TimmingVacation
    {
        /// <summary>
        /// Main database name, resolved once when the class is first used; only GetByType reads it,
        /// while the other methods resolve the name again on each call.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Returns one person's leave rows that overlap the window from bDate+bTime to eDate+eTime.
        /// NOT(start &gt;= e OR end &lt;= b) keeps a row only when start &lt; e and end &gt; b, so
        /// a leave that ends exactly at the window's start, or starts exactly at its end, is not
        /// returned. Any exception, including one from a null perno, yields null.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string bTime, string eDate, string eTime, string year)
        {
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                StringBuilder query = new StringBuilder();
                // Date and time are joined without a separator, e.g. "05/12" and "08:30" give
                // "05/1208:30"; text order matches time order only while both parts keep a fixed
                // width.
                string b = bDate + bTime;
                string e = eDate + eTime;
                query.Append("SELECT * FROM " + dbName + "..Morkhasi ");
                // Both the column and the argument are trimmed, so padded PERNO values still
                // match.
                query.Append("Where Ltrim(Rtrim(PERNO)) = '" + EscapeSql(perno.Trim()) + "' AND ");
                query.Append("NOT ( ( (BEGINDATE + BEGINTIME) >= '" + EscapeSql(e) + "' ) OR ");
                query.Append("( (ENDDATE + ENDTIME) <= '" + EscapeSql(b) + "' ) )");
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// محاسبه مجموع ساعتی مرخصی های استحقاقی یا استعلاجی
        /// </summary>
        public static string TotalHourly(int Month, string perno,string year)
        {
            // Sums AMOUNT over one month's rows in the year database's MahMorDt, joined to the
            // main database's MorType and limited to types whose ISDAILY is 0. Month is an int
            // written straight into the SQL, so it needs no escaping.
            StringBuilder query = new StringBuilder();
            query.Append("SELECT     SUM(p.AMOUNT) AS AmountMonth ");
            query.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..MahMorDt AS p ");
            query.Append("INNER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType AS m ON p.MORKHASICODE = m.CODE ");
            query.Append("WHERE (p.MMONTH = " + Month + ") AND (ltrim(rtrim(p.PERNO)) = '" + EscapeSql(perno.Trim()) + "' ) AND (m.ISDAILY = 0) ");
            // The scalar sum goes through ConvertMinuteToHour and the result through
            // ConevertLatinNumberToFarsi, so the caller receives display text rather than a
            // number; this method catches nothing, so database errors reach the caller.
            string h = BrirariaUtility.ConvertMinuteToHour(BrirariaDbConnection.BrirariaExecuteScalar(query.ToString()));
            return BrirariaUtility.ConevertLatinNumberToFarsi(h);
        }

        /// <summary>
        /// محاسبه مجموع ساعتی مرخصی ها برای ماه های قبلی ( قبل از مانده )
        /// </summary>
        public static string TotalHourlyFromDayCalc(string perno, string year,string fromMonth,string fromDay,string toMonth,string toDay)
        {
            // Same kind of sum as TotalHourly, but over DayMorDt rows whose DDATE lies in a
            // month/day range, and only for types that are both hourly (ISDAILY = 0) and ordinary
            // (ISORDINARY = 1).
            StringBuilder query = new StringBuilder();

            query.Append("SELECT     SUM(d.AMOUNT) AS AmountDay ");
            query.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..DayMorDt AS d ");
            query.Append("INNER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType AS m ON d.MORKHASICODE = m.CODE ");
            // Month and day are left-padded to two digits and joined as MM/DD. For example,
            // fromMonth "3" and fromDay "7" give '03/07', and toMonth "12" and toDay "1" give
            // '12/01'. Padding keeps the text comparison in calendar order, and BETWEEN includes
            // both ends.
            query.Append("WHERE (d.DDATE between '" + EscapeSql(fromMonth.PadLeft(2, '0')) + '/' + EscapeSql(fromDay.PadLeft(2, '0')) + "' and '" + EscapeSql(toMonth.PadLeft(2, '0')) + '/' + EscapeSql(toDay.PadLeft(2, '0')) + "') AND (ltrim(rtrim(d.PERNO)) = '" + EscapeSql(perno.Trim()) + "' ) AND (m.ISDAILY = 0) AND (m.ISORDINARY = 1) ");

            string h = BrirariaUtility.ConvertMinuteToHour(BrirariaDbConnection.BrirariaExecuteScalar(query.ToString()));
            return BrirariaUtility.ConevertLatinNumberToFarsi(h);
        }

        /// <summary>
        /// Returns one person's ordinary-type leaves whose BEGINDATE lies between bDate and eDate
        /// inclusive. Only the start date is tested, so a leave that begins before bDate is left
        /// out even if it runs into the range. The type list comes from the main database through
        /// the cached DbName; any exception yields null.
        /// </summary>
        public static DataSet GetByType(string perno, string bDate, string eDate, string year)
        {
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT * FROM " + dbName + "..Morkhasi ");
                query.Append("Where Ltrim(Rtrim(PERNO)) = '" + EscapeSql(perno.Trim()) + "' AND BEGINDATE >= '" + EscapeSql(bDate) + "' AND ");
                query.Append("BEGINDATE <= '" + EscapeSql(eDate) + "' AND ");
                query.Append("Type In (SELECT Code FROM " + DbName + "..MorType WHERE ISORDINARY = 1)");
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// دریافت تمام مرخصی یک پرسنل
        /// </summary>
        /// <param name="bDate">تاریخ شروع (null=ALL)</param>
        /// <param name="eDate">تاریخ پایان</param>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            // This overload compares dates only and uses inclusive bounds: NOT(start > eDate OR
            // end < bDate) keeps a row that merely touches either end of the range.
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT * FROM " + dbName + "..Morkhasi ");

                // A blank perno drops the person filter, so every person's overlapping leaves are
                // returned; the trailing AND or the bare Where lets the date condition follow in
                // either case.
                if (!string.IsNullOrWhiteSpace(perno))
                {
                    query.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(perno.Trim()) + "' AND ");
                }
                else
                {
                    query.Append("Where ");
                }

                query.Append(" NOT ( BEGINDATE > '" + EscapeSql(eDate) + "' OR ENDDATE < '" + EscapeSql(bDate) + "' ) ");

                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }


        
        /// <summary>
        /// Like the date-range Get, but keeps only rows whose type has ISORDINARY = 1. Because that
        /// test sits in the WHERE clause, a leave whose TYPE has no MorType row gets null for
        /// m.ISORDINARY and is dropped, so the outer join yields no unmatched rows.
        /// </summary>
        public static DataSet GetOrdinary(string perno, string bDate, string eDate, string year)
        {
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT d.* FROM " + dbName + "..Morkhasi d ");
                query.Append("Left Outer Join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType m on d.TYPE = m.CODE ");

                if (!string.IsNullOrWhiteSpace(perno))
                {
                    query.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(perno.Trim()) + "' AND ");
                }
                else
                {
                    query.Append("Where ");
                }

                query.Append(" NOT ( BEGINDATE > '" + EscapeSql(eDate) + "' OR ENDDATE < '" + EscapeSql(bDate) + "' ) and m.ISORDINARY = 1");

                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// احراز هویت یا ورود مرخصی
        /// </summary>
        public static DataSet Get(string perno, decimal? pageno, string bDate, string bTime, string eDate, string eTime,string year)
        {
            // Checks one person's leaves for overlap with the bDate+bTime to eDate+eTime window,
            // using strict bounds as in the first Get. When pageno has a value, the row with that
            // page number is excluded, so an existing record can be checked against the others.
            // Only SqlException is caught; other exceptions, such as one from a null perno, reach
            // the caller.
            try
            {
                var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder query = new StringBuilder();
                string b = bDate + bTime;
                string e = eDate + eTime;
                query.Append("SELECT * FROM " + dbName + "..Morkhasi ");
                query.Append("WHERE Ltrim(Rtrim(PERNO)) = '" + EscapeSql(perno.Trim()) + "' AND ");
                // pageno is written unquoted into the SQL; when it has no value nothing is
                // appended and every page is considered.
                query.Append(pageno.HasValue ? "PAGENO != " + pageno + " AND " : "");
                query.Append("NOT ( BEGINDATE + BEGINTIME >= '" + EscapeSql(e) + "' OR ");
                query.Append("ENDDATE + ENDTIME <= '" + EscapeSql(b) + "' )");
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch (SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// احراز هویت یا ورود مرخصی
        /// </summary>
        public static DataSet Get(string perno, string pageno, string bDate, string bTime, string eDate, string eTime, string year)
        {
            // String-pageno variant of the check above. PERNO is matched exactly with neither side
            // trimmed, PAGENO is compared as a quoted literal, and the page exclusion is always
            // applied.
            try
            {
                var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder query = new StringBuilder();
                string b = bDate + bTime;
                string e = eDate + eTime;
                query.Append("SELECT * FROM " + dbName + "..Morkhasi ");
                query.Append("WHERE PERNO = '" + EscapeSql(perno) + "' AND ");
                query.Append("PAGENO != '" + EscapeSql(pageno) + "' AND ");
                query.Append("NOT ( BEGINDATE + BEGINTIME >= '" + EscapeSql(e) + "' OR ");
                query.Append("ENDDATE + ENDTIME <= '" + EscapeSql(b) + "' )");
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch (SqlException)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the current largest PAGENO in the year's Morkhasi table unchanged, so a caller
        /// wanting a fresh number must derive it. If the call or the conversion to int throws, 0 is
        /// returned.
        /// </summary>
        public static int GetNewPageNo(string year)
        {
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder query = new StringBuilder();
            query.Append("SELECT Max(PAGENO) ");
            query.Append("FROM " + dbName + "..Morkhasi");
            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(query.ToString()));
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// اضافه کردن مرخصی جدید
        /// </summary>
        public static bool Insert(Vacation vac,string year)
        {
            // Inserts one leave row with parameters rather than concatenated text. A null PageNo,
            // Descript or Type becomes DBNull, and the other fields are passed as they are. The
            // result is what BrirariaExecuteNonQueryWithParametrs reports; any exception gives
            // false.
            try
            {
                var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO " + dbName + "..Morkhasi ");
                query.Append("( [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [Descript], [RECDATE], [TYPE] ) ");
                query.Append("VALUES (@pageno, @perno, @beginDate, @beginTime, @endDate, @endTime, @descript, @recDate, @type)");
                List<SqlParameter> parameters = new List<SqlParameter>() 
                { 
                    new SqlParameter(){ParameterName = "pageno", SqlDbType = SqlDbType.Decimal, Value = (object)vac.PageNo ?? DBNull.Value},
                    new SqlParameter(){ParameterName = "perno", Value = vac.PerNo},
                    new SqlParameter(){ParameterName = "beginDate", Value = vac.BeginDate},
                    new SqlParameter(){ParameterName = "beginTime", Value = vac.BeginTime},
                    new SqlParameter(){ParameterName = "endDate", Value = vac.EndDate},
                    new SqlParameter(){ParameterName = "endTime", Value = vac.EndTime},
                    new SqlParameter(){ParameterName = "descript", Value = (object)vac.Descript ?? DBNull.Value},
                    new SqlParameter(){ParameterName = "recDate", Value = vac.RecDate},
                    new SqlParameter(){ParameterName = "type", SqlDbType = SqlDbType.Decimal, Value = (object)vac.Type ?? DBNull.Value},
                };
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), parameters.ToArray());
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same insert as the two-argument overload, then writes a log entry with
        /// ActionType 1 and no old record, but only when the insert reports success. Here Descript
        /// is passed without the DBNull mapping. DbLog swallows its own errors, so a failed log
        /// write still returns true, while a failed insert falls through to false.
        /// </summary>
        public static bool Insert(Vacation vac,string year, string userId)
        {
            try
            {
                var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO " + dbName + "..Morkhasi ");
                query.Append("( [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [Descript], [RECDATE], [TYPE] ) ");
                query.Append("VALUES (@pageno, @perno, @beginDate, @beginTime, @endDate, @endTime, @descript, @recDate, @type)");
                List<SqlParameter> parameters = new List<SqlParameter>() 
                { 
                    new SqlParameter(){ParameterName = "pageno", SqlDbType = SqlDbType.Decimal, Value = (object)vac.PageNo ?? DBNull.Value},
                    new SqlParameter(){ParameterName = "perno", Value = vac.PerNo},
                    new SqlParameter(){ParameterName = "beginDate", Value = vac.BeginDate},
                    new SqlParameter(){ParameterName = "beginTime", Value = vac.BeginTime},
                    new SqlParameter(){ParameterName = "endDate", Value = vac.EndDate},
                    new SqlParameter(){ParameterName = "endTime", Value = vac.EndTime},
                    new SqlParameter(){ParameterName = "descript", Value = vac.Descript},
                    new SqlParameter(){ParameterName = "recDate", Value = vac.RecDate},
                    new SqlParameter(){ParameterName = "type", SqlDbType = SqlDbType.Decimal, Value = (object)vac.Type ?? DBNull.Value},
                };
                // The log date comes from Utility.TodayDate()[3], and the time from DateTime.Now
                // in the current culture's long-time pattern; DbLog sends the time as an
                // 8-character char value.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), parameters.ToArray()))
                {
                    //log details
                    LogDbParameters logDbParameters = new LogDbParameters()
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 1,
                        RecYear = year
                    };
                    DbLog(vac, null, logDbParameters);
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes one Morkhasi_Log row in the BRIRARIALog database. The values of vac go to the _N
        /// columns and those of oldVac to the unsuffixed columns, followed by the user, date, time,
        /// action type and record year. Every exception is swallowed, so logging never changes the
        /// caller's outcome.
        /// </summary>
        private static void DbLog(Vacation vac, Vacation oldVac, LogDbParameters logDbParameters)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO BRIRARIALog..Morkhasi_Log ");
                query.Append("( [PAGENO_N], [PERNO_N], [BEGINDATE_N], [BEGINTIME_N], [Descript_N], [ENDDATE_N], [ENDTIME_N], [RECDATE_N], [TYPE_N], [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [Descript], [ENDDATE], [ENDTIME], [RECDATE], [TYPE], [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                query.Append("VALUES (@pageno_N, @perno_N, @beginDate_N, @beginTime_N, @descript_N, @endDate_N, @endTime_N, @recDate_N, @type_N, @pageno, @perno, @beginDate, @beginTime, @descript, @endDate, @endTime, @recDate, @type, @usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");
                
                // With no old record, as on insert, a blank Vacation is used: PageNo null (sent as
                // DBNull), empty strings and Type 0, so every old-value parameter still has a
                // value.
                if (oldVac == null)
                {
                    oldVac = new Vacation() { PageNo = null, PerNo = string.Empty, BeginDate = string.Empty, EndDate = string.Empty, BeginTime = string.Empty, EndTime = string.Empty, Descript = string.Empty, RecDate = string.Empty, Type = 0 };
                }

                // Each char parameter has a fixed Size, such as 10 for PERNO and Descript, 5 for
                // dates and times, and 3 for the user code; SqlClient cuts longer input values to
                // that size instead of failing.
                List<SqlParameter> parameters = new List<SqlParameter>() 
                { 
                    new SqlParameter(){ParameterName = "pageno_N", Value = (object)vac.PageNo ?? DBNull.Value, SqlDbType = SqlDbType.Decimal},
                    new SqlParameter(){ParameterName = "perno_N", Value = vac.PerNo, SqlDbType = SqlDbType.Char, Size = 10},
                    new SqlParameter(){ParameterName = "beginDate_N", Value = vac.BeginDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "beginTime_N", Value = vac.BeginTime, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "endDate_N", Value = vac.EndDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "endTime_N", Value = vac.EndTime, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "descript_N", Value = vac.Descript, SqlDbType = SqlDbType.Char, Size = 10},
                    new SqlParameter(){ParameterName = "recDate_N", Value = vac.RecDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "type_N", Value = vac.Type},

                    new SqlParameter(){ParameterName = "pageno", Value = (object)oldVac.PageNo ?? DBNull.Value, SqlDbType = SqlDbType.Decimal},
                    new SqlParameter(){ParameterName = "perno", Value = oldVac.PerNo, SqlDbType = SqlDbType.Char, Size = 10},
                    new SqlParameter(){ParameterName = "beginDate", Value = oldVac.BeginDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "beginTime", Value = oldVac.BeginTime, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "endDate", Value = oldVac.EndDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "endTime", Value = oldVac.EndTime, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "descript", Value = oldVac.Descript, SqlDbType = SqlDbType.Char, Size = 10},
                    new SqlParameter(){ParameterName = "recDate", Value = oldVac.RecDate, SqlDbType = SqlDbType.Char, Size = 5},
                    new SqlParameter(){ParameterName = "type", Value = oldVac.Type},
                    new SqlParameter(){ParameterName = "usercode", Value = logDbParameters.UserCode, SqlDbType = SqlDbType.Char, Size=3},
                    new SqlParameter(){ParameterName = "actiondate", Value = logDbParameters.ActionDate, SqlDbType = SqlDbType.Char, Size=8},
                    new SqlParameter(){ParameterName = "actiontime", Value = logDbParameters.ActionTime, SqlDbType = SqlDbType.Char, Size=8},
                    new SqlParameter(){ParameterName = "actiontype", Value = logDbParameters.ActionType, SqlDbType = SqlDbType.Decimal},
                    new SqlParameter(){ParameterName = "recyear", Value = logDbParameters.RecYear, SqlDbType = SqlDbType.Char, Size=4},
                };
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), parameters.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. ab'c
        /// becomes ab''c. A null value comes back as null, which string concatenation then renders
        /// as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
