/*
 * Keeps staff mission requests in the year database's AskMission table, lists them for the
 * requester and for approvers, and copies finally approved ones into the year's DayMam (daily) or
 * Mission (hourly) table. AddMission and UpdateMission first run CheckMission, which calls
 * HasClash against six tables and then applies the hourly limits read from WebSetting. Grid
 * callers set the thread-static filter fields, then call GetMissions or GetMissionsForPerson;
 * those leave the total row count in Count for GetCount, so the count must be read after the list
 * on the same thread. ApproveMission re-checks clashes with the final tables, writes the status
 * and, at status 10, calls TransferMissionToWinkart. Saving, editing and status changes are logged
 * through DataBase.LogPages with page type 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Mission (mamooriat) requests. They follow the leave requests: a request is kept in the year
    /// database's AskMission, approved through webSection/webSectionDetail with page kind 2 and,
    /// on final approval, transferred into DayMam (daily) or Mission (hourly).
    /// </summary>
    public class Mission
    {
        /// <summary>
        /// Name of the main database, read once when the type loads. Queries prefix it with ".." to
        /// reach shared tables such as MamType, person, Section, City and webkartSetting. Per-year
        /// tables go through CreatedWinkartDbYearName instead.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        #region ParamsForPaging

        /// <summary>
        /// The paging and filter fields are ThreadStatic, so each thread keeps its own copy and
        /// starts with 0, null or false. A value set on one thread is not seen by a list call
        /// running on another.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        /// <summary>
        /// Full dates whose first four characters are the year and whose characters 5 to 9 are the
        /// month/day part, in the form YYYY/MM/DD. PersonMissionQuery and PersonMissionParameters
        /// cut them at exactly those positions.
        /// </summary>
        [ThreadStatic]
        public static string BeginDateP;

        [ThreadStatic]
        public static string EndDateP;

        /// <summary>
        /// Holds SQL condition text, not a status code. PersonMissionQuery appends it inside "AND (
        /// ... )" and compares it with "status = 10" and "1 = 1" to decide whether final rows are
        /// added.
        /// </summary>
        [ThreadStatic]
        public static string StatusP;

        [ThreadStatic]
        public static string Section;

        [ThreadStatic]
        public static string AdminPerno;

        /// <summary>
        /// Person whose own list is shown. MissionDetailForPerson also uses it as the owner filter
        /// when no perno is passed.
        /// </summary>
        [ThreadStatic]
        public static string PernoP;

        [ThreadStatic]
        public static bool EditedByMe;

        /// <summary>
        /// For a plain manager, a true value clears EditedByMe before the manager query is built.
        /// </summary>
        [ThreadStatic]
        public static bool JustCanApprove;

        /// <summary>
        /// Total row count of the last list query run on this thread; GetCount returns it.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        #endregion

        #region GridSortAndPaging
        [ThreadStatic]
        public static int PageSize;

        [ThreadStatic]
        public static string SortType;

        [ThreadStatic]
        public static string SortExpression;

        [ThreadStatic]
        public static bool SelectAll;
        #endregion

        /// <summary>
        /// Person number of the requester; the insert also writes it as the first approvedBy.
        /// </summary>
        public string Perno { get; set; }
        /// <summary>
        /// Page number of the request. It may carry Persian digits, so every query converts it to
        /// Latin digits before binding.
        /// </summary>
        public string Pageno { get; set; }
        /// <summary>
        /// Written as-is into the BEGINDATE column, which the list queries compare with the
        /// five-character month/day part. It therefore carries no year; the year comes from the
        /// database the row is stored in.
        /// </summary>
        public string BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string MissionType { get; set; }
        /// <summary>
        /// Stored whole as userDescription and cut to its first 59 characters as DESCRIPT.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Values written by this class: 1 by rejectMission, 2 by ReturnMission, 4 when a non-admin
        /// edits, and 10 on final approval. A requester may only reopen a request in status 0, 2 or
        /// 4.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// Written to ISSUEDATE and carried over to the final table on transfer.
        /// </summary>
        public string RequestDate { get; set; }
        public string LastChangeDate { get; set; }
        /// <summary>
        /// 1 once the request has been copied into a final table; TransferMissionToWinkart skips
        /// requests already at 1.
        /// </summary>
        public int IsTransfer { get; set; }
        /// <summary>
        /// 1 for a daily mission, 0 for an hourly one. It decides the clash rule, whether the
        /// hourly limits apply, and which final table receives the transfer.
        /// </summary>
        public int IsDaily { get; set; }
        /// <summary>
        /// Full date with its year. It is used only to find the person's period for the hourly
        /// count limit.
        /// </summary>
        public string RealBegiDate { get; set; }
        public string RealEndDate { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// An empty or null city is stored as database NULL, not as an empty string.
        /// </summary>
        public string City { get; set; }

        #region Paging Methods

        /// <summary>
        /// Reads the filter and page window from the thread-static fields (PageIndex, PageSize,
        /// SortType, ...), not from its own arguments. fromApi is false, so the master-admin check
        /// uses the current user.
        /// </summary>
        public static DataTable GetMissions(int startRecord, int maxRecords)
        {
            int totalRowCount;
            DataTable tb = MissionListForAdmins(BeginDateP, EndDateP, StatusP, Section,
                AdminPerno, EditedByMe, JustCanApprove, SortType, SortExpression, PageIndex, PageSize, out totalRowCount, true, false);

            // GetCount returns this value, so a grid must call it after this method on the same
            // thread.
            Count = totalRowCount;
            return tb;
        }

        public static DataTable GetMissionsForPerson(int startRecord, int maxRecords)
        {
            int totalRowCount;
            // The person list pages through PernoP's requests and final rows, using the same
            // thread-static page and sort fields.
            DataTable tb = PersonMissionListWithPaging(PernoP, BeginDateP, EndDateP, StatusP, SortType, SortExpression, PageIndex, PageSize, out totalRowCount, true);

            Count = totalRowCount;
            return tb;
        }

        /// <summary>
        /// Returns 0 on a thread that has not yet run either list method.
        /// </summary>
        public static int GetCount()
        {
            return Count;
        }

        #endregion

        /// <summary>
        /// Chooses the request query by the caller's role, appends a count and a ROW_NUMBER page
        /// over #tempTable, and returns only the page rows prepared for the grid. totalRowCount
        /// receives the count from the first result set.
        /// </summary>
        public static DataTable MissionListForAdmins(string beginDate, string endDate, string status, string section, string adminPerno,
                    bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                    bool isPaging = true, bool fromApi = false)
        {
            // Without fromApi, the master check uses the signed-in user. An API call has no
            // session user, so the check uses adminPerno instead.
            bool isMaster = Personels.isWebKartAdmin();
            if (fromApi)
                isMaster = Personels.isWebKartAdmin(adminPerno);
            bool isFreeOFAdmin = Personels.IsFreeOFGroupManager(adminPerno);

            StringBuilder strQuery = new StringBuilder();

            // The manager query is built only when the caller is neither master nor free-of-group
            // manager. The master and free-of-group branches each depend only on their own flag.
            if (!isFreeOFAdmin && !isMaster)
            {
                if (onlyCanApprove)
                {
                    editedByMe = false;
                }
                // 2 is the mission page kind used throughout this class; 37 and 31 are passed on
                // as given.
                strQuery.Append(Request.CreateQueryGetRequestForManger(2, section, beginDate, endDate, onlyCanApprove, 37, 31, editedByMe, status));
            }

            if (isMaster)
                strQuery.Append(Request.CreateQueryGetRequestForAdmin(2, section, beginDate, endDate, status));

            if (isFreeOFAdmin)
                strQuery.Append(Request.CreateQueryGetrequestForFreeOfGroupManger(2, section, beginDate, endDate, 37, 31, editedByMe, onlyCanApprove, status));

            // The batch expects the Request query above to have filled #tempTable. Its row count
            // becomes the first result set, and ISNULL yields 0 when nothing is counted.
            strQuery.Append("DECLARE @RecordCount int  ");
            strQuery.Append("SELECT @RecordCount =  COUNT(*) FROM  #tempTable ");
            strQuery.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
            strQuery.Append("SELECT * ");
            strQuery.Append("FROM (    SELECT ROW_NUMBER() OVER ");
            strQuery.Append("(ORDER BY ");
            // The sort column is chosen in SQL from the @sortExpression parameter, which is
            // lowercased before binding. A name outside the five listed gives NULL for every row,
            // so ROW_NUMBER then follows no defined order.
            strQuery.Append("CASE @sortExpression WHEN 'perno' THEN t0.PernoPage WHEN 'name' THEN t0.NAME WHEN 'personname' THEN t0.PersonName WHEN 'begindate' THEN t0.BEGINDATE WHEN 'enddate' THEN t0.ENDDATE END ");
            // Sort direction cannot be a parameter, so only the literal DESC or ASC is written.
            // DESC in any case and with surrounding spaces gives DESC; null or any other text
            // gives ASC.
            strQuery.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
            strQuery.Append(") ");
            strQuery.Append("AS [ROW_NUMBER], t0.PAGENO, t0.PernoPage AS perno, t0.section, t0.personName, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, t0.RECDATE, t0.status, t0.NAME, t0.Year, t0.Type, t0.LastChangeDate  ");
            strQuery.Append("    FROM ( ");
            strQuery.Append("\tselect * From #tempTable ");
            strQuery.Append("    ) AS [t0]) AS [t1] ");
            // @pageNumber is bound as an offset, (pageNumber - 1) * pageSize. For example, page 3
            // with size 20 gives 40, so rows 41 to 60 are kept. Without paging, every row is
            // returned.
            if (isPaging)
                strQuery.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
            strQuery.Append("ORDER BY [t1].[ROW_NUMBER] ");

            // section must not be null here: it is trimmed, and "-1" becomes empty so the prefix
            // filter in the Request queries can be skipped.
            section = section.Trim() == "-1" ? string.Empty : section.Trim();
            // adminPerno must not be null. PadLeft(10) adds leading spaces, so "123" becomes seven
            // spaces followed by "123". RangeParameters adds the per-year from/to parameters that
            // the Request queries reference.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno.PadLeft(10) },
                    new SqlParameter { ParameterName = "Section", Value = section },
                    new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
                    new SqlParameter { ParameterName = "pageSize", Value = pageSize },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "sortExpression", Value = (sortExpression ?? string.Empty).ToLower() },
                }.Concat(WebSectionDetailPermission.RangeParameters(beginDate, endDate)).ToArray();

            // Tables[0] holds the single RowCounts row and Tables[1] the page rows.
            DataSet missionListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
            totalRowCount = Int32.Parse(missionListDs.Tables[0].Rows[0]["RowCounts"].ToString());

            // PrepareGrid writes Statustype but does not create it, so the column must be added
            // here first. The caption is the grid header text.
            var newColumn = new DataColumn("Statustype", System.Type.GetType("System.String"));
            newColumn.Caption = "وضعیت";
            missionListDs.Tables[1].Columns.Add(newColumn);

            return PrepareGrid(missionListDs.Tables[1]);
        }

        /// <summary>
        /// Same count-and-page pattern as MissionListForAdmins, built over PersonMissionQuery. The
        /// union rows are first copied into #TempTable so they can be counted and numbered.
        /// </summary>
        public static DataTable PersonMissionListWithPaging(string perno, string beginDate,
                     string endDate, string status, string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                     bool isPaging = true)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // SELECT INTO creates #TempTable with the columns of the union, so
            // PersonMissionQuery's column list decides what can be selected below.
            sqlTxt.Append("SELECT * INTO #TempTable FROM ( ");
            sqlTxt.Append(PersonMissionQuery(perno, beginDate, endDate, status));
            sqlTxt.Append(" ) AS result1 ");
            sqlTxt.Append("DECLARE @RecordCount int  ");
            sqlTxt.Append("SELECT @RecordCount =  COUNT(*) FROM  #TempTable ");
            sqlTxt.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
            sqlTxt.Append("SELECT * ");
            sqlTxt.Append("FROM (    SELECT ROW_NUMBER() OVER (ORDER BY ");
            // Only name, begindate and enddate are sortable here. Any other @sortExpression gives
            // an undefined order, as in the admin list.
            sqlTxt.Append("CASE @sortExpression WHEN 'name' THEN t0.NAME WHEN 'begindate' THEN t0.BEGINDATE WHEN 'enddate' THEN t0.ENDDATE END ");
            sqlTxt.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
            sqlTxt.Append(") AS [ROW_NUMBER], ");
            // DBKIND and isDaily are returned so the caller can tell requests (DBKIND 1) from
            // final hourly (2) and daily (3) rows when opening details.
            sqlTxt.Append("t0.PAGENO, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, t0.RECDATE, t0.status, t0.Year, t0.DBKIND, t0.TYPE, t0.isDaily, t0.NAME ");
            sqlTxt.Append("    FROM ( ");
            sqlTxt.Append("\tselect * From #TempTable ");
            sqlTxt.Append("    ) AS [t0]) AS [t1] ");
            if (isPaging)
                sqlTxt.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
            sqlTxt.Append("ORDER BY [t1].[ROW_NUMBER] ");
            // The temp table is dropped in the same batch, so running the list again in the same
            // session can create it anew.
            sqlTxt.Append("DROP TABLE #TempTable ");

            // PersonMissionParameters supplies @perno, @year, @dayBegin and @dayEnd, and the
            // paging and sort parameters are added to them.
            var param = PersonMissionParameters(perno, beginDate, endDate).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
                    new SqlParameter { ParameterName = "pageSize", Value = pageSize },
                    new SqlParameter { ParameterName = "sortExpression", Value = (sortExpression ?? string.Empty).ToLower() },
                }).ToArray();

            DataSet missionListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlTxt.ToString(), param);
            // The first result set is the count and the second the page.
            totalRowCount = Int32.Parse(missionListDs.Tables[0].Rows[0]["RowCounts"].ToString());
            return PreparePersonList(missionListDs.Tables[1]);
        }

        /// <summary>
        /// Unpaged person list, optionally narrowed to requests that begin near a given end time.
        /// It is ordered by begin date, then type, then status descending.
        /// </summary>
        public static DataSet PersonMissionList(string perno, string beginDate,
                     string endDate, string status, string endTime, bool maxLimit)
        {
            StringBuilder sqlTxt = new StringBuilder();
            // DISTINCT over the whole union drops identical rows before the optional window filter
            // is applied.
            sqlTxt.Append(" select distinct * from ( ");
            sqlTxt.Append(PersonMissionQuery(perno, beginDate, endDate, status));
            sqlTxt.Append(" ) as result ");
            var param = PersonMissionParameters(perno, beginDate, endDate).ToList();
            if (maxLimit)
            {
                // Same window as the leave list: requests that begin within a day before the given
                // end time.
                sqlTxt.Append("WHERE ");
                // Both @dayBegin and @endTime must be set for the window to match. With one day,
                // it keeps rows whose begin day plus begin time lies after dbo.decDate(day) +
                // endTime and before day + endTime. The comparison is on concatenated fixed-width
                // strings, so "05/10"+"14:00" orders correctly.
                sqlTxt.Append("((@dayBegin = @dayEnd AND dbo.decDate(@dayBegin) + @endTime < BEGINDATEONLY + BEGINTIME AND @dayBegin + @endTime > BEGINDATEONLY + BEGINTIME) ");
                sqlTxt.Append("OR ");
                // With two different days, only @dayBegin sets the window, from dayBegin + endTime
                // to dbo.incDate(dayBegin) + endTime; @dayEnd only selects this branch.
                sqlTxt.Append("(@dayBegin != @dayEnd AND @dayBegin + @endTime < BEGINDATEONLY + BEGINTIME AND dbo.incDate(@dayBegin) + @endTime > BEGINDATEONLY + BEGINTIME)) ");
                // @endTime is bound only in this branch, because only this WHERE text references
                // it.
                param.Add(new SqlParameter { ParameterName = "endTime", Value = endTime ?? string.Empty });
            }
            sqlTxt.Append(" order by BEGINDATE, TYPE, status desc");

            DataSet missionListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlTxt.ToString(), param.ToArray());
            // PreparePersonList changes Tables[0] in place, so the returned DataSet already holds
            // the converted digits and the statusType column.
            PreparePersonList(missionListDs.Tables[0]);
            return missionListDs;
        }

        /// <summary>
        /// Requests of one person (DBKIND 1) and the missions WinKart holds for the person that did
        /// not come from a request (DBKIND 2 hourly, 3 daily). Those are final, so they are listed
        /// only when the status filter admits status 10.
        /// </summary>
        private static string PersonMissionQuery(string perno, string beginDate, string endDate, string status)
        {
            // The year chosen here must match the @year that PersonMissionParameters binds; both
            // take beginDate's first four characters or fall back to TodayDate()[4]. Only that one
            // year's database is searched.
            string year = !string.IsNullOrEmpty(beginDate) ? beginDate.Substring(0, 4) : BrirariaUtility.TodayDate()[4].ToString();
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // The range filter applies only when both dates are given. A row matches when its
            // begin day or its end day falls in the window, so a row that starts before the window
            // and ends after it is not listed.
            string range = string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate)
                ? string.Empty
                : " AND ((m.BEGINDATE >= @dayBegin AND m.BEGINDATE <= @dayEnd) OR (m.ENDDATE >= @dayBegin AND m.ENDDATE <= @dayEnd)) ";
            // A null status is treated as "no filter".
            status = status ?? string.Empty;

            StringBuilder sqlTxt = new StringBuilder();
            sqlTxt.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, @year + '/' + m.BEGINDATE AS BEGINDATE, m.BEGINDATE AS BEGINDATEONLY, m.BEGINTIME, @year + '/' + m.ENDDATE AS ENDDATE, m.ENDTIME, m.ISSUEDATE AS RECDATE, m.status, ");
            sqlTxt.Append("@year as Year, 1 DBKIND, m.TYPE, m.isDaily, mt.NAME, m.lastChangeDate, m.approvedBy AS ApprovedPerson ");
            sqlTxt.Append("FROM " + yearDb + "..AskMission m INNER JOIN " + Dbname + "..MamType mt ON m.TYPE = mt.CODE ");
            sqlTxt.Append("WHERE m.PERNO = @perno " + range);
            // The status text becomes part of the SQL, for example "status = 10"; it filters
            // request rows only.
            if (!string.IsNullOrEmpty(status.Trim()))
                sqlTxt.Append(" AND ( " + status + " ) ");

            // Final rows are always status 10, so they are added only when the filter is empty,
            // exactly "status = 10", or exactly "1 = 1". Any other text, such as "status = 0",
            // lists requests alone.
            if (string.IsNullOrEmpty(status.Trim()) || status.Trim() == "status = 10" || status.Trim() == "1 = 1")
            {
                // Hides a final row when a transferred request of the same person, dates and type
                // exists, so one mission does not show both as a request (DBKIND 1) and as its
                // copy.
                string notRequested = " AND NOT EXISTS (SELECT 1 FROM " + yearDb + "..AskMission a WHERE a.PERNO = m.PERNO AND a.BEGINDATE = m.BEGINDATE AND a.ENDDATE = m.ENDDATE AND a.TYPE = m.TYPE AND a.IsTransfer = 1) ";
                // UNION also removes rows that are identical across the three selects.
                sqlTxt.Append(" UNION ");
                // Hourly final rows get fixed values: status 10, isDaily 0, DBKIND 2,
                // ApprovedPerson '000', and their ISSUEDATE as the change date.
                sqlTxt.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, @year + '/' + m.BEGINDATE AS BEGINDATE, m.BEGINDATE AS BEGINDATEONLY, m.BEGINTIME, @year + '/' + m.ENDDATE AS ENDDATE, m.ENDTIME, m.ISSUEDATE AS RECDATE, 10 as status, ");
                sqlTxt.Append("@year as Year, 2 DBKIND, m.TYPE, 0 as isDaily, mt.NAME, m.ISSUEDATE AS lastChangeDate, '000' AS ApprovedPerson ");
                sqlTxt.Append("FROM " + yearDb + "..Mission m INNER JOIN " + Dbname + "..MamType mt ON m.TYPE = mt.CODE ");
                sqlTxt.Append("WHERE m.PERNO = @perno " + range + notRequested);
                sqlTxt.Append(" UNION ");
                // Daily final rows have no times, so BEGINTIME and ENDTIME are empty strings, and
                // they are marked DBKIND 3 with isDaily 1.
                sqlTxt.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, @year + '/' + m.BEGINDATE AS BEGINDATE, m.BEGINDATE AS BEGINDATEONLY, '' as BEGINTIME, @year + '/' + m.ENDDATE AS ENDDATE, '' as ENDTIME, m.ISSUEDATE AS RECDATE, 10 as status, ");
                sqlTxt.Append("@year as Year, 3 DBKIND, m.TYPE, 1 as isDaily, mt.NAME, m.ISSUEDATE AS lastChangeDate, '000' AS ApprovedPerson ");
                sqlTxt.Append("FROM " + yearDb + "..DayMam m INNER JOIN " + Dbname + "..MamType mt ON m.TYPE = mt.CODE ");
                sqlTxt.Append("WHERE m.PERNO = @perno " + range + notRequested);
            }
            return sqlTxt.ToString();
        }

        /// <summary>
        /// Given dates must be at least 10 characters, because Substring(5, 5) takes the month/day
        /// part: "YYYY/MM/DD" gives "MM/DD". An empty date binds an empty string, and
        /// PersonMissionQuery then leaves out the range filter.
        /// </summary>
        private static SqlParameter[] PersonMissionParameters(string perno, string beginDate, string endDate)
        {
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "year", Value = !string.IsNullOrEmpty(beginDate) ? beginDate.Substring(0, 4) : BrirariaUtility.TodayDate()[4].ToString() },
                    new SqlParameter { ParameterName = "dayBegin", Value = string.IsNullOrEmpty(beginDate) ? string.Empty : beginDate.Substring(5, 5) },
                    new SqlParameter { ParameterName = "dayEnd", Value = string.IsNullOrEmpty(endDate) ? string.Empty : endDate.Substring(5, 5) },
                };
        }

        /// <summary>
        /// Adds statusType, fills it from the status code via StatusType, and turns the number and
        /// date columns into Persian digits for display. The table must carry every column named
        /// here.
        /// </summary>
        private static DataTable PreparePersonList(DataTable missionListTb)
        {
            missionListTb.Columns.Add(new DataColumn("statusType"));
            foreach (DataRow row in missionListTb.Rows)
            {
                row["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                row["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDDATE"].ToString());
                row["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDTIME"].ToString());
                row["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["RECDATE"].ToString());
                row["statusType"] = BrirariaUtility.StatusType(row["status"].ToString());
            }
            return missionListTb;
        }

        /// <summary>
        /// Same display conversion for the admin grid, plus the perno column. Unlike
        /// PreparePersonList, it expects the Statustype column to exist already.
        /// </summary>
        private static DataTable PrepareGrid(DataTable missionListTb)
        {
            foreach (DataRow row in missionListTb.Rows)
            {
                row["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString());
                row["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["perno"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                row["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDDATE"].ToString());
                row["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDTIME"].ToString());
                row["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["RECDATE"].ToString());
                row["Statustype"] = BrirariaUtility.StatusType(row["status"].ToString());
            }
            return missionListTb;
        }

        public static string CreateQueryForGetMissionRequests(string year, string section,
            string beginDate, string endDate, bool editedByMe, bool isManger)
        {
            // The year database name is formed here by joining Dbname and year with an underscore.
            string tempWinkart = string.Format("{0}_{1}", Dbname, year);

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CAST(PAGENO AS char(50)) AS PAGENO, AM.perno as PernoPage, section, section.Name AS sectionName, \n ");
            strQuery.Append("RTRIM(person.FirstName) + ' ' + RTRIM(person.lastName) AS personName, \n ");
            strQuery.Append("@year" + year + " + '/' + AM.BEGINDATE AS BEGINDATE, AM.BEGINTIME, @year" + year + " + '/' + AM.ENDDATE AS ENDDATE, \n ");
            strQuery.Append("AM.ENDTIME, AM.ISSUEDATE AS RECDATE, status, mt.Name, @year" + year + " AS Year, TYPE, AM.lastChangeDate AS lastChangeDate \n ");

            strQuery.Append("FROM  " + tempWinkart + "..AskMission AM \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..person person ON person.PERNO = AM.perno \n ");
            // The section comes from the prjRule row whose date range covers the request's begin
            // day. A request with no covering rule is dropped by the inner join.
            strQuery.Append("INNER JOIN " + tempWinkart + "..prjRule pr ON person.PERNO = pr.PERNO AND pr.beginDate <= AM.BEGINDATE AND pr.endDate >= AM.BEGINDATE ");
            strQuery.Append("INNER JOIN " + Dbname + "..Section section ON section.code= pr.section \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..MamType mt ON AM.Type = mt.CODE \n ");

            // The callers bind the days Request passes here, per year: WebSectionDetailPermission.RangeParameters.
            strQuery.Append("WHERE AM.beginDate >= @from" + year + " AND AM.beginDate <= @to" + year + " \n ");

            // Managers get the section restriction text that
            // WebSectionDetailPermission.ManagerSectionFilter returns, appended as is.
            if (isManger)
                strQuery.Append(WebSectionDetailPermission.ManagerSectionFilter());

            // Prefix match after trimming both sides, so section "12" also matches "123".
            if (!string.IsNullOrEmpty(section))
                strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@Section)) + '%' \n ");

            // Keeps requests that this admin has logged against (pageType 2 in pageLog) or that
            // name the admin as approvedBy.
            if (editedByMe)
            {
                strQuery.Append("      AND ((pageNo IN ");
                strQuery.Append("            (SELECT pageno FROM " + tempWinkart + "..pageLog \n ");
                strQuery.Append("             WHERE pageType = 2 AND perno = @AdminPerno)) OR AM.approvedby = @AdminPerno) \n ");
            }

            return strQuery.ToString();
        }

        /// <summary>
        /// Counts mission requests (page kind 2) awaiting this admin, using the same 37 and 31
        /// values as the list.
        /// </summary>
        public static int CountMissionListForAdmins(string adminPerno)
        {
            return WebSectionDetailPermission.CountForAdmins(adminPerno, 2, 37, 31, false);
        }

        /// <summary>
        /// Saves a new request. The result is the code addMission shows: "1" saved, "-1" to "-6" a
        /// clash with a leave request, mission request, daily mission, daily leave, hourly mission or
        /// hourly leave, "-7" the count per month/period, "-8" the length of one hourly mission,
        /// "-9" the hourly missions of a day, "-10" and "-11" the first-time-of-day rules,
        /// "-10000" a failure.
        /// </summary>
        public static string AddMission(Mission newMission, string year)
        {
            try
            {
                // CheckMission's code is returned unchanged whenever it is not "1", so nothing is
                // inserted on a clash or a broken limit.
                string check = CheckMission(newMission, year);
                if (check != "1")
                    return check;

                // approvedBy starts as the requester's own perno. SCOPE_IDENTITY returns the
                // identity value of the inserted row, which is used below as the page number for
                // the log.
                string sqlTxt = string.Format(@"INSERT INTO {0}..AskMission (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, TYPE, isDaily, ISSUEDATE,
                    userDescription, DESCRIPT, status, lastChangeDate, approvedBy, IsTransfer, CITY, LOCATION)
                    VALUES (@perno, @beginDate, @beginTime, @endDate, @endTime, @type, @isDaily, @issueDate,
                    @userDescription, @descript, @status, @lastChangeDate, @perno, @isTransfer, @city, @location);
                    SELECT SCOPE_IDENTITY()", BrirariaDbConnection.CreatedWinkartDbYearName(year));

                var param = MissionParameters(newMission).Concat(new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "issueDate", Value = (object)newMission.RequestDate ?? string.Empty },
                        new SqlParameter { ParameterName = "status", Value = newMission.Status },
                        new SqlParameter { ParameterName = "isTransfer", Value = newMission.IsTransfer },
                    }).ToArray();

                // An empty result means no page number came back, which is reported as the general
                // failure "-10000".
                string pageNo = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlTxt, param);
                if (string.IsNullOrEmpty(pageNo))
                    return "-10000";
                // The new page is logged with the requester, "0", the year and page type 2.
                DataBase.LogPages(pageNo, newMission.Perno, "0", year, 2);
                return "1";
            }
            catch (Exception ex)
            {
                // Any exception is logged and mapped to "-10000", so callers never see it.
                BrirariaLog.Log(ex, "Mission.AddMission");
                return "-10000";
            }
        }

        public static string UpdateMission(Mission newMission, string year)
        {
            try
            {
                // Runs the same checks as AddMission. Because Pageno is set, CheckMission leaves
                // this request out of the AskMission clash test and out of the hourly counts.
                string check = CheckMission(newMission, year);
                if (check != "1")
                    return check;

                StringBuilder sqlTxt = new StringBuilder();
                sqlTxt.Append("UPDATE " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskMission SET BEGINDATE = @beginDate, BEGINTIME = @beginTime, ENDDATE = @endDate, ENDTIME = @endTime, ");
                sqlTxt.Append("TYPE = @type, isDaily = @isDaily, userDescription = @userDescription, DESCRIPT = @descript, lastChangeDate = @lastChangeDate, CITY = @city, LOCATION = @location ");
                // An edit by a non-admin puts the request back to status 4; an admin's edit keeps
                // the current status.
                if (!Personels.isWebKartAdmin(newMission.Perno))
                    sqlTxt.Append(", status = 4 ");
                // The update matches both the page and the person, so it only changes the
                // requester's own row. A @@rowcount of "0" is returned as "-10000".
                sqlTxt.Append("WHERE PAGENO = @pageNo AND PERNO = @perno SELECT @@rowcount AS 'RowsChanged'");

                var param = MissionParameters(newMission).Concat(new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((newMission.Pageno ?? string.Empty).Trim()) },
                    }).ToArray();

                if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlTxt.ToString(), param).Equals("0"))
                    return "-10000";
                DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(newMission.Pageno.Trim()), newMission.Perno, "3", year, 2);
                return "1";
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, "Mission.UpdateMission");
                return "-10000";
            }
        }

        /// <summary>
        /// Returns "1" or the first failing code, so the order of the tests decides which code the
        /// user sees. Clash tests come first, then, for hourly requests only, the count, length,
        /// per-day and start-of-day limits.
        /// </summary>
        private static string CheckMission(Mission newMission, string year)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // When editing, the request's own page is excluded so it cannot clash with itself.
            string ownPage = string.IsNullOrEmpty(newMission.Pageno) ? string.Empty : " AND PAGENO <> @pageNo ";

            // Leave and mission requests count only when not rejected (status 1) and not yet
            // transferred; transferred ones are found in the final tables below. For request
            // tables, isDaily decides whether a row is treated as daily or hourly.
            if (HasClash(newMission, yearDb + "..AskAbsence", "isDaily = 1", "isDaily = 0", " AND status <> 1 AND IsTransfer = 0 ")) return "-1";
            if (HasClash(newMission, yearDb + "..AskMission", "isDaily = 1", "isDaily = 0", " AND status <> 1 AND IsTransfer = 0 " + ownPage)) return "-2";
            // DayMam and DayMor rows are always treated as daily ("1 = 1" daily, "1 = 0" never
            // hourly); Mission and Morkhasi rows are always hourly.
            if (HasClash(newMission, yearDb + "..DayMam", "1 = 1", "1 = 0", string.Empty)) return "-3";
            if (HasClash(newMission, yearDb + "..DayMor", "1 = 1", "1 = 0", string.Empty)) return "-4";
            if (HasClash(newMission, yearDb + "..Mission", "1 = 0", "1 = 1", string.Empty)) return "-5";
            if (HasClash(newMission, yearDb + "..Morkhasi", "1 = 0", "1 = 1", string.Empty)) return "-6";

            // Daily requests skip every hourly limit.
            if (newMission.IsDaily == 1)
                return "1";

            WebSetting setting = WebSetting.ReadWebKartSetting();
            int length = Request.CalcHourlyRequestLenght(newMission.BeginDate, newMission.EndDate, newMission.BeginTime, newMission.EndTime);
            List<DataRow> hourly = HourlyMissionsInPeriod(newMission, year);

            // ToNumber returns 0 for an empty or non-numeric setting, which turns the limit off.
            // The new request is counted too: with a limit of 3 and 3 existing, 4 > 3 gives "-7".
            int maxCount = ToNumber(setting.MissionCount);
            if (maxCount > 0 && hourly.Count + 1 > maxCount)
                return "-7";

            // length is in whatever unit CalcHourlyRequestLenght returns, and it is compared
            // directly with the setting.
            int maxLength = ToNumber(setting.LimitOnTimmingMissionLength);
            if (maxLength > 0 && length > maxLength)
                return "-8";

            int maxInDay = ToNumber(setting.MaxMisInDay);
            if (maxInDay > 0)
            {
                // Sums the lengths of the other hourly missions that begin on the same begin-day
                // string. For example, 60 and 90 existing plus 30 new is 180, above a limit of
                // 150, so "-9".
                int sameDay = hourly.Where(r => r["BEGINDATE"].ToString() == newMission.BeginDate)
                    .Sum(r => Request.CalcHourlyRequestLenght(r["BEGINDATE"].ToString(), r["ENDDATE"].ToString(), r["BEGINTIME"].ToString(), r["ENDTIME"].ToString()));
                if (sameDay + length > maxInDay)
                    return "-9";
            }

            // Start-of-day rules apply only when the setting is on, a tolerance is set, and the
            // new request itself touches the start of the working day.
            if (setting.InBeginTimeMission == "1" && !string.IsNullOrEmpty(setting.TeloranceForBeginTimeMission) && InBeginTime(newMission.Perno, newMission.BeginDate, newMission.BeginTime, newMission.EndTime, setting))
            {
                int maxBeginTimeCount = ToNumber(setting.BeginTimeMissionCount);
                // Here 0 means no start-of-day mission is allowed at all ("-11"), unlike the other
                // limits, where 0 turns the check off.
                if (maxBeginTimeCount == 0)
                    return "-11";
                // Counts the other hourly missions of the period that also touch the start of the
                // day, then adds this one: a limit of 2 with 2 found gives "-10".
                int beginTimeCount = hourly.Count(r => InBeginTime(newMission.Perno, r["BEGINDATE"].ToString(), r["BEGINTIME"].ToString(), r["ENDTIME"].ToString(), setting));
                if (beginTimeCount + 1 > maxBeginTimeCount)
                    return "-10";
            }
            return "1";
        }

        /// <summary>
        /// Whether a request of the person overlaps rows of the table. A daily request clashes with
        /// every row on its days; an hourly one with daily rows on its days and with hourly rows
        /// whose times cross it.
        /// </summary>
        private static bool HasClash(Mission newMission, string table, string dailyRow, string hourlyRow, string filter)
        {
            StringBuilder sqlQuery = new StringBuilder();
            // filter is appended as raw SQL, so it must be empty or begin with " AND".
            sqlQuery.Append("SELECT 1 AS isDublicated FROM " + table + " WHERE PERNO = @perno " + filter);
            // Daily request: any row whose days overlap [beginDate, endDate], ends included.
            // Month/day strings compare correctly because they have a fixed width.
            sqlQuery.Append("AND ((@isDaily = 1 AND BEGINDATE <= @endDate AND ENDDATE >= @beginDate) ");
            sqlQuery.Append("OR (@isDaily = 0 AND " + dailyRow + " AND BEGINDATE <= @endDate AND ENDDATE >= @beginDate) ");
            // Hourly request against hourly rows: the date+time strings must strictly overlap. A
            // row ending at 10:00 does not clash with a request beginning at 10:00 on the same
            // day.
            sqlQuery.Append("OR (@isDaily = 0 AND " + hourlyRow + " AND BEGINDATE + BEGINTIME < @endDate + @endTime AND ENDDATE + ENDTIME > @beginDate + @beginTime))");

            // @pageNo is bound for filters that include the own-page exclusion from CheckMission.
            var param = MissionParameters(newMission).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((newMission.Pageno ?? string.Empty).Trim()) },
                }).ToArray();

            // Any returned row means a clash.
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), param));
        }

        /// <summary>
        /// Lists the person's hourly requests and hourly final missions that begin in the period
        /// containing RealBegiDate. CheckMission uses the result for the count, per-day and
        /// start-of-day limits.
        /// </summary>
        private static List<DataRow> HourlyMissionsInPeriod(Mission newMission, string year)
        {
            // Returns the period's first and last dates, each with its year.
            List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newMission.Perno, newMission.RealBegiDate);
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // The period is clipped to this year's database: a start in another year becomes
            // "01/01" and an end in another year becomes "12/30".
            string begin = dateList[0].Substring(0, 4) == year ? dateList[0].Substring(5, 5) : "01/01";
            string end = dateList[1].Substring(0, 4) == year ? dateList[1].Substring(5, 5) : "12/30";

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT BEGINDATE, BEGINTIME, ENDDATE, ENDTIME FROM " + yearDb + "..AskMission ");
            // Only hourly requests that are not rejected and not transferred are read, because
            // transferred ones come back through the Mission table below and would otherwise count
            // twice.
            sqlQuery.Append("WHERE PERNO = @perno AND isDaily = 0 AND status <> 1 AND IsTransfer = 0 AND BEGINDATE >= @periodBegin AND BEGINDATE <= @periodEnd ");
            if (!string.IsNullOrEmpty(newMission.Pageno))
                sqlQuery.Append("AND PAGENO <> @pageNo ");
            // UNION ALL keeps identical rows, so two missions with the same times count as two.
            sqlQuery.Append("UNION ALL ");
            sqlQuery.Append("SELECT BEGINDATE, BEGINTIME, ENDDATE, ENDTIME FROM " + yearDb + "..Mission ");
            sqlQuery.Append("WHERE PERNO = @perno AND BEGINDATE >= @periodBegin AND BEGINDATE <= @periodEnd");

            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)newMission.Perno ?? string.Empty },
                    new SqlParameter { ParameterName = "periodBegin", Value = begin },
                    new SqlParameter { ParameterName = "periodEnd", Value = end },
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((newMission.Pageno ?? string.Empty).Trim()) },
                };
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlQuery.ToString(), param).Tables[0].AsEnumerable().ToList();
        }

        /// <summary>
        /// Same test as for hourly leave: the mission touches the start of the working day within
        /// the tolerance. With CheckIoForFirstTimeMission a day whose clock record shows the person
        /// came in does not count.
        /// </summary>
        private static bool InBeginTime(string perno, string date, string beginTime, string endTime, WebSetting setting)
        {
            // A person with no expected start time for that date never counts as starting at the
            // start of the day.
            string expectedBeginTime = Personels.GetBeginTime(perno, date);
            if (string.IsNullOrEmpty(expectedBeginTime))
                return false;
            int expected = BrirariaUtility.ConvertHourMinToMin(expectedBeginTime);
            int begin = BrirariaUtility.ConvertHourMinToMin(beginTime);
            int end = BrirariaUtility.ConvertHourMinToMin(endTime);
            int telorance = ToNumber(setting.TeloranceForBeginTimeMission);

            // Counts when the mission begins within the tolerance after the start, ends within it,
            // or spans the start. With a start of 480 minutes and a tolerance of 30, 420–490
            // counts (end inside) and 420–470 does not.
            bool inBeginTime = (begin >= expected && begin <= expected + telorance)
                || (end >= expected && end <= expected + telorance)
                || (begin <= expected && end >= expected);
            // With the clock check on, a recorded entry for that date and begin time means the
            // person came in, so the mission does not count.
            if (inBeginTime && setting.CheckIoForFirstTimeMission == "1")
                return !IoInfo.HasIo(perno, date, beginTime);
            return inBeginTime;
        }

        private static int ToNumber(string value)
        {
            int number;
            // Null, blank or non-numeric text gives 0.
            return int.TryParse((value ?? string.Empty).Trim(), out number) ? number : 0;
        }

        /// <summary>
        /// Binds the request fields shared by insert, update, clash check and transfer. Null
        /// strings become empty strings, a missing LastChangeDate becomes TodayDate()[3], and the
        /// description is split into its full form and a 59-character DESCRIPT.
        /// </summary>
        private static SqlParameter[] MissionParameters(Mission mission)
        {
            string description = mission.Description ?? string.Empty;
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)mission.Perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = (object)mission.BeginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "beginTime", Value = (object)mission.BeginTime ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = (object)mission.EndDate ?? string.Empty },
                    new SqlParameter { ParameterName = "endTime", Value = (object)mission.EndTime ?? string.Empty },
                    new SqlParameter { ParameterName = "type", Value = (object)mission.MissionType ?? string.Empty },
                    new SqlParameter { ParameterName = "isDaily", Value = mission.IsDaily },
                    new SqlParameter { ParameterName = "userDescription", Value = description },
                    new SqlParameter { ParameterName = "descript", Value = description.Length > 59 ? description.Substring(0, 59) : description },
                    new SqlParameter { ParameterName = "lastChangeDate", Value = (object)mission.LastChangeDate ?? BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "city", Value = string.IsNullOrEmpty(mission.City) ? (object)DBNull.Value : mission.City },
                    new SqlParameter { ParameterName = "location", Value = (object)mission.Location ?? string.Empty },
                };
        }

        /// <summary>
        /// Hours of one day of a daily mission, kept beside the request in webMissionHour.
        /// </summary>
        public static string AddMissionHour(string pageNo, string perno, string beginDate, string beginTime, string endDate, string endTime, string year)
        {
            // The day carries its year, so the request is looked up in that year's database.
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Length > 5 ? beginDate.Substring(0, 4) : year);
            // Accepts a day with or without its year: anything longer than five characters is cut
            // to characters 5 to 9.
            string day = beginDate.Length > 5 ? beginDate.Substring(5, 5) : beginDate;
            string endDay = endDate.Length > 5 ? endDate.Substring(5, 5) : endDate;

            StringBuilder sqlQuery = new StringBuilder();
            // Delete-then-insert keeps at most one hour row per page and day, so saving a day
            // twice replaces the first entry.
            sqlQuery.Append("DELETE FROM " + yearDb + "..webMissionHour WHERE PAGENO = @pageNo AND BEGINDATE = @beginDate ");
            sqlQuery.Append("INSERT INTO " + yearDb + "..webMissionHour (PAGENO, PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME) ");
            sqlQuery.Append("VALUES (@pageNo, @perno, @beginDate, @beginTime, @endDate, @endTime)");

            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = day },
                    new SqlParameter { ParameterName = "beginTime", Value = (object)beginTime ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = endDay },
                    new SqlParameter { ParameterName = "endTime", Value = (object)endTime ?? string.Empty },
                };
            // Returns "1" when the helper reports success, otherwise "0".
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sqlQuery.ToString(), param) ? "1" : "0";
        }

        /// <summary>
        /// One row per day of a daily mission (DayDate yyyy/MM/dd) with the hours entered for it.
        /// </summary>
        public static DataSet GetMissionHourForMission(string pageNo, string year)
        {
            // Loads the request (dbkind "1") by page number only; with both person arguments null,
            // neither the owner nor the status filter is applied.
            DataSet detail = MissionDetailForPerson(pageNo, year, "1", null, null);
            var result = new DataSet();
            DataTable days = result.Tables.Add("MissionHour");
            days.Columns.Add("DayDate");
            days.Columns.Add("beginTime");
            days.Columns.Add("endTime");
            // A missing request gives the empty table with its three columns.
            if (detail.Tables.Count == 0 || detail.Tables[0].Rows.Count == 0)
                return result;

            // ToFarsi returns the stored hours in Persian digits, which is why the day match below
            // converts them back to Latin.
            DataTable hours = MissionHoutForView(pageNo, year, 1).Tables[0];
            // The year is prefixed to the stored month/day, and both ends are converted to
            // Gregorian so the loop can step one day at a time, ends included.
            DateTime day = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + detail.Tables[0].Rows[0]["BEGINDATE"].ToString().Trim());
            DateTime last = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + detail.Tables[0].Rows[0]["ENDDATE"].ToString().Trim());
            for (; day <= last; day = day.AddDays(1))
            {
                string shamsi = BrirariaUtility.ConvertMiladiToShamsi(day)[0].ToString();
                // Matches on the end of the full date: the stored day "MM/DD" matches a date
                // ending in "/MM/DD". The first matching row wins.
                DataRow hour = hours.AsEnumerable().FirstOrDefault(r => shamsi.EndsWith(BrirariaUtility.ConevertFarsiNumberToLatin(r["BEGINDATE"].ToString())));
                // Days without an entry get null times, so every day of the mission has a row.
                days.Rows.Add(BrirariaUtility.ConevertLatinNumberToFarsi(shamsi),
                    hour == null ? null : hour["BEGINTIME"],
                    hour == null ? null : hour["ENDTIME"]);
            }
            return result;
        }

        public static DataSet MissionHoutForView(string pageNo, string year, int dbkind)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT BEGINDATE, BEGINTIME, ENDDATE, ENDTIME FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..webMissionHour ");
            // Only requests (dbkind 1) carry hours; the missions of WinKart have none.
            sqlQuery.Append("WHERE PAGENO = @pageNo AND @dbkind = 1 ORDER BY BEGINDATE");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                    new SqlParameter { ParameterName = "dbkind", Value = dbkind },
                };
            DataSet hours = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlQuery.ToString(), param);
            return BrirariaUtility.ToFarsi(hours);
        }

        /// <summary>
        /// Finds the request stored for these exact values; when several match, ORDER BY PAGENO
        /// DESC with TOP 1 returns the highest page number.
        /// </summary>
        public static string FindPageNo(string perno, string beginDate, string endDate, string missionType, string year)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT TOP 1 PAGENO FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskMission ");
            sqlQuery.Append("WHERE PERNO = @perno AND BEGINDATE = @beginDate AND ENDDATE = @endDate AND TYPE = @type ORDER BY PAGENO DESC");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = (object)beginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = (object)endDate ?? string.Empty },
                    new SqlParameter { ParameterName = "type", Value = (object)missionType ?? string.Empty },
                };
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), param);
        }

        /// <summary>
        /// Mission types enabled for requests, with their ISDAILY flag, taken from MamTypeApprove
        /// rows with IsApprove = 1.
        /// </summary>
        public static DataSet WebMissionList()
        {
            return BrirariaDbConnection.BrirariaExecuteReader("SELECT MamType.NAME AS NAME, MamTypeApprove.CODE AS CODE, MamType.ISDAILY AS ISDAILY FROM " + Dbname + "..MamTypeApprove INNER JOIN " + Dbname + "..MamType ON MamTypeApprove.CODE = MamType.CODE WHERE (MamTypeApprove.IsApprove = 1)");
        }

        public static DataSet ALlMissionList()
        {
            return BrirariaDbConnection.BrirariaExecuteReader("SELECT MamType.NAME AS NAME, MamType.CODE AS CODE FROM " + Dbname + "..MamType ");
        }

        public static DataSet Citylist()
        {
            return BrirariaDbConnection.BrirariaExecuteReader("SELECT CODE, NAME FROM " + Dbname + "..City ORDER BY NAME");
        }

        /// <summary>
        /// No WHERE clause, so every webkartSetting row gets the new default city.
        /// </summary>
        public static void AddDefaultCity(string cityCode)
        {
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + Dbname + "..webkartSetting SET defaultCityCode = @cityCode",
                new SqlParameter[] { new SqlParameter { ParameterName = "cityCode", Value = (object)cityCode ?? string.Empty } });
        }

        /// <summary>
        /// Clears every enabled mission type; AddApproveMission then re-adds each code that should
        /// stay enabled, so it must run after this.
        /// </summary>
        public static void TruncateApproveMission()
        {
            BrirariaDbConnection.BrirariaExecuteNonQuery(" delete " + Dbname + "..MamTypeApprove ");
        }

        public static void AddApproveMission(string code)
        {
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(" insert into " + Dbname + "..MamTypeApprove (CODE,IsApprove) values (@code,1) ",
                new SqlParameter[] { new SqlParameter { ParameterName = "code", Value = (object)code ?? string.Empty } });
        }

        /// <summary>
        /// True only when the scalar text is exactly "1"; an unknown code gives false.
        /// </summary>
        public static bool IsDailyMission(int missionCode)
        {
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT ISDAILY FROM " + Dbname + "..MamType WHERE (CODE = @code)",
                new SqlParameter[] { new SqlParameter { ParameterName = "code", Value = missionCode } }) == "1";
        }

        /// <summary>
        /// The mission time limits of webkartSetting for the kind of day (0 working day, 1 holiday,
        /// 2 agreed day off) of the person's calendar; a day without limits, or a daily mission
        /// without a time, is valid.
        /// </summary>
        public static bool IsRequestTimeValid(string perno, string date, string time)
        {
            // An empty time (a daily mission) is always valid.
            if (string.IsNullOrEmpty((time ?? string.Empty).Trim()))
                return true;
            try
            {
                // date must carry a four-character year and be at least 10 characters; a shorter
                // one throws, and the catch returns valid.
                string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(date.Substring(0, 4));
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.Append("SELECT TOP 1 ci.HOLIDAY FROM " + yearDb + "..CalItem ci ");
                sqlQuery.Append("INNER JOIN " + Dbname + "..WorkGrp wg ON wg.CalCode = ci.CalCode ");
                sqlQuery.Append("INNER JOIN " + yearDb + "..PrjRule pr ON pr.WorkGroup = wg.Code ");
                // Finds the HOLIDAY value of the calendar item for that day, in the calendar of
                // the person's work group. With several matches, TOP 1 without ORDER BY picks any
                // one.
                sqlQuery.Append("WHERE pr.Perno = @perno AND ci.BBEGINDATE = @date");
                var param = new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                        new SqlParameter { ParameterName = "date", Value = date.Substring(5, 5) },
                    };
                string dayType = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), param);
                // The kind of day picks the column prefix; no match, or any other value, leaves
                // the day without limits.
                string prefix = dayType == "0" ? "MissionsWorkDays" : dayType == "1" ? "MissionsOffDays" : dayType == "2" ? "MissionsAgreementOffDays" : null;
                if (prefix == null)
                    return true;

                // Column names are built from the prefix, for example
                // MissionsWorkDaysLimitationStartTime.
                DataSet limits = BrirariaDbConnection.BrirariaExecuteReader("SELECT TOP 1 " + prefix + "LimitationStartTime AS StartTime, " + prefix + "LimitationEndTime AS EndTime FROM " + Dbname + "..webkartSetting");
                if (limits.Tables[0].Rows.Count == 0)
                    return true;
                string start = limits.Tables[0].Rows[0]["StartTime"].ToString().Trim();
                string end = limits.Tables[0].Rows[0]["EndTime"].ToString().Trim();
                TimeSpan requestTime;
                bool isTime = TimeSpan.TryParse(time, out requestTime);
                // With a start limit set, a time that does not parse or is earlier fails. For
                // example, start "08:00" and request "07:30" gives false.
                if (!string.IsNullOrEmpty(start) && (!isTime || requestTime < TimeSpan.Parse(start)))
                    return false;
                // The same rule applies to the end limit, with a later time failing.
                if (!string.IsNullOrEmpty(end) && (!isTime || requestTime > TimeSpan.Parse(end)))
                    return false;
                return true;
            }
            catch (Exception)
            {
                // Any error, including a limit that TimeSpan.Parse rejects, leaves the time valid.
                return true;
            }
        }

        public static DataSet MissionDetailForPerson(string pageNo, string year, string dbkind, string perno = "")
        {
            // Filters by the given perno, or by the thread's PernoP when none is given, through
            // pernoP1. pernoP is null, so the status 0/2/4 restriction is not applied.
            return MissionDetailForPerson(pageNo, year, dbkind, null, perno != "" ? perno : Mission.PernoP);
        }

        /// <summary>
        /// Returns one mission with display names. dbkind "2" reads hourly final rows, "3" daily
        /// final rows, and anything else the request. Final rows get fixed values: status 10,
        /// IsTransfer 1, ApprovedPerson '000', and their kind in the DB column.
        /// </summary>
        public static DataSet MissionDetailForPerson(string pageNo, string year, string dbkind, string pernoP, string pernoP1, bool fromApi = false)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder sqlQuery = new StringBuilder();
            switch (dbkind)
            {
                case "2":
                    sqlQuery.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, m.PERNO, m.BEGINDATE, m.BEGINTIME, m.ENDDATE, m.ENDTIME, 10 as status, 1 as IsTransfer, m.TYPE, ");
                    sqlQuery.Append("'' as userDescription, m.Descript AS DESCRIPT, '' AS RejectCommand, m.ISSUEDATE AS RECDATE, m.ISSUEDATE as lastChangeDate, 0 as isDaily, '000' as ApprovedPerson, 2 as DB, ");
                    sqlQuery.Append("m.CITY, m.LOCATION, ");
                    sqlQuery.Append(MissionDetailTail(yearDb + "..Mission"));
                    break;
                case "3":
                    sqlQuery.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, m.PERNO, m.BEGINDATE, '' as BEGINTIME, m.ENDDATE, '' as ENDTIME, 10 as status, 1 as IsTransfer, m.TYPE, ");
                    sqlQuery.Append("'' as userDescription, m.Descript AS DESCRIPT, '' AS RejectCommand, m.ISSUEDATE AS RECDATE, m.ISSUEDATE as lastChangeDate, 1 as isDaily, '000' as ApprovedPerson, 3 as DB, ");
                    sqlQuery.Append("m.CITY, m.LOCATION, ");
                    sqlQuery.Append(MissionDetailTail(yearDb + "..DayMam"));
                    break;
                default:
                    sqlQuery.Append("SELECT CAST(m.PAGENO as char(50)) as PAGENO, m.PERNO, m.BEGINDATE, m.BEGINTIME, m.ENDDATE, m.ENDTIME, m.status, m.IsTransfer, m.TYPE, ");
                    sqlQuery.Append("m.userDescription, m.DESCRIPT, m.REJECTCOMMAND AS RejectCommand, m.ISSUEDATE AS RECDATE, m.lastChangeDate, m.isDaily, m.approvedBy as ApprovedPerson, 1 as DB, ");
                    sqlQuery.Append("m.CITY, m.LOCATION, ");
                    sqlQuery.Append(MissionDetailTail(yearDb + "..AskMission"));
                    break;
            }

            // For API callers the literal flags of final rows are cast to bit, so these columns
            // come back as booleans instead of integers.
            if (fromApi && dbkind != "1")
            {
                sqlQuery.Replace("1 as IsTransfer", "cast(1 as bit) as IsTransfer");
                sqlQuery.Replace("0 as isDaily", "cast(0 as bit) as isDaily").Replace("1 as isDaily", "cast(1 as bit) as isDaily");
            }

            sqlQuery.Append(" WHERE m.PAGENO = @pageNo ");
            // pernoP1 restricts the row to its owner only.
            if (pernoP1 != null)
                sqlQuery.Append(" AND m.PERNO = @pernoP1 ");
            // A person opening his own request may only edit it while it is new, returned or sent
            // again.
            if (pernoP != null && !pernoP.Contains("brirariaWebKartAdmin"))
                sqlQuery.Append(" AND m.PERNO = @pernoP AND m.status in (0,2,4) ");

            // Both person parameters are always bound, even when no filter text uses them.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                    new SqlParameter { ParameterName = "pernoP", Value = (object)pernoP ?? string.Empty },
                    new SqlParameter { ParameterName = "pernoP1", Value = (object)pernoP1 ?? string.Empty },
                };
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlQuery.ToString(), param);
        }

        /// <summary>
        /// Shared FROM part of the detail queries. The year database is taken from the text before
        /// "..", so table must contain it. A missing prjRule or City row leaves Section or cityName
        /// null; a missing MamType or person row drops the mission.
        /// </summary>
        private static string MissionDetailTail(string table)
        {
            return "mt.NAME, city.NAME as cityName, (RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName, pr.SECTION AS Section FROM " + table + " as m "
                + "INNER JOIN " + Dbname + "..MamType as mt ON m.TYPE = mt.CODE "
                + "LEFT OUTER JOIN " + table.Substring(0, table.IndexOf("..")) + "..prjRule pr ON pr.PERNO = m.PERNO AND pr.BEGINDATE <= m.BEGINDATE AND pr.ENDDATE >= m.BEGINDATE "
                + "INNER JOIN " + Dbname + "..person as person ON m.PERNO = person.PERNO "
                + "LEFT OUTER JOIN " + Dbname + "..City as city ON m.CITY = city.CODE ";
        }

        /// <summary>
        /// Counts the person's requests and final missions (daily and hourly) whose day span covers
        /// the date, in the database that CreatedWinkartDbYearName returns for an empty year.
        /// int.Parse throws when no number comes back.
        /// </summary>
        public static int MissionCountForaDay(string perno, string iDate)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName("");
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append(" select count(*) as countMission from ( ");
            // Dates are compared as stored text, so iDate must be in the same month/day form as
            // the tables.
            strQuery.Append(" (select pageNo from " + yearDb + "..AskMission where perno = @perno and BeginDate <= @date and EndDate >= @date) ");
            strQuery.Append(" union all (select pageNo from " + yearDb + "..DayMam where perno = @perno and BeginDate <= @date and EndDate >= @date) ");
            strQuery.Append(" union all (select pageNo from " + yearDb + "..Mission where perno = @perno and BeginDate <= @date and EndDate >= @date) ) as result");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "date", Value = (object)iDate ?? string.Empty },
                };
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param));
        }

        /// <summary>
        /// Removes the request, its per-day hours and its page log rows (type 2) in one batch, all
        /// matched by the Latin-digit page number.
        /// </summary>
        public static bool DeleteMission(string pageNo, string year)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append(" delete " + yearDb + "..AskMission where PAGENO = @pageNo ");
            strQuery.Append(" delete " + yearDb + "..webMissionHour where PAGENO = @pageNo ");
            strQuery.Append(" delete " + yearDb + "..pageLog where pageNo = @pageNo and pageType = 2");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                };
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(strQuery.ToString(), param);
        }

        public static bool ReturnMission(string pageNo, string year, string approveBy, string adminParaf)
        {
            // Status 2 marks the request as returned to the requester.
            return SetStatus(pageNo, year, approveBy, adminParaf, "2");
        }

        public static bool rejectMission(string pageNo, string year, string approveBy, string adminParaf)
        {
            // Status 1 marks the request as rejected; CheckMission and the hourly counts ignore
            // such requests.
            return SetStatus(pageNo, year, approveBy, adminParaf, "1");
        }

        private static bool SetStatus(string pageNo, string year, string approveBy, string adminParaf, string status)
        {
            // The admin marker is stored and logged as approver "-1".
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";

            StringBuilder strQuery = new StringBuilder();
            // The admin's note is written to REJECTCOMMAND along with the new status, the approver
            // and today's change date.
            strQuery.Append("update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskMission set status = @status, approvedBy = @approveBy, lastChangeDate = @lastChangeDate, REJECTCOMMAND = @adminParaf ");
            strQuery.Append("Where PAGENO = @pageNo SELECT @@rowcount AS 'RowsChanged'");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "status", Value = int.Parse(status) },
                    new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
                    new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
                    new SqlParameter { ParameterName = "lastChangeDate", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                };
            try
            {
                // The page is logged only when a row changed. The result is still true when no row
                // matched; false comes only from an exception, including a null pageNo.
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                    DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()), approveBy, status, year, 2);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sets the approval degree given; degree 10 (final) moves the mission into WinKart unless
        /// the system forbids transfers. A clash with a leave or mission WinKart already holds
        /// stops the approval with its message and duplicate set.
        /// </summary>
        public static string ApproveMission(string pageNo, string status, string year, string approveBy, string adminParaf, IResource myResource, out bool duplicate, string perno = "")
        {
            duplicate = false;
            try
            {
                // Reads the request by page, and also by person when perno is given, with no
                // status restriction. Both values may carry Persian digits.
                DataSet detail = MissionDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), year, "1", null,
                    string.IsNullOrEmpty(perno) ? null : BrirariaUtility.ConevertFarsiNumberToLatin(perno));
                // "0" when the request is not found.
                if (detail.Tables[0].Rows.Count == 0)
                    return "0";
                DataRow row = detail.Tables[0].Rows[0];
                var mission = new Mission
                    {
                        Pageno = BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()),
                        Perno = row["PERNO"].ToString(),
                        BeginDate = row["BEGINDATE"].ToString().Trim(),
                        BeginTime = row["BEGINTIME"].ToString().Trim(),
                        EndDate = row["ENDDATE"].ToString().Trim(),
                        EndTime = row["ENDTIME"].ToString().Trim(),
                        MissionType = row["TYPE"].ToString(),
                        RequestDate = row["RECDATE"].ToString(),
                        Description = row["userDescription"].ToString(),
                        IsDaily = (row["isDaily"].ToString() == "True" || row["isDaily"].ToString() == "1") ? 1 : 0,
                        IsTransfer = (row["IsTransfer"].ToString() == "True" || row["IsTransfer"].ToString() == "1") ? 1 : 0,
                        City = row["CITY"].ToString(),
                        Location = row["LOCATION"].ToString(),
                    };

                string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                // Only the final tables are checked here, not other pending requests. The first
                // clash found sets duplicate and returns its resource text.
                if (HasClash(mission, yearDb + "..DayMam", "1 = 1", "1 = 0", string.Empty)) { duplicate = true; return myResource.GetProperty("dublicateWithDayMam"); }
                if (HasClash(mission, yearDb + "..DayMor", "1 = 1", "1 = 0", string.Empty)) { duplicate = true; return myResource.GetProperty("dublicateWithDayMor"); }
                if (HasClash(mission, yearDb + "..Mission", "1 = 0", "1 = 1", string.Empty)) { duplicate = true; return myResource.GetProperty("dublicateWithMission"); }
                if (HasClash(mission, yearDb + "..Morkhasi", "1 = 0", "1 = 1", string.Empty)) { duplicate = true; return myResource.GetProperty("dublicateWithMorakhasi"); }

                // The admin marker always approves finally: approver "-1" and status 10, whatever
                // status was passed.
                if (approveBy == "brirariaWebKartAdmin")
                {
                    approveBy = "-1";
                    status = "10";
                }

                StringBuilder strQuery = new StringBuilder();
                // The admin's note overwrites both REJECTCOMMAND and DESCRIPT. A non-numeric
                // status throws in int.Parse below and ends as "0".
                strQuery.Append("update " + yearDb + "..AskMission set approvedBy = @approveBy, lastChangeDate = @lastChangeDate, REJECTCOMMAND = @adminParaf, DESCRIPT = @adminParaf, status = @status ");
                strQuery.Append("Where PAGENO = @pageNo SELECT @@rowcount AS 'RowsChanged'");
                var param = new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
                        new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
                        new SqlParameter { ParameterName = "lastChangeDate", Value = BrirariaUtility.TodayDate()[3] },
                        new SqlParameter { ParameterName = "status", Value = int.Parse(status) },
                        new SqlParameter { ParameterName = "pageNo", Value = mission.Pageno },
                    };

                // Transfer and log happen only when a row changed. A failed transfer is only
                // logged inside TransferMissionToWinkart, so the result here is still "1".
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                {
                    if (status == "10" && CanTransferToWinkart())
                        TransferMissionToWinkart(mission, year);
                    DataBase.LogPages(mission.Pageno, approveBy, status, year, 2);
                }
                return "1";
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, "Mission.ApproveMission " + pageNo);
                return "0";
            }
        }

        /// <summary>
        /// A MisTransfer value of "1" forbids transfers; any other value, or an error reading it,
        /// allows them.
        /// </summary>
        private static bool CanTransferToWinkart()
        {
            try
            {
                return BrirariaDbConnection.BrirariaExecuteScalar("Select MisTransfer From " + Dbname + "..SYSTEM") != "1";
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, "CanTransferToWinkart-SELECT MisTransfer From System");
                return true;
            }
        }

        private static void TransferMissionToWinkart(Mission mission, string year)
        {
            // A request already marked as transferred is not copied a second time.
            if (mission.IsTransfer == 1)
                return;

            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            string table = mission.IsDaily == 1 ? "DayMam" : "Mission";
            StringBuilder tsql = new StringBuilder();
            tsql.Append(" DECLARE @PAGENO numeric(6,0)");
            // The next page number is the table's highest PAGENO plus one, or 1 on an empty table,
            // computed in the same batch as the insert.
            tsql.Append(" SET @PAGENO = (SELECT ISNULL(MAX(PAGENO), 0) + 1 FROM " + yearDb + ".." + table + ")");
            if (mission.IsDaily == 1)
            {
                // Daily rows have no times, so BEGINTIME and ENDTIME are not written.
                tsql.Append(" INSERT INTO " + yearDb + "..DayMam (PAGENO, PERNO, BEGINDATE, ENDDATE, Descript, ISSUEDATE, TYPE, LOCATION, CITY)");
                tsql.Append(" VALUES (@PAGENO, @perno, @beginDate, @endDate, @descript, @issueDate, @type, @location, @city)");
            }
            else
            {
                tsql.Append(" INSERT INTO " + yearDb + "..Mission (PAGENO, PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, Descript, ISSUEDATE, TYPE, LOCATION, CITY)");
                tsql.Append(" VALUES (@PAGENO, @perno, @beginDate, @beginTime, @endDate, @endTime, @descript, @issueDate, @type, @location, @city)");
            }
            // The request is marked as transferred in the same batch as the insert, which is what
            // lets the person list and the hourly count skip it afterwards.
            tsql.Append(" UPDATE " + yearDb + "..AskMission SET IsTransfer = 1 WHERE PAGENO = @requestPageNo");

            // @descript comes from MissionParameters, that is, the first 59 characters of the
            // requester's description, not the admin note. The issue date and the request's page
            // number are added here.
            var param = MissionParameters(mission).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "issueDate", Value = (object)mission.RequestDate ?? string.Empty },
                    new SqlParameter { ParameterName = "requestPageNo", Value = mission.Pageno },
                }).ToArray();
            if (!BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(tsql.ToString(), param))
                BrirariaLog.Log(mission.Pageno + " : TransferMissionToWinKart", "Mission");
        }

        /// <summary>
        /// Saves a section's status code for one mission type, using page kind 2.
        /// </summary>
        public static bool AddWebSectionDetailMissionPermission(string webSectionId, string code, string statusCode)
        {
            return WebSectionDetailPermission.Save(webSectionId, 2, code, statusCode);
        }

        public static string FindStatusBywebSectionCodeAndMissionCode(string webSectionId, string code)
        {
            // Looks up the status for a mission type in webSectionDetail, keyed by webSectionID.
            return WebSectionDetailPermission.Find("webSectionDetail", "webSectionID", webSectionId, 2, code);
        }

        public static string FindStatusByPatternCodeCodeAndMissionCode(string patternId, string code)
        {
            // The same lookup in PatternDetail, keyed by PatternID.
            return WebSectionDetailPermission.Find("PatternDetail", "PatternID", patternId, 2, code);
        }

        public static string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null)
        {
            // Approval degree for a mission page of the given person and section, computed by
            // WebSectionDetailPermission with page kind 2.
            return WebSectionDetailPermission.ApproveDegree(pagePerno, section, 2, pageType, status, adminPerNo);
        }
    }
}
