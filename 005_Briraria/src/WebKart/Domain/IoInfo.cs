/*
 * Keeps the requests to correct clock punches and builds the in and out reports around them. A
 * request is inserted into webClockDmp after CheckIo passes, and moves through status values set
 * by ApproveIoRequest, RejectIoRequest and ReturnIoRequest; a final approval copies it into
 * ClockDmp. Grid paging works through thread-static fields: a page sets the filters, calls
 * GetIoRequests or GetIoRequestsForPerson, then reads the total with GetCount, which only returns
 * what the last call on that thread stored in Count. Reports that span a year boundary split their
 * range with YearParts and bind the per-year values through RangeParameters.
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
    /// Clock in/out records and the correction requests for them. A request is a row of the main
    /// database's webClockDmp (its id is the page number, page kind 3), approved like leave and,
    /// on final approval, written into ClockDmp as a punch from the web. The processed records are
    /// the year database's IOInfo; the raw punches are ClockDmp.
    /// </summary>
    public class IoInfo
    {
        /// <summary>
        /// Name of the main database, read once when the type is first used. Every query prefixes
        /// its tables with it in the form Dbname..table, and CreateQueryForGetIoRequests builds a
        /// year database name as Dbname_year from it.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        #region ParamsForPaging

        /// <summary>
        /// ThreadStatic gives each thread its own copy, so the filters a request sets are what the
        /// paging methods read on the same thread. Field initializers do not run per thread, so an
        /// unset field reads as 0, null or false. Here PageIndex is the one-based page passed to
        /// IoListForAdmin as pageNumber.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        /// <summary>
        /// Start of the date range for both paging methods, passed on unchanged as beginDate.
        /// </summary>
        [ThreadStatic]
        public static string BeginDateP;

        /// <summary>
        /// End of the date range for both paging methods, passed on unchanged as endDate.
        /// </summary>
        [ThreadStatic]
        public static string EndDateP;

        /// <summary>
        /// Status filter. IoList puts it into the query as SQL condition text, while IoListForAdmin
        /// hands it to the Request query builders.
        /// </summary>
        [ThreadStatic]
        public static string StatusP;

        /// <summary>
        /// Section code for the admin list. IoListForAdmin turns "-1" into an empty string, which
        /// means no section filter, and it must not be null there because it is trimmed.
        /// </summary>
        [ThreadStatic]
        public static string Section;

        /// <summary>
        /// Perno of the manager viewing the list. IoListForAdmin uses it for the role checks and
        /// binds it padded to ten characters.
        /// </summary>
        [ThreadStatic]
        public static string AdminPerno;

        /// <summary>
        /// Perno whose own requests GetIoRequestsForPerson lists; the admin list does not read it.
        /// </summary>
        [ThreadStatic]
        public static string Perno;

        /// <summary>
        /// Limits the admin list to requests this manager has logged or approved. For an ordinary
        /// manager it is ignored whenever JustCanApprove is set.
        /// </summary>
        [ThreadStatic]
        public static bool EditedByMe;

        /// <summary>
        /// Limits the list to requests the manager may act on now. It is passed to the Request
        /// builders as onlyCanApprove.
        /// </summary>
        [ThreadStatic]
        public static bool JustCanApprove;

        /// <summary>
        /// Total row count stored by the last paging call on this thread. It is the full filtered
        /// total for the admin list and the returned row count for the personal list.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        #endregion

        #region GridSortAndPaging
        /// <summary>
        /// Rows per page. Together with PageIndex it selects the ROW_NUMBER window in
        /// IoListForAdmin.
        /// </summary>
        [ThreadStatic]
        public static int PageSize;

        /// <summary>
        /// Only "DESC", trimmed and in any case, gives descending order; any other value, null
        /// included, gives ascending. Because of this the text itself never reaches the SQL.
        /// </summary>
        [ThreadStatic]
        public static string SortType;

        /// <summary>
        /// Lowercased before it is bound, then matched in SQL against perno, personname, begindate
        /// and begintime. Any other value makes the sort CASE yield NULL for every row, so the rows
        /// have no defined numbering order.
        /// </summary>
        [ThreadStatic]
        public static string SortExpression;

        [ThreadStatic]
        public static bool SelectAll;
        #endregion

        #region Paging Methods

        /// <summary>
        /// Reads its filters, sort and page from the thread-static fields rather than from its
        /// arguments. It asks IoListForAdmin for a paged, non-API result. With PageIndex 3 and
        /// PageSize 20 it returns rows 41 to 60 and leaves the full total in Count.
        /// </summary>
        public static DataTable GetIoRequests(int startRecord, int maxRecords)
        {
            int totalRowCount;
            DataTable tb = IoListForAdmin(BeginDateP, EndDateP, StatusP, Section,
                AdminPerno, EditedByMe, JustCanApprove, SortType, SortExpression, PageIndex, PageSize, out totalRowCount, true, false);
            // The total comes from the count result set, taken before the page window is applied,
            // so it is what GetCount must report for the pager.
            Count = totalRowCount;
            return tb;
        }

        /// <summary>
        /// Lists the person's requests with no page window at all, so the row count of the table is
        /// also the total.
        /// </summary>
        public static DataTable GetIoRequestsForPerson(int startRecord, int maxRecords)
        {
            DataTable tb = IoList(Perno, BeginDateP, EndDateP, StatusP).Tables[0];
            Count = tb.Rows.Count;
            return tb;
        }

        /// <summary>
        /// Returns whatever the last paging call on this thread stored, and 0 on a thread that has
        /// made none. It must therefore be called after GetIoRequests or GetIoRequestsForPerson.
        /// </summary>
        public static int GetCount()
        {
            return Count;
        }

        #endregion

        /// <summary>
        /// Builds one SQL batch. A role-specific part from Request fills #tempTable; a count query
        /// follows, then a ROW_NUMBER select over that temp table. The first result set gives
        /// totalRowCount and the second, the rows, is formatted for display and returned. isPaging
        /// false keeps the numbering but returns every row, and fromApi changes both how the admin
        /// check is made and how PAGENO is formatted.
        /// </summary>
        public static DataTable IoListForAdmin(string beginDate, string endDate, string status, string section, string adminPerno,
                    bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                    bool isPaging = true, bool fromApi = false)
        {
            // API callers are checked against the given adminPerno. Other callers use the overload
            // of isWebKartAdmin that takes no perno.
            bool isMaster = fromApi ? Personels.isWebKartAdmin(adminPerno) : Personels.isWebKartAdmin();
            // The free-of-group check always uses adminPerno, whether the call comes from the API
            // or not.
            bool isFreeOFAdmin = Personels.IsFreeOFGroupManager(adminPerno);

            StringBuilder strQuery = new StringBuilder();
            // These are three separate ifs rather than a chain. The manager query is appended only
            // when both flags are false, while the admin and free-of-group queries are each
            // appended when their own flag is set.
            if (!isFreeOFAdmin && !isMaster)
            {
                // For an ordinary manager, asking only for requests they can approve overrides the
                // edited-by-me filter.
                if (onlyCanApprove)
                    editedByMe = false;
                // The 3 is the page kind of these requests, the same kind used in pageLog and by
                // the permission helpers. The other constants are passed through unchanged.
                strQuery.Append(Request.CreateQueryGetRequestForManger(3, section, beginDate, endDate, onlyCanApprove, 39, 32, editedByMe, status));
            }
            if (isMaster)
                strQuery.Append(Request.CreateQueryGetRequestForAdmin(3, section, beginDate, endDate, status));
            if (isFreeOFAdmin)
                strQuery.Append(Request.CreateQueryGetrequestForFreeOfGroupManger(3, section, beginDate, endDate, 39, 32, editedByMe, onlyCanApprove, status));

            // The count goes into a variable first, and ISNULL turns a missing count into 0. Its
            // single-row, single-column result set is what is parsed into totalRowCount below.
            strQuery.Append("DECLARE @RecordCount int  ");
            strQuery.Append("SELECT @RecordCount =  COUNT(*) FROM  #tempTable ");
            strQuery.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
            strQuery.Append("SELECT * ");
            strQuery.Append("FROM (    SELECT ROW_NUMBER() OVER ");
            strQuery.Append("(ORDER BY ");
            strQuery.Append("CASE @sortExpression WHEN 'perno' THEN t0.PernoPage WHEN 'personname' THEN t0.PersonName WHEN 'begindate' THEN t0.BEGINDATE WHEN 'begintime' THEN t0.BEGINTIME END ");
            // Only the two literal keywords can be produced here, so the sort direction is chosen
            // in C# while the sort column is chosen in SQL through @sortExpression.
            strQuery.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
            strQuery.Append(") ");
            // PernoPage is renamed to perno, and the listed columns must exist in #tempTable. The
            // Request builders and CreateQueryForGetIoRequests produce columns under these same
            // names.
            strQuery.Append("AS [ROW_NUMBER], t0.PAGENO, t0.PernoPage AS perno, t0.section, t0.personName, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, t0.RECDATE, t0.status, t0.NAME, t0.Year, t0.Type, t0.LastChangeDate, ");
            strQuery.Append("t0.ClockDate, t0.ClockTime, t0.RequestDate, t0.RequestTime, t0.Io_Type, t0.ClockName, t0.EvacuationSystem ");
            strQuery.Append("    FROM ( ");
            strQuery.Append("\tselect * From #tempTable ");
            strQuery.Append("    ) AS [t0]) AS [t1] ");
            // @pageNumber holds the offset rather than the page. For page 3 with 20 rows it is (3
            // - 1) * 20 = 40, which selects ROW_NUMBER 41 through 60.
            if (isPaging)
                strQuery.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
            strQuery.Append("ORDER BY [t1].[ROW_NUMBER] ");

            // An empty section makes the builders skip the section condition, so "-1" and an empty
            // code both mean every section.
            section = section.Trim() == "-1" ? string.Empty : section.Trim();
            // AdminPerno is left-padded with spaces to ten characters; for example a
            // four-character perno gets six leading spaces. The range parameters supply the
            // per-year day bounds the builder queries refer to.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno.PadLeft(10) },
                    new SqlParameter { ParameterName = "Section", Value = section },
                    new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
                    new SqlParameter { ParameterName = "pageSize", Value = pageSize },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "sortExpression", Value = (sortExpression ?? string.Empty).ToLower() },
                }.Concat(WebSectionDetailPermission.RangeParameters(beginDate, endDate)).ToArray();

            DataSet ioListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
            // The count row always exists because of ISNULL, so indexing row 0 of the first table
            // does not fail on an empty list.
            totalRowCount = Int32.Parse(ioListDs.Tables[0].Rows[0]["RowCounts"].ToString());
            DataTable ioListTb = ioListDs.Tables[1];
            // A display column is added after the read and filled for each row from the numeric
            // status through StatusType.
            ioListTb.Columns.Add(new DataColumn("Statustype") { Caption = "وضعیت" });
            foreach (DataRow row in ioListTb.Rows)
            {
                // API callers get PAGENO with plain Latin digits, which they can send back as an
                // id. The other displayed values are always converted to Farsi digits.
                row["PAGENO"] = fromApi ? row["PAGENO"].ToString().Trim() : BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString().Trim());
                row["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["perno"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                row["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["RECDATE"].ToString());
                row["Statustype"] = BrirariaUtility.StatusType(row["status"].ToString());
            }
            return ioListTb;
        }

        /// <summary>
        /// The requests of one person with a clock date in the range; status is a condition on
        /// the status column as the list pages build it.
        /// </summary>
        public static DataSet IoList(string perno, string beginDate, string endDate, string status)
        {
            StringBuilder strQuery = new StringBuilder();
            // The id is selected twice so that it also serves as PAGENO for the grids. DBKIND is
            // fixed at 1, and Year is the first four characters of the yyyy/MM/dd clock date.
            strQuery.Append("SELECT io.id, io.id AS PAGENO, io.PERNO, io.CLOCKDATE, io.CLOCKTIME, io.IO_TYPE, io.status, io.requestDate, io.requestTime, io.lastChangeDate, ");
            strQuery.Append("io.isTransfer, io.userDescription, io.adminDescription, io.approvedBy, 1 AS DBKIND, SUBSTRING(io.CLOCKDATE, 1, 4) AS Year, ");
            strQuery.Append("CAST(io.ComCode AS nvarchar(100)) AS ClockMachineNo, c.NAME AS ClockName, io.EvacuationSystem ");
            // The LEFT join keeps requests that have no clock code, leaving ClockName null for
            // them.
            strQuery.Append("FROM " + Dbname + "..webClockDmp io LEFT OUTER JOIN " + Dbname + "..Clocks c ON c.CODE = io.ClockCode WHERE io.PERNO = @perno ");
            // Date conditions are added only for a non-empty bound. Plain string comparison works
            // because yyyy/MM/dd is fixed-width.
            if (!string.IsNullOrEmpty(beginDate))
                strQuery.Append("AND io.CLOCKDATE >= @beginDate ");
            if (!string.IsNullOrEmpty(endDate))
                strQuery.Append("AND io.CLOCKDATE <= @endDate ");
            // The status argument is condition text. It is wrapped in parentheses so that an OR
            // inside it cannot widen the perno and date conditions before it.
            if (!string.IsNullOrEmpty((status ?? string.Empty).Trim()))
                strQuery.Append("AND ( " + status + " ) ");
            strQuery.Append("ORDER BY io.CLOCKDATE, io.CLOCKTIME");
            // All three parameters are bound even when their condition was left out, and a null
            // becomes an empty string.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = (object)beginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = (object)endDate ?? string.Empty },
                };
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
            // The statusType text is added after the read, one value per row, from the stored
            // status.
            ds.Tables[0].Columns.Add(new DataColumn("statusType"));
            foreach (DataRow row in ds.Tables[0].Rows)
                row["statusType"] = BrirariaUtility.StatusType(row["status"].ToString());
            return ds;
        }

        public static string CreateQueryForGetIoRequests(string year, string section,
            string beginDate, string endDate, bool editedByMe, bool isManger)
        {
            string tempWinkart = string.Format("{0}_{1}", Dbname, year);

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CAST(io.id AS char(50)) AS PAGENO, io.perno as PernoPage, section, section.Name AS sectionName, \n ");
            strQuery.Append("RTRIM(person.FirstName) + ' ' + RTRIM(person.lastName) AS personName, \n ");
            // A punch is a single moment, so the begin and end columns both carry the clock date
            // and time. TYPE is fixed at -1.
            strQuery.Append("io.CLOCKDATE AS BEGINDATE, io.CLOCKTIME AS BEGINTIME, io.CLOCKDATE AS ENDDATE, \n ");
            strQuery.Append("io.CLOCKTIME AS ENDTIME, io.requestDate AS RECDATE, status, CASE io.IO_TYPE WHEN '1' THEN N'ورود' WHEN '2' THEN N'خروج' ELSE '' END AS Name, @year" + year + " AS Year, -1 AS TYPE, io.lastChangeDate AS lastChangeDate, \n ");
            strQuery.Append("io.CLOCKDATE AS ClockDate, io.CLOCKTIME AS ClockTime, io.requestDate AS RequestDate, io.requestTime AS RequestTime, io.IO_TYPE AS Io_Type, c.NAME AS ClockName, io.EvacuationSystem \n ");
            strQuery.Append("FROM  " + Dbname + "..webClockDmp io \n ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..Clocks c ON c.CODE = io.ClockCode \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..person person ON person.PERNO = io.perno \n ");
            // prjRule stores MM/dd days, so the join cuts them out of the clock date: "1400/03/15"
            // gives SUBSTRING 6 for 5, which is "03/15". Because this is an inner join, a request
            // whose person has no rule covering that day is dropped.
            strQuery.Append("INNER JOIN " + tempWinkart + "..prjRule pr ON person.PERNO = pr.PERNO AND pr.beginDate <= SUBSTRING(io.CLOCKDATE, 6, 5) AND pr.endDate >= SUBSTRING(io.CLOCKDATE, 6, 5) ");
            strQuery.Append("INNER JOIN " + Dbname + "..Section section ON section.code= pr.section \n ");
            // The callers bind the days Request passes here, per year: WebSectionDetailPermission.RangeParameters.
            strQuery.Append("WHERE io.CLOCKDATE >= @year" + year + " + '/' + @from" + year + " AND io.CLOCKDATE <= @year" + year + " + '/' + @to" + year + " \n ");

            // Only manager queries are narrowed to the sections the manager is allowed to see.
            if (isManger)
                strQuery.Append(WebSectionDetailPermission.ManagerSectionFilter());

            // Section matching is by prefix after trimming. For example, section "12" also matches
            // the codes "123" and "1205".
            if (!string.IsNullOrEmpty(section))
                strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@Section)) + '%' \n ");

            // "Edited by me" means either that this admin has a page-kind-3 entry for the request
            // in that year's pageLog, or that the admin is the one recorded in approvedBy.
            if (editedByMe)
            {
                strQuery.Append("      AND ((io.id IN ");
                strQuery.Append("            (SELECT pageno FROM " + tempWinkart + "..pageLog \n ");
                strQuery.Append("             WHERE pageType = 3 AND perno = @AdminPerno)) OR io.approvedby = @AdminPerno) \n ");
            }
            return strQuery.ToString();
        }

        public static int CountIoListForAdmins(string adminPerno)
        {
            // Counts with the page kind of these requests and the same constants the manager query
            // uses.
            return WebSectionDetailPermission.CountForAdmins(adminPerno, 3, 39, 32, false);
        }

        /// <summary>
        /// Whether the processed records show the person in at the given time of the day (date
        /// yyyy/MM/dd).
        /// </summary>
        public static bool HasIo(string perno, string date, string time)
        {
            // The date may arrive with Farsi digits. After conversion it must be yyyy/MM/dd, or
            // the Substring calls below throw.
            date = BrirariaUtility.ConevertFarsiNumberToLatin(date);
            StringBuilder strQuery = new StringBuilder();
            // The year database is chosen from the first four characters, and IOInfo is matched on
            // the MM/dd part.
            strQuery.Append("SELECT 1 FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(date.Substring(0, 4)) + "..IOInfo ");
            // Only the start time is checked. A record that began at or before the given time
            // counts whatever its end time is, and records with an empty start are ignored; times
            // compare as fixed-width strings.
            strQuery.Append("WHERE PERNO = @perno AND BEGINDATE = @date AND BEGINTIME <= @time AND BEGINTIME <> ''");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "date", Value = date.Substring(5, 5) },
                    new SqlParameter { ParameterName = "time", Value = (object)time ?? string.Empty },
                };
            // The scalar is empty when no row matches, so a non-empty value means the person is
            // in.
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param));
        }

        /// <summary>
        /// Saves a request for a missed or wrong punch (ioType 1 in, 2 out) on date yyyy/MM/dd. The
        /// clock is "code,machine" of the Clocks list or "NULL,NULL".
        /// </summary>
        public static string AddIo(string perno, string date, string time, string ioType, string description, string clock, IResource myResource)
        {
            // A null id is turned into 0 inside CheckIo, so the self-exclusion there compares
            // against 0.
            string check = CheckIo(perno, date, time, null, myResource);
            if (check != null)
                return check;

            StringBuilder strQuery = new StringBuilder();
            // A new request starts with status 0, isTransfer 0 and today as both its request and
            // last-change date. approvedBy holds the requester's own perno until someone acts on
            // it.
            strQuery.Append("INSERT INTO " + Dbname + "..webClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, IO_TYPE, status, requestDate, requestTime, lastChangeDate, isTransfer, userDescription, approvedBy, ClockCode, ComCode) ");
            // SCOPE_IDENTITY in the same batch returns the new id. That id is needed for the page
            // log.
            strQuery.Append("VALUES (@kartNo, @date, @time, @perno, @ioType, 0, @today, @now, @today, 0, @description, @perno, @clockCode, @comCode); SELECT SCOPE_IDENTITY()");

            var param = IoParameters(perno, date, time, ioType, description, clock);
            string id = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param);
            // An empty id means nothing was inserted, so the generic error text is returned and no
            // log entry is written.
            if (string.IsNullOrEmpty(id))
                return myResource.GetProperty("error");
            // The log runs after the insert because it needs the new id. It records status "0" in
            // the pageLog of the clock date's year.
            DataBase.LogPages(id, perno, "0", date.Substring(0, 4), 3);
            return myResource.GetProperty("requestRegister");
        }

        public static string UpdateIo(string perno, string date, string time, string ioType, string description, string id, string clock, IResource myResource)
        {
            // Passing the id lets the edited request skip itself in the duplicate and limit
            // checks.
            string check = CheckIo(perno, date, time, id, myResource);
            if (check != null)
                return check;

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("UPDATE " + Dbname + "..webClockDmp SET CLOCKDATE = @date, CLOCKTIME = @time, IO_TYPE = @ioType, userDescription = @description, ");
            strQuery.Append("lastChangeDate = @today, ClockCode = @clockCode, ComCode = @comCode ");
            // An edit by an ordinary user also sets status to 4; an administrator's edit leaves
            // the status as it was.
            if (!Personels.isWebKartAdmin(perno))
                strQuery.Append(", status = 4 ");
            // The PERNO condition restricts the update to the owner's own row. A count of 0
            // therefore means the row is gone or belongs to someone else, and both cases are
            // reported as a deleted request.
            strQuery.Append("WHERE id = @id AND PERNO = @perno SELECT @@rowcount AS 'RowsChanged'");

            // The full IoParameters set is reused and only the id is added. Its digits are
            // converted so that an id shown with Farsi digits still matches.
            var param = IoParameters(perno, date, time, ioType, description, clock).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "id", Value = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? string.Empty).Trim()) },
                }).ToArray();
            if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                return myResource.GetProperty("deletedRequest");
            // The log entry for an edit carries status "3" and the year of the new clock date.
            DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(id.Trim()), perno, "3", date.Substring(0, 4), 3);
            return myResource.GetProperty("requestRegister");
        }

        /// <summary>
        /// The same punch may not be asked twice nor already be in ClockDmp, and the requests of a
        /// period are limited by MaxIoRequestInPeriod. Null means the request may be saved.
        /// </summary>
        private static string CheckIo(string perno, string date, string time, string id, IResource myResource)
        {
            // One parameter set serves both duplicate queries, and a null id becomes "0" so the id
            // condition excludes nothing.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "date", Value = (object)date ?? string.Empty },
                    new SqlParameter { ParameterName = "time", Value = (object)time ?? string.Empty },
                    new SqlParameter { ParameterName = "id", Value = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? "0").Trim()) },
                };
            // Requests with status 1 are the rejected ones, as RejectIoRequest sets them, so a
            // rejected request does not block a new one for the same punch.
            if (!string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                    "SELECT 1 FROM " + Dbname + "..webClockDmp WHERE PERNO = @perno AND CLOCKDATE = @date AND CLOCKTIME = @time AND status <> 1 AND id <> @id", param)))
                return myResource.GetProperty("dublicateWithwebClockDmp");
            // Date and time are compared exactly as the caller passed them. A punch already
            // present in the raw table blocks the request.
            if (!string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                    "SELECT 1 FROM " + Dbname + "..ClockDmp WHERE PERNO = @perno AND CLOCKDATE = @date AND CLOCKTIME = @time", param)))
                return myResource.GetProperty("dublicateWithClockDmp");

            int maxInPeriod;
            // The limit applies only when the setting parses as a positive integer. An empty, zero
            // or non-numeric value turns the check off.
            if (int.TryParse((WebSetting.ReadWebKartSetting().MaxIoRequestInPeriod ?? string.Empty).Trim(), out maxInPeriod) && maxInPeriod > 0)
            {
                // The period is looked up from the person and date; its first element is the start
                // and its second the end.
                List<string> period = BrirariaUtility.FindPeriodBeginAndEndDateByDate(perno, date);
                var countParam = new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                        new SqlParameter { ParameterName = "periodBegin", Value = period[0] },
                        new SqlParameter { ParameterName = "periodEnd", Value = period[1] },
                        new SqlParameter { ParameterName = "id", Value = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? "0").Trim()) },
                    };
                string count = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                    "SELECT COUNT(*) FROM " + Dbname + "..webClockDmp WHERE PERNO = @perno AND CLOCKDATE >= @periodBegin AND CLOCKDATE <= @periodEnd AND status <> 1 AND id <> @id", countParam);
                // The +1 counts the request being saved. With a limit of 3, two other live
                // requests in the period give 3, which passes, while three give 4, which is
                // refused. The refusal message has the limit number appended.
                if (!string.IsNullOrEmpty(count) && int.Parse(count) + 1 > maxInPeriod)
                    return myResource.GetProperty("maxIoRequestInPeriod") + maxInPeriod;
            }
            return null;
        }

        private static SqlParameter[] IoParameters(string perno, string date, string time, string ioType, string description, string clock)
        {
            // The clock text is split on commas, and a null clock becomes "NULL,NULL".
            string[] clockParts = (clock ?? "NULL,NULL").Split(',');
            // A part becomes DBNull when it is missing, blank or "NULL" in any case. So "5,2"
            // gives code 5 and machine 2, "5" alone gives machine DBNull, and "NULL,NULL" gives
            // both DBNull.
            Func<int, object> clockPart = i => clockParts.Length > i && !clockParts[i].Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase) && clockParts[i].Trim() != string.Empty
                ? (object)clockParts[i].Trim() : DBNull.Value;
            // This is the superset used by both INSERT and UPDATE; each statement reads only the
            // names it mentions. kartNo is looked up in the year database for every call.
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "kartNo", Value = KartNo(perno, date) },
                    new SqlParameter { ParameterName = "date", Value = (object)date ?? string.Empty },
                    new SqlParameter { ParameterName = "time", Value = (object)time ?? string.Empty },
                    new SqlParameter { ParameterName = "ioType", Value = (object)ioType ?? string.Empty },
                    new SqlParameter { ParameterName = "description", Value = (object)description ?? string.Empty },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "now", Value = BrirariaUtility.TimeNow()[2] },
                    new SqlParameter { ParameterName = "clockCode", Value = clockPart(0) },
                    new SqlParameter { ParameterName = "comCode", Value = clockPart(1) },
                };
        }

        /// <summary>
        /// The card number of the person's rule on that day (yyyy/MM/dd), as WinKart files punches
        /// by card.
        /// </summary>
        private static string KartNo(string perno, string date)
        {
            // Any failure, such as a date too short for the Substring calls or a query error,
            // yields an empty card number instead of an exception.
            try
            {
                var param = new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                        new SqlParameter { ParameterName = "day", Value = date.Substring(5, 5) },
                    };
                // The rule that covers the MM/dd day in the year database of the date supplies the
                // card number. TOP 1 without ORDER BY takes whichever row comes first if rules
                // overlap.
                return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                    "SELECT TOP 1 KARTNO FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(date.Substring(0, 4)) + "..PrjRule WHERE PERNO = @perno AND BEGINDATE <= @day AND ENDDATE >= @day", param);
            }
            catch
            {
                return string.Empty;
            }
        }

        public static DataSet IoDetail(string id, string year)
        {
            // The id's digits are converted so that an id shown with Farsi digits finds its row;
            // the year selects the prjRule database.
            return IoDetailQuery(" io.id = @id ", new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "id", Value = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? string.Empty).Trim()) },
                }, year);
        }

        public static DataSet IoDetailForArchive(string perno, string date, string time, string ioType, string dbKind, string status, string year)
        {
            // Finds a request by its content rather than its id. The full date is rebuilt from the
            // year and the MM/dd date, so "1400" and "03/15" give "1400/03/15", and the time is
            // digit-converted before matching.
            return IoDetailQuery(" io.PERNO = @perno AND io.CLOCKDATE = @date AND io.CLOCKTIME = @time AND io.IO_TYPE = @ioType ", new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "date", Value = BrirariaUtility.ConevertFarsiNumberToLatin(year + "/" + date) },
                    new SqlParameter { ParameterName = "time", Value = BrirariaUtility.ConevertFarsiNumberToLatin(time ?? string.Empty) },
                    new SqlParameter { ParameterName = "ioType", Value = (object)ioType ?? string.Empty },
                }, year);
        }

        /// <summary>
        /// The where text is concatenated into the query, and the parameters it names must come
        /// from the caller. The person join is inner, so a request with no person row returns
        /// nothing. The rule join is outer, so a request with no rule that day still returns, with
        /// a null Section.
        /// </summary>
        private static DataSet IoDetailQuery(string where, SqlParameter[] param, string year)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT io.id, io.PERNO, io.CLOCKDATE, io.CLOCKTIME, io.IO_TYPE, io.status, io.requestDate, io.requestTime, io.lastChangeDate, io.isTransfer AS IsTransfer, ");
            strQuery.Append("io.userDescription, io.adminDescription, io.approvedBy, CAST(io.ClockCode AS nvarchar(100)) AS Code, CAST(io.ComCode AS nvarchar(100)) AS ClockMachineNo, io.ComCode, c.NAME AS clockName, io.SystemName, io.EvacuationSystem, ");
            strQuery.Append("(RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME)) AS PersonName, pr.SECTION AS Section ");
            strQuery.Append("FROM " + Dbname + "..webClockDmp io ");
            strQuery.Append("INNER JOIN " + Dbname + "..person person ON person.PERNO = io.PERNO ");
            strQuery.Append("LEFT OUTER JOIN " + Dbname + "..Clocks c ON c.CODE = io.ClockCode ");
            strQuery.Append("LEFT OUTER JOIN " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..prjRule pr ON pr.PERNO = io.PERNO AND pr.BEGINDATE <= SUBSTRING(io.CLOCKDATE, 6, 5) AND pr.ENDDATE >= SUBSTRING(io.CLOCKDATE, 6, 5) ");
            strQuery.Append("WHERE " + where);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
        }

        public static bool DeleteIoRequest(string id)
        {
            id = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? string.Empty).Trim());
            // The year has to be read before the delete because it names the database that holds
            // the matching pageLog.
            string year = BrirariaDbConnection.BrirariaExecuteScalarWithParameters("SELECT SUBSTRING(CLOCKDATE, 1, 4) FROM " + Dbname + "..webClockDmp WHERE id = @id",
                new SqlParameter[] { new SqlParameter { ParameterName = "id", Value = id } });
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("DELETE " + Dbname + "..webClockDmp WHERE id = @id ");
            // If the row does not exist the year is empty, and only the request delete runs,
            // removing nothing.
            if (!string.IsNullOrEmpty(year))
                strQuery.Append("DELETE " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..pageLog WHERE pageNo = @id AND pageType = 3");
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(strQuery.ToString(),
                new SqlParameter[] { new SqlParameter { ParameterName = "id", Value = id } });
        }

        /// <summary>
        /// Sets the approval degree; the approver may correct the type, date and time (empty keeps
        /// them). Degree 10 writes the punch into ClockDmp once.
        /// </summary>
        public static bool ApproveIoRequest(string id, string status, string approveBy, string adminParaf, string ioType, string date, string time, string year)
        {
            // The built-in administrator name is stored as approver -1 and always gives the final
            // degree 10, whatever status was passed in.
            if (approveBy == "brirariaWebKartAdmin")
            {
                approveBy = "-1";
                status = "10";
            }
            id = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? string.Empty).Trim());
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("UPDATE " + Dbname + "..webClockDmp SET status = @status, approvedBy = @approveBy, adminDescription = @adminParaf, lastChangeDate = @today ");
            // Each correction is applied only when it is non-empty, so the approver can change the
            // type, date or time independently.
            if (!string.IsNullOrEmpty(ioType))
                strQuery.Append(", IO_TYPE = @ioType ");
            if (!string.IsNullOrEmpty(date))
                strQuery.Append(", CLOCKDATE = @date ");
            if (!string.IsNullOrEmpty(time))
                strQuery.Append(", CLOCKTIME = @time ");
            strQuery.Append("WHERE id = @id ");
            // At degree 10 the batch continues after the UPDATE, so the copy into ClockDmp reads
            // the corrected type, date and time. The isTransfer condition lets a repeated final
            // approval copy nothing, and the flag is then set so the request counts as
            // transferred.
            if (status == "10")
            {
                strQuery.Append("INSERT INTO " + Dbname + "..ClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, REC, TRANSFERED, SPCARDTYPE, DECEMBER, INTELLIGENTLYANALYSED, IO_TYPE, MASHINNO, SPECCARDNO, UNCERTAIN, ComCode, CLOCKKEY, FPM, FromWeb) ");
                // REC is computed as the current maximum plus one, starting at 1 on an empty
                // table. ClockCode goes into MASHINNO, a missing card number becomes an empty
                // string, and FromWeb is set to 1.
                strQuery.Append("SELECT ISNULL(KARTNO, ''), CLOCKDATE, CLOCKTIME, PERNO, (SELECT ISNULL(MAX(REC), 0) + 1 FROM " + Dbname + "..ClockDmp), 0, 0, 0, 0, IO_TYPE, ClockCode, '', 0, ComCode, '', 0, 1 ");
                strQuery.Append("FROM " + Dbname + "..webClockDmp WHERE id = @id AND (isTransfer = 0 OR isTransfer IS NULL) ");
                strQuery.Append("UPDATE " + Dbname + "..webClockDmp SET isTransfer = 1 WHERE id = @id ");
            }
            // status must be numeric because it is parsed here, and a non-numeric value throws.
            // Empty corrections are still bound, but the query does not mention them.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "status", Value = int.Parse(status) },
                    new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
                    new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "ioType", Value = (object)ioType ?? string.Empty },
                    new SqlParameter { ParameterName = "date", Value = BrirariaUtility.ConevertFarsiNumberToLatin(date ?? string.Empty) },
                    new SqlParameter { ParameterName = "time", Value = BrirariaUtility.ConevertFarsiNumberToLatin(time ?? string.Empty) },
                    new SqlParameter { ParameterName = "id", Value = id },
                };
            // When the batch fails nothing is logged. The log records the approver and the status
            // after the built-in administrator mapping.
            if (!BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(strQuery.ToString(), param))
                return false;
            DataBase.LogPages(id, approveBy, status, year, 3);
            return true;
        }

        public static bool RejectIoRequest(string id, string approveBy, string adminParaf)
        {
            // Status 1 is the rejected state. CheckIo and the merge queries skip requests in that
            // state.
            return SetStatus(id, approveBy, adminParaf, "1");
        }

        public static bool ReturnIoRequest(string id, string approveBy, string adminParaf)
        {
            // Status 2 is set when a request is returned.
            return SetStatus(id, approveBy, adminParaf, "2");
        }

        private static bool SetStatus(string id, string approveBy, string adminParaf, string status)
        {
            // The built-in administrator is mapped to approver -1 as in ApproveIoRequest, but the
            // status is not forced here.
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";
            id = BrirariaUtility.ConevertFarsiNumberToLatin((id ?? string.Empty).Trim());
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "status", Value = int.Parse(status) },
                    new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
                    new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[3] },
                    new SqlParameter { ParameterName = "id", Value = id },
                };
            // The update and the year lookup run in one batch. A missing row makes the SELECT
            // return nothing, so false is returned and no log is written. The year for the log
            // comes from the row itself.
            string year = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "UPDATE " + Dbname + "..webClockDmp SET status = @status, approvedBy = @approveBy, adminDescription = @adminParaf, lastChangeDate = @today WHERE id = @id " +
                "SELECT SUBSTRING(CLOCKDATE, 1, 4) FROM " + Dbname + "..webClockDmp WHERE id = @id", param);
            if (string.IsNullOrEmpty(year))
                return false;
            DataBase.LogPages(id, approveBy, status, year, 3);
            return true;
        }

        /// <summary>
        /// The year parts of a range of at most two years: year database, year, first and last day
        /// (MM/dd).
        /// </summary>
        private static List<string[]> YearParts(string beginDate, string endDate)
        {
            // Each part holds the year database, the year, and the first and last MM/dd day. For
            // example, 1399/11/10 to 1400/02/05 gives one part for 1399 from "11/10" to "12/30"
            // and one for 1400 from "01/01" to "02/05". Dates must be yyyy/MM/dd after digit
            // conversion.
            beginDate = BrirariaUtility.ConevertFarsiNumberToLatin(beginDate);
            endDate = BrirariaUtility.ConevertFarsiNumberToLatin(endDate);
            string fromYear = beginDate.Substring(0, 4);
            string toYear = endDate.Substring(0, 4);
            var parts = new List<string[]>();
            if (fromYear == toYear)
                parts.Add(new[] { BrirariaDbConnection.CreatedWinkartDbYearName(fromYear), fromYear, beginDate.Substring(5, 5), endDate.Substring(5, 5) });
            else
            {
                // "12/30" is used as a string upper bound for the rest of the first year.
                parts.Add(new[] { BrirariaDbConnection.CreatedWinkartDbYearName(fromYear), fromYear, beginDate.Substring(5, 5), "12/30" });
                parts.Add(new[] { BrirariaDbConnection.CreatedWinkartDbYearName(toYear), toYear, "01/01", endDate.Substring(5, 5) });
            }
            return parts;
        }

        /// <summary>
        /// The processed in/out records of a person (DMP 0) with the raw punches of ClockDmp (DMP 1),
        /// dates yyyy/MM/dd, DURATION in hours and minutes and the day name.
        /// </summary>
        public static DataSet PersonIoInfo(string perno, string beginDate, string endDate)
        {
            // Each year part adds an IOInfo select that ends with " union ", so the ClockDmp
            // selects must follow to close the statement. Raw in-punches become rows with only a
            // start, and raw out-punches become rows with only an end. UNION also removes rows
            // that are exact duplicates.
            var parts = YearParts(beginDate, endDate);
            StringBuilder selectCommand = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                // IOInfo keeps MM/dd days, so the part's year is prefixed to give dates comparable
                // with the yyyy/MM/dd of ClockDmp.
                selectCommand.Append(" SELECT @year" + i + " + '/' + BEGINDATE as BEGINDATE, BEGINTIME, ");
                // A null or empty end date stays empty instead of becoming a bare year with a
                // slash.
                selectCommand.Append("(Case WHEN ENDDATE is null then '' when ENDDATE = '' THEN '' else @year" + i + " + '/' + ENDDATE end) as ENDDATE, ENDTIME, CAST(DURATION AS varchar(10)) AS DURATION, 0 as DMP ");
                selectCommand.Append(" FROM " + parts[i][0] + "..IOInfo WHERE PERNO = @perno AND BEGINDATE >= @from" + i + " AND BEGINDATE <= @to" + i + " union ");
            }
            selectCommand.Append(" select CD.Clockdate as BEGINDATE, ClockTime As BEGINTIME, '' as ENDDATE, '' As ENDTIME, '0' AS DURATION, 1 as DMP from " + Dbname + "..Clockdmp CD ");
            selectCommand.Append(" where CD.perno = @perno and CD.clockDate <= @endDate and CD.clockDate >= @beginDate and IO_Type = '1' ");
            selectCommand.Append(" union ");
            selectCommand.Append(" select CD.Clockdate as BEGINDATE, '' As BEGINTIME, CD.Clockdate as ENDDATE, ClockTime As ENDTIME, '0' AS DURATION, 1 as DMP from " + Dbname + "..Clockdmp CD ");
            selectCommand.Append(" where CD.perno = @perno and CD.clockDate <= @endDate and CD.clockDate >= @beginDate and IO_Type = '2' ");
            selectCommand.Append(" order by BEGINDATE, BEGINTIME");

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), RangeParameters(perno, beginDate, endDate, parts));
            // The day name is computed from BEGINDATE before that value is converted to Farsi
            // digits below.
            ds.Tables[0].Columns.Add(new DataColumn { ColumnName = "enterDayName", Caption = "روز هفته" });
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                row["enterDayName"] = BrirariaUtility.ExtractDayofWeek(row["BEGINDATE"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                // Any end date shorter than a full yyyy/MM/dd is blanked; full dates are converted
                // to Farsi digits.
                row["ENDDATE"] = row["ENDDATE"].ToString().Trim().Length < 10 ? string.Empty : BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDDATE"].ToString());
                row["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDTIME"].ToString());
                int minutes;
                // DURATION is treated as minutes and converted to an hours form. A value that does
                // not parse shows as 0.
                row["DURATION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(int.TryParse(row["DURATION"].ToString(), out minutes) ? minutes.ToString() : "0"));
            }
            return ds;
        }

        private static SqlParameter[] RangeParameters(string perno, string beginDate, string endDate, List<string[]> parts)
        {
            var param = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = BrirariaUtility.ConevertFarsiNumberToLatin(beginDate) },
                    new SqlParameter { ParameterName = "endDate", Value = BrirariaUtility.ConevertFarsiNumberToLatin(endDate) },
                };
            for (int i = 0; i < parts.Count; i++)
            {
                param.Add(new SqlParameter { ParameterName = "year" + i, Value = parts[i][1] });
                param.Add(new SqlParameter { ParameterName = "from" + i, Value = parts[i][2] });
                param.Add(new SqlParameter { ParameterName = "to" + i, Value = parts[i][3] });
            }
            return param.ToArray();
        }

        public static DataSet PersonIoInfoClockDump(string perno, string beginDate, string endDate)
        {
            StringBuilder selectCommand = new StringBuilder();
            // The raw punches of the range with a text label for in (1) and out (2). The dates are
            // digit-converted before they are bound.
            selectCommand.Append("SELECT CD.CLOCKDATE, CD.CLOCKTIME, CD.IO_TYPE, CASE CD.IO_TYPE WHEN '1' THEN N'ورود' WHEN '2' THEN N'خروج' ELSE '' END AS IoTypeName, CD.MASHINNO ");
            selectCommand.Append("FROM " + Dbname + "..ClockDmp CD WHERE CD.PERNO = @perno AND CD.CLOCKDATE >= @beginDate AND CD.CLOCKDATE <= @endDate ORDER BY CD.CLOCKDATE, CD.CLOCKTIME");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = BrirariaUtility.ConevertFarsiNumberToLatin(beginDate ?? string.Empty) },
                    new SqlParameter { ParameterName = "endDate", Value = BrirariaUtility.ConevertFarsiNumberToLatin(endDate ?? string.Empty) },
                };
            return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), param));
        }

        /// <summary>
        /// Every in and out of a person in one list: raw punches, processed records and the
        /// requests not yet transferred, with their source in position.
        /// </summary>
        public static DataSet PersonMergeIo(string perno, string beginDate, string endDate)
        {
            // Combines four sources in one ordered list: raw punches; requests that are neither
            // transferred nor rejected; processed starts as in ('1'); and processed ends as out
            // ('2'). Status 20 marks rows that are not requests. The outer SELECT lets ORDER BY
            // sort the whole union.
            var parts = YearParts(beginDate, endDate);
            StringBuilder selectCommand = new StringBuilder();
            selectCommand.Append("SELECT * FROM ( ");
            selectCommand.Append(" SELECT CLOCKDATE as BEGINDATE, PERNO, CLOCKTIME as BeginTime, IO_TYPE, N'تخلیه قبل از انتقال' as position, 20 as status FROM " + Dbname + "..ClockDmp ");
            selectCommand.Append(" WHERE PERNO = @perno AND CLOCKDATE >= @beginDate AND CLOCKDATE <= @endDate ");
            selectCommand.Append(" union ");
            selectCommand.Append(" SELECT CLOCKDATE as BEGINDATE, PERNO, CLOCKTIME as BeginTime, IO_TYPE, N'عدم انتقال' as position, status FROM " + Dbname + "..webClockDmp ");
            selectCommand.Append(" WHERE PERNO = @perno AND CLOCKDATE >= @beginDate AND CLOCKDATE <= @endDate AND (isTransfer = 0 OR isTransfer IS NULL) AND status <> 1 ");
            for (int i = 0; i < parts.Count; i++)
            {
                selectCommand.Append(" union ");
                selectCommand.Append(" SELECT @year" + i + " + '/' + BEGINDATE as BEGINDATE, PERNO, BEGINTIME as BeginTime, '1' as IO_TYPE, N'انتقال داده شده' as position, 20 as status FROM " + parts[i][0] + "..IOInfo ");
                selectCommand.Append(" WHERE PERNO = @perno AND BEGINDATE >= @from" + i + " AND BEGINDATE <= @to" + i + " AND BEGINTIME <> '' ");
                selectCommand.Append(" union ");
                // Out rows take their date from the record's own end date but are filtered by the
                // start date, so an end on the next day keeps its true date.
                selectCommand.Append(" SELECT @year" + i + " + '/' + ENDDATE as BEGINDATE, PERNO, ENDTIME as BeginTime, '2' as IO_TYPE, N'انتقال داده شده' as position, 20 as status FROM " + parts[i][0] + "..IOInfo ");
                selectCommand.Append(" WHERE PERNO = @perno AND BEGINDATE >= @from" + i + " AND BEGINDATE <= @to" + i + " AND ENDTIME IS NOT NULL AND ENDTIME <> '' ");
            }
            selectCommand.Append(") merged ORDER BY BEGINDATE, BeginTime");

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), RangeParameters(perno, beginDate, endDate, parts));
            return PrepareMerge(ds);
        }

        private static DataSet PrepareMerge(DataSet ds)
        {
            // type is the out label only when IO_TYPE is "2"; any other value, including blank,
            // gets the in label. statusType stays empty for the marker status 20.
            ds.Tables[0].Columns.Add(new DataColumn("type"));
            ds.Tables[0].Columns.Add(new DataColumn("statusType"));
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                row["type"] = row["IO_TYPE"].ToString().Trim() == "2" ? "خروج" : "ورود";
                row["statusType"] = row["status"].ToString() == "20" ? string.Empty : BrirariaUtility.StatusType(row["status"].ToString());
            }
            return BrirariaUtility.ToFarsi(ds);
        }

        public static DataSet MergeIoInPeriod(string perno, string period, int year)
        {
            // The helper returns the begin date first and the end date second, and those bound the
            // merged list.
            List<string> dates = BrirariaUtility.FindBeginAndEndDate(perno, period, year);
            return PersonMergeIo(perno, dates[0], dates[1]);
        }

        public static DataSet IoInfoInPeriod(string perno, string period, int year)
        {
            // The period's dates come from the same helper that MergeIoInPeriod calls directly.
            List<string> dates = JustFindBeginAndEndDateIo(perno, period, year);
            return PersonIoInfo(perno, dates[0], dates[1]);
        }

        public static DataSet IoInfoInMonth(string perno, string month, int year)
        {
            // The month's first and last dates bound the processed-record report.
            List<string> dates = BrirariaUtility.FindMonthBeginAndEndDate(month, year);
            return PersonIoInfo(perno, dates[0], dates[1]);
        }

        public static List<string> JustFindBeginAndEndDateIo(string perno, string period, int year)
        {
            return BrirariaUtility.FindBeginAndEndDate(perno, period, year);
        }

        /// <summary>
        /// Raw punches of the person that no processed record of their day carries, the
        /// discrepancies between the clock and the records.
        /// </summary>
        public static DataSet PersonMoghayerat(string perno, string beginDate, string endDate)
        {
            // Each year part adds its own NOT EXISTS, and they are joined by AND, so a punch is
            // listed only when no year database has a record on that day starting or ending at
            // that time. Prefixing the part's year keeps one year's IOInfo from matching a punch
            // in another year.
            var parts = YearParts(beginDate, endDate);
            StringBuilder selectCommand = new StringBuilder();
            selectCommand.Append("SELECT CD.CLOCKDATE AS BEGINDATE, CD.CLOCKTIME AS BEGINTIME, CD.IO_TYPE FROM " + Dbname + "..ClockDmp CD ");
            selectCommand.Append("WHERE CD.PERNO = @perno AND CD.CLOCKDATE >= @beginDate AND CD.CLOCKDATE <= @endDate ");
            for (int i = 0; i < parts.Count; i++)
            {
                selectCommand.Append("AND NOT EXISTS (SELECT 1 FROM " + parts[i][0] + "..IOInfo io WHERE io.PERNO = CD.PERNO AND @year" + i + " + '/' + io.BEGINDATE = CD.CLOCKDATE ");
                selectCommand.Append("AND (io.BEGINTIME = CD.CLOCKTIME OR io.ENDTIME = CD.CLOCKTIME)) ");
            }
            selectCommand.Append("ORDER BY CD.CLOCKDATE, CD.CLOCKTIME");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), RangeParameters(perno, beginDate, endDate, parts));
            ds.Tables[0].Columns.Add(new DataColumn("type"));
            foreach (DataRow row in ds.Tables[0].Rows)
                row["type"] = row["IO_TYPE"].ToString().Trim() == "2" ? "خروج" : "ورود";
            return BrirariaUtility.ToFarsi(ds);
        }

        /// <summary>
        /// The persons of a section (all sections for an empty, 0 or -1 code) a manager sees;
        /// the WebKart administrator sees everyone.
        /// </summary>
        private static string SectionPersons(string yearDb, string dayColumn)
        {
            // Returns a fragment that joins prjRule and person to a table aliased io and begins
            // the WHERE clause, so callers continue with AND. dayColumn is either a column or @day
            // in MM/dd. A manager sees a person when a webSection row of theirs is -1 or is a
            // prefix of the person's section.
            return "INNER JOIN " + yearDb + "..prjRule pr ON pr.PERNO = io.PERNO AND pr.BEGINDATE <= " + dayColumn + " AND pr.ENDDATE >= " + dayColumn + " "
                + "INNER JOIN " + Dbname + "..person person ON person.PERNO = io.PERNO "
                + "WHERE (@section IN ('', '0', '-1') OR LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@section)) + '%') "
                + "AND (@isAdmin = 1 OR EXISTS (SELECT 1 FROM " + Dbname + "..webSection ws WHERE ws.perno = @adminPerno AND (LTRIM(RTRIM(ws.sectionCode)) = '-1' OR LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(ws.sectionCode)) + '%'))) ";
        }

        private static SqlParameter[] SectionParameters(string date, string section, string adminPerno)
        {
            // A null date becomes "0000/00/00" so the Substring does not throw; @day is the MM/dd
            // part, @date the full date, and isAdmin is 1 or 0.
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "section", Value = (section ?? string.Empty).Trim() },
                    new SqlParameter { ParameterName = "adminPerno", Value = (object)adminPerno ?? string.Empty },
                    new SqlParameter { ParameterName = "isAdmin", Value = Personels.isWebKartAdmin(adminPerno) ? 1 : 0 },
                    new SqlParameter { ParameterName = "day", Value = BrirariaUtility.ConevertFarsiNumberToLatin(date ?? "0000/00/00").Substring(5, 5) },
                    new SqlParameter { ParameterName = "date", Value = BrirariaUtility.ConevertFarsiNumberToLatin(date ?? string.Empty) },
                };
        }

        public static DataSet IoInfoInDate(string date, string section, string adminPerno)
        {
            // The year database comes from the date's first four characters, and the rule join
            // matches the record's own day.
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(BrirariaUtility.ConevertFarsiNumberToLatin(date).Substring(0, 4));
            StringBuilder selectCommand = new StringBuilder();
            selectCommand.Append("SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS PersonName, pr.SECTION AS CODE, io.BEGINTIME, ");
            // The year of the end date is taken from @date, since IOInfo keeps only MM/dd. The
            // name is returned under both NAME and PersonName.
            selectCommand.Append("(CASE WHEN io.ENDDATE IS NULL OR io.ENDDATE = '' THEN '' ELSE SUBSTRING(@date, 1, 4) + '/' + io.ENDDATE END) AS EndDate, io.ENDTIME, CAST(io.DURATION AS varchar(10)) AS DURATION, 0 AS DMP ");
            selectCommand.Append("FROM " + yearDb + "..IOInfo io " + SectionPersons(yearDb, "io.BEGINDATE"));
            selectCommand.Append("AND io.BEGINDATE = @day ORDER BY io.PERNO, io.BEGINTIME");
            return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), SectionParameters(date, section, adminPerno)));
        }

        /// <summary>
        /// The in and out of the section's persons on one day: raw punches, the requests not yet
        /// transferred and, as PersonMergeIo lists them, the processed records of the day.
        /// </summary>
        public static DataSet MergeIoInDate(string date, string section, string adminPerno)
        {
            // Every branch aliases its table as io because the SectionPersons fragment refers to
            // io.PERNO. The rules are matched on @day for all branches, while the raw and request
            // tables are filtered by the full @date.
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(BrirariaUtility.ConevertFarsiNumberToLatin(date).Substring(0, 4));
            StringBuilder selectCommand = new StringBuilder();
            selectCommand.Append("SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, pr.SECTION AS CODE, io.CLOCKTIME AS BeginTime, io.IO_TYPE, 20 AS status ");
            selectCommand.Append("FROM " + Dbname + "..ClockDmp io " + SectionPersons(yearDb, "@day"));
            selectCommand.Append("AND io.CLOCKDATE = @date ");
            selectCommand.Append("UNION SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, pr.SECTION AS CODE, io.CLOCKTIME AS BeginTime, io.IO_TYPE, io.status ");
            selectCommand.Append("FROM " + Dbname + "..webClockDmp io " + SectionPersons(yearDb, "@day"));
            selectCommand.Append("AND io.CLOCKDATE = @date AND (io.isTransfer = 0 OR io.isTransfer IS NULL) AND io.status <> 1 ");
            selectCommand.Append("UNION SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, pr.SECTION AS CODE, io.BEGINTIME AS BeginTime, '1' AS IO_TYPE, 20 AS status ");
            selectCommand.Append("FROM " + yearDb + "..IOInfo io " + SectionPersons(yearDb, "@day"));
            selectCommand.Append("AND io.BEGINDATE = @day AND io.BEGINTIME <> '' ");
            selectCommand.Append("UNION SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, pr.SECTION AS CODE, io.ENDTIME AS BeginTime, '2' AS IO_TYPE, 20 AS status ");
            selectCommand.Append("FROM " + yearDb + "..IOInfo io " + SectionPersons(yearDb, "@day"));
            selectCommand.Append("AND io.BEGINDATE = @day AND io.ENDTIME IS NOT NULL AND io.ENDTIME <> '' ");
            selectCommand.Append("ORDER BY PERNO, BeginTime");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), SectionParameters(date, section, adminPerno));
            // The union of the four branches is ordered by person, then time, before PrepareMerge
            // adds the display columns.
            return PrepareMerge(ds);
        }

        /// <summary>
        /// Processed records of the section in the range that lack their out (or in) time.
        /// </summary>
        public static DataSet UnCompleteIo(string beginDate, string endDate, string adminPerno, string section)
        {
            // UNION is placed only between parts, so a one-year range is a single SELECT. A record
            // counts as incomplete when its end time is null or empty or its start time is empty.
            var parts = YearParts(beginDate, endDate);
            StringBuilder selectCommand = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                if (i > 0)
                    selectCommand.Append(" UNION ");
                selectCommand.Append("SELECT io.PERNO, RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME) AS NAME, pr.SECTION AS CODE, @year" + i + " + '/' + io.BEGINDATE AS BEGINDATE, io.BEGINTIME, io.ENDTIME ");
                selectCommand.Append("FROM " + parts[i][0] + "..IOInfo io " + SectionPersons(parts[i][0], "io.BEGINDATE"));
                selectCommand.Append("AND io.BEGINDATE >= @from" + i + " AND io.BEGINDATE <= @to" + i + " AND (io.ENDTIME IS NULL OR io.ENDTIME = '' OR io.BEGINTIME = '') ");
            }
            selectCommand.Append(" ORDER BY PERNO, BEGINDATE");
            // Skipping the first range parameter drops @perno, which these queries do not use.
            // This leaves the section parameters together with @beginDate, @endDate and the
            // per-year values, with no name bound twice.
            var param = SectionParameters(beginDate, section, adminPerno).Concat(RangeParameters(null, beginDate, endDate, parts).Skip(1)).ToArray();
            return BrirariaUtility.ToFarsi(BrirariaDbConnection.BrirariaExecuteReaderWithParams(selectCommand.ToString(), param));
        }

        public static int IoCountForaDay(string perno, string iDate)
        {
            // Counts every request of the person on that date, whatever its status, rejected ones
            // included.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "select count(*) as countIO from " + Dbname + "..webClockDmp where perno = @perno and ClockDate = @date",
                new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                        new SqlParameter { ParameterName = "date", Value = (object)iDate ?? string.Empty },
                    }));
        }

        public static DataSet getClocksList()
        {
            // Returns the clocks ordered by name. Code and machineNo are the two halves of the
            // "code,machine" clock text that AddIo and UpdateIo accept.
            return BrirariaDbConnection.BrirariaExecuteReader("SELECT CODE AS Code, NAME AS Name, MACHINENO AS machineNo FROM " + Dbname + "..Clocks ORDER BY NAME");
        }

        public static bool AddWebSectionDetailIoPermission(string webSectionId, string code, string statusCode)
        {
            // Saves the permission with the page kind fixed at 3, the kind of these requests.
            return WebSectionDetailPermission.Save(webSectionId, 3, code, statusCode);
        }

        public static string FindStatusBywebSectionCodeAndIoCode(string webSectionId)
        {
            // Looks up the status permission of a web section for page kind 3, passing -1 as the
            // last argument.
            return WebSectionDetailPermission.Find("webSectionDetail", "webSectionID", webSectionId, 3, "-1");
        }

        public static string FindStatusByPatternCodeCodeAndIoCode(string patternId)
        {
            // Same lookup as the one for web sections, but made against the pattern detail table
            // by pattern id.
            return WebSectionDetailPermission.Find("PatternDetail", "PatternID", patternId, 3, "-1");
        }

        public static string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null)
        {
            // Delegates the approval degree to the shared helper with page kind 3. adminPerNo may
            // be null.
            return WebSectionDetailPermission.ApproveDegree(pagePerno, section, 3, pageType, status, adminPerNo);
        }
    }
}
