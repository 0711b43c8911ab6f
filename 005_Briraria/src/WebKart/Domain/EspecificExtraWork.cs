/*
 * Reads, saves, approves, returns and deletes special extra-work records held in a per-year
 * WebSpecificExtraWork table, and copies records that reach the transfer status into the yearly
 * MsExtDef table. Paging callers set the thread-static filter fields, then call
 * GetSpecificExtraWork or GetSpecificExtraWorkForPerson. Those methods build one T-SQL batch that
 * fills a temporary table and returns two result sets: a row count and one page of rows. The count
 * is stored in Count for GetCount to return. InsertUpdate and Approve set a record's status, log
 * it through DataBase.LogPages and, at the transfer status, call
 * TransferEspecificExtraWorkToWinkart. SQL text is built with StringBuilder, with database names
 * joined directly into it and values such as page and personnel numbers bound as SqlParameter
 * objects.
 */
namespace Briraria.WebKart.Domain
{
    #region
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    #endregion
    /// <summary>
    /// Instances carry one record (person, page number, period, approver, amount) from InsertUpdate
    /// or Approve into TransferEspecificExtraWorkToWinkart; every other member of the class is
    /// static.
    /// </summary>
    public class EspecificExtraWork
    {
        #region Static Fields

        /// <summary>
        /// Set once, when the type is first used, from the connection settings. A year's database
        /// name is this value plus an underscore and the year, as in the string.Format("{0}_{1}",
        /// DbName, year) calls below.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Each [ThreadStatic] field holds a separate value on each thread and starts at its
        /// default (null, 0 or false) there. A caller must set the filters, call a grid method and
        /// read GetCount on the same thread. PageNo itself is read only by the log messages in
        /// TransferEspecificExtraWorkToWinkart.
        /// </summary>
        [ThreadStatic]
        public static string PageNo;

        /// <summary>
        /// One-based page number: page 1 maps to row offset 0 in the paging SQL.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        /// <summary>
        /// Date bounds passed unchanged to the admin list and to the person list calls.
        /// </summary>
        [ThreadStatic]
        public static string BeginDateP;

        [ThreadStatic]
        public static string EndDateP;

        /// <summary>
        /// In the person list this text is placed directly inside the WHERE clause as a condition,
        /// so it has to be a complete boolean SQL expression or empty.
        /// </summary>
        [ThreadStatic]
        public static string StatusP;

        /// <summary>
        /// Admin-list section code; "-1" becomes an empty string, and an empty value in a prefix
        /// LIKE filter matches every section.
        /// </summary>
        [ThreadStatic]
        public static string Section;

        [ThreadStatic]
        public static string AdminPerno;

        /// <summary>
        /// Personnel number for the person list; null is bound as an empty string.
        /// </summary>
        [ThreadStatic]
        public static string PernoP;

        /// <summary>
        /// Only on the plain-manager path of SpecificExtraWorkListForAdmins is this overridden to
        /// false, and only when JustCanApprove is true.
        /// </summary>
        [ThreadStatic]
        public static bool EditedByMe;

        [ThreadStatic]
        public static bool JustCanApprove;

        /// <summary>
        /// Written by both grid methods with the total row count before paging, and returned by
        /// GetCount.
        /// </summary>
        [ThreadStatic]
        internal static int Count;

        /// <summary>
        /// Rows per page; multiplied with PageIndex - 1 to get the row offset.
        /// </summary>
        [ThreadStatic]
        public static int PageSize;
        /// <summary>
        /// Only "DESC", trimmed and in any letter case, sorts descending; null or any other text
        /// sorts ascending.
        /// </summary>
        [ThreadStatic]
        public static string SortType;
        /// <summary>
        /// Lowercased before binding, so it must not be null; values outside the keys in the CASE
        /// expressions leave the row order unfixed.
        /// </summary>
        [ThreadStatic]
        public static string SortExpression;
        [ThreadStatic]
        public static bool SelectAll;
        /// <summary>
        /// Period filter for the person list; null or empty adds no period condition.
        /// </summary>
        [ThreadStatic]
         public static string PeriodItem;
        #endregion

        #region Public Properties
        /// <summary>
        /// Padded to ten characters with PadLeft(10, ' ') before it is bound in InsertUpdate and
        /// the transfer.
        /// </summary>
        public string Perno { get; set; }

        /// <summary>
        /// Empty before the first save; InsertUpdate fills it from the scalar that its insert batch
        /// returns.
        /// </summary>
        public string Pageno { get; set; }

        public string Period { get; set; }

        public string ApprovedBy { get; set; }

        /// <summary>
        /// Kept in the unit that ConvertHourMinToMin returns, since the transfer adds the two
        /// values before converting the sum back with ConvertMinuteToHour3Section.
        /// </summary>
        public double Amount { get; set; }
        #endregion

        #region Static Methods

        /// <summary>
        ///     ready data for grid
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSpecificExtraWork(int startRecord, int maxRecords)
        {
            // Paging comes from the PageIndex and PageSize fields together with the other
            // thread-static filters. The total row count is saved in Count so that GetCount
            // reports it after this call.
            try
            {
                int totalRecordCount = 0;
                var specificExtraWorks = SpecificExtraWorkListForAdmins(BeginDateP, EndDateP, StatusP, Section,
                    AdminPerno, EditedByMe, JustCanApprove, SortType, SortExpression, PageIndex,
                    PageSize, out totalRecordCount);
                Count = totalRecordCount;
                return specificExtraWorks;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as GetSpecificExtraWork for one person's own records: filters come from
        /// PernoP, the date and status fields and PeriodItem, and the total row count is left in
        /// Count.
        /// </summary>
        public static DataTable GetSpecificExtraWorkForPerson(int startRecord, int maxRecords)
        {
            int totalRecordCount = 0;
            var specificExtraWorkForPeron = PersonSpecificListWithPaging(PernoP, BeginDateP, EndDateP, StatusP,
                SortType, SortExpression, PageIndex, PageSize, out totalRecordCount, PeriodItem);
            Count = totalRecordCount;
            return specificExtraWorkForPeron;
        }

        /// <summary>
        /// Returns the Count left by the last grid method on this thread, or 0 if none has run on
        /// it.
        /// </summary>
        public static int GetCount()
        {
            return Count;
        }

        /// <summary>
        /// Picks the request query by the caller's role, appends a shared paging tail and runs both
        /// as one batch. Tables[0] holds the total count and Tables[1] the requested page. That
        /// page goes through PrepareGrid and then gets Amount reformatted. section, adminPerno and
        /// sortExpression must not be null, because they are trimmed, padded or lowercased below.
        /// </summary>
        public static DataTable SpecificExtraWorkListForAdmins(string beginDate, string endDate, string status,
            string section, string adminPerno, bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber,
            int pageSize, out int totalRowCount)
        {
            bool specialAdmin = Personels.isWebKartAdmin();
            bool isFreeOfGroupManager = Personels.IsFreeOFGroupManager(adminPerno);
            StringBuilder query;
            try
            {
                query = new StringBuilder();
                // A user who is neither a free-of-group manager nor a system admin gets the
                // manager query. The admin and free-of-group queries below are appended on their
                // own tests, so a user who is both gets both fragments.
                if (!isFreeOfGroupManager && !specialAdmin)
                {
                    if (onlyCanApprove)
                    {
                        // On this path only, limiting the list to rows the manager can approve
                        // turns off the edited-by-me filter.
                        editedByMe = false;
                    }
                    query.Append(Request.CreateQueryGetRequestForManger(5, section, beginDate, endDate, onlyCanApprove, 67, 65, editedByMe, status));
                }

                if (specialAdmin)
                    query.Append(Request.CreateQueryGetRequestForAdmin(5, section, beginDate, endDate, status));

                if (isFreeOfGroupManager)
                    query.Append(Request.CreateQueryGetrequestForFreeOfGroupManger(5, section, beginDate, endDate, 67, 65, editedByMe, onlyCanApprove, status));

                // Only the two fixed words ASC and DESC are joined into the SQL text; the sort
                // column itself goes through the @sortExpression parameter.
                var sortDirection = sortType != null && sortType.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";

                // The tail reads and drops #tempTable without creating it, so the role query
                // appended above must leave that temporary table filled. This first SELECT returns
                // the count as its own result set, which becomes Tables[0].
                query.Append("DECLARE @RecordCount int  ");
                query.Append("SELECT @RecordCount =  COUNT(*) FROM  #tempTable ");
                query.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");

                query.Append("SELECT * ");
                query.Append("FROM (    SELECT ROW_NUMBER() OVER ");
                query.Append("(ORDER BY ");
                // Keys are lowercase, which is why sortExpression is lowercased when bound; any
                // other value makes the CASE NULL for every row, so ROW_NUMBER then follows no
                // fixed order.
                query.Append("CASE @sortExpression  WHEN 'perno' THEN t0.PernoPage WHEN 'personname' THEN t0.PersonName WHEN 'recdate' THEN t0.Recdate  WHEN 'amount' THEN t0.Amount END ");
                query.Append(" " + sortDirection + " ");
                query.Append(") ");
                query.Append("AS [ROW_NUMBER], t0.PAGENO, t0.PernoPage as perno, t0.section, t0.SectionName, t0.personName, t0.RecDate, t0.status, t0.Year, t0.Type, t0.Amount, t0.Period  ");
                query.Append("    FROM ( ");
                query.Append("		SELECT * From #tempTable ");
                query.Append("    ) AS [t0]) AS [t1] ");
                // @pageNumber holds a row offset, not a page. For example, page 3 with page size
                // 10 binds 20 and selects ROW_NUMBER 21 through 30.
                query.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
                query.Append("ORDER BY [t1].[ROW_NUMBER] ");
                query.Append("DROP TABLE #tempTable ");

                // "-1" means all sections: the empty string matches everything in a prefix LIKE
                // filter such as LIKE @section + '%'.
                section = section.Trim() == "-1" ? string.Empty : section.Trim();
                var param = new[]
                {
                    new SqlParameter {ParameterName = "AdminPerno", Value = adminPerno.PadLeft(10)},
                    new SqlParameter {ParameterName = "Section", Value = section},
                    new SqlParameter {ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize},
                    new SqlParameter {ParameterName = "pageSize", Value = pageSize},
                      new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6]},
                    new SqlParameter {ParameterName = "sortExpression", Value = sortExpression.ToLower()}
                };

                var result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), param);

                var newGrid = new DataTable();
                // With no tables the count is 0 and an empty DataTable is returned. Otherwise
                // Tables[0] always has one row, because ISNULL of a COUNT always produces a value.
                if (result.Tables.Count > 0)
                {
                    totalRowCount = Int32.Parse(result.Tables[0].Rows[0]["RowCounts"].ToString());
                    newGrid = PrepareGrid(result.Tables[1]);
                    newGrid.AsEnumerable().ToList().ForEach(r =>
                    {
                        // Runs after PrepareGrid has filled Statustype, replacing each Amount with
                        // the text that ConvertMinuteToHour3Section produces using 3 as its second
                        // argument.
                        r["Amount"] = BrirariaUtility.ConvertMinuteToHour3Section((string)r["Amount"], 3);
                    });
                }
                else
                    totalRowCount = 0;
                return newGrid;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds its whole batch in place, unlike the admin list. It reads the current year's
        /// WebSpecificExtraWork for one perno and returns the requested page with added display
        /// columns. totalRowCount receives the count before paging.
        /// </summary>
        public static DataTable PersonSpecificListWithPaging(string perno, string beginDate, string endDate, string status,
            string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount, string periodItem)
        {
            var selectQuery = new StringBuilder();
            // Only the current year's database is read: TodayDate()[4] gives both the database
            // suffix and the prefix that is joined to each RecDate with a slash.
            var year = BrirariaUtility.TodayDate()[4];
            var sortDirection = sortType != null && sortType.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            selectQuery.Append("SELECT * INTO #TempTable FROM ( \n ");
            // DISTINCT collapses rows that match in every listed column, so the count and the
            // paging both work on the distinct rows.
            selectQuery.Append("SELECT DISTINCT PAGENO, RecDate, status, Year, DBKIND, Period, Amount  \n ");
            selectQuery.Append("FROM ( \n ");
            selectQuery.Append("SELECT CAST(PAGENO AS char(50)) AS PAGENO, '" + year + "/'+ RECDATE AS RECDATE, \n ");
            // DBKIND is fixed to 1 here, the same dbkind value that ExtraWorkDetailForPerson uses
            // to read WebSpecificExtraWork.
            selectQuery.Append("status, " + year + " AS Year, 1 DBKIND, Period, Amount \n ");
            selectQuery.Append("FROM " + DbName + "_" + year + "..WebSpecificExtraWork \n ");
            selectQuery.Append("WHERE perno=@perno \n ");
            if (!string.IsNullOrEmpty(status))
            {
                selectQuery.Append("AND ( " + status + " ) \n ");
            }

            // The @period parameter is always bound, but the condition is added only for a
            // non-empty periodItem.
            if (!string.IsNullOrEmpty(periodItem))
                selectQuery.Append(" AND period = @period \n ");

            selectQuery.Append(") AS result )result1 \n ");

            selectQuery.Append("DECLARE @RecordCount int \n ");
            selectQuery.Append("SELECT @RecordCount =  COUNT(*) FROM  #TempTable \n ");
            selectQuery.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts \n ");
            selectQuery.Append("SELECT * \n ");
            selectQuery.Append("FROM (SELECT ROW_NUMBER() OVER (ORDER BY \n ");
            // Only 'RecDate' is a sort key here; any other value, including the lowercased
            // 'recdate' when the server collation is case-sensitive, leaves the order unfixed.
            selectQuery.Append("CASE @sortExpression WHEN 'RecDate' THEN t0.RecDate END \n ");
            selectQuery.Append(" " + sortDirection + " \n ");
            selectQuery.Append(") AS [ROW_NUMBER], \n ");
            selectQuery.Append("t0.PAGENO,  \n ");
            selectQuery.Append("t0.RECDATE, t0.status, t0.Year, t0.DBKIND, t0.Period, t0.Amount  \n ");
            selectQuery.Append("    FROM ( \n ");
            selectQuery.Append("		select * From #tempTable \n ");
            selectQuery.Append("    ) AS [t0]) AS [t1] \n ");
            selectQuery.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize \n ");
            selectQuery.Append("ORDER BY [t1].[ROW_NUMBER] \n ");
            selectQuery.Append("DROP TABLE #TempTable ");



            // Offset works as in the admin list: page 2 with size 20 binds 20 and returns rows 21
            // through 40.
            var param = new[]
            {
                new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize},
                new SqlParameter { ParameterName = "pageSize", Value = pageSize},
                new SqlParameter { ParameterName = "period", Value = periodItem},
                new SqlParameter { ParameterName = "perno", Value = perno ?? string.Empty},
                new SqlParameter { ParameterName = "sortExpression", Value = sortExpression.ToLower()}
            };

            var result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectQuery.ToString(), param);
            // The count result set comes first in the batch, so Tables[0] is read before the
            // number of tables is checked.
            totalRowCount = Int32.Parse(result.Tables[0].Rows[0]["RowCounts"].ToString());
            if (result.Tables.Count > 1)
            {
                // statusType, PeriodName and ExtraWork are display columns added to the page table
                // and filled row by row below.
                var colStatus = new DataColumn { ColumnName = "statusType" };
                result.Tables[1].Columns.Add(colStatus);
                var colPeriodName = new DataColumn { ColumnName = "PeriodName" };
                result.Tables[1].Columns.Add(colPeriodName);
                var colExtraWork = new DataColumn { ColumnName = "ExtraWork" };
                result.Tables[1].Columns.Add(colExtraWork);

                for (int i = 0; i < result.Tables[1].Rows.Count; i++)
                {
                    // PAGENO and RecDate are rewritten with Farsi digits for display, so the
                    // returned values no longer hold Latin digits.
                    result.Tables[1].Rows[i]["PAGENO"] =
                        BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[i]["PAGENO"].ToString());
                    result.Tables[1].Rows[i]["RecDate"] =
                        BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[i]["RecDate"].ToString());
                    result.Tables[1].Rows[i]["Year"] = result.Tables[1].Rows[i]["Year"].ToString();
                    result.Tables[1].Rows[i]["PeriodName"] = BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[i]["Period"].ToString());
                    // ExtraWork is Amount run through ConvertMinuteToHour3Section and then
                    // converted to Farsi digits; Amount itself keeps its stored value.
                    result.Tables[1].Rows[i]["ExtraWork"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour3Section(result.Tables[1].Rows[i]["Amount"].ToString(),3));
                    // The status code is turned into display text by BrirariaUtility.StatusType.
                    result.Tables[1].Rows[i]["statusType"] = BrirariaUtility.StatusType(result.Tables[1].Rows[i]["status"].ToString());
                }
            }
            // Returns the page table from the second result set.
            return result.Tables[1];
        }

        public static string CreateQueryForGetEspesificExtraWorkRequests(string year, string section, string beginDate, string endDate,
            bool editedByMe, bool isManger)
        {
            string dbName = string.Format("{0}_{1}", DbName, year);
            var query = new StringBuilder();
            query.Append("SELECT CAST(PAGENO AS char(50)) AS PAGENO, Ext.perno As PernoPage, Ext.section, section.Name AS sectionName, \n ");
            query.Append("RTRIM(person.FirstName) + ' ' + RTRIM(person.lastName) AS personName, \n ");
            query.Append("'" + year + "/' + Ext.RecDate AS RecDate, Ext.Amount, Ext.Period, \n ");
            query.Append("status, '" + year + "' AS Year, -1 AS TYPE \n ");
            query.Append("FROM  " + dbName + "..WebSpecificExtraWork Ext \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..person person ON person.PERNO = Ext.perno \n ");
            // Taken together, the three OR clauses match any prjRule whose date range overlaps the
            // request's period: the rule covers the period, the rule starts inside it, or the rule
            // ends inside it. A rule lying fully inside the period is caught by the second clause.
            query.Append("LEFT OUTER JOIN " + dbName + "..prjRule pr ON person.PERNO = pr.PERNO AND \n ");
            query.Append("((pr.beginDate <= Ext.BeginPeriod AND pr.endDate >= Ext.EndPeriod) OR \n ");
            query.Append("(Ext.BeginPeriod <= pr.beginDate AND pr.beginDate <= Ext.EndPeriod) OR \n ");
            query.Append("(Ext.BeginPeriod <= pr.endDate AND pr.endDate <= Ext.EndPeriod)) \n ");
            query.Append("AND RTRIM(LTRIM(Ext.Section)) = RTRIM(LTRIM(pr.SECTION)) \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..Section section ON section.code= Ext.section \n ");
            query.Append("WHERE  \n ");
            // Prefix match on the trimmed section code, so a parent code also lists its
            // sub-sections and an empty @section lists all.
            query.Append("LTRIM(RTRIM(Ext.Section)) LIKE LTRIM(RTRIM(@section)) + '%'\n  ");
            // The dates are joined into the text as quoted literals, so EscapeSqlLiteral doubles
            // any single quote first.
            query.Append("AND Ext.beginPeriod >= '" + EscapeSqlLiteral(beginDate) + "' AND Ext.endperiod <= '" + EscapeSqlLiteral(endDate) + "' ");
            if (isManger)
                query.Append(WebSectionDetailPermission.ManagerSectionFilter());

            if (editedByMe)
            {
                // Keeps requests whose page number was logged by this admin under the special
                // extra-work page type, or that this admin approved.
                query.Append("      AND ((pageNo IN ");
                query.Append("            (SELECT pageno FROM " + dbName + "..pageLog \n ");
                query.Append("             WHERE pageType = " + (int)ePageType.EspecificExtraWork + " AND perno = @AdminPerno)) OR Ext.approvedby = @AdminPerno) \n ");
            }




            return query.ToString();
        }

        /// <summary>
        /// Returns the number of pending special extra-work requests for the admin's role. The
        /// result is 0 when the query returns nothing, when any step throws, or for a system admin
        /// who is not a free-of-group manager, since no query runs for that case.
        /// </summary>
        public static int CountEspesificExtraWorkListForAdmins(string adminPerno)
        {
            int newRequestCount;
            try
            {
                var param = new SqlParameter[3];
                param[0] = new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno };
                param[1] = new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] };
                param[2] = new SqlParameter { ParameterName = "section", Value = "" };

                var queryResult = string.Empty;
                var isFreeOfManager = Personels.IsFreeOFGroupManager(adminPerno);
                if (!Personels.isWebKartAdmin() && !isFreeOfManager)
                {
                    // The numbers 67 and 65 and the false flag are passed through unchanged to the
                    // Request count builder; @section is bound as an empty string.
                    queryResult = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(Request.CreateQueryGetRequestCountForManger((int)ePageType.EspecificExtraWork, 67, 65, false), param);
                }

                // A free-of-group manager gets this query, and its result is the one that is used.
                if (isFreeOfManager)
                {
                    queryResult = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(Request.CreateQueryGetRequestCountForFreeOfGroupManager((int)ePageType.EspecificExtraWork, 67, 65), param);
                }
                newRequestCount = string.IsNullOrEmpty(queryResult) ? 0 : Convert.ToInt32(queryResult);
            }
            catch
            {
                newRequestCount = 0;
            }

            return newRequestCount;
        }

        /// <summary>
        /// Returns the special extra-work limit for a section in a period, converted by
        /// ConvertHourMinToMin, or 0 when nothing is found.
        /// </summary>
        public static int GetSpecificExtraWorkForSection(string year, string sectionCode, int period)
        {
            int extraWorkCount = 0;
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var query = new StringBuilder();
            // With exactly one row for the exact period, that row's amount is used. With none, the
            // row with the largest MAH not above @period is used; for rows at MAH 3 and 7 and
            // period 5, MAH 3 is chosen. With more than one exact row no WHEN matches and the CASE
            // yields NULL.
            query.Append("SELECT CASE COUNT(*) WHEN 0 THEN (SELECT amount FROM " + dbName + "..MaxSecMSExtDef \n ");
            query.Append("                                  WHERE LTRIM(RTRIM(sectioncode)) = LTRIM(RTRIM(@section)) AND MAH =  (SELECT MAX(MAH) \n ");
            query.Append("                                                                                                      FROM " + dbName + "..MaxSecMSExtDef \n ");
            query.Append("															                                            WHERE LTRIM(RTRIM(sectioncode)) = LTRIM(RTRIM(@section)) AND MAH <= @period ))  \n ");
            query.Append("		               WHEN 1 THEN (SELECT amount FROM " + dbName + "..MaxSecMSExtDef WHERE LTRIM(RTRIM(sectioncode)) = LTRIM(RTRIM(@section)) AND MAH = @period) END \n ");
            query.Append("FROM " + dbName + "..MaxSecMSExtDef \n ");
            query.Append("WHERE LTRIM(RTRIM(sectioncode)) = LTRIM(RTRIM(@section)) AND MAH = @period");

            var param = new[] {
                        new SqlParameter {ParameterName = "period", Value = period},
                        new SqlParameter {ParameterName = "section", Value = sectionCode}
                    };
            var result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), param);
            // A NULL, for instance when no row has MAH at or below the period, arrives as an empty
            // result and leaves the value 0.
            if (!string.IsNullOrEmpty(result))
            {
                extraWorkCount = BrirariaUtility.ConvertHourMinToMin(result);
            }
            return extraWorkCount;
        }

        public static int CountSpecificExtraWorkListForAdmins(string adminPerno)
        {
            var query = new StringBuilder();

            int newRequestCount = 0;
            var today = BrirariaUtility.TodayDate()[6].ToString();

            try
            {
                query.Append(" SELECT  sectionCode FROM   " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                             "..webSection WHERE     (perno = @adminPerno) AND (SUBSTRING(adminPermission, 65, 1) = 1)");
                var param = new[] { new SqlParameter { ParameterName = "adminPerno", Value = adminPerno ?? string.Empty } };
                var result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), param);

                for (int i = 0; i < result.Tables[0].Rows.Count; i++)
                {
                    var section = result.Tables[0].Rows[i]["sectionCode"].ToString().Trim() == "-1" ? String.Empty : result.Tables[0].Rows[i]["sectionCode"].ToString();
                }
            }
            catch
            {
                newRequestCount = 0;
            }



            return newRequestCount;
        }

        /// <summary>
        /// Sets a record's status to 2, records who did it and when, then logs the change with
        /// status "2". It returns false if either the update or the log write throws, even when the
        /// update has already been applied.
        /// </summary>
        public static bool Return(string pageNo, string year, string approveBy)
        {
            var changedYearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            // در صورتی که برگرداننده ادمین سیستم ویتکارت بود پرنو را چنج میدهیم
            if (approveBy == "brirariaWebKartAdmin")
                approveBy = "-1";


            var query = new StringBuilder();
            query.Append("UPDATE " + changedYearDb + "..WebSpecificExtraWork \n ");
            query.Append("SET Status = 2 , approvedBy = @approvedBy, lastChangeDate= @date \n ");
            query.Append("WHERE PageNo = @pageno");

            var param = new SqlParameter[3];
            // Page numbers may arrive with Farsi digits from the display tables, so they are
            // converted to Latin digits before they are matched.
            param[0] = new SqlParameter { ParameterName = "pageno", Value = BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()) };
            param[1] = new SqlParameter { ParameterName = "approvedBy", Value = approveBy };
            param[2] = new SqlParameter { ParameterName = "date", Value = BrirariaUtility.TodayDate()[3] };

            try
            {
                BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), param);
                DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, "2", year, (int)ePageType.EspecificExtraWork);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes one record and its pageLog entries of page type 5 in a single batch, matching
        /// trimmed page numbers. It returns false on any exception.
        /// </summary>
        public static bool Delete(string pageNo, string year)
        {
            var changedYearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var query = new StringBuilder();
            query.Append("DELETE FROM " + changedYearDb + "..WebSpecificExtraWork \n ");
            // Trimming both sides lets a page number with padding, such as the CAST(... AS
            // char(50)) value shown in the grids, still match.
            query.Append("WHERE LTRIM(RTRIM(PAGENO)) = @pageNo \n ");
            query.Append("DELETE FROM " + changedYearDb + "..pageLog \n ");
            query.Append("WHERE LTRIM(RTRIM(pageNo)) = @pageNo AND pageType = 5");

            var param = new SqlParameter[1];
            param[0] = new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()) };

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), param);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the record, sets its status and approver, and logs the change when a row was
        /// updated. At status "10" it first copies the record into MsExtDef and returns false if
        /// that copy does not return "1".
        /// </summary>
        public static bool Approve(string pageNo, string status, string year, string approveBy)
        {
            var especificExtraWorkInfo = new EspecificExtraWork();
            // Runs before the try block, so a page with no matching row throws from Rows[0]
            // instead of returning false; dbkind "1" reads the web table.
            var e = ExtraWorkDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), year, "1");
            especificExtraWorkInfo.Perno = BrirariaUtility.ConevertFarsiNumberToLatin(e.Tables[0].Rows[0]["PERNO"].ToString());
            especificExtraWorkInfo.Period = e.Tables[0].Rows[0]["Period"].ToString();
            especificExtraWorkInfo.Pageno = BrirariaUtility.ConevertFarsiNumberToLatin(e.Tables[0].Rows[0]["PageNo"].ToString());
            // Amount must hold a whole number, since it goes through Convert.ToInt32.
            especificExtraWorkInfo.Amount = Convert.ToInt32(e.Tables[0].Rows[0]["Amount"]);

            var changedYearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            // The built-in admin account is stored as "-1", and its approval always uses status
            // "10", whatever status was passed in.
            if (approveBy == "brirariaWebKartAdmin")
            {
                approveBy = "-1";
                status = "10";
            }


            var query = new StringBuilder();
            query.Append("UPDATE " + changedYearDb + "..WebSpecificExtraWork \n ");
            query.Append("SET approvedBy = @approvedBy, lastChangeDate=@date , status = @status \n ");
            query.Append("WHERE PAGENO = @pageNo \n ");
            // @@rowcount makes the batch return how many rows the UPDATE touched, so the code can
            // tell a missing page from a real change.
            query.Append("SELECT @@rowcount AS 'RowsChanged'");

            var param = new SqlParameter[4];
            param[0] = new SqlParameter { ParameterName = "pageno", Value = BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()) };
            param[1] = new SqlParameter { ParameterName = "approvedBy", Value = approveBy };
            param[2] = new SqlParameter { ParameterName = "date", Value = BrirariaUtility.TodayDate()[3] };
            param[3] = new SqlParameter { ParameterName = "status", Value = status };


            try
            {
                // When no row changed, nothing is logged or copied, but the method still returns
                // true.
                if (!BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(query.ToString(), param).Equals("0"))
                {
                    if (status == "10")
                    {
                        if (TransferEspecificExtraWorkToWinkart(especificExtraWorkInfo, year) != "1")
                            return false;
                    }
                    // The log write runs after the copy, so a failed copy leaves the status
                    // already updated but unlogged.
                    DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, (status), year, (int)ePageType.EspecificExtraWork);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns one record's details from one year's database. With dbkind "1" it reads
        /// WebSpecificExtraWork, and with "2" it reads MsExtDef joined back to the web row. A null
        /// dbkind throws ArgumentNullException.
        /// </summary>
        public static DataSet ExtraWorkDetailForPerson(string pageNo, string year, string dbkind)
        {
            if (dbkind == null) throw new ArgumentNullException("dbkind");


            var query = new StringBuilder();
            var yearDBCreate = year;
            var dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + yearDBCreate;
            var winkartDbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            // Each known dbkind supplies the SELECT and FROM; the shared joins and WHERE clause
            // are appended after the switch.
            switch (dbkind)
            {
                case "1":
                    query.Append("SELECT CAST(PAGENO as char(50)) as PAGENO, Ext.PERNO, '" + year + "/'+  RecDate AS RecDate, Status, IsTransfer, LastChangeDate, \n ");
                    query.Append("(RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName, \n ");
                    query.Append("approvedBy AS ApprovedPerson, 1 AS DB, pr.Section AS section, Ext.Amount, Ext.Period \n ");
                    query.Append("FROM " + dbName + "..WebSpecificExtraWork AS Ext \n ");
                    break;
                case "2":
                    // Rows read from MsExtDef always report Status 10 and IsTransfer 1;
                    // ApprovedPerson comes from the linked web row, or '000' when there is none.
                    query.Append("SELECT CAST(Ext.PAGENO as char(50)) as PAGENO, Ext.PERNO, '" + year + "/'+ RecDate AS RecDate, 10 AS Status, pr.Section AS Section, \n ");
                    query.Append("1 AS IsTransfer, lastChangeDate, (RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName, \n ");
                    query.Append("2 as DB, ISNULL(approvedBy ,'000') as ApprovedPerson, Ext.Amount  \n ");
                    query.Append("FROM " + dbName + "..MsExtDef AS Ext \n ");
                    query.Append("LEFT OUTER JOIN " + dbName + "..WebSpecificExtraWork as Ext1 on Ext1.PAGENO = Ext.WebKartPageNo \n ");
                    break;
                // Any other dbkind leaves the text starting with INNER JOIN, which fails at the
                // server; the catch below then logs it and an empty DataSet is returned.
                default:
                    break;
            }

            // Inner joins drop any record with no prjRule row for the same person and section, or
            // no person row.
            query.Append("INNER JOIN " + dbName + "..prjRule pr ON Ext.PERNO = pr.PERNO AND pr.Section = ext.Section \n ");
            query.Append("INNER JOIN " + winkartDbName + "..person as person on Ext.PERNO = person.PERNO \n ");
            query.Append("WHERE Ext.pageno=@pageNo ");

            var result = new DataSet();
            try
            {
                var param = new[] { new SqlParameter { ParameterName = "pageNo", Value = pageNo } };
                result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), param);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get an empty DataSet with no tables;
                // Approve indexes Tables[0] and would then throw.
                BrirariaLog.Log(ex, pageNo + " : MissionDetailForPerson-Select MissionDetail");
            }

            return result;
        }
        /// <summary>
        /// Lists people for a section and period together with any special extra-work record they
        /// have for that period, for use in entry grids. The first query takes people ruled to the
        /// section whose job has not ended by today. The second takes staff from webSection who
        /// have the section's nearest parent section entry. The perno argument is the admin, whose
        /// permissions filter the rows.
        /// </summary>
        public static DataTable GetPersonByExtraWorkBySection(string section, string period, string perno)
        {

            var duration = BrirariaDbConnection.GetBeginAndEndOfPeriod(period);
            var beginDate = duration[0];
            var endDate = duration[1];
            // When CompareDates returns 2, the begin date is moved to day 01 of the end date's
            // first two characters; for example, an end of "05/30" gives a begin of "05/01".
            if (BrirariaUtility.CompareDates(beginDate, endDate) == 2)
            {
                beginDate = string.Format("{0}/{1}", endDate.Substring(0, 2), "01");
            }
            // Always the current year's database, whatever year the period belongs to.
            var currentYear = BrirariaUtility.TodayDate()[4];
            var dbName = string.Format("{0}_{1}", DbName, currentYear);
            var query = new StringBuilder();
            query.Append("SELECT * FROM ( \n ");
            query.Append("SELECT Ext.PageNo, p.perno, LTRIM(RTRIM(p.FIRSTNAME)) + ' ' + LTRIM(RTRIM(p.LASTNAME)) PersonName, \n ");
            query.Append("Ext.RecDate, ISNULL(Ext.Status,0) AS Status,ISNULL(Ext.Amount,0) AS Amount, s.NAME AS SectionName, pj.SECTION \n ");
            query.Append("FROM " + DbName + "..Person p \n ");
            // The same three-clause overlap test as in
            // CreateQueryForGetEspesificExtraWorkRequests, using the period's bounds: a rule is
            // used if its date range overlaps the period at all.
            query.Append("LEFT OUTER JOIN " + dbName + "..PrjRule pj ON p.PERNO = pj.PERNO AND ((pj.beginDate <= @periodBeginDate AND pj.endDate >= @periodEndDate) OR(@periodBeginDate <= pj.beginDate AND pj.beginDate <= @periodEndDate) OR (@periodBeginDate <= pj.endDate AND pj.endDate <= @periodEndDate)) \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..JobInfo ji ON p.PERNO = ji.PERNO \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..Section s ON s.code= pj.section \n ");
            query.Append("LEFT OUTER JOIN " + dbName + "..WebSpecificExtraWork Ext ON Ext.Section = pj.SECTION AND Ext.Period = @period AND p.PERNO = Ext.perno \n ");
            query.Append("WHERE RTRIM(LTRIM(pj.SECTION)) = LTRIM(RTRIM(@section)) \n ");
            // Excludes people whose job end date is set and earlier than today, bound as @endDate
            // from TodayDate()[3].
            query.Append("AND (ji.EndDate = '' OR ji.EndDate IS NULL OR ji.EndDate >= @endDate  ) ");
            // Keeps people with no record for the period, where the left join gives a NULL Period,
            // so they appear with status 0 and amount 0.
            query.Append("AND (Ext.Period = @period OR Ext.Period IS NULL ) \n ");
            // UNION removes rows that both queries return.
            query.Append("UNION \n ");
            query.Append("SELECT Ext.PageNo, p.perno, LTRIM(RTRIM(p.FIRSTNAME)) + ' ' + LTRIM(RTRIM(p.LASTNAME)) PersonName, \n ");
            query.Append("       Ext.RecDate, ISNULL(Ext.Status,0) AS Status, ISNULL(Ext.Amount,0) AS Amount, s.NAME AS SectionName, pj.SECTION \n ");
            query.Append("FROM " + DbName + "..webSection ws \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..Person p ON ws.perno = p.PERNO \n ");
            query.Append("LEFT OUTER JOIN " + dbName + "..PrjRule pj ON p.PERNO = pj.PERNO AND ((pj.beginDate <= @periodBeginDate AND pj.endDate >= @periodEndDate) OR(@periodBeginDate <= pj.beginDate AND pj.beginDate <= @periodEndDate) OR (@periodBeginDate <= pj.endDate AND pj.endDate <= @periodEndDate)) \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..JobInfo ji ON p.PERNO = ji.PERNO \n ");
            query.Append("LEFT OUTER JOIN " + DbName + "..Section s ON s.code= pj.section \n ");
            query.Append("LEFT OUTER JOIN " + dbName + "..WebSpecificExtraWork Ext ON Ext.Section = pj.SECTION AND Ext.Period = @period AND p.PERNO = Ext.perno \n ");
            query.Append("WHERE RTRIM(LTRIM(pj.SECTION)) LIKE LTRIM(RTRIM(@section)) + '%' \n ");
            query.Append("AND (Ext.Period = @period OR Ext.Period IS NULL ) \n ");
            // Keeps only webSection people whose section code starts with @section, differs from
            // it, and is the shortest such code that is also a prefix of the person's rule
            // section.
            query.Append("AND ws.PERNO IN ( \n ");
            query.Append("                  SELECT perno \n ");
            query.Append("                  FROM " + DbName + "..webSection \n ");
            query.Append("                  WHERE RTRIM(LTRIM(sectionCode)) LIKE RTRIM(LTRIM(@section)) + '%' \n ");
            query.Append("                  AND LTRIM(RTRIM(LEN(sectionCode))) = (SELECT MIN(LEN(RTRIM(LTRIM(sectionCode)))) \n ");
            query.Append("             				                              FROM " + DbName + "..webSection \n ");
            query.Append("      					                              WHERE RTRIM(LTRIM(sectionCode)) LIKE RTRIM(LTRIM(@section)) + '%' AND \n ");
            query.Append("                                                                    RTRIM(LTRIM(pj.Section)) LIKE RTRIM(LTRIM(sectionCode)) + '%' AND \n ");
            query.Append("       			                                                  RTRIM(LTRIM(sectionCode)) != RTRIM(LTRIM(@section)))) \n ");
            query.Append(") result \n ");
            query.Append("WHERE  \n ");
            // Reads character 68 of the admin's AdminPermission for adminSection. If it is 0, the
            // admin's own row is left out; if it is 1, every row is kept. If the admin has no such
            // webSection row, both tests are NULL and no row is returned.
            query.Append("(((SELECT SUBSTRING(AdminPermission, 68, 1) AS Approve FROM " + DbName + "..webSection s WHERE perno = @AdminPerno AND RTRIM(LTRIM(sectionCode)) = RTRIM(LTRIM(@adminSection))) = 0 AND result.PERNO != @AdminPerno)) ");
            query.Append("OR \n ");
            query.Append("(((SELECT SUBSTRING(AdminPermission, 68, 1) AS Approve FROM " + DbName + "..webSection s WHERE perno = @AdminPerno AND RTRIM(LTRIM(sectionCode)) = RTRIM(LTRIM(@adminSection))) = 1)) \n ");
            var sectionAdmin = string.Empty;
            // A free-of-group manager's permission is looked up under section code "-1"; other
            // admins use the section that is passed in.
            if (Personels.IsFreeOFGroupManager(perno)) sectionAdmin = "-1"; else sectionAdmin = section;

            var param = new SqlParameter[8];
            param[0] = new SqlParameter { ParameterName = "adminSection", Value = sectionAdmin };
            param[1] = new SqlParameter { ParameterName = "section", Value = section };
            param[2] = new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] };
            param[3] = new SqlParameter { ParameterName = "period", Value = period };
            param[4] = new SqlParameter { ParameterName = "AdminPerno", Value = perno.PadLeft(10, ' ') };
            param[5] = new SqlParameter { ParameterName = "endDate", Value = BrirariaUtility.TodayDate()[3] };
            param[6] = new SqlParameter { ParameterName = "periodBeginDate", Value = beginDate };
            param[7] = new SqlParameter { ParameterName = "periodEndDate", Value = endDate };

            var result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), param);

            return PrepareGrid(result.Tables[0]);
        }

        /// <summary>
        /// Adds a Statustype column, converts perno and RecDate to Farsi digits, and fills
        /// Statustype from Status. It changes the table it is given and returns that same instance.
        /// The table must have perno, PersonName, RecDate, Status and Amount columns, or the
        /// indexers throw.
        /// </summary>
        private static DataTable PrepareGrid(DataTable newDataSet)
        {
            var statustype = new DataColumn { ColumnName = "Statustype", Caption = "وضعیت" };
            newDataSet.Columns.Add(statustype);
            for (int i = 0; i < newDataSet.Rows.Count; i++)
            {
                newDataSet.Rows[i]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(newDataSet.Rows[i]["perno"].ToString());
                newDataSet.Rows[i]["PersonName"] = newDataSet.Rows[i]["PersonName"].ToString();
                newDataSet.Rows[i]["RecDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(newDataSet.Rows[i]["RecDate"].ToString());

                newDataSet.Rows[i]["Status"] = newDataSet.Rows[i]["Status"].ToString();
                // DataColumnCollection lookups fall back to a case-insensitive match, so
                // "StatusType" finds the "Statustype" column added above.
                newDataSet.Rows[i]["StatusType"] = BrirariaUtility.StatusType(newDataSet.Rows[i]["Status"].ToString());
                newDataSet.Rows[i]["Amount"] = newDataSet.Rows[i]["Amount"].ToString();
            }
            return newDataSet;
        }

        /// <summary>
        /// Saves one record, inserting it or updating an existing one, with the status set to the
        /// approver's degree for adminSection. It returns "-1" when that degree is 0, "-4" on an
        /// exception, the transfer's code when the record is confirmed, and "1" otherwise.
        /// </summary>
        public static string InsertUpdate(EspecificExtraWork newExtrawork, string section, string year, string adminSection, string beginPeriod, string endPeriod)
        {

            // Same adjustment as in GetPersonByExtraWorkBySection: when CompareDates returns 2,
            // the begin becomes day 01 of the end date's first two characters.
            if (BrirariaUtility.CompareDates(beginPeriod, endPeriod) == 2)
            {
                beginPeriod = String.Format("{0}/{1}", endPeriod.Substring(0, 2), "01");
            }

            var dbName = string.Format("{0}_{1}", DbName, year);
            try
            {
                var query = new StringBuilder();
                // The existence test uses perno, period and section only, but the UPDATE below
                // also requires BeginPeriod and EndPeriod to match. An existing row with other
                // period bounds is therefore neither inserted again nor updated.
                query.Append("IF((SELECT COUNT(*) FROM " + dbName + "..WebSpecificExtraWork WHERE perno =@perno AND period = @period AND Section = @section ) = 0) \n ");
                query.Append("BEGIN \n ");
                query.Append("INSERT INTO " + dbName + "..WebSpecificExtraWork (Perno, Period, LastChangeDate, RecDate, ApprovedBy, Status, Amount, BeginPeriod, EndPeriod, Section )Values(@perno, @period, @lastChangeDate, @date, @approvedBy, @status, @amount, @beginPeriod, @endPeriod, @section) \n ");
                query.Append("SELECT SCOPE_IDENTITY()");
                query.Append("END \n ");
                query.Append("ELSE \n ");
                query.Append("BEGIN \n ");
                query.Append("UPDATE " + dbName + "..WebSpecificExtraWork SET LastChangeDate = @lastChangeDate, ApprovedBy = @ApprovedBy, Status = @Status, Amount = @amount \n ");
                query.Append("WHERE perno = @perno AND period = @period AND section = @section AND BeginPeriod = @beginPeriod AND EndPeriod = @endPeriod \n ");
                query.Append("END");

                // با تابع زیر، سطح دسترسی را بدست می اوریم.
                var approveDegree = Request.GetMangerApprovmentDegreeForSection(
                    newExtrawork.ApprovedBy, adminSection, (int)ePageType.EspecificExtraWork, -1);
                if (approveDegree == 0)
                    return "-1";//یعني درخواست مورد نظر از حدود اختیارات مدیر جاری خارج است

                var param = new SqlParameter[10];
                param[0] = new SqlParameter { ParameterName = "perno", Value = newExtrawork.Perno.PadLeft(10, ' ') };
                param[1] = new SqlParameter { ParameterName = "period", Value = newExtrawork.Period };
                param[2] = new SqlParameter { ParameterName = "date", Value = BrirariaUtility.TodayDate()[6] };
                param[3] = new SqlParameter { ParameterName = "approvedBy", Value = newExtrawork.ApprovedBy };
                // The record's stored status is the numeric approval degree itself, and the same
                // value is logged as text below.
                param[4] = new SqlParameter { ParameterName = "status", Value = approveDegree };
                param[5] = new SqlParameter { ParameterName = "amount", Value = newExtrawork.Amount };
                param[6] = new SqlParameter { ParameterName = "lastChangeDate", Value = BrirariaUtility.TodayDate()[3] };
                param[7] = new SqlParameter { ParameterName = "section", Value = section };
                param[8] = new SqlParameter { ParameterName = "beginPeriod", Value = beginPeriod };
                param[9] = new SqlParameter { ParameterName = "endPeriod", Value = endPeriod };

                var result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), param);

                // After an insert, the scalar is the new identity, which becomes the record's page
                // number; a page number set earlier by the caller is kept.
                if (string.IsNullOrEmpty(newExtrawork.Pageno))
                    newExtrawork.Pageno = result;

                DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(newExtrawork.Pageno),
                                  newExtrawork.ApprovedBy, approveDegree.ToString(), year, (int)ePageType.EspecificExtraWork);

                // Only a confirmed degree triggers the copy into MsExtDef; the record has already
                // been saved and logged at that point.
                if (approveDegree == (int)eRequestStatus.Confirmed)
                {
                    return TransferEspecificExtraWorkToWinkart(newExtrawork, year);
                }

                return "1"; // یعني ذخیره سازی با موفقیت انجام شده
            }
            catch (Exception)
            {
                return "-4";  // یعني خطا در ذخیره کردن
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Adds the record's amount to the person's MsExtDef row for the period, creating that row
        /// when none exists, then marks the web record as transferred. The Persian comments below
        /// explain the codes: "1" on success, "-2" if the MsExtDef step fails, and "-3" if only the
        /// IsTransfer update fails, in which case MsExtDef has already changed.
        /// </summary>
        private static string TransferEspecificExtraWorkToWinkart(EspecificExtraWork newEspecificExtraWork, string year)
        {
            var dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var query = new StringBuilder();

            try
            {
                query.Append("SELECT COUNT(*) FROM " + dbName + "..MsExtDef WHERE perno =@perno AND MAH = @period AND KIND = 0 ");
                // One parameter array serves the count, insert, select and update commands;
                // parameters that a command's text does not use are still sent without error.
                var param = new SqlParameter[5];
                param[0] = new SqlParameter { ParameterName = "perno", Value = newEspecificExtraWork.Perno.PadLeft(10, ' ') };
                param[1] = new SqlParameter { ParameterName = "kind", Value = (int)eKindPerTransferToWin.EspecificExtraWork };
                param[2] = new SqlParameter { ParameterName = "period", Value = newEspecificExtraWork.Period };
                param[3] = new SqlParameter { ParameterName = "amount", Value = BrirariaUtility.ConvertMinuteToHour3Section(newEspecificExtraWork.Amount.ToString(), 3) };
                param[4] = new SqlParameter { ParameterName = "webPageNo", Value = newEspecificExtraWork.Pageno.Trim() };

                if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), param) == "0")
                {
                    query.Clear();
                    query.Append("DECLARE @PAGENO numeric(6,0) \n ");
                    // The new MsExtDef page number is one more than the current maximum, or 1 for
                    // an empty table.
                    query.Append("SET @PAGENO = (SELECT ISNULL(MAX(PAGENO), 0) + 1 FROM " + dbName + "..MsExtDef) \n ");
                    query.Append("INSERT INTO " + dbName + "..MsExtDef (PAGENO, PERNO, Kind, Mah, Amount, WebKartPageNo) \n ");
                    query.Append("VALUES (@PAGENO, @perno, @kind, @period, @amount, @webPageNo)");
                    BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), param);
                }
                else
                {
                    query.Clear();
                    query.Append("SELECT Amount FROM " + dbName + "..MsExtDef WHERE perno =@perno AND MAH = @period AND KIND = 0 ");
                    // An existing amount is added to rather than replaced. For example, a stored
                    // value that converts to 150 plus a record amount of 45 writes back the
                    // converted form of 195.
                    double amount = BrirariaUtility.ConvertHourMinToMin(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), param));
                    amount = newEspecificExtraWork.Amount + amount;
                    query.Clear();
                    query.Append("UPDATE " + dbName + "..MsExtDef SET Amount = @amount \n ");
                    query.Append("WHERE perno = @perno AND MAH = @period AND KIND = 0 \n ");
                    param[3].Value = BrirariaUtility.ConvertMinuteToHour3Section(amount.ToString(), 3);
                    BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), param);
                }
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, PageNo + " : TransferVcationToWinKart-Transfer To MsExtDef");
                return "-2"; // یعنی خطا در زمان درج یا بروزرسانی اطلاعت در جداول ویتکارت
            }

            try
            {
                query.Clear();
                // Marks the web record as copied so its detail view can show IsTransfer; this runs
                // only after the MsExtDef step succeeded.
                query.Append("UPDATE " + dbName + "..WebSpecificExtraWork \n ");
                query.Append("SET IsTransfer = 1 \n ");
                query.Append("WHERE PAGENO = @pageNo");

                var param = new SqlParameter[1];
                param[0] = new SqlParameter { ParameterName = "pageNo", Value = newEspecificExtraWork.Pageno.Trim() };

                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), param);
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, PageNo + " : TransferVcationToWinKart-Update IsTransfer");
                return "-3"; // یعنی خطا در زمان بروزرسانی اطلاعات ثبت شده در جدول وب
            }

            return "1";
        }
        #endregion
    }
}
