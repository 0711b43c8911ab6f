/*
 * Reads, adds, changes and removes rows of the DayMam table in a per-year database, and writes an
 * audit row for each tracked change. Most read methods build SQL text by concatenation, passing
 * each string value through Escape, and return the DataSet from BrirariaDbConnection or null when
 * anything throws. The write methods use SqlParameter lists instead. Delete, DeleteGroup and
 * Update read the affected rows first, because the old values are needed for the audit entry that
 * DbLog writes once the statement succeeds. Every method picks its database by passing the year to
 * CreatedWinkartDbYearName and using the result as the prefix in "db..DayMam"; lookups in Person,
 * MamType, City and PerUser use the shared DbName.
 */
using System.Data;
using System.Text;
using static WinKartWebService.Infrastructure.Entities.Entities;
using System.Collections.Generic;
using System.Data.SqlClient;
using System;
using WinKartWebService.Infrastructure.Common;


namespace WinKartWebService.Infrastructure.DAL
{
    public class DailyMission
    {
        /// <summary>
        /// Read once, when the type is first used, and shared by every method below as the database
        /// prefix for the Person, MamType, City and PerUser lookups. A change to the configured
        /// name needs a restart to take effect.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Doubles each single quote so that a quote inside a value stays part of the SQL string
        /// literal it is placed in, for example O'Neil becomes O''Neil. Null stays null, and
        /// concatenating null yields an empty literal ''.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns DayMam rows whose BEGINDATE..ENDDATE span overlaps the span bDate..eDate, with
        /// both ends counted. When perno is given, only that person's rows are returned. Returns
        /// null on any exception.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            // Resolved outside the try, so an exception while naming the year database reaches the
            // caller instead of producing null.
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + yearActual + "..DayMam ");

                // PERNO is trimmed on both sides of the comparison, so stored padding and padding
                // in the argument are both ignored. Each branch ends so that the overlap test can
                // be appended directly after it.
                if (!string.IsNullOrWhiteSpace(perno))
                {
                    sb.Append("Where Ltrim(Rtrim(PERNO)) ='" + Escape(perno.Trim()) + "' AND ");
                }
                else
                {
                    sb.Append("Where ");
                }

                // Two spans overlap unless one ends before the other begins. A row is dropped only
                // when it starts after eDate or ends before bDate. Dates are compared as strings,
                // so their text order must match their date order.
                sb.Append(
                    "NOT ( BEGINDATE > '" + Escape(eDate) + "' OR ENDDATE < '" + Escape(bDate) + "' ) "
                    );
                var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                return ds;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works like the overlap query above, but perno is required. When pageno has a value, the
        /// row with that page number is left out. A null perno throws on Trim, which is caught and
        /// returns null.
        /// </summary>
        public static DataSet Get(string perno, decimal? pageno, string bDate, string eDate, string year)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + yearActual + "..DayMam ");
                // The pageno part is added only when it has a value. It is written as a bare
                // number, not quoted and not escaped, because it is a decimal.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + Escape(perno.Trim()) + "' AND " + (pageno.HasValue ? "PAGENO != " + pageno + " AND " : string.Empty));
                sb.Append(
                    "NOT ( BEGINDATE > '" + Escape(eDate) + "' OR ENDDATE < '" + Escape(bDate) + "' ) "
                    );
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one screen of six rows matching the filters, together with the total page count
        /// and total row count through the out parameters. It runs two batches. The first counts
        /// the matches and works out the row-number window. The second numbers the matching rows
        /// and returns those inside the window. Only SqlException is caught: then both outs are 0
        /// and the result is null. Any other exception propagates.
        /// </summary>
        public static DataSet GetAllMorkhasiForUser(string userId, string year, string beginDate, string endDate, string fromPerno, string toPerno, string pernoFilter, string fromPageNo, string toPageNo, string pageNoFilter, string missionTypeId, string missionTypeFilter, int gridPageNumber, out int gridTotalPageCount, out int rowCount)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sb = new StringBuilder();

            try
            {
                // gridPageNumber is zero-based. The SQL page numbers are one-based, so 0 becomes
                // page 1.
                gridPageNumber++;
                // The page size is fixed at six rows in the SQL itself. It drives both the page
                // count and the row window.
                sb.Append("DECLARE @PageSize INT = 6");
                sb.Append(" DECLARE	@pageNumber INT =" + gridPageNumber);
                sb.Append(" DECLARE	@TotalPageCount INT");
                sb.Append(" DECLARE @recordCount INT");
                sb.Append(" DECLARE @StartId INT");
                sb.Append(" DECLARE @EndId INT ");

                // Counts the rows the second batch will number. The two WHERE clauses must stay
                // identical, or the page count and the returned rows will disagree.
                sb.Append("SELECT @recordCount = COUNT(*) FROM " + yearActual + "..DayMam AS M ");
                sb.Append("Where (BeginDate >= '" + Escape(beginDate) + "') And (EndDate <= '" + Escape(endDate) + "') ");
                // In each filter pair, the range or equality test applies only when its flag is
                // not 0. When pernoFilter is '0', the 0 = '0' term is true and the PerNo bounds
                // are ignored. SQL Server converts the quoted flag to a number for this test, so a
                // flag that is not numeric raises a SqlException.
                sb.Append("And ((PerNo >= '" + Escape(fromPerno) + "') Or (0 = '" + Escape(pernoFilter) + "')) ");
                sb.Append("And ((PerNo <= '" + Escape(toPerno) + "') Or (0 = '" + Escape(pernoFilter) + "')) ");
                sb.Append("And ((PageNo >= '" + Escape(fromPageNo) + "') Or (0 = '" + Escape(pageNoFilter) + "')) ");
                sb.Append("And ((PageNo <= '" + Escape(toPageNo) + "') Or (0 = '" + Escape(pageNoFilter) + "')) ");
                sb.Append("And ((Type = '" + Escape(missionTypeId) + "') Or (0 = '" + Escape(missionTypeFilter) + "')) ");
                // Restricts access by PerUser. If userId has any PerUser rows, only the PERNOs
                // listed there for that user pass. If it has none, the second branch is true and
                // no person restriction applies.
                sb.Append(" AND ((( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) != 0 AND Ltrim(Rtrim(PERNO)) IN (SELECT PERNO FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' )) OR ");
                sb.Append("(( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) = 0 )) ");

                // Rounds the page count up by integer division. With 13 rows, 13/6+1 = 3 and 13%6
                // = 1, so there are 3 pages. With 12 rows, 12/6+1 = 3, and the IF below drops it
                // to 2. With 0 rows the count becomes 0.
                sb.Append("SELECT @TotalPageCount = @recordCount / @PageSize + 1 ");
                sb.Append("IF ((@recordCount % @PageSize) = 0) SET @TotalPageCount = @TotalPageCount -1 ");
                // A requested page beyond the last one falls back to page 1. With 0 rows, any page
                // is beyond the count of 0, so the window is rows 1 to 6 and the second query
                // returns nothing.
                sb.Append("IF (@pageNumber > @TotalPageCount) SELECT @pageNumber = 1 ");

                // Converts the page into a window of row numbers. Page 2 gives StartId (2-1)*6+1 =
                // 7 and EndId 7+6-1 = 12.
                sb.Append("SELECT @StartId = (@PageNumber - 1) * @PageSize + 1 ");
                sb.Append("SELECT @EndId = @StartId + @PageSize -1 ");

                sb.Append("SELECT @StartId AS StartId, @EndId AS EndId,  @TotalPageCount AS TotalPageCount, @recordCount AS recordCount");

                // The last SELECT of the batch returns a single row in the fixed column order
                // StartId, EndId, TotalPageCount, recordCount. The indexes used below depend on
                // that order.
                var dt = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()).Tables[0];
                gridTotalPageCount = Convert.ToInt32(dt.Rows[0][2]);
                rowCount = Convert.ToInt32(dt.Rows[0][3]);

                // The builder is reused for the data query, and the window values stay in dt for
                // the final BETWEEN.
                sb.Clear();
                sb.Append("with PagedTable as (");
                // Rows are numbered by PERNO and then BEGINDATE. The window therefore holds the
                // same slice the count assumed, as long as the data does not change between the
                // two batches.
                sb.Append("SELECT *,ROW_NUMBER() OVER(ORDER BY PERNO, BEGINDATE asc) AS RowNumber, ");
                // Adds display columns by correlated lookup. FullName joins trimmed LastName and
                // FirstName with " - ". TypeName and CityName come from MamType and City by code.
                // A missing match yields NULL, not a dropped row.
                sb.Append("(Select RTrim(LastName) + ' - ' + RTrim(FirstName) From " + DbName + "..Person As P Where P.PerNo = M.PerNo) As FullName, ");
                sb.Append("( SELECT Name FROM " + DbName + "..MamType AS mt WHERE m.Type = mt.Code ) AS TypeName, ");
                sb.Append("( SELECT Name FROM " + DbName + "..City AS c WHERE c.Code = m.City ) AS CityName ");
                sb.Append("FROM " + yearActual + "..DayMam AS m ");
                sb.Append("WHERE ( BeginDate >= '" + Escape(beginDate) + "' ) AND ( EndDate <= '" + Escape(endDate) + "' ) AND ");
                sb.Append("( ( PerNo >= '" + Escape(fromPerno) + "' ) OR ( 0 = '" + Escape(pernoFilter) + "' ) ) AND ");
                sb.Append("( ( PerNo <= '" + Escape(toPerno) + "' ) OR ( 0 = '" + Escape(pernoFilter) + "' ) ) AND ");
                sb.Append("( ( PageNo >= '" + Escape(fromPageNo) + "' ) OR ( 0 = '" + Escape(pageNoFilter) + "' ) ) AND ");
                sb.Append("( ( PageNo <= '" + Escape(toPageNo) + "' ) OR ( 0 = '" + Escape(pageNoFilter) + "' ) ) AND ");
                sb.Append("( ( Type = '" + Escape(missionTypeId) + "' ) OR ( 0 = '" + Escape(missionTypeFilter) + "' )) AND ");
                sb.Append("((( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) != 0 AND Ltrim(Rtrim(PERNO)) IN (SELECT PERNO FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' )) OR ");
                sb.Append("(( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) = 0 ))) ");                

                // The window bounds are inserted as plain numbers taken from the first batch.
                // BETWEEN includes both ends, so a page holds exactly six rows except possibly the
                // last.
                sb.Append("SELECT * FROM PagedTable WHERE RowNumber BETWEEN " + dt.Rows[0][0] + " AND " + dt.Rows[0][1]);

                var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                return ds;

            }
            catch (global::System.Data.SqlClient.SqlException)
            {
                // Out parameters must be set on every path. On a SQL error the caller sees no
                // pages and no rows.
                gridTotalPageCount = 0;
                rowCount = 0;
                return null;
            }
        }

        /// <summary>
        /// Runs the same filters and PerUser restriction as the paged overload, but returns every
        /// matching row with the FullName, TypeName and CityName columns, sorted by PERNO and
        /// BEGINDATE. Returns null if the query throws.
        /// </summary>
        public static DataSet GetAllMorkhasiForUser(string userId, string year, string beginDate, string endDate, string fromPerno, string toPerno, string pernoFilter, string fromPageNo, string toPageNo, string pageNoFilter, string missionTypeId, string missionTypeFilter)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sb = new StringBuilder();

            // FullName here trims both sides of LastName and FirstName, while the paged overload
            // trims only the right side.
            sb.Append("SELECT *, ( SELECT LTRIM(RTRIM(LastName)) + ' - ' + LTRIM(RTRIM(FirstName)) ");
            sb.Append("FROM " + DbName + "..Person AS p ");
            sb.Append("WHERE p.Perno = m.Perno ) AS FullName, ");
            sb.Append("( SELECT Name FROM " + DbName + "..MamType AS mt WHERE m.Type = mt.Code ) AS TypeName, ");
            sb.Append("( SELECT Name FROM " + DbName + "..City AS c WHERE c.Code = m.City ) AS CityName ");
            sb.Append("FROM " + yearActual + "..DayMam AS m ");
            sb.Append("WHERE ( BeginDate >= '" + Escape(beginDate) + "' ) AND ( EndDate <= '" + Escape(endDate) + "' ) AND ");
            sb.Append("( ( PerNo >= '" + Escape(fromPerno) + "' ) OR ( 0 = '" + Escape(pernoFilter) + "' ) ) AND ");
            sb.Append("( ( PerNo <= '" + Escape(toPerno) + "' ) OR ( 0 = '" + Escape(pernoFilter) + "' ) ) AND ");
            sb.Append("( ( PageNo >= '" + Escape(fromPageNo) + "' ) OR ( 0 = '" + Escape(pageNoFilter) + "' ) ) AND ");
            sb.Append("( ( PageNo <= '" + Escape(toPageNo) + "' ) OR ( 0 = '" + Escape(pageNoFilter) + "' ) ) AND ");
            sb.Append("( ( Type = '" + Escape(missionTypeId) + "' ) OR ( 0 = '" + Escape(missionTypeFilter) + "' ) ) AND ");
            // This compares m.PERNO without trimming, unlike the paged overload. A PERNO stored
            // with padding must match the PerUser value exactly.
            sb.Append("((( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) != 0 AND m.PERNO IN (SELECT PERNO FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' )) OR ");
            sb.Append("(( SELECT COUNT(*) code FROM " + DbName + "..PerUser WHERE Code = '" + Escape(userId) + "' ) = 0 )) "); 
            // The SQL is fully built before the try, so only the database call is guarded by the
            // null return.
            sb.Append("ORDER BY PERNO, BEGINDATE");
            try
            {
                var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                return ds;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one person's rows whose span touches bDate..eDate. It differs from the overlap
        /// query only at the upper end, as the branch below shows. A null perno throws and the
        /// method returns null.
        /// </summary>
        public static DataSet GetAll(string perno, string bDate, string eDate, string year)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + yearActual + "..DayMam ");
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + Escape(perno.Trim()) + "' AND ");

                // For a single-day range (bDate equal to eDate), a row that starts on that day is
                // included. For a longer range, a row starting exactly on eDate is left out. The
                // end test below stays inclusive in both cases.
                if (eDate == bDate)
                    sb.Append("BEGINDATE <= '" + Escape(eDate) + "' ");
                else
                    sb.Append("BEGINDATE < '" + Escape(eDate) + "' ");

                sb.Append("AND ENDDATE >= '" + Escape(bDate) + "'");

                var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                return ds;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the largest PAGENO currently in the year's DayMam table. The value is not
        /// incremented. Any exception, including one from the conversion, gives 0.
        /// </summary>
        public static int GetNewPageNo(string year)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var sb = new StringBuilder();
            sb.Append("SELECT Max(PAGENO) ");
            sb.Append("FROM " + yearActual + "..DayMam");
            try
            {
                // The scalar result is converted with Convert.ToInt32, so a fractional PAGENO
                // would be rounded.
                var retVal = Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
                return retVal;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns how many DayMam rows in the year share this page number, across all people. It
        /// returns 0 on any exception, the same value as when no row has that page number.
        /// </summary>
        public static int IsPageInGroup(decimal pageno, string year, string userId)
        {
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var sb = new StringBuilder();
            sb.Append("SELECT Count(*) ");
            sb.Append("FROM " + yearActual + "..DayMam m ");
            // The decimal is written as a quoted literal, and SQL Server converts it back for the
            // PAGENO comparison.
            sb.Append("WHERE PAGENO = '" + pageno + "'");
            try
            {
                var retVal = Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
                return retVal;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the rows for one person and one page number. Delete and Update use it to capture
        /// old values before they change the data. A null perno makes this return null.
        /// </summary>
        public static DataSet Get(string perno, string pageno, string year)
        {

            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {

                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + yearActual + "..DayMam ");
                // pageno arrives as text. Callers pass decimal?.ToString(), so a null page number
                // becomes an empty literal.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + Escape(perno.Trim()) + "' AND PAGENO = '" + Escape(pageno) + "' ");

                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every row with this page number, regardless of person. DeleteGroup uses it to
        /// capture all the rows it is about to remove.
        /// </summary>
        public static DataSet GetByPageNo(string pageno, string year)
        {

            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {

                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + yearActual + "..DayMam ");
                sb.Append("WHERE PAGENO = '" + Escape(pageno) + "' ");

                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts the distinct page numbers on rows for this person whose span includes the given
        /// date, looking in AskMission, DayMam and Mission. Nothing here is caught, so database and
        /// parse errors reach the caller.
        /// </summary>
        public static int GetMissionCountForOneDay(string perno, string date)
        {

            // An empty year string is passed, so the database is whatever CreatedWinkartDbYearName
            // returns for "".
            var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName("");
            var sb = new StringBuilder();
            // UNION removes duplicates, so a page number found in two of the tables, or twice in
            // one, counts only once. If DayMam has page 5 and Mission has pages 5 and 7, the count
            // is 2.
            sb.Append(" select count(*) as countMission from ( ");
            sb.Append(" (select pageNo from " + yearActual + "..AskMission where perno ='" + Escape(perno) + "' and BeginDate <= '" + Escape(date) + "' and EndDate >= '" + Escape(date) + "') ");
            sb.Append(" union (select pageNo from " + yearActual + "..DayMam where perno = '" + Escape(perno) + "' and BeginDate <= '" + Escape(date) + "' and EndDate >= '" + Escape(date) + "') ");
            sb.Append(" union (select pageNo from " + yearActual + "..Mission where perno = '" + Escape(perno) + "' and BeginDate <=  '" + Escape(date) + "' and EndDate >=  '" + Escape(date) + "') ) as result");
            // The scalar is parsed with int.Parse, so the helper's result must be numeric text.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
        }

        /// <summary>
        /// Deletes one person's row for one page number and logs it as action 3. Returns true only
        /// when the delete helper reports success. If the row cannot be read first, dt.Rows[0]
        /// throws and the method returns false without deleting anything.
        /// </summary>
        public static bool Delete(decimal? pageNo, string personId, string year, string userId)
        {
            try
            {
                var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("DELETE FROM " + yearActual + "..DayMam ");
                // This statement is parameterised, unlike the reads above. PERNO is trimmed in SQL
                // and personId is trimmed in C#, so padding on either side does not matter.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = @perno AND PAGENO = @pageno");
                var sqlParameter = new List<SqlParameter>
                                   {
                                       new SqlParameter {ParameterName = "perno", Value = personId.Trim()},
                                       new SqlParameter {ParameterName = "pageno", Value = pageNo}
                                   };

                // The row is read before the delete because it no longer exists afterwards, and
                // its values go into the log as the old state. Only the first matching row is
                // used.
                var dt = Get(personId, pageNo.ToString(), year).Tables[0];
                // Empty CITY or TYPE becomes 0 and empty LOCATION becomes an empty string. This
                // way the log gets a number or a string instead of a conversion failure.
                var bc = new Mission()
                {
                    PerNo = personId,
                    PageNo = pageNo,
                    BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                    City = string.IsNullOrEmpty(dt.Rows[0]["CITY"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["CITY"].ToString()),
                    EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                    Descript = dt.Rows[0]["Descript"].ToString(),
                    RecDate = dt.Rows[0]["ISSUEDATE"].ToString(),
                    Location = string.IsNullOrEmpty(dt.Rows[0]["LOCATION"].ToString()) ? string.Empty : dt.Rows[0]["LOCATION"].ToString(),
                    Type = string.IsNullOrEmpty(dt.Rows[0]["TYPE"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["TYPE"].ToString()),

                };
                // The log row is written only when the helper reports success. A false result
                // skips logging and falls through to return false.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray()))
                {

                    // ActionType 3 is the code used here for deletions. Insert uses 1 and Update
                    // uses 2.
                    var logDbParameter = new LogDbParameters
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 3,
                        RecYear = year
                    };

                    // For a deletion the new side is a blank Mission and the old side is the
                    // removed row. DbLog writes its first argument to the _N columns and its
                    // second to the plain columns.
                    DbLog(new Mission() { BeginDate = string.Empty, City = null, Descript = string.Empty, EndDate = string.Empty, Location = string.Empty, RecDate = string.Empty, PageNo = null, PerNo = string.Empty, Type = 0 }, bc, logDbParameter);
                    return true;
                }    
            }
            catch (Exception)
            {
                // Any failure, including one while reading the row before the delete, is reported
                // as false.
                return false;
            }
        return false;
        }

        /// <summary>
        /// Deletes every row with this page number, for all people, and writes one log entry per
        /// deleted row with action 3. Returns false if the delete does not succeed or anything
        /// throws.
        /// </summary>
        public static bool DeleteGroup(decimal? pageNo, string userId, string year)
        {
            try
            {
                var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("DELETE FROM " + yearActual + "..DayMam ");
                sb.Append("WHERE PAGENO = @pageno");
                var sqlParameter = new List<SqlParameter>
                                   {                                       
                                       new SqlParameter {ParameterName = "pageno", Value = pageNo}
                                   };

                // Every row with the page number is read first, because after the delete there is
                // nothing left to log.
                var dt = GetByPageNo(pageNo.ToString(), year).Tables[0];

                // Log entries are written only after a successful delete. A log failure inside
                // DbLog is swallowed, so the method still returns true.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray()))
                {

                    var logDbParameter = new LogDbParameters
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 3,
                        RecYear = year
                    };
                    // One audit row is written per deleted row, each sharing the same user, date,
                    // time and action type. No rows read means no log entries are written.
                    foreach (DataRow row in dt.Rows)
                    {
                        // Unlike Delete, PERNO and PAGENO come from each row rather than from the
                        // arguments, because the rows can belong to different people.
                        var bc = new Mission()
                        {
                            PerNo = row["PERNO"].ToString(),
                            PageNo = Convert.ToDecimal(row["PAGENO"].ToString()),
                            BeginDate = row["BEGINDATE"].ToString(),
                            City = string.IsNullOrEmpty(row["CITY"].ToString()) ? 0 : Convert.ToDecimal(row["CITY"].ToString()),
                            EndDate = row["ENDDATE"].ToString(),
                            Descript = row["Descript"].ToString(),
                            RecDate = row["ISSUEDATE"].ToString(),
                            Location = string.IsNullOrEmpty(row["LOCATION"].ToString()) ? string.Empty : row["LOCATION"].ToString(),
                            Type = string.IsNullOrEmpty(row["TYPE"].ToString()) ? 0 : Convert.ToDecimal(row["TYPE"].ToString())
                        };
                        DbLog(new Mission() { BeginDate = string.Empty, City = null, Descript = string.Empty, EndDate = string.Empty, Location = string.Empty, RecDate = string.Empty, PageNo = null, PerNo = string.Empty, Type = 0 }, bc, logDbParameter);
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts one row without writing a log entry. Null Descript and Location are stored as
        /// NULL through DBNull.Value, and a null City is sent as a typed decimal NULL. Returns
        /// false on any exception.
        /// </summary>
        public static bool Insert(Mission mis, string year)
        {
            try
            {
                var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + yearActual + "..DayMam ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [ENDDATE], [Descript], [ISSUEDATE], [TYPE], [LOCATION], [CITY] ) ");
                sb.Append("VALUES ( @pageno, @perno, @beginDate, @endDate, @descript, @recDate, @type, @location, @city )");
                var sqlParameter = new List<SqlParameter>
                                   {
                                       new SqlParameter {ParameterName = "pageno", Value = mis.PageNo},
                                       new SqlParameter {ParameterName = "perno", Value = mis.PerNo},
                                       new SqlParameter {ParameterName = "beginDate", Value = mis.BeginDate},
                                       new SqlParameter {ParameterName = "endDate", Value = mis.EndDate},
                                       new SqlParameter {ParameterName = "descript", Value = (object)mis.Descript ?? DBNull.Value},
                                       new SqlParameter {ParameterName = "recDate", Value = mis.RecDate},
                                       new SqlParameter {ParameterName = "type", Value = mis.Type},
                                       new SqlParameter {ParameterName = "location", Value = (object)mis.Location ?? DBNull.Value},
                                       new SqlParameter
                                       {
                                           ParameterName = "city",
                                           SqlDbType = SqlDbType.Decimal,
                                           Value = (object)mis.City ?? DBNull.Value
                                       }
                                   };
                // The result is whatever the helper reports for the insert.
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one row and, on success, logs it as action 1. Descript and Location are passed
        /// as they are, without the DBNull mapping used by the overload above.
        /// </summary>
        public static bool Insert(Mission mis, string year, string userId)
        {
            try
            {
                var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + yearActual + "..DayMam ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [ENDDATE], [Descript], [ISSUEDATE], [TYPE], [LOCATION], [CITY] ) ");
                sb.Append("VALUES ( @pageno, @perno, @beginDate, @endDate, @descript, @recDate, @type, @location, @city )");
                var sqlParameter = new List<SqlParameter>
                                   {
                                       new SqlParameter {ParameterName = "pageno", Value = mis.PageNo},
                                       new SqlParameter {ParameterName = "perno", Value = mis.PerNo},
                                       new SqlParameter {ParameterName = "beginDate", Value = mis.BeginDate},
                                       new SqlParameter {ParameterName = "endDate", Value = mis.EndDate},
                                       new SqlParameter {ParameterName = "descript", Value = mis.Descript},
                                       new SqlParameter {ParameterName = "recDate", Value = mis.RecDate},
                                       new SqlParameter {ParameterName = "type", Value = mis.Type},
                                       new SqlParameter {ParameterName = "location", Value = mis.Location},
                                       new SqlParameter
                                       {
                                           ParameterName = "city",
                                           SqlDbType = SqlDbType.Decimal,
                                           Value = (object)mis.City ?? DBNull.Value
                                       }
                                   };
                // Only City gets an explicit null mapping here.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray()))
                {
                    var logDbParameter = new LogDbParameters
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 1,
                        RecYear = year
                    };

                    // There is no old state for an insert. DbLog replaces the null second argument
                    // with a blank Mission, so the plain log columns get empty values.
                    DbLog(mis, null, logDbParameter);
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
        /// Updates the row found by mis.PageNo and oldPerno, so the person number itself can be
        /// changed. On success, the new values and the row as it was before are logged as action 2.
        /// </summary>
        public static bool Update(Mission mis, string oldPerno, string year, Mission oldMis, string userId)
        {
            try
            {
                var yearActual = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sb = new StringBuilder();
                sb.Append("UPDATE " + yearActual + "..DayMam SET ");
                sb.Append("PERNO = @perno, BEGINDATE = @beginDate, endDate = @endDate, ");
                sb.Append("Descript = @descript, ISSUEDATE = @recDate, TYPE = @type, LOCATION = @location, CITY = @city  ");
                // The page number is the key, and the old person number must be used to find the
                // row. Passing the new PERNO here would match nothing once the person changes.
                sb.Append("WHERE PAGENO = @pageno AND Ltrim(Rtrim(PERNO)) = @oldPerno");
                var sqlParameter = new List<SqlParameter>
                                   {
                                       new SqlParameter {ParameterName = "pageno", Value = mis.PageNo},
                                       new SqlParameter {ParameterName = "perno", Value = mis.PerNo},
                                       new SqlParameter {ParameterName = "beginDate", Value = mis.BeginDate},
                                       new SqlParameter {ParameterName = "endDate", Value = mis.EndDate},
                                       new SqlParameter {ParameterName = "descript", Value = mis.Descript},
                                       new SqlParameter {ParameterName = "recDate", Value = mis.RecDate},
                                       new SqlParameter {ParameterName = "type", Value = mis.Type},
                                       new SqlParameter
                                       {
                                           ParameterName = "city",
                                           SqlDbType = SqlDbType.Decimal,
                                           Value = (object)mis.City ?? DBNull.Value
                                       },
                                       new SqlParameter {ParameterName = "location", Value = mis.Location},
                                       new SqlParameter {ParameterName = "oldPerno", Value = oldPerno}
                                   };

                // The current row is read through oldMis before the update runs. If it is not
                // found, dt.Rows[0] throws and the method returns false without updating.
                var dt = Get(oldMis.PerNo, oldMis.PageNo.ToString(), year).Tables[0];
                var bc = new Mission()
                {
                    PerNo = oldMis.PerNo,
                    PageNo = oldMis.PageNo,
                    BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                    City = string.IsNullOrEmpty(dt.Rows[0]["CITY"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["CITY"].ToString()),
                    EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                    Descript = dt.Rows[0]["Descript"].ToString(),
                    RecDate = dt.Rows[0]["ISSUEDATE"].ToString(),
                    Location = string.IsNullOrEmpty(dt.Rows[0]["LOCATION"].ToString()) ? string.Empty : dt.Rows[0]["LOCATION"].ToString(),
                    Type = string.IsNullOrEmpty(dt.Rows[0]["TYPE"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["TYPE"].ToString())
                };

                // The log entry depends on the update reporting success. Otherwise the method
                // returns false.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray()))
                {
                    var logDbParameter = new LogDbParameters
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 2,
                        RecYear = year
                    };
                    // mis fills the _N (new) columns and bc, the row as read before the update,
                    // fills the plain (old) columns.
                    DbLog(mis, bc, logDbParameter);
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
        /// Writes one row to BRIRARIALog..DayMam_Log. The _N columns come from mis and the plain
        /// columns come from oldMis, plus who made the change, when, the action type and the year.
        /// Every exception is swallowed and the helper's result is ignored, so logging never
        /// changes what the caller returns.
        /// </summary>
        private static void DbLog(Mission mis, Mission oldMis, LogDbParameters logDbParameters)
        {

            try
            {
                var sb = new StringBuilder();
                // The log table is named with a fixed database, not the per-year name, so entries
                // for all years go to the same table.
                sb.Append("INSERT INTO BRIRARIALog..DayMam_Log ");
                sb.Append(
                    "( [PAGENO_N], [PERNO_N], [BEGINDATE_N], [CITY_N], [Descript_N], [ENDDATE_N], [ISSUEDATE_N], [LOCATION_N], [TYPE_N], [PAGENO], [PERNO], [BEGINDATE], [CITY], [Descript], [ENDDATE], [ISSUEDATE], [LOCATION], [TYPE] , [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                sb.Append(
                    "VALUES (@pageno_N, @perno_N, @beginDate_N, @city_N, @descript_N, @endDate_N,  @issueDate_N, @location_N ,@type_N, @pageno, @perno, @beginDate, @city, @descript, @endDate, @issueDate, @location, @type, @usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");
                // A null old state, as Insert passes it, is replaced by blanks: empty strings,
                // null PageNo and City, and Type 0. This keeps the parameter list below free of
                // null checks on oldMis.
                if (oldMis == null)
                {
                    oldMis = new Mission
                    {
                        PageNo = null,
                        PerNo = string.Empty,
                        BeginDate = string.Empty,
                        EndDate = string.Empty,
                        Descript = string.Empty,
                        RecDate = string.Empty,
                        City = null,
                        Location = string.Empty,
                        Type = 0
                    };
                }
                // Char parameters carry a Size that caps how many characters are sent for each
                // column. A PerNo longer than 10 or a Location longer than 30 would be cut to that
                // length.
                var sqlParameter = new List<SqlParameter>
                                   {
                                       new SqlParameter
                                       {
                                           // Null PageNo and City become DBNull with the Decimal
                                           // type set, so the NULL still has a SQL type.
                                           ParameterName = "pageno_N",
                                           Value = (object)mis.PageNo ?? DBNull.Value,
                                           SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "perno_N",
                                           Value = mis.PerNo,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 10
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "beginDate_N",
                                           Value = mis.BeginDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "city_N",
                                           Value = (object)mis.City ?? DBNull.Value,
                                           SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "endDate_N",
                                           Value = mis.EndDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "descript_N",
                                           Value = mis.Descript,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 10
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "issueDate_N",
                                           Value = mis.RecDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "location_N",
                                           Value = mis.Location,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 30
                                       },
                                       new SqlParameter {ParameterName = "type_N", Value = mis.Type},
                                       new SqlParameter
                                       {
                                           ParameterName = "pageno",
                                           Value = (object)oldMis.PageNo ?? DBNull.Value,
                                           SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "perno",
                                           Value = oldMis.PerNo,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 10
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "beginDate",
                                           Value = oldMis.BeginDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "city",
                                           Value = (object)oldMis.City ?? DBNull.Value,
                                           SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "endDate",
                                           Value = oldMis.EndDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "descript",
                                           Value = oldMis.Descript,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 10
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "issueDate",
                                           Value = oldMis.RecDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 5
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "location",
                                           Value = oldMis.Location,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 30
                                       },
                                       new SqlParameter {ParameterName = "type", Value = oldMis.Type},
                                       new SqlParameter
                                       {
                                           ParameterName = "usercode",
                                           Value = logDbParameters.UserCode,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 3
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "actiondate",
                                           Value = logDbParameters.ActionDate,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 8
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "actiontime",
                                           Value = logDbParameters.ActionTime,
                                           SqlDbType = SqlDbType.Char,
                                           Size = 8
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "actiontype",
                                           Value = logDbParameters.ActionType,
                                           SqlDbType = SqlDbType.Decimal
                                       },
                                       new SqlParameter
                                       {
                                           ParameterName = "recyear",
                                           Value = logDbParameters.RecYear,
                                           SqlDbType = SqlDbType.Char
                                           ,
                                           Size = 4
                                       }
                                   };

                // The helper's return value is not checked. A failed log write leaves no trace for
                // the caller.
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter.ToArray());
            }
            catch
            {

            }
        }

    }
}
