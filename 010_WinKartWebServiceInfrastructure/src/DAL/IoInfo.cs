/*
 * Reads and writes attendance data for the web service: each method builds T-SQL text, binds
 * caller values as SqlParameters through CreateParameters, and runs it through the shared
 * connection helper, which hands back a DataSet, a scalar or a bool. Most reads go to a per-year
 * database whose name comes from CreatedWinkartDbYearName, while Person, ClockDmp and webClockDmp
 * are read from the fixed database held in DbName. The paged reports run their filtered query once
 * to count rows and check the sort column, then run it again wrapped in two CTEs that number the
 * rows and cut out one page. PersonIoInfo and GetPersonMergeIo split a date range over one or two
 * year databases, then reshape the rows into view objects, PersonIoInfo by way of
 * AddReuestedPagesCountToIoInfo. Many methods turn a SqlException, or any exception, into null, an
 * empty string or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web.Security;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;
using BrirariaUtility = Briraria.WebKart.Domain.BrirariaUtility;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// Holds only static members, and its one piece of shared state is DbName, so calls don't
    /// depend on each other's order; getKardNo is called only from inside GetClockDmp and the
    /// clock-dump Insert.
    /// </summary>
    public class IoInfo
    {
        /// <summary>
        /// Resolved once when the type is initialized and kept for the life of the process, so
        /// later changes to the connection settings don't reach it; it names the database for
        /// Person, ClockDmp and webClockDmp, as opposed to the per-year name each method derives
        /// from its year argument.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Returns every IOInfo column for one person, or for everyone when employeeId is null or
        /// empty, from the year database chosen by year. A record qualifies only if both BEGINDATE
        /// and ENDDATE are set, BEGINDATE &gt;= fromDate and ENDDATE &lt;= toDate, so a record that
        /// starts inside the range but ends after toDate, or is still open with an empty ENDDATE,
        /// is left out. A SqlException gives null; other exceptions reach the caller.
        /// </summary>
        public static DataSet GetIo(string employeeId, string fromDate, string toDate, string year)
        {
            // Computed before the try block, so anything the name lookup throws is not turned into
            // null here.
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            try
            {
                // The database name is joined into the text because SQL Server can't take a
                // database or object name as a parameter; only the filter values below are bound.
                selectCommand.Append("Select * From " + dbName + "..IOInfo ");
                if (!string.IsNullOrEmpty(employeeId))
                {
                    // Both sides are trimmed, the column by Ltrim(Rtrim) and the argument by
                    // Trim() in the values, so a stored ' 1024 ' matches an argument of '1024 '.
                    // With a person, rows sort by PERNO first; the else branch sorts only by date
                    // and time.
                    selectCommand.Append("Where Ltrim(Rtrim(PERNO)) = @perno ");
                    // The NOT NULL and <> '' checks sit before the range test so blank dates never
                    // pass. The comparisons are on text, so fromDate and toDate must use the same
                    // zero-padded, fixed-width layout as the stored columns; as text, '9' sorts
                    // after '10'.
                    selectCommand.Append("AND  (NOT(BEGINDATE is null) AND BEGINDATE <> '' AND BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(ENDDATE is null) AND ENDDATE <> '' AND ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by PERNO, BeginDate, BeginTime");
                }
                else
                {
                    selectCommand.Append("WHERE (NOT(BEGINDATE is null) AND BEGINDATE <> '' AND BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(ENDDATE is null) AND ENDDATE <> '' AND ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by BeginDate, BeginTime");
                }
                // @perno is bound in both branches; when employeeId is null or empty it holds ''
                // and the else-branch text never refers to it. fromDate and toDate are passed as
                // given, and a null one reaches CreateParameters, which binds ''.
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(employeeId) ? string.Empty : employeeId.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate }
                };
                // The helper's DataSet is returned as it comes, and callers read it by the IOInfo
                // column names.
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch (SqlException ex)
            {
                // Callers must test for null; any SqlException, whether from the query or from the
                // connection, ends here the same way.
                return null;
            }
        }

        private static string getKardNo(string perno)
        {
            try
            {

                StringBuilder getKardNoQry = new StringBuilder();
                getKardNoQry.Append("SELECT Person.PERNO,prjrule.KARTNO ");
                // The database name is read through NewConnectionObject on every call here, not
                // from the cached DbName field.
                getKardNoQry.Append("FROM " + BrirariaDbConnection.NewConnectionObject.WinKartDBname + "..Person ");
                getKardNoQry.Append("LEFT OUTER JOIN " + BrirariaDbConnection.CreatedWinkartDbYearName("0") + "..PrjRule prjrule ON prjrule.PERNO = Person.PERNO ");
                getKardNoQry.Append("WHERE     (Person.PERNO = @perno) AND (prjrule.BEGINDATE <= @today) AND (prjrule.ENDDATE >= @today) ");

                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@perno", perno);
                // @today is element 6 of what TodayDate returns and is compared as text with the
                // rule's BEGINDATE and ENDDATE, so it must share their layout.
                parameters[1] = new SqlParameter("@today", BrirariaUtility.TodayDate()[6]);

                // If several rules cover today, the first row returned wins; the query has no
                // ORDER BY, so which one that is isn't fixed. A null DataSet, a missing table or
                // an empty result all throw here and end in the catch below.
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(getKardNoQry.ToString(), parameters).Tables[0].Rows[0]["KARTNO"].ToString();
            }
            catch (Exception ex)
            {
                // Every exception, not only SqlException, becomes an empty string, so a connection
                // failure and a person with no current rule look the same to callers.
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks up the person's current card number through getKardNo and returns the ClockDmp
        /// rows in the fixed database whose trimmed KARTNO, CLOCKDATE and CLOCKTIME equal the card,
        /// clockDate and clockTime; clockDate and clockTime are not trimmed, only compared against
        /// trimmed columns. No card gives null, as does a SqlException from the ClockDmp query;
        /// getKardNo handles its own exceptions.
        /// </summary>
        public static DataSet GetClockDmp(string perno, string clockDate, string clockTime)
        {
            StringBuilder selectCommand = new StringBuilder();
            try
            {
                string kardNo = getKardNo(perno);
                // Stopping here keeps the query from running with an empty card number, which
                // would match any ClockDmp rows whose trimmed KARTNO is blank.
                if (kardNo == string.Empty)
                    return null;

                selectCommand.Append("Select * From " + DbName + "..ClockDmp ");
                selectCommand.Append("Where Ltrim(Rtrim(KARTNO)) = @kartNo ");
                selectCommand.Append("AND  Ltrim(Rtrim(CLOCKDATE))  = @clockDate ");
                selectCommand.Append("AND  Ltrim(Rtrim(CLOCKTIME))  = @clockTime ");
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@kartNo", kardNo.Trim() },
                    { "@clockDate", clockDate },
                    { "@clockTime", clockTime }
                };
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch (SqlException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Like GetIo, but each record also gets the KARTNO of a PrjRule row from the same year
        /// database. Records with no matching rule still appear, with a null KARTNO, and a record
        /// that two rules both cover appears twice, once per rule. The date filter is the same
        /// strict one as GetIo, requiring both dates set and inside the range.
        /// </summary>
        public static DataSet GetIoWithKartNumbers(string employeeId, string fromDate, string toDate, string year)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            try
            {
                // KARTNO is the only PrjRule column selected, so the IOInfo.* columns keep their
                // names and the card number arrives as one extra column.
                selectCommand.Append("Select IOInfo.*,Prj.KARTNO From " + dbName + "..IOInfo AS IOInfo ");
                selectCommand.Append("Left Outer Join " + dbName + "..PrjRule AS Prj ");
                // A rule matches only when its period contains the record's whole period, begin
                // and end; the comparison is on text, so both tables need the same zero-padded
                // date layout.
                selectCommand.Append("ON IOInfo.PERNO = Prj.PERNO AND (Prj.BEGINDATE <= IOInfo.BEGINDATE AND Prj.ENDDATE >= IOInfo.ENDDATE) ");
                if (!string.IsNullOrEmpty(employeeId))
                {
                    // Unlike GetIo, the stored PerNo is compared here without trimming; only the
                    // argument is trimmed, through the values below.
                    selectCommand.Append("Where IOInfo.PerNo = @perno ");
                    selectCommand.Append("AND  (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '' AND IOInfo.BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(IOInfo.ENDDATE is null) AND IOInfo.ENDDATE <> '' AND IOInfo.ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by IOInfo.PERNO, IOInfo.BeginDate, IOInfo.BeginTime");
                }
                else
                {
                    selectCommand.Append("WHERE (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '' AND IOInfo.BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(IOInfo.ENDDATE is null) AND IOInfo.ENDDATE <> '' AND IOInfo.ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by IOInfo.BeginDate, IOInfo.BeginTime");
                }
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(employeeId) ? string.Empty : employeeId.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate }
                };
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch (SqlException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Like GetIoWithKartNumbers, and also returns the entry and exit picture bytes as EnterPic
        /// and ExitPic. Its date filter is looser than the other IOInfo reads: only BEGINDATE must
        /// be set and fall between fromDate and toDate, so records still open with an empty
        /// ENDDATE, or ending after toDate, are included. The join text is the same in both
        /// branches; only the WHERE and ORDER BY differ.
        /// </summary>
        public static DataSet GetFullIoWithKartAndPic(string employeeId, string fromDate, string toDate, string year)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            try
            {
                selectCommand.Append("Select IOInfo.*,Prj.KARTNO,IOPicsEnter.Pic AS EnterPic,IOPicsExit.Pic AS ExitPic From " + dbName + "..IOInfo AS IOInfo ");
                if (!string.IsNullOrEmpty(employeeId))
                {
                    selectCommand.Append("Left Outer Join " + dbName + "..PrjRule AS Prj " +
                                         "ON IOInfo.PERNO = Prj.PERNO AND (Prj.BEGINDATE <= IOInfo.BEGINDATE AND Prj.ENDDATE >= IOInfo.ENDDATE) ");
                    // The pictures table is joined twice under two aliases, once per picture id
                    // column, so a record gets both pictures in one row; a null or unmatched id
                    // leaves that picture column null.
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsEnter ON IOInfo.EnterPicId = IOPicsEnter.Id ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsExit ON IOInfo.ExitPicId = IOPicsExit.Id ");

                    selectCommand.Append("Where Ltrim(Rtrim(IOInfo.PerNo)) = @perno ");
                    selectCommand.Append("AND (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '') ");
                    // Both bounds apply to BEGINDATE; ENDDATE is not tested at all in this method.
                    selectCommand.Append("AND (IOInfo.BEGINDATE >= @fromDate AND IOInfo.BEGINDATE <= @toDate ) ");
                    selectCommand.Append("Order by IOInfo.PERNO, IOInfo.BeginDate, IOInfo.BeginTime ");
                }
                else
                {
                    selectCommand.Append("Left Outer Join " + dbName + "..PrjRule AS Prj ON IOInfo.PERNO = Prj.PERNO AND (Prj.BEGINDATE <= IOInfo.BEGINDATE AND Prj.ENDDATE >= IOInfo.ENDDATE) ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsEnter ON IOInfo.EnterPicId = IOPicsEnter.Id ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsExit ON IOInfo.ExitPicId = IOPicsExit.Id ");
                    selectCommand.Append("WHERE (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '') ");
                    selectCommand.Append("AND (IOInfo.BEGINDATE >= @fromDate AND IOInfo.BEGINDATE <= @toDate ) ");
                    selectCommand.Append("Order by IOInfo.BeginDate, IOInfo.BeginTime");
                }
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(employeeId) ? string.Empty : employeeId.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate }
                };
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch (SqlException ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Returns one page of IO records joined with the person's first and last name, and the
        /// full row count through totalRow. The base query runs once unpaged; its row count becomes
        /// totalRow and its columns are used to check paging.sortByColumnName. It then runs again
        /// wrapped in PagingCTE and Cte_RowNumber, keeping the rows whose RowNumber falls in the
        /// requested page. No rows, an unknown sort column or a SqlException all give null with
        /// totalRow 0, and pageNo -1 returns every row, numbered and sorted.
        /// </summary>
        public static DataSet GetEmployeeIoInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging, out int totalRow)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            StringBuilder firstSelectPartCommand = new StringBuilder();
            StringBuilder queryConditionCommand = new StringBuilder();
            StringBuilder pagingCommand = new StringBuilder();
            StringBuilder pagingOrderByComand = new StringBuilder();
            StringBuilder cte_RowNumberCommand = new StringBuilder();
            // Pages are zero-based: pageNo 2 with itemPerPage 10 gives fromRow 20 and toRow 30,
            // which become RowNumber > 20 AND RowNumber <= 30, rows 21 to 30. Both are computed
            // even when pageNo is -1, where they go unused.
            int fromRow = paging.pageNo * paging.itemPerPage;
            int toRow = fromRow + paging.itemPerPage;
            try
            {
                // The condition is built line by line; the perno line ends in "and" so that the
                // beginDate line below completes it, with or without a person filter.
                queryConditionCommand.AppendLine("Where ");

                if (!string.IsNullOrEmpty(perno))
                    queryConditionCommand.AppendLine("ltrim(rtrim(i.perno)) = @perno and");

                // Only beginDate is range-checked, so records that start in the range count even
                // if they end after toDate.
                queryConditionCommand.AppendLine("i.beginDate >= @fromDate and");
                queryConditionCommand.AppendLine("i.beginDate <= @toDate");

                pagingCommand.AppendLine("SELECT * FROM Cte_RowNumber");
                // pageNo -1 leaves out the RowNumber filter, so the final query returns all
                // numbered rows.
                if (paging.pageNo != -1)
                    pagingCommand.AppendLine(string.Format("WHERE RowNumber > {0} AND RowNumber <= {1}", fromRow, toRow));

                firstSelectPartCommand.AppendLine("SELECT i.PERNO,p.FIRSTNAME,p.LASTNAME,");
                // The stored 'MM/DD' is prefixed with @year and a slash to give 'YYYY/MM/DD' for
                // the caller; a NULL or empty date becomes '' rather than a lone year and slash.
                firstSelectPartCommand.AppendLine("CASE WHEN ISNULL(i.BEGINDATE,'') <> '' THEN @year + '/' + i.BEGINDATE ELSE '' END BeginDate,");
                firstSelectPartCommand.AppendLine("CASE WHEN ISNULL(i.ENDDATE,'') <> '' THEN @year + '/' + i.ENDDATE ELSE '' END EndDate,");
                firstSelectPartCommand.AppendLine("i.BEGINTIME,i.ENDTIME,i.DURATION, ");
                // DurationHM splits DURATION into hours and the rest: 135 gives '2:15'. The
                // minutes part is not padded, so 65 gives '1:5'.
                firstSelectPartCommand.AppendLine("CAST(cast(i.DURATION / 60 AS INT) AS VARCHAR) + ':' + CAST((i.DURATION % 60) AS VARCHAR(5)) DurationHM FROM " + dbName + "..IOInfo i");
                // Person comes from the fixed database while IOInfo comes from the year database;
                // the inner join drops IO records with no Person row, and that also lowers
                // totalRow.
                firstSelectPartCommand.AppendLine("INNER JOIN " + DbName + "..Person p ON i.PERNO = p.PERNO");

                // The first query is just the SELECT plus the WHERE, with no CTE, so it yields the
                // unpaged rows that totalRow and the sort check rely on.
                selectCommand.AppendLine(firstSelectPartCommand.ToString());
                selectCommand.AppendLine(queryConditionCommand.ToString());

                // @year is bound because the SELECT prefixes dates with it. The same dictionary
                // serves both runs, and CreateParameters builds new SqlParameter objects each
                // time, since one SqlParameter can't sit in two commands' parameter collections.
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(perno) ? string.Empty : perno.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate },
                    { "@year", year }
                };

                DataSet firstDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));

                // A null DataSet, a DataSet without tables and an empty result all end in the else
                // branch, so callers can't tell no data from a helper failure.
                if (firstDs != null && firstDs.Tables.Count > 0 && firstDs.Tables[0].Rows.Count > 0)
                {
                    // totalRow counts every matching row, not just the page, so a client can work
                    // out the page count: 45 rows at 10 per page give 5 pages.
                    totalRow = firstDs.Tables[0].Rows.Count;
                    // The sort name has to be a column of the first result, checked with
                    // Columns.IndexOf; when it isn't, the method stops with null and totalRow 0
                    // instead of running the second query.
                    if (firstDs.Tables[0].Columns.IndexOf(paging.sortByColumnName) < 0)
                    {
                        totalRow = 0;
                        return null;
                    }

                    cte_RowNumberCommand.AppendLine("Cte_RowNumber AS (");
                    // RowNumber follows the sort column in the requested sortDirection, and the
                    // final ORDER BY uses the same direction, so each page is cut from the same
                    // numbering it is shown in.
                    cte_RowNumberCommand.AppendLine("SELECT ROW_NUMBER() OVER (ORDER BY " + paging.sortByColumnName + " " + paging.sortDirection.ToString() + ") AS RowNumber,* FROM PagingCTE)");

                    // The outer ORDER BY is needed because numbering rows inside a CTE does not
                    // fix the order in which SQL Server returns them.
                    pagingOrderByComand.AppendLine("order by " + paging.sortByColumnName + " " + paging.sortDirection.ToString());

                    // The builder is reused for the second query, which nests the same SELECT and
                    // WHERE inside PagingCTE, numbers it in Cte_RowNumber, then applies
                    // pagingCommand and the final ORDER BY. Each CTE refers to the one before it
                    // by name, so their order in the text has to stay as written.
                    selectCommand.Clear();
                    selectCommand.AppendLine("WITH PagingCTE AS (");
                    selectCommand.AppendLine(firstSelectPartCommand.ToString());
                    selectCommand.AppendLine(queryConditionCommand.ToString());
                    selectCommand.AppendLine("),");
                    selectCommand.AppendLine(cte_RowNumberCommand.ToString());
                    selectCommand.AppendLine(pagingCommand.ToString());
                    selectCommand.AppendLine(pagingOrderByComand.ToString());

                    // The second run binds the same values, so the page is cut from the rows
                    // counted in totalRow unless the data changes between the two runs.
                    return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
                }
                else
                {
                    totalRow = 0;
                    return null;
                }
            }
            catch (SqlException ex)
            {
                totalRow = 0;
                return null;
            }
        }

        /// <summary>
        /// Returns one page of a combined list built from four sources in the year database, each
        /// joined to Person for names. MORKHASI and DayMor rows carry VacationType 0 and 1 with a
        /// NULL MissionType; Mission and DayMam rows carry MissionType 0 and 1 with a NULL
        /// VacationType, so a caller tells the four apart by those two columns. Counting, the
        /// sort-column check and paging follow the two-run flow of GetEmployeeIoInfo, giving null
        /// and totalRow 0 for no rows, an unknown sort column or a SqlException.
        /// </summary>
        public static DataSet GetVacationMissionInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging, out int totalRow)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            StringBuilder firstSelectPartCommand = new StringBuilder();
            StringBuilder queryConditionCommand = new StringBuilder();
            StringBuilder pagingCommand = new StringBuilder();
            StringBuilder pagingOrderByComand = new StringBuilder();
            StringBuilder cte_RowNumberCommand = new StringBuilder();
            int fromRow = paging.pageNo * paging.itemPerPage;
            int toRow = fromRow + paging.itemPerPage;
            try
            {
                firstSelectPartCommand.AppendLine("SELECT a.PERNO,p.FIRSTNAME,p.LASTNAME,a.BEGINDATE,a.ENDDATE,a.BEGINTIME,a.ENDTIME,a.VacationType,a.MissionType,a.AMOUNT");
                // FinalConfirm is 1 when AMOUNT is neither NULL nor 0, else 0; a MORKHASI row with
                // no DayMorDt match has a NULL AMOUNT and so gets 0.
                firstSelectPartCommand.AppendLine(" ,CASE WHEN ISNULL(a.AMOUNT,0) <> 0 THEN 1 ELSE 0 END FinalConfirm");
                firstSelectPartCommand.AppendLine(" FROM (");
                // The LEFT JOIN keeps MORKHASI rows that have no DayMorDt row; a match needs the
                // same PERNO and a DDATE equal to the row's BEGINDATE, and several matches repeat
                // the row.
                firstSelectPartCommand.AppendLine(" SELECT M.PERNO,M.BEGINDATE,M.ENDDATE,M.BEGINTIME,M.ENDTIME,0 VacationType,NULL MissionType,dmd.AMOUNT FROM " + dbName + "..MORKHASI M");
                firstSelectPartCommand.AppendLine(" LEFT JOIN " + dbName + "..DayMorDt dmd ON M.PERNO = dmd.PERNO AND dmd.DDATE = M.BEGINDATE");
                // UNION ALL keeps duplicates, so identical rows are all listed and all counted in
                // totalRow.
                firstSelectPartCommand.AppendLine(" UNION ALL");
                firstSelectPartCommand.AppendLine(" SELECT dm.PERNO,dmd.BEGINDATE,dmd.ENDDATE,dmd.BEGINTIME,dmd.ENDTIME,1 VacationType,NULL MissionType,dmd.DURATION FROM " + dbName + "..DayMor dm");
                // For DayMor, the dates, times and amount come from TimeTab, not DayMor: each
                // TimeTab row whose CALCDATE lies in the DayMor period, whose MORKHASITYPE equals
                // the DayMor TYPE and whose WORKINGINTERVAL is 2 gives one output row, so a record
                // with three such TimeTab rows yields three rows. The inner join drops DayMor
                // records with no such row.
                firstSelectPartCommand.AppendLine(" INNER JOIN " + dbName + "..TimeTab dmd ON dm.PERNO = dmd.PERNO AND dmd.CALCDATE BETWEEN dm.Begindate AND dm.EndDate AND dmd.MORKHASITYPE = dm.TYPE AND dmd.WORKINGINTERVAL = 2");
                firstSelectPartCommand.AppendLine(" UNION ALL");
                firstSelectPartCommand.AppendLine(" SELECT M.PERNO,M.BEGINDATE,M.ENDDATE,M.BEGINTIME,M.ENDTIME,Null VacationType,0 MissionType,dmd.AMOUNT FROM " + dbName + "..Mission M");
                firstSelectPartCommand.AppendLine(" LEFT JOIN " + dbName + "..DayMamDt dmd ON M.PERNO = dmd.PERNO AND dmd.DDATE = M.BEGINDATE");
                firstSelectPartCommand.AppendLine(" UNION ALL");
                firstSelectPartCommand.AppendLine(" SELECT dm.PERNO,dmd.BEGINDATE,dmd.ENDDATE,dmd.BEGINTIME,dmd.ENDTIME,NULL VacationType,1 MissionType,dmd.DURATION FROM " + dbName + "..DayMam dm");
                // The DayMam part mirrors the DayMor part, matching TimeTab on MAMURIATTYPE; the
                // closing ") a" turns the four-part union into a derived table that the WHERE
                // below filters.
                firstSelectPartCommand.AppendLine(" INNER JOIN " + dbName + "..TimeTab dmd ON dm.PERNO = dmd.PERNO AND dmd.CALCDATE BETWEEN dm.Begindate AND dm.EndDate AND dmd.MAMURIATTYPE = dm.TYPE AND dmd.WORKINGINTERVAL = 2) a");
                // Names come from Person in the fixed database; this is an inner join, so union
                // rows without a Person record drop out.
                firstSelectPartCommand.AppendLine(" INNER JOIN " + DbName + "..Person p ON a.PERNO = P.PERNO");

                queryConditionCommand.AppendLine("Where ");

                if (!string.IsNullOrEmpty(perno))
                    queryConditionCommand.AppendLine("ltrim(rtrim(p.perno)) = @perno and");

                // a.beginDate is the BEGINDATE of whichever part the row came from, so for the
                // TimeTab parts it is TimeTab's own date.
                queryConditionCommand.AppendLine("a.beginDate >= @fromDate and");
                queryConditionCommand.AppendLine("a.beginDate <= @toDate");

                pagingCommand.AppendLine("SELECT * FROM Cte_RowNumber");
                if (paging.pageNo != -1)
                    pagingCommand.AppendLine(string.Format("WHERE RowNumber > {0} AND RowNumber <= {1}", fromRow, toRow));

                selectCommand.AppendLine(firstSelectPartCommand.ToString());
                selectCommand.AppendLine(queryConditionCommand.ToString());

                // No @year is bound here, since this SELECT adds no year prefix and dates come
                // back as stored.
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(perno) ? string.Empty : perno.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate }
                };

                DataSet firstDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));

                if (firstDs != null && firstDs.Tables.Count > 0 && firstDs.Tables[0].Rows.Count > 0)
                {
                    totalRow = firstDs.Tables[0].Rows.Count;
                    // As in GetEmployeeIoInfo, the sort name must be a column of the first result;
                    // valid names are the SELECT's columns, such as BEGINDATE, AMOUNT or
                    // FinalConfirm.
                    if (firstDs.Tables[0].Columns.IndexOf(paging.sortByColumnName) < 0)
                    {
                        totalRow = 0;
                        return null;
                    }

                    cte_RowNumberCommand.AppendLine("Cte_RowNumber AS (");
                    cte_RowNumberCommand.AppendLine("SELECT ROW_NUMBER() OVER (ORDER BY " + paging.sortByColumnName + " " + paging.sortDirection.ToString() + ") AS RowNumber,* FROM PagingCTE)");

                    pagingOrderByComand.AppendLine("order by " + paging.sortByColumnName + " " + paging.sortDirection.ToString());

                    // In the second run the whole union becomes PagingCTE, so Cte_RowNumber
                    // numbers the rows of all four sources together.
                    selectCommand.Clear();
                    selectCommand.AppendLine("WITH PagingCTE AS (");
                    selectCommand.AppendLine(firstSelectPartCommand.ToString());
                    selectCommand.AppendLine(queryConditionCommand.ToString());
                    selectCommand.AppendLine("),");
                    selectCommand.AppendLine(cte_RowNumberCommand.ToString());
                    selectCommand.AppendLine(pagingCommand.ToString());
                    selectCommand.AppendLine(pagingOrderByComand.ToString());

                    return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
                }
                else
                {
                    totalRow = 0;
                    return null;
                }
            }
            catch (SqlException ex)
            {
                totalRow = 0;
                return null;
            }
        }

        /// <summary>
        /// Same columns and joins as GetFullIoWithKartAndPic but with GetIo's stricter filter: both
        /// dates must be set, BEGINDATE &gt;= fromDate and ENDDATE &lt;= toDate, so open records
        /// and records ending after toDate are excluded. A SqlException gives null.
        /// </summary>
        public static DataSet GetIoWithKartAndPic(string employeeId, string fromDate, string toDate, string year)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder selectCommand = new StringBuilder();
            try
            {
                selectCommand.Append("Select IOInfo.*,Prj.KARTNO,IOPicsEnter.Pic AS EnterPic,IOPicsExit.Pic AS ExitPic From " + dbName + "..IOInfo AS IOInfo ");
                if (!string.IsNullOrEmpty(employeeId))
                {
                    selectCommand.Append("Left Outer Join " + dbName + "..PrjRule AS Prj ON IOInfo.PERNO = Prj.PERNO AND (Prj.BEGINDATE <= IOInfo.BEGINDATE AND Prj.ENDDATE >= IOInfo.ENDDATE) ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsEnter ON IOInfo.EnterPicId = IOPicsEnter.Id ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsExit ON IOInfo.ExitPicId = IOPicsExit.Id ");
                    // The column is trimmed here, as in GetIo, and the argument is trimmed through
                    // the values.
                    selectCommand.Append("Where Ltrim(Rtrim(IOInfo.PerNo)) = @perno ");
                    selectCommand.Append("AND  (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '' AND IOInfo.BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(IOInfo.ENDDATE is null) AND IOInfo.ENDDATE <> '' AND IOInfo.ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by IOInfo.PERNO, IOInfo.BeginDate, IOInfo.BeginTime");
                }
                else
                {
                    selectCommand.Append("Left Outer Join " + dbName + "..PrjRule AS Prj ON IOInfo.PERNO = Prj.PERNO AND (Prj.BEGINDATE <= IOInfo.BEGINDATE AND Prj.ENDDATE >= IOInfo.ENDDATE) ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsEnter ON IOInfo.EnterPicId = IOPicsEnter.Id ");
                    selectCommand.Append("Left Outer Join BRIRARIAPics..WKIOPics AS IOPicsExit ON IOInfo.ExitPicId = IOPicsExit.Id ");
                    selectCommand.Append("WHERE (NOT(IOInfo.BEGINDATE is null) AND IOInfo.BEGINDATE <> '' AND IOInfo.BEGINDATE >= @fromDate) AND ");
                    selectCommand.Append("(NOT(IOInfo.ENDDATE is null) AND IOInfo.ENDDATE <> '' AND IOInfo.ENDDATE <= @toDate) ");
                    selectCommand.Append("Order by IOInfo.BeginDate, IOInfo.BeginTime");
                }
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@perno", string.IsNullOrEmpty(employeeId) ? string.Empty : employeeId.Trim() },
                    { "@fromDate", fromDate },
                    { "@toDate", toDate }
                };
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch (SqlException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the Pic column of the pictures row with this Id. picId is an int, so its digits
        /// are written straight into the query without a parameter. Any exception, not only
        /// SqlException, gives null.
        /// </summary>
        public static DataSet GetIoPic(int picId)
        {
            StringBuilder selectCommand = new StringBuilder();
            try
            {
                selectCommand.Append("Select Pic From BRIRARIAPics..WKIOPics ");
                selectCommand.Append("Where Id = " + picId.ToString());
                return BrirariaDbConnection.BrirariaExecuteReader(selectCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetIoPic(string picId)
        {
            StringBuilder selectCommand = new StringBuilder();
            try
            {
                // Split keeps empty entries, so "5," gives "5" and "", and the empty one fails
                // long.Parse.
                string[] ids = picId.Split(',');
                List<string> idParameterNames = new List<string>();
                Dictionary<string, object> values = new Dictionary<string, object>();
                for (int i = 0; i < ids.Length; i++)
                {
                    idParameterNames.Add("@id" + i);
                    values.Add("@id" + i, long.Parse(ids[i].Trim()));
                }

                selectCommand.Append("Select * From BRIRARIAPics..WKIOPics ");
                // Only parameter names go into the text; the ids travel as BigInt parameters, the
                // type SqlParameter infers from a long value.
                selectCommand.Append("Where Id In(" + string.Join(",", idParameterNames) + ")");
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// بازگشت تعداد ترددهای ثبت شده در یک روز
        /// </summary>
        public static int GetIoCountForOneDay(string perno, string date)
        {
            // Counts webClockDmp rows in the fixed database where perno and ClockDate equal the
            // arguments exactly, without trimming. There is no try block, so a query failure, a
            // null DataSet or a missing table reaches the caller as an exception.
            StringBuilder sqlQry = new StringBuilder();
            sqlQry.Append(" select count(*) as countIO from " + DbName + "..webClockDmp where perno = @perno and ClockDate = @date ");
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "@perno", perno },
                { "@date", date }
            };
            // count(*) without GROUP BY always yields exactly one row, so Rows[0] exists whenever
            // the query runs; the count is read as text and parsed back to int.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlQry.ToString(), CreateParameters(values)).Tables[0].Rows[0]["countIO"].ToString());
        }

        /// <summary>
        /// Returns the picture attached to one IOInfo record of the year database, found by the
        /// trimmed PERNO together with the exact BEGINDATE and BEGINTIME. picType false selects the
        /// entry picture through EnterPicId and true the exit picture through ExitPicId. The text
        /// and parameters are built before the try, so a null personId throws from Trim to the
        /// caller; only the query run is caught, returning null.
        /// </summary>
        public static DataSet GetPics(int picId, string personId, string beginDate, string beginTime, bool picType, string year)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // picTypeField can only be one of two fixed column names, which is why it is joined
            // into the text while the key values are bound as parameters.
            string picTypeField = picType == false ? "EnterPicId" : "ExitPicId";

            StringBuilder selectCommand = new StringBuilder();
            selectCommand.Append("Select Pic From BRIRARIAPics..WKIOPics As Pics ");
            selectCommand.Append("INNER JOIN " + dbName + "..IOInfo As IO ON pics.Id= IO." + picTypeField);
            // If two IOInfo rows share this person, date and time, each contributes its picture,
            // so the result can hold more than one row.
            selectCommand.Append(" Where Ltrim(Rtrim(IO.PERNO)) = @perno And IO.BEGINDATE = @beginDate And IO.BEGINTIME = @beginTime");
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "@perno", personId.Trim() },
                { "@beginDate", beginDate },
                { "@beginTime", beginTime }
            };
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one page of monthly totals from MahWork in the year database for one month, for
        /// the persons in employeeIds or for everyone when it is null or empty. Columns are renamed
        /// through aliases, and since the sort check reads the first result's columns,
        /// paging.sortByColumnName must be an alias such as TotalOvertime, not the stored name
        /// EXTRAWORKTOTAL. Counting and paging follow the two-run flow of GetEmployeeIoInfo, with
        /// null and totalRow 0 for no rows, an unknown sort column or a SqlException.
        /// </summary>
        public static DataSet GetMonthlyWork(string employeeIds, int year, int month, Utility.Paging paging, out int totalRow)
        {
            // year is an int here and is turned into text for the name lookup; this call sits
            // outside the try.
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year.ToString());

            StringBuilder selectCommand = new StringBuilder();
            StringBuilder firstSelectPartCommand = new StringBuilder();
            StringBuilder queryConditionCommand = new StringBuilder();
            StringBuilder pagingCommand = new StringBuilder();
            StringBuilder pagingOrderByComand = new StringBuilder();
            StringBuilder cte_RowNumberCommand = new StringBuilder();
            int fromRow = paging.pageNo * paging.itemPerPage;
            int toRow = fromRow + paging.itemPerPage;
            try
            {
                firstSelectPartCommand.Append("Select ");
                // The verbatim string keeps its line breaks and indentation in the query text,
                // which SQL Server reads as whitespace.
                firstSelectPartCommand.Append(@" PERNO AS PerNo,
                                             MMONTH AS Month , 
                                             DAYSPRESENT AS DaysPresent,                      
                                             DAYSWORKED AS NumberOfWorkedDays ,               
                                             EARLYPERMAMOUNT AS  AmountOfAuthorizedRush,      
                                             EARLYPERMCOUNT AS  NumberOfAuthorizedRush,       
                                             EW_HOLINOTPERM AS  HolidayUnauthorizedOvertime,  
                                             EW_HOLIPERM AS  HolidayAuthorizedOvertime,       
                                             EW_INMISSION AS  OvertimeInMission,              
                                             EW_NORMNOTPERM AS  NormalUnauthorizedOvertime,   
                                             EW_NORMPERM AS  NormalAuthorizedOvertime,        
                                             EW_SPECIAL AS  SpecialOvertime,                  
                                             EXTRAWORKTOTAL AS  TotalOvertime,                
                                             FORGIVEN_LATEAMOUNT AS  NumberOfForgivenessRush, 
                                             FORGIVEN_LATECOUNT AS  NumberOfForgivenessDelay, 
                                             HG_DAYS AS  DayOfAttachedHoliday,           
                                             HG_MINUTES AS  HourOfAttachedHoliday,       
                                             HT_DAYS AS  DayOfAttachedFrationHoliday,    
                                             HT_MINUTES AS  HourOfAttachedFrationHoliday,
                                             KASRMOR AS  VacationDedaction,              
                                             LATEPERMAMOUNT AS  AmountOfAuthorizedDelay, 
                                             LATEPERMCOUNT AS  NumberOfAuthorizedDelay,  
                                             LEAVEOFABSALLOTED AS PaidVacation , 
                                             LEAVEOFABSNOPAY AS  UnpaidVacation, 
                                             LEAVEOFABSPAY AS  VacationWithPay,  
                                             MISSION AS  Mission,                
                                             MORKHASILEFT AS  VacationRemaind,   
                                             MORKHASIRATION AS  VacationQuota,   
                                             NIGHTWORK AS  NightWork,            
                                             NONWORKTOTAL AS  FractionOfTotalWork,
                                             NW_ABSENT AS  Absence,              
                                             NW_ABSENTCNT AS  NoAbsence,         
                                             NW_EARLY AS  Rush,                  
                                             NW_EARLYCNT AS  NoRush,             
                                             NW_LEAVENOTPERM AS  UnAuthorizedExit,
                                             NW_LATE AS  TotalDelay,                         
                                             NW_LATECNT AS  NoDelay,                         
                                             NW_LEAVENOTPERMCNT AS  NumberOfUnAuthorizedExit,
                                             NW_SPECIAL AS  SpecialWorkFraction,             
                                             ORDMOR AS  YearlyVacation,                      
                                             PAYINGDAYS AS  DayWithPay,                      
                                             PRESENCEINDMAM AS PresentInDailyMission , 
                                             PRESENCEINDMOR AS PresentInDailyVacation , 
                                             SERVICELATE AS ServiceDelay , 
                                             WORKTOTAL AS TotalFunctionality , 
                                             WWORK AS PresentInWorkplace , 
                                             SERVICEPRICE AS TransportationCosts , 
                                             MEALPRICE AS CostOfFood , 
                                             UseHoliday AS UsedHolidayYearlyVacation , 
                                             ExtraMorSpecial AS SpecailVacation , 
                                             KasrMorSpecial AS FractionOfSpecialVacation ,                                            
                                             WorkGroup AS WorkGroup , 
                                             Section AS SectionCode , 
                                             CalWork AS FunctionalityCalender , 
                                             EW_HoliInMission AS  HolidayOvertimeInMission , 
                                             EW_NormInMission AS NotHolidayOvertimeInMission ,
                                             EW_BreakNotPerm AS UnauthorizedOvertimeInBreak , 
                                             EW_BreakPerm AS AuthorizedOvertimeInBreak , 
                                             Work_Over AS MoreWork , 
                                             Work_Less AS LowWork , 
                                             WorkBound AS WorkBound , 
                                             PYMorLeftUsed AS VacationTheReaminingAmountUsedLastYear , 
                                             PPERCENT1Cnt AS PercentShift10 , 
                                             PPERCENT2Cnt AS PercentShift15, 
                                             PPERCENT3Cnt AS PercentShift22 , 
                                             PPERCENT4Cnt AS PercentShift35 , 
                                             CalCode AS CalenderCode , 
                                             LastEditUserCode AS EditedBy , 
                                             LastEditDate AS LastEditDate ");
                firstSelectPartCommand.Append("From " + dbName + "..MahWork ");

                Dictionary<string, object> values = new Dictionary<string, object>();
                // Receives each TryParse result in the loop below; its value is used only when
                // TryParse succeeds.
                long numericPerno;

                queryConditionCommand.AppendLine("Where ");

                if (!string.IsNullOrEmpty(employeeIds))
                {
                    // employeeIds is the quoted list 'a','b'; each id is unquoted and bound as its
                    // own parameter. A perno that parses as a number is bound as a long, so the
                    // comparison is numeric. Otherwise it is bound as the trimmed text.
                    string[] ids = employeeIds.Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // For the raw entry " 'O''B' ", Trim gives "'O''B'", Trim('\'') drops the
                        // outer quotes to leave "O''B", and Replace turns the doubled quote into
                        // "O'B". For " '0012'" the result is "0012", which TryParse then turns
                        // into 12.
                        string id = ids[i].Trim().Trim('\'').Replace("''", "'").Trim();
                        ids[i] = "@perno" + i;
                        // Each parameter name is written back into ids, so after the loop ids
                        // holds only names: three entries become @perno0, @perno1 and @perno2.
                        values.Add(ids[i], long.TryParse(id, out numericPerno) ? (object)numericPerno : id);
                    }
                    // The "and" ends the line so the MMONTH condition below completes the clause,
                    // with or without the person filter.
                    queryConditionCommand.AppendLine("perno in (" + string.Join(",", ids) + ") and");
                }

                // month is an int, so its digits go into the text directly, as in MMONTH = 7;
                // there is no range check, so 13 simply matches no rows.
                queryConditionCommand.AppendLine("MMONTH = " + month.ToString() + " ");

                pagingCommand.AppendLine("SELECT * FROM Cte_RowNumber");
                if (paging.pageNo != -1)
                    pagingCommand.AppendLine(string.Format("WHERE RowNumber > {0} AND RowNumber <= {1}", fromRow, toRow));

                selectCommand.AppendLine(firstSelectPartCommand.ToString());
                selectCommand.AppendLine(queryConditionCommand.ToString());

                // Without a person filter the dictionary is empty and the query runs with no
                // parameters.
                DataSet firstDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));

                if (firstDs != null && firstDs.Tables.Count > 0 && firstDs.Tables[0].Rows.Count > 0)
                {
                    totalRow = firstDs.Tables[0].Rows.Count;
                    // Sort names are checked against the aliased column names of the first result.
                    if (firstDs.Tables[0].Columns.IndexOf(paging.sortByColumnName) < 0)
                    {
                        totalRow = 0;
                        return null;
                    }

                    cte_RowNumberCommand.AppendLine("Cte_RowNumber AS (");
                    cte_RowNumberCommand.AppendLine("SELECT ROW_NUMBER() OVER (ORDER BY " + paging.sortByColumnName + " " + paging.sortDirection.ToString() + ") AS RowNumber,* FROM PagingCTE)");

                    pagingOrderByComand.AppendLine("order by " + paging.sortByColumnName + " " + paging.sortDirection.ToString());


                    selectCommand.Clear();
                    selectCommand.AppendLine("WITH PagingCTE AS (");
                    selectCommand.AppendLine(firstSelectPartCommand.ToString());
                    selectCommand.AppendLine(queryConditionCommand.ToString());
                    selectCommand.AppendLine("),");
                    selectCommand.AppendLine(cte_RowNumberCommand.ToString());
                    selectCommand.AppendLine(pagingCommand.ToString());
                    selectCommand.AppendLine(pagingOrderByComand.ToString());

                    // The page is returned as its own DataSet; the first, unpaged DataSet served
                    // only for its row count and its columns.
                    DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
                    return ds;
                }
                else
                {
                    totalRow = 0;
                    return null;
                }
            }
            catch (SqlException ex)
            {
                totalRow = 0;
                return null;
            }
        }

        /// <summary>
        /// Adds one IoInfo row to the year database from the entity's PerNo, begin and end date and
        /// time and Descript, with duration, editor code and edit date passed separately; duration
        /// is stored as given, not worked out from the times. Returns the helper's result, or false
        /// on any exception, including a failing year lookup, which sits inside the try here.
        /// </summary>
        public static bool Insert(Entities.Entities.IoInfo ioInfo, int duration, string lastEditUserCode, string lastEditDate, string year)
        {
            try
            {
                string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                StringBuilder selectCommand = new StringBuilder();
                selectCommand.Append("INSERT INTO " + dbName + "..IoInfo ");
                selectCommand.Append("([PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [Duration], [Descript], [LastEditUserCode], [LastEditDate]) ");
                selectCommand.Append("VALUES (@perno, @beginDate, @beginTime, @endDate, @endTime, @duration, @descript, @lastEditUserCode, @lastEditDate)");
                // Parameters are matched by name, so the list order need not follow the column
                // list, and SqlClient accepts the names without the leading @. A null Descript is
                // sent as DBNull.Value so the column gets NULL.
                List<SqlParameter> parameters = new List<SqlParameter>()
                              {
                                  new SqlParameter(){ParameterName = "perno", Value = ioInfo.PerNo},
                                  new SqlParameter(){ParameterName = "beginDate", Value = ioInfo.BeginDate},
                                  new SqlParameter(){ParameterName = "endDate", Value = ioInfo.EndDate},
                                  new SqlParameter(){ParameterName = "begintime", Value = ioInfo.BeginTime},
                                  new SqlParameter(){ParameterName = "endTime", Value = ioInfo.EndTime},
                                  new SqlParameter(){ParameterName = "duration", Value = duration},
                                  new SqlParameter(){ParameterName = "descript", Value = (object)ioInfo.Descript ?? DBNull.Value},
                                  new SqlParameter(){ParameterName = "lastEditUserCode", Value = lastEditUserCode},
                                  new SqlParameter(){ParameterName = "lastEditDate", Value = lastEditDate}
                              };
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(selectCommand.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Records one clock event for a person in ClockDmp of the fixed database, stamped with the
        /// person's current card number from getKardNo and the next REC value. ioType goes into
        /// IO_Type, the column that PersonIoInfo and GetPersonMergeIo filter on 1 and 2. The
        /// remaining columns get fixed values, among them FromWeb 0 and UNCERTAIN 1. When getKardNo
        /// returns an empty string the row is still written, with an empty KARTNO. Any exception
        /// gives false.
        /// </summary>
        public static bool Insert(string perno, string clockDate, string clockTime, string ioType)
        {
            try
            {
                string kardNo = getKardNo(perno);

                StringBuilder selectCommand = new StringBuilder();

                // REC is the current maximum plus one, read in a separate call before the insert:
                // a table whose highest REC is 41 gives 42, and an empty table gives
                // ISNULL(NULL,0) + 1 = 1.
                string maniREC = BrirariaDbConnection.BrirariaExecuteScalar(" select ISNULL(max(REC),0) + 1 as maxREC from " + DbName + "..ClockDmp");

                // The database name and REC are formatted into the text, while the card, date,
                // time, person and type are bound as parameters; the verbatim string's line breaks
                // pass into the SQL as whitespace.
                selectCommand.AppendLine(string.Format(@"INSERT INTO {0}..ClockDmp
                      (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, REC, TRANSFERED, SPCARDTYPE, DECEMBER, INTELLIGENTLYANALYSED, IO_TYPE, MASHINNO, SPECCARDNO, 
                      UNCERTAIN, ComCode, CLOCKKEY, FPM, FromWeb)
VALUES     (@kartNo, @clockDate, @clockTime, @perno, {1}, 0, 0, 0, 0, @ioType, NULL, '', 1, NULL, '', 0, 0)
", DbName, maniREC));

                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    { "@kartNo", kardNo },
                    { "@clockDate", clockDate },
                    { "@clockTime", clockTime },
                    { "@perno", perno },
                    { "@ioType", ioType }
                };

                // The helper's result is returned as is.
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(selectCommand.ToString(), CreateParameters(values));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a person's attendance list for a date range from IOInfo in the year databases and
        /// ClockDmp in the fixed database, then reshapes each row for display. beginDate and
        /// endDate must be at least ten characters in 'YYYY/MM/DD' form: the first four give the
        /// year, which picks the database and prefixes dates, and the five characters from index 5
        /// give 'MM/DD', compared with IOInfo's stored month and day. A shorter string makes
        /// Substring throw, and with no try block query errors also reach the caller.
        /// </summary>
        public static List<EmployeeIoDetails> PersonIoInfo(string perno, string beginDate, string endDate)
        {
            StringBuilder selectCommand = new StringBuilder();
            string beginYear = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0, 4));
            string endYear = BrirariaDbConnection.CreatedWinkartDbYearName(endDate.Substring(0, 4));
            // The year span picks the query shape: the same year at both ends gives 0, and an end
            // date in the next year gives 1.
            int getYearData = int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4));

            switch (getYearData)
            {
                // One year: IOInfo of that year from @fromMonthDay to @toMonthDay, with dates
                // prefixed by @toYear, equal here to @fromYear.
                case 0:
                    selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as BEGINDATE, BEGINTIME," +
                                 "(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as ENDDATE," +
                                 " ENDTIME, CAST(DURATION AS varchar(10)) AS DURATION, 0 as DMP ");
                    selectCommand.Append(" FROM " + beginYear + "..IOInfo WHERE (PERNO = @perno) AND (BEGINDATE >= @fromMonthDay) " +
                                          "AND (BEGINDATE <= @toMonthDay) ");
                    break;

                // Two years: the first year's IOInfo from @fromMonthDay through '12/30' and the
                // second year's from '01/01' through @toMonthDay, each prefixed with its own year
                // so the combined rows sort correctly as full dates.
                case 1:
                    selectCommand.Append(" SELECT @fromYear + '/' + BEGINDATE as BEGINDATE, BEGINTIME," +
                                 "(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @fromYear + '/' + ENDDATE end) as ENDDATE, ENDTIME," +
                                " CAST(DURATION AS varchar(10)) AS DURATION ,0 as DMP");
                    selectCommand.Append(" FROM " + beginYear + "..IOInfo WHERE (PERNO = @perno) AND (BEGINDATE >= @fromMonthDay) " +
                                          "AND (BEGINDATE <= '12/30') ");
                    // UNION, not UNION ALL, so identical rows from different parts collapse into
                    // one.
                    selectCommand.Append(" union ");
                    selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as BEGINDATE, BEGINTIME," +
                                 "(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as ENDDATE, ENDTIME," +
                                " CAST(DURATION AS varchar(10)) AS DURATION,0 as DMP ");
                    selectCommand.Append(" FROM " + endYear + "..IOInfo WHERE (PERNO = @perno) AND (BEGINDATE >= '01/01') AND (BEGINDATE <= @toMonthDay)");
                    break;
            }

            // The ClockDmp parts are added after whatever the switch produced, always behind a
            // leading union.
            selectCommand.Append(" union ");
            // IO_Type '1' punches become rows with only a start time, and DMP 1 marks them apart
            // from IOInfo rows, which carry DMP 0. Their dates are compared with the full argument
            // dates and returned as stored, without a year prefix.
            selectCommand.Append(" select CD.Clockdate as BEGINDATE, ClockTime As BEGINTIME,'' as ENDDATE,  ''" +
                                " As ENDTIME, '0' AS DURATION ,1 as DMP from " + DbName + "..Clockdmp CD  ");
            selectCommand.Append(" where CD.perno = @perno and CD.clockDate <= @endDate " +
                                "and CD.clockDate >= @beginDate  and IO_Type = '1' ");
            selectCommand.Append(" union ");
            // IO_Type '2' punches fill only ENDDATE and ENDTIME, so an exit shows as a row with an
            // empty start time.
            selectCommand.Append(" select CD.Clockdate as BEGINDATE, '' As BEGINTIME,CD.Clockdate as ENDDATE, ClockTime As ENDTIME, '0' AS DURATION ,1 as DMP from " + DbName + "..Clockdmp CD ");
            selectCommand.Append(" where CD.perno = @perno and CD.clockDate <= @endDate and CD.clockDate >= @beginDate  and IO_Type = '2' ");
            // Ordering is on the text of the full dates and times, so every part must share the
            // same zero-padded layout for rows to interleave correctly.
            selectCommand.Append("  order by begindate,BEGINTIME");

            // All seven values are bound whichever shape the switch built; a part that doesn't
            // use, say, @fromYear simply ignores it.
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "@perno", perno },
                { "@beginDate", beginDate },
                { "@endDate", endDate },
                { "@fromYear", beginDate.Substring(0, 4) },
                { "@toYear", endDate.Substring(0, 4) },
                { "@fromMonthDay", beginDate.Substring(5, 5) },
                { "@toMonthDay", endDate.Substring(5, 5) }
            };

            // The DataSet is used without a null check, so a failed query surfaces as an exception
            // on Tables[0].
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            DataColumn dc = new DataColumn() { ColumnName = "enterDayName", Caption = "روز هفته" };
            // The day name column is added to the loaded table so the loop can fill it row by row.
            ds.Tables[0].Columns.Add(dc);

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The day name is taken from BEGINDATE while it still has Latin digits, since the
                // next line rewrites it in Farsi digits.
                ds.Tables[0].Rows[i]["enterDayName"] = Utility.GetDayOfWeekByShamsiDate(ds.Tables[0].Rows[i]["BEGINDATE"].ToString());
                ds.Tables[0].Rows[i]["BEGINDATE"] = Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[i]["BEGINDATE"].ToString());
                ds.Tables[0].Rows[i]["BEGINTIME"] = Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[i]["BEGINTIME"].ToString());
                // An ENDDATE shorter than ten characters, such as the '' of an open record or an
                // entry punch, is cleared; a full 'YYYY/MM/DD' value is converted to Farsi digits.
                if(ds.Tables[0].Rows[i]["ENDDATE"].ToString().Trim().Length < 10)
                    ds.Tables[0].Rows[i]["ENDDATE"] = "";
                else
                    ds.Tables[0].Rows[i]["ENDDATE"] = Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[i]["ENDDATE"].ToString());
                ds.Tables[0].Rows[i]["ENDTIME"] = Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[i]["ENDTIME"].ToString());
                // DURATION arrives as text, is parsed as an int number of minutes and shaped by
                // ConvertMinuteToHour before its digits are converted; clock rows carry '0'.
                ds.Tables[0].Rows[i]["DURATION"] = Utility.ConevertLatinNumberToFarsi(Utility.ConvertMinuteToHour(Convert.ToInt32(ds.Tables[0].Rows[i]["DURATION"].ToString())));
            }

            // The converted rows go on to AddReuestedPagesCountToIoInfo, which expects BEGINDATE
            // in Farsi digits and converts it back for its lookups.
            return AddReuestedPagesCountToIoInfo(perno, ds);
        }

        /// <summary>
        /// Merges, for one person and date range, ClockDmp punches, IOInfo records, AskAbsence and
        /// AskMission rows with IsTransfer 0, and MORKHASI, Mission, DayMor and DayMam rows into
        /// one list sorted by date, time and IO_Type. Each part gives its rows a fixed IO_Type,
        /// Persian type and position text, and a status that is either the row's own or fixed at 20
        /// or 10. Rows without times are dropped unless IO_Type is 9 or 10, and status codes are
        /// mapped to labels. Dates follow PersonIoInfo's 'YYYY/MM/DD' rules, with a year span of 0
        /// or 1.
        /// </summary>
        public static List<EmployeeMergeIo> GetPersonMergeIo(string perno, string beginDate, string endDate)
        {
            string beginYear = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0, 4));
            string endYear = BrirariaDbConnection.CreatedWinkartDbYearName(endDate.Substring(0, 4));

            StringBuilder selectCommand = new StringBuilder();
            //--tardadheha
            selectCommand.Append(" select * from ( ");
            // ClockDmp rows with IO_Type 1 become entries: CLOCKTIME as BeginTime, an empty
            // endTime, CLOCKDATE as both dates and a fixed status of 20.
            selectCommand.Append(" SELECT     CLOCKDATE as beginDate, PERNO, case when IO_Type = 1 then CLOCKTIME  else CLOCKTIME end as BeginTime ,'' as endTime, ");
            selectCommand.Append(" 'ورود' as type, CLOCKDATE as endDate,IO_Type,'تخلیه قبل از انتقال' as position,20 as status FROM  " + DbName + "..ClockDmp WHERE     (PERNO = @perno) and IO_Type = 1 and CLOCKDATE >= @beginDate and CLOCKDATE <= @endDate ");
            selectCommand.Append(" union ");
            // IO_Type 2 rows carry CLOCKTIME in both time columns; the mapping below blanks
            // BeginTime for IO_Type 2, so only the end time shows.
            selectCommand.Append(" SELECT  CLOCKDATE as beginDate, PERNO, case when IO_Type = 2 then CLOCKTIME  else CLOCKTIME end as BeginTime, case when IO_Type = 2 then CLOCKTIME  else CLOCKTIME end as endTime , ");
            selectCommand.Append(" 'خروج' as type, CLOCKDATE as endDate,IO_Type,'تخلیه قبل از انتقال' as position,20 as status FROM   " + DbName + "..ClockDmp WHERE     (PERNO = @perno) and IO_Type = 2  and CLOCKDATE >= @beginDate and CLOCKDATE <= @endDate ");
            selectCommand.Append(" union ");

            //--iohai ersali
            if ((int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4))) == 0)
            {
                // Each IOInfo record is selected twice, as IO_Type '1' with its own times and as
                // IO_Type '2' with ENDTIME copied into BeginTime, so the entry and the exit sort
                // into place as separate rows by time. In this one-year case endYear names the
                // same database as beginYear would.
                selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as beginDate,perno, BeginTime, endTime,'ورود'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as endDate, ");
                selectCommand.Append(" '1' as IO_Type,'انتقال داده شده' as position,20 as status FROM " + endYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay ");
                selectCommand.Append(" union ");
                selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as beginDate,perno,endTime as  BeginTime, endTime,'خروج'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as endDate, ");
                selectCommand.Append(" '2' as IO_Type,'انتقال داده شده' as position,20 as status FROM " + endYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay ");
            }
            else if ((int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4))) == 1)
            {
                selectCommand.Append(" SELECT @fromYear + '/' + BEGINDATE as beginDate,perno, BeginTime, endTime,'ورود'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @fromYear + '/' + ENDDATE end) as endDate, ");
                // As in PersonIoInfo, the first year runs through '12/30' and the second from
                // '01/01', each row prefixed with its own year.
                selectCommand.Append(" '1' as IO_Type,'انتقال داده شده' as position, 20 as status FROM " + beginYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30' ");
                selectCommand.Append(" union ");
                selectCommand.Append(" SELECT @fromYear + '/' + BEGINDATE as beginDate,perno, BeginTime, endTime,'خروج'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @fromYear + '/' + ENDDATE end) as endDate, ");
                selectCommand.Append(" '2' as IO_Type,'انتقال داده شده' as position, 20 as status FROM " + beginYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30' ");
                selectCommand.Append(" union ");
                selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as beginDate,perno, BeginTime, endTime,'ورود'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as endDate, ");
                selectCommand.Append(" '1' as IO_Type,'انتقال داده شده' as position, 20 as status FROM " + endYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay ");
                selectCommand.Append(" union ");
                selectCommand.Append(" SELECT @toYear + '/' + BEGINDATE as beginDate,perno, BeginTime, endTime,'خروج'  as type,(Case WHEN ENDDATE is null then ''  when ENDDATE = '' THEN '' else  @toYear + '/' + ENDDATE end) as endDate, ");
                selectCommand.Append(" '2' as IO_Type,'انتقال داده شده' as position, 20 as status FROM " + endYear + "..IOInfo WHERE (PERNO = @perno) and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay  ");
            }

            selectCommand.Append(" union ");
            //--morakhasi saati taide nashode

            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                // AskAbsence rows whose MorType has ISDAILY 0 and whose IsTransfer is 0 become
                // IO_Type 5 and keep their own status. MorType is named without a database, so SQL
                // Server resolves it in the connection's current database, unlike the
                // year-qualified tables.
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی ساعتی' as type,@toYear + '/' + endDate  as endDate,5 as IO_Type,'عدم انتقال' as position, status   from " + endYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >=  @fromMonthDay and BEGINDATE <=  @toMonthDay");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی ساعتی' as type,@fromYear + '/' + endDate  as endDate,5 as IO_Type,'عدم انتقال' as position, status from " + beginYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >=  @fromMonthDay and BEGINDATE <=  '12/30'");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی ساعتی' as type,@toYear + '/' + endDate  as endDate,5 as IO_Type,'عدم انتقال' as position, status  from " + endYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >=  '01/01' and BEGINDATE <=  @toMonthDay");
                    break;
            }

            selectCommand.Append(" union ");
            //--mamoriat saati taide nashode
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                // The same for AskMission through MamType, as IO_Type 6.
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت ساعتی' as type,@toYear + '/'  + endDate  as endDate ,6 as IO_Type,'عدم انتقال' as position, status  from " + endYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت ساعتی' as type,@fromYear + '/'  + endDate  as endDate ,6 as IO_Type,'عدم انتقال' as position, status  from " + beginYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30'");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت ساعتی' as type,@toYear + '/'  + endDate  as endDate ,6 as IO_Type,'عدم انتقال' as position, status  from " + endYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 0 and IsTransfer = 0 and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay");
                    break;
            }

            selectCommand.Append(" union ");           
            //--morakhasi saati
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                // MORKHASI rows become IO_Type 7 with status 10; the Mission block below also uses
                // 7, so only the type text tells the two apart.
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'مرخصی ساعتی' as type,@toYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..MORKHASI ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay ");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'مرخصی ساعتی' as type,@fromYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + beginYear + "..MORKHASI ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30' ");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'مرخصی ساعتی' as type,@toYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..MORKHASI ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay ");
                    break;
            }

            selectCommand.Append(" union ");
            //--mamoreiati saati
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'ماموریت ساعتی' as type, @toYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..Mission ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  @fromMonthDay and BEGINDATE <= @toMonthDay ");

                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'ماموریت ساعتی' as type, @fromYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + beginYear + "..Mission ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  @fromMonthDay and BEGINDATE <= '12/30'");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,beginTime,endTime,'ماموریت ساعتی' as type, @toYear + '/' + endDate  as endDate , 7 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..Mission ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  '01/01' and BEGINDATE <= @toMonthDay ");
                    break;
            }

            selectCommand.Append(" union ");           
            //--morakhasi rozane taide nashode
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                // ISDAILY 1 requests become IO_Type 9 for AskAbsence and, below, 10 for
                // AskMission, the same values the DayMor and DayMam rows get.
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی روزانه' as type,@toYear + '/' + endDate  as endDate,9 as IO_Type,'عدم انتقال' as position,status  from " + endYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >=  @fromMonthDay and BEGINDATE <=  @toMonthDay");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی روزانه' as type,@fromYear + '/' + endDate  as endDate,9 as IO_Type,'عدم انتقال' as position,status from " + beginYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >=  @fromMonthDay and BEGINDATE <=  '12/30'");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'مرخصی روزانه' as type,@toYear + '/' + endDate  as endDate,9 as IO_Type,'عدم انتقال' as position,status  from " + endYear + "..AskAbsence AA ");
                        selectCommand.Append(" inner join MorType MT on MT.Code = AA.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >=  '01/01' and BEGINDATE <=  @toMonthDay");
                    break;
            }

            selectCommand.Append(" union ");           
            //--mamoriat rozane taide nashode
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت روزانه' as type,@toYear + '/'  + endDate  as endDate ,10 as IO_Type,'عدم انتقال' as position,status  from " + endYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت روزانه' as type,@fromYear + '/'  + endDate  as endDate ,10 as IO_Type,'عدم انتقال' as position,status  from " + beginYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30'");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate ,Perno,beginTime as BeginTime,endTime,'ماموریت روزانه' as type,@toYear + '/'  + endDate  as endDate ,10 as IO_Type,'عدم انتقال' as position,status  from " + endYear + "..AskMission AM ");
                        selectCommand.Append(" inner join MamType MT on MT.Code = AM.Type  where perno = @perno and MT.ISDAILY = 1 and IsTransfer = 0 and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay");
                    break;
            }

            selectCommand.Append(" union ");
            //--morakhasi rozane
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                // DayMor rows have empty begin and end times; they survive the filter below only
                // because IO_Type 9 is exempt, as 10 is for DayMam.
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'مرخصی روزانه' as type,@toYear + '/' + endDate  as endDate , 9 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..DayMor ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= @fromMonthDay and BEGINDATE <= @toMonthDay ");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'مرخصی روزانه' as type,@fromYear + '/' + endDate  as endDate , 9 as IO_Type,'انتقال داده شده' as position,10 as status from " + beginYear + "..DayMor ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= @fromMonthDay and BEGINDATE <= '12/30' ");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'مرخصی روزانه' as type,@toYear + '/' + endDate  as endDate , 9 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..DayMor ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >= '01/01' and BEGINDATE <= @toMonthDay ");
                    break;
            }


            selectCommand.Append(" union ");
            
            //--mamoriat rozane
            switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
            {
                case 0: selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'ماموریت روزانه' as type, @toYear + '/' + endDate  as endDate , 10 as IO_Type, 'انتقال داده شده' as position,10 as status from " + endYear + "..DayMam ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  @fromMonthDay and BEGINDATE <= @toMonthDay ");
                    break;
                case 1: selectCommand.Append(" select @fromYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'ماموریت روزانه' as type, @fromYear + '/' + endDate  as endDate , 10 as IO_Type,'انتقال داده شده' as position,10 as status from " + beginYear + "..DayMam ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  @fromMonthDay and BEGINDATE <= '12/30' ");
                        selectCommand.Append(" union ");
                        selectCommand.Append(" select @toYear + '/' + beginDate as beginDate,perno,'' as beginTime,'' as endTime,'ماموریت روزانه' as type, @toYear + '/' + endDate  as endDate , 10 as IO_Type,'انتقال داده شده' as position,10 as status from " + endYear + "..DayMam ");
                        selectCommand.Append(" where perno = @perno and BEGINDATE >=  '01/01' and BEGINDATE <= @toMonthDay ");
                    break;
            }

            // The union is closed as the derived table result and sorted by date, time and
            // IO_Type, so an entry and exit with the same date and time keep type 1 ahead of 2.
            selectCommand.Append(") as  result order by beginDate,beginTime ,IO_Type  ");

            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "@perno", perno },
                { "@beginDate", beginDate },
                { "@endDate", endDate },
                { "@fromYear", beginDate.Substring(0, 4) },
                { "@toYear", endDate.Substring(0, 4) },
                { "@fromMonthDay", beginDate.Substring(5, 5) },
                { "@toMonthDay", endDate.Substring(5, 5) }
            };

            // No null check: a failed query throws on Tables[0] below.
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), CreateParameters(values));
            DataColumn enterDayNameColumn = new DataColumn() { ColumnName = "enterDayName", Caption = "روز هفته" };
            DataColumn exitDayNameColumn = new DataColumn() { ColumnName = "exitDayName", Caption = "روز هفته" };
            DataColumn statusNameColumn = new DataColumn() { ColumnName = "statusName", Caption = "وضعیت" };
            ds.Tables[0].Columns.Add(enterDayNameColumn);
            ds.Tables[0].Columns.Add(exitDayNameColumn);
            ds.Tables[0].Columns.Add(statusNameColumn);

            List<EmployeeMergeIo> employeeMergeIOs = new List<EmployeeMergeIo>();

            // A while loop is used because RemoveAt shifts the later rows down; counter advances
            // only when a row is kept, so the row that moved into the removed slot is checked
            // next.
            int counter = 0;
            string statusName = "";
            while (counter < ds.Tables[0].Rows.Count)
            {
                // A row is dropped when both times are blank and its IO_Type is neither 9 nor 10;
                // for example, the IO_Type 2 copy of an IOInfo record with an empty ENDTIME has
                // both times blank and is removed.
                if(string.IsNullOrEmpty(ds.Tables[0].Rows[counter]["endTime"].ToString().Trim())
                    && string.IsNullOrEmpty(ds.Tables[0].Rows[counter]["beginTime"].ToString().Trim())
                    && ! ds.Tables[0].Rows[counter]["IO_Type"].ToString().Trim().Equals("9")
                    && ! ds.Tables[0].Rows[counter]["IO_Type"].ToString().Trim().Equals("10"))
                {
                    ds.Tables[0].Rows.RemoveAt(counter);
                } else 
                {
                    statusName = "";
                    // Status 10, 1, 2 and 0 each get their own label and 3 to 9 share one; any
                    // other value, such as the fixed 20 of clock and IOInfo rows, keeps an empty
                    // label. The int.Parse test is reached only after the text comparisons fail.
                    if (ds.Tables[0].Rows[counter]["status"].ToString().Equals("10"))
                        statusName = "تائید نهایی";
                    else if (ds.Tables[0].Rows[counter]["status"].ToString().Equals("1"))
                        statusName = "عدم پذیرش";
                    else if (ds.Tables[0].Rows[counter]["status"].ToString().Equals("2"))
                        statusName = "برگشت خورده";
                    else if (ds.Tables[0].Rows[counter]["status"].ToString().Equals("0"))
                        statusName = "درخواست جدید";
                    else if (int.Parse(ds.Tables[0].Rows[counter]["status"].ToString()) > 2 && int.Parse(ds.Tables[0].Rows[counter]["status"].ToString()) < 10)
                        statusName = "در حال پیگیری";

                    // BeginTime is blanked for IO_Type 2 and EndTime for IO_Type 1, so exits show
                    // only an end time and entries only a start time. An ENDDATE shorter than
                    // eight characters becomes ''. Column lookup by name falls back to
                    // case-insensitive matching, which is how "ENDDATE" finds the endDate alias. A
                    // position of "1" is replaced by a label; the position texts from the query
                    // pass through unchanged.
                    EmployeeMergeIo employeeMergeIO = new EmployeeMergeIo()
                    {
                        BeginDate = Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[counter]["beginDate"].ToString()),
                        BeginTime = ds.Tables[0].Rows[counter]["IO_Type"].ToString().Equals("2") ? string.Empty : Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[counter]["beginTime"].ToString()),

                        EndDate = ds.Tables[0].Rows[counter]["ENDDATE"].ToString().Trim().Length < 8 ? "" : Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[counter]["endDate"].ToString()),
                        EndTime = ds.Tables[0].Rows[counter]["IO_Type"].ToString().Equals("1") ? string.Empty : Utility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[counter]["endTime"].ToString()),
                        Perno = ds.Tables[0].Rows[counter]["perno"].ToString(),
                        EnterDayName = Utility.GetDayOfWeekByShamsiDate(ds.Tables[0].Rows[counter]["beginDate"].ToString()),
                        ExitDayName = Utility.GetDayOfWeekByShamsiDate(ds.Tables[0].Rows[counter]["ENDDATE"].ToString()),
                        Type = ds.Tables[0].Rows[counter]["Type"].ToString(),
                        IO_Type = Convert.ToInt32(ds.Tables[0].Rows[counter]["IO_Type"].ToString()),
                        Position = ds.Tables[0].Rows[counter]["position"].ToString().Equals("1") ? "انتقال داده شده" : ds.Tables[0].Rows[counter]["position"].ToString(),
                        Status = Convert.ToInt32(ds.Tables[0].Rows[counter]["Status"].ToString()),
                        StatusName = statusName
                    };
                    employeeMergeIOs.Add(employeeMergeIO);
                    counter++;
                }

            }

            return employeeMergeIOs;
        }

        /// <summary>
        /// افزودن قابلیت تعداد درخواست فعال به نتایج عملیات بازیابی اطلاعات تردد 
        /// </summary>
        private static List<EmployeeIoDetails> AddReuestedPagesCountToIoInfo(string perno, DataSet dsIo)
        {
            // Four empty columns are added to the table, while the flags themselves go into the
            // objects built below.
            dsIo.Tables[0].Columns.Add(new DataColumn("Vacation"));
            dsIo.Tables[0].Columns.Add(new DataColumn("Mission"));
            dsIo.Tables[0].Columns.Add(new DataColumn("IO"));
            dsIo.Tables[0].Columns.Add(new DataColumn("ExtraWork"));
            List<EmployeeIoDetails> result = new List<EmployeeIoDetails>();

            // For each row four business-layer counts run, so a 30-row result makes 120 further
            // calls. BEGINDATE arrives in Farsi digits from PersonIoInfo and is converted back to
            // Latin first. Vacation, Mission and ExtraWork receive only 'MM/DD', the five
            // characters from index 5, while Io receives the full date; each count above zero
            // becomes "True", otherwise "False".
            for (int i = 0; i < dsIo.Tables[0].Rows.Count; i++)
            {
                EmployeeIoDetails employeeIoDetails = new EmployeeIoDetails()
                {
                    BeginDate = dsIo.Tables[0].Rows[i]["BEGINDATE"].ToString(),
                    BeginTime = dsIo.Tables[0].Rows[i]["BEGINTIME"].ToString(),
                    EndDate = dsIo.Tables[0].Rows[i]["ENDDATE"].ToString(),
                    EndTime = dsIo.Tables[0].Rows[i]["ENDTIME"].ToString(),
                    Duration = dsIo.Tables[0].Rows[i]["DURATION"].ToString(),
                    DMP = dsIo.Tables[0].Rows[i]["DMP"].ToString(),
                    EnterDayName = dsIo.Tables[0].Rows[i]["enterDayName"].ToString(),
                    Vacation = BAL.DailyVacation.GetVacationCountForOneDay(perno,Utility.ConevertFarsiNumberToLatin(
                        dsIo.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0 ? true.ToString() : false.ToString(),
                    Mission = BAL.DailyMission.GetMissionCountForOneDay(perno,Utility.ConevertFarsiNumberToLatin(
                        dsIo.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0 ? true.ToString() : false.ToString(),
                    Io = BAL.IoInfo.GetIoCountForOneDay(perno,Utility.ConevertFarsiNumberToLatin(
                        dsIo.Tables[0].Rows[i]["BEGINDATE"].ToString())) > 0 ? true.ToString() : false.ToString(),
                    ExtraWork = BAL.DailyOvertime.GetExtraCountForOneDay(perno,Utility.ConevertFarsiNumberToLatin(
                        dsIo.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0 ? true.ToString() : false.ToString(),
                };
                result.Add(employeeIoDetails);
            }
            return result;
        }

        /// <summary>
        /// Makes a new SqlParameter for each dictionary entry, named by its key, so one dictionary
        /// can feed two queries in a row. A null value is bound as string.Empty, not DBNull, so a
        /// null fromDate compares as '' instead of leaving the condition unknown. The
        /// SqlParameter(string, object) constructor infers the type from the value: strings go as
        /// NVarChar and longs as BigInt.
        /// </summary>
        private static SqlParameter[] CreateParameters(Dictionary<string, object> values)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (KeyValuePair<string, object> value in values)
                parameters.Add(new SqlParameter(value.Key, value.Value ?? string.Empty));
            return parameters.ToArray();
        }
    }
}
