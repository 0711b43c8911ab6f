/*
 * Reads calendar-item rows into DataSets through three Get overloads. Each overload builds T-SQL
 * text by concatenation and passes it to BrirariaDbConnection.BrirariaExecuteReader. Each overload
 * turns the year argument into a year-specific database name, and the first also joins tables in
 * the base database named by DbName, using the database..table form. Every filter value passes
 * through EscapeSql before it is quoted into the text. Any exception inside the try block is
 * returned as a null DataSet instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace WinKartWebService.Infrastructure.DAL
{
    public class CalItem
    {
        /// <summary>
        /// DbName is read once, when the class is first used, so later changes to the connection
        /// settings do not reach these queries.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal it is placed in;
        /// for example, O'Neil becomes O''Neil. Null comes back unchanged, and concatenating null
        /// into the query produces the empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static DataSet Get(string perno, string date, string fromDate, string toDate, string year)
        {
            // The year database name is resolved outside the try, so an exception here reaches the
            // caller instead of becoming a null result.
            var yearDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                // Each date and time pair is joined with ' - ' into one text column. Under SQL
                // Server's default null handling, a NULL part makes the whole joined value NULL.
                sb.Append("SELECT ci.DBeginDate, (ci.EBeginDate + ' - ' + ci.EBeginTime) AS BE, ");
                sb.Append("(ci.DBeginDate + ' - ' + ci.DBeginTime) AS BW, (ci.BBeginDate + ' - ' + ci.BBeginTime) AS BB, ");
                sb.Append("(ci.BEndDate + ' - ' + ci.BEndTime) AS EB, (ci.DEndDate + ' - ' + ci.DEndTime) As EW, ");
                sb.Append("(ci.EEndDate + ' - ' + ci.EEndTime) AS EE, ");
                sb.Append("(ci.EndDate + ' - ' + ci.EndTime) AS ED, ci.Holiday, wg.Name AS WGName, c.Name AS CName ");

                // PrjRule drives the query. The left joins keep each matching rule row even when
                // no work group, calendar item or calendar matches it.
                sb.Append("FROM " + yearDbName + "..PrjRule pj ");
                sb.Append("LEFT OUTER JOIN " + DbName + "..WorkGrp wg ON wg.Code = pj.WORKGROUP ");
                sb.Append("LEFT OUTER JOIN " + yearDbName + "..CalItem ci ON ci.CalCode = wg.CalCode ");
                sb.Append("LEFT OUTER JOIN " + DbName + "..Calendar c ON c.Code = ci.CalCode ");

                // The rule must be active on date: its BeginDate is on or before date and its
                // EndDate on or after it, so a rule that ends on date itself still matches.
                sb.Append("WHERE pj.BeginDate <= '" + EscapeSql(date) + "' AND pj.EndDate >= '" + EscapeSql(date) + "' AND ");
                // Both sides of the personnel number are trimmed, so padding in the column or the
                // argument does not block a match. A null perno throws here, and the method then
                // returns null. The IS NULL branch keeps rule rows whose join found no calendar
                // item; the date range alone would drop them.
                sb.Append("Ltrim(Rtrim(pj.PerNo)) = '" + EscapeSql(perno.Trim()) + "' AND ( ( ci.DBeginDate >= '" + EscapeSql(fromDate) + "' AND ci.DBeginDate <= '" + EscapeSql(toDate) + "' ) OR (ci.DBeginDate IS NULL))");
                
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                // Null means any failure, which is different from an empty DataSet, so callers
                // must check for null before using the result.
                return null;
            }
        }

        /// <summary>
        /// Returns the items of one calendar whose EBEGINDATE equals date exactly. Each text column
        /// is LTRIMmed and aliased back to its own name, so leading spaces go but the result keeps
        /// the table's column names. Here date comes before calCode, the reverse of the
        /// four-argument overload.
        /// </summary>
        public static DataSet Get(string date, string calCode, string year)
        {
            var yearDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT CALCODE, LTRIM(DBEGINDATE) DBEGINDATE, LTRIM(BBEGINDATE) BBEGINDATE, LTRIM(BBEGINTIME) BBEGINTIME, ");
                sb.Append("LTRIM(BENDDATE) BENDDATE, LTRIM(BENDTIME) BENDTIME, LTRIM(DBEGINTIME) DBEGINTIME, LTRIM(DENDDATE) DENDDATE, ");
                sb.Append("LTRIM(DENDTIME) DENDTIME, LTRIM(EBEGINTIME) EBEGINTIME, LTRIM(EBEGINDATE) EBEGINDATE, LTRIM(EENDDATE) EENDDATE, ");
                sb.Append("LTRIM(EENDTIME) EENDTIME, LTRIM(ENDDATE) ENDDATE, LTRIM(ENDTIME) ENDTIME, HOLIDAY ");
                sb.Append("FROM " + yearDbName + "..CalItem ");
                sb.Append("WHERE CALCODE = '" + EscapeSql(calCode) + "' AND EBEGINDATE = '" + EscapeSql(date) + "'");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all columns for items of calCode that lie wholly inside the range: they begin on
        /// or after bDate and end on or before eDate. An item that starts inside the range but ends
        /// after eDate is left out. Only the argument count separates this overload from the
        /// three-string one.
        /// </summary>
        public static DataSet Get(string calCode, string bDate, string eDate, string year)
        {
            var yearDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Clear();
                sb.Append("SELECT * FROM " + yearDbName + "..CalItem ");
                sb.Append("WHERE DBEGINDATE >= '" + EscapeSql(bDate) + "' AND DENDDATE <= '" + EscapeSql(eDate) + "' AND ");
                sb.Append("CALCODE = '" + EscapeSql(calCode) + "'");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }
    }
}
