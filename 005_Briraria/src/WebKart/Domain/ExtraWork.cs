/*
 * Builds and runs the SQL for overtime requests: lists, adding, editing, deleting, status changes
 * and permission look-ups, each against the year database CreatedWinkartDbYearName gives for a
 * year. The request tables store dates as MM/dd; readers put "@year/" back in front, and writers
 * cut yyyy/MM/dd down to MM/dd. Status is 0 on add, 4 after a non-admin edit, 2 on return, 1 on
 * reject and 10 on final approval. Adds, edits and status changes are logged by DataBase.LogPages
 * with page type 4. Grids set the ThreadStatic paging fields, call GetExtraWorks or
 * GetExtraWorksForPerson, then read GetCount on the same thread.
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
    /// Overtime permit requests (page kind 4) in the year database's webExtraWorkRequest. A
    /// manager's group request is one row whose PersonelsPerno lists the persons ("12;34;").
    /// On final approval the permit is written into DayExPrm for each person.
    /// </summary>
    public class ExtraWork
    {
        /// <summary>
        /// Read once, when the class is first used; the queries join this database's person and
        /// Section tables to the year database.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// The answer to a saved request; the API's overtime layer compares with this text.
        /// </summary>
        private const string RequestRegistered = "درخواست مورد نظر با موفقیت ثبت شد";

        #region ParamsForPaging

        /// <summary>
        /// Each ThreadStatic field has one copy per thread, starts at its type default, and keeps
        /// its value on that thread until set again. PageIndex is 1-based: page 1 becomes row
        /// offset 0 in both list methods.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        [ThreadStatic]
        public static string BeginDateP;

        [ThreadStatic]
        public static string EndDateP;

        [ThreadStatic]
        public static string StatusP;

        [ThreadStatic]
        public static string Section;

        /// <summary>
        /// The manager whose requests the admin list shows; ExtraWorkListForAdmin pads it to ten
        /// characters for the query.
        /// </summary>
        [ThreadStatic]
        public static string AdminPerno;

        /// <summary>
        /// Read only by GetExtraWorksForPerson.
        /// </summary>
        [ThreadStatic]
        public static string Perno;

        /// <summary>
        /// Dropped by ExtraWorkListForAdmin for a plain manager whenever JustCanApprove is set.
        /// </summary>
        [ThreadStatic]
        public static bool EditedByMe;

        [ThreadStatic]
        public static bool JustCanApprove;

        /// <summary>
        /// Both Get methods write the total row count here, and GetCount returns it.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        #endregion

        #region GridSortAndPaging
        [ThreadStatic]
        public static int PageSize;

        /// <summary>
        /// "DESC" in any case, with or without surrounding spaces, sorts descending; any other
        /// value, null included, sorts ascending.
        /// </summary>
        [ThreadStatic]
        public static string SortType;

        /// <summary>
        /// The admin list knows perno, personname, begindate and enddate in any case; the person
        /// list takes any column of its result and falls back to BEGINDATE.
        /// </summary>
        [ThreadStatic]
        public static string SortExpression;

        [ThreadStatic]
        public static bool SelectAll;
        #endregion

        #region Paging Methods

        /// <summary>
        /// Grid data source for managers and admins: every filter and the page come from the
        /// ThreadStatic fields, and the total is left in Count for GetCount.
        /// </summary>
        public static DataTable GetExtraWorks(int startRecord, int maxRecords)
        {
            int totalRowCount;
            DataTable tb = ExtraWorkListForAdmin(BeginDateP, EndDateP, StatusP, Section,
                AdminPerno, EditedByMe, JustCanApprove, SortType, SortExpression, PageIndex, PageSize, out totalRowCount);
            Count = totalRowCount;
            return tb;
        }

        /// <summary>
        /// The same for one person's own list, with Perno as the person.
        /// </summary>
        public static DataTable GetExtraWorksForPerson(int startRecord, int maxRecords)
        {
            int totalRowCount;
            DataTable tb = ExtraWorkListWithPaing(Perno, BeginDateP, EndDateP, StatusP, SortType, SortExpression, PageIndex, PageSize, out totalRowCount);
            Count = totalRowCount;
            return tb;
        }

        /// <summary>
        /// Gives 0 on a thread where neither Get method has run.
        /// </summary>
        public static int GetCount()
        {
            return Count;
        }

        #endregion

        /// <summary>
        /// Sends one SQL batch: the role query text that fills #tempTable, a count of it, and a
        /// ROW_NUMBER page over it. With fromApi, admin rights are checked for adminPerno;
        /// otherwise the parameterless Personels.isWebKartAdmin() decides.
        /// </summary>
        public static DataTable ExtraWorkListForAdmin(string beginDate, string endDate, string status, string section, string adminPerno,
                    bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                    bool fromApi = false)
        {
            bool isMaster = fromApi ? Personels.isWebKartAdmin(adminPerno) : Personels.isWebKartAdmin();
            bool isFreeOFAdmin = Personels.IsFreeOFGroupManager(adminPerno);

            StringBuilder strQuery = new StringBuilder();
            // A plain manager is neither admin nor free-of-group manager; someone who is both of
            // those gets both queries in the batch.
            if (!isFreeOFAdmin && !isMaster)
            {
                // Asking only for requests the manager can approve switches off the edited-by-me
                // filter.
                if (onlyCanApprove)
                    editedByMe = false;
                strQuery.Append(Request.CreateQueryGetRequestForManger(4, section, beginDate, endDate, onlyCanApprove, 41, 33, editedByMe, status));
            }
            if (isMaster)
                strQuery.Append(Request.CreateQueryGetRequestForAdmin(4, section, beginDate, endDate, status));
            if (isFreeOFAdmin)
                strQuery.Append(Request.CreateQueryGetrequestForFreeOfGroupManger(4, section, beginDate, endDate, 41, 33, editedByMe, onlyCanApprove, status));

            // Every query added above must leave its rows in #tempTable and return no result set
            // of its own, because the count is read as the first result set and the page as the
            // second.
            strQuery.Append("DECLARE @RecordCount int  ");
            strQuery.Append("SELECT @RecordCount =  COUNT(*) FROM  #tempTable ");
            strQuery.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
            strQuery.Append("SELECT * ");
            strQuery.Append("FROM (    SELECT ROW_NUMBER() OVER ");
            strQuery.Append("(ORDER BY ");
            // The CASE picks the sort column from the lowered sort expression; any other value
            // leaves it NULL for every row, so the numbering follows no column.
            strQuery.Append("CASE @sortExpression WHEN 'perno' THEN t0.PernoPage WHEN 'personname' THEN t0.PersonName WHEN 'begindate' THEN t0.BEGINDATE WHEN 'enddate' THEN t0.ENDDATE END ");
            // Only the words ASC or DESC reach the SQL text, whatever sortType holds.
            strQuery.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
            strQuery.Append(") ");
            strQuery.Append("AS [ROW_NUMBER], t0.PAGENO, t0.PernoPage AS perno, t0.section, t0.personName, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, t0.RECDATE, t0.status, t0.NAME, t0.Year, t0.Type, t0.LastChangeDate, t0.isGroup  ");
            strQuery.Append("    FROM ( ");
            strQuery.Append("\tselect * From #tempTable ");
            strQuery.Append("    ) AS [t0]) AS [t1] ");
            // @pageNumber holds the row offset, so page 3 with a page size of 20 sends 40 and
            // keeps rows 41 to 60.
            strQuery.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
            strQuery.Append("ORDER BY [t1].[ROW_NUMBER] ");

            // "-1" is sent as an empty @Section, which in CreateQueryForGetExtraWorkRequests adds
            // no section filter; a null section throws NullReferenceException on Trim.
            section = section.Trim() == "-1" ? string.Empty : section.Trim();
            // AdminPerno is padded with leading spaces to ten characters, so "123" becomes seven
            // spaces and then "123". The date range parameters of
            // WebSectionDetailPermission.RangeParameters follow the fixed ones.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno.PadLeft(10) },
                    new SqlParameter { ParameterName = "Section", Value = section },
                    new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
                    new SqlParameter { ParameterName = "pageSize", Value = pageSize },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "sortExpression", Value = (sortExpression ?? string.Empty).ToLower() },
                }.Concat(WebSectionDetailPermission.RangeParameters(beginDate, endDate)).ToArray();

            DataSet listDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
            // ISNULL in the count query gives 0 for an empty #tempTable, so the parse gets a
            // number.
            totalRowCount = Int32.Parse(listDs.Tables[0].Rows[0]["RowCounts"].ToString());
            DataTable listTb = listDs.Tables[1];
            // Statustype takes the text that BrirariaUtility.StatusType gives for each row's
            // status code.
            listTb.Columns.Add(new DataColumn("Statustype") { Caption = "وضعیت" });
            foreach (DataRow row in listTb.Rows)
            {
                // After this loop the codes, dates and times hold ConevertLatinNumberToFarsi's
                // text. Callers that send a PAGENO back must turn it again with
                // ConevertFarsiNumberToLatin, as UpdateExtraWork and the status methods do.
                row["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString());
                row["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["perno"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                row["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDDATE"].ToString());
                row["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDTIME"].ToString());
                row["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["RECDATE"].ToString());
                row["Statustype"] = BrirariaUtility.StatusType(row["status"].ToString());
            }
            return listTb;
        }

        /// <summary>
        /// Fetches the person's whole list through ExtraWorkList and counts it, then sorts and
        /// pages it in memory, comparing values as text.
        /// </summary>
        public static DataTable ExtraWorkListWithPaing(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression,
                    int pageNumber, int pageSize, out int totalRowCount)
        {
            DataTable list = ExtraWorkList(perno, beginDate, endDate, status).Tables[0];
            totalRowCount = list.Rows.Count;
            var sorted = list.AsEnumerable();
            // A missing, null or unknown sort column falls back to BEGINDATE.
            string column = list.Columns.Contains(sortExpression ?? string.Empty) ? sortExpression : "BEGINDATE";
            sorted = string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase)
                ? sorted.OrderByDescending(r => r[column].ToString())
                : sorted.OrderBy(r => r[column].ToString());
            // Clone copies the columns without rows, and ImportRow copies each row of the page
            // into it. A pageNumber below 1 makes the skip negative, which Skip treats as 0, so
            // the first page comes back.
            DataTable page = list.Clone();
            foreach (DataRow row in sorted.Skip((pageNumber - 1) * pageSize).Take(pageSize))
                page.ImportRow(row);
            return page;
        }

        /// <summary>
        /// The requests of a person (and the group requests that name him) with a begin date in
        /// the range; the dates come back as yyyy/MM/dd.
        /// </summary>
        public static DataSet ExtraWorkList(string perno, string beginDate, string endDate, string status)
        {
            // The year, and so the database, comes from the first four characters of the begin
            // date; with no begin date, element 4 of TodayDate() is used. The end date's year is
            // never read, so a range stays inside one year database.
            string year = !string.IsNullOrEmpty(beginDate) ? BrirariaUtility.ConevertFarsiNumberToLatin(beginDate).Substring(0, 4) : BrirariaUtility.TodayDate()[4].ToString();
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CAST(PAGENO as char(50)) as PAGENO, PERNO, @year + '/' + BEGINDATE AS BEGINDATE, BEGINTIME, @year + '/' + ENDDATE AS ENDDATE, ENDTIME, ");
            strQuery.Append("requestDate AS RECDATE, status, @year AS Year, 1 AS DBKIND, userDescription, PersonelsName, approvedBy AS ApprovedPerson, ");
            strQuery.Append("CASE WHEN ISNULL(PersonelsPerno, '') = '' THEN 0 ELSE 1 END AS isGroup ");
            strQuery.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..webExtraWorkRequest ");
            // A person matches as the request's own PERNO or inside a group's list, so "34"
            // matches "12;34;".
            strQuery.Append("WHERE (PERNO = @perno OR PersonelsPerno LIKE '%' + LTRIM(RTRIM(@perno)) + ';%') ");
            // Both ends are tested against BEGINDATE as MM/dd text, taken from characters 6 to 10
            // of the given yyyy/MM/dd date. A request is listed by its start day, whatever its
            // end.
            if (!string.IsNullOrEmpty(beginDate))
                strQuery.Append("AND BEGINDATE >= @dayBegin ");
            if (!string.IsNullOrEmpty(endDate))
                strQuery.Append("AND BEGINDATE <= @dayEnd ");
            if (!string.IsNullOrEmpty((status ?? string.Empty).Trim()))
                strQuery.Append("AND ( " + status + " ) ");
            strQuery.Append("ORDER BY BEGINDATE, BEGINTIME");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "year", Value = year },
                    new SqlParameter { ParameterName = "dayBegin", Value = string.IsNullOrEmpty(beginDate) ? string.Empty : BrirariaUtility.ConevertFarsiNumberToLatin(beginDate).Substring(5, 5) },
                    new SqlParameter { ParameterName = "dayEnd", Value = string.IsNullOrEmpty(endDate) ? string.Empty : BrirariaUtility.ConevertFarsiNumberToLatin(endDate).Substring(5, 5) },
                };
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
            // This column is named statusType, while the admin list names its column Statustype.
            ds.Tables[0].Columns.Add(new DataColumn("statusType"));
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                row["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString());
                row["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINDATE"].ToString());
                row["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["BEGINTIME"].ToString());
                row["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDDATE"].ToString());
                row["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["ENDTIME"].ToString());
                row["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(row["RECDATE"].ToString());
                row["statusType"] = BrirariaUtility.StatusType(row["status"].ToString());
            }
            return ds;
        }

        /// <summary>
        /// useTempSection: the manager's sections come from the #tempSection table the count
        /// query makes, instead of being worked out again for each row.
        /// </summary>
        public static string CreateQueryForGetExtraWorkRequests(string year, string section,
            string beginDate, string endDate, bool editedByMe, bool isManger, bool useTempSection)
        {
            // The year database is named here as Dbname + "_" + year, while the other queries in
            // this class use CreatedWinkartDbYearName.
            string tempWinkart = string.Format("{0}_{1}", Dbname, year);

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CAST(PAGENO AS char(50)) AS PAGENO, EW.perno as PernoPage, section, section.Name AS sectionName, \n ");
            strQuery.Append("RTRIM(person.FirstName) + ' ' + RTRIM(person.lastName) AS personName, \n ");
            // Parameter names carry the year, as @year, @from and @to followed by the year, so
            // query texts for several years can share one batch; each @year parameter must be
            // bound along with the range days.
            strQuery.Append("@year" + year + " + '/' + EW.BEGINDATE AS BEGINDATE, EW.BEGINTIME, @year" + year + " + '/' + EW.ENDDATE AS ENDDATE, \n ");
            strQuery.Append("EW.ENDTIME, EW.requestDate AS RECDATE, status, ISNULL(EW.PersonelsName, '') AS Name, @year" + year + " AS Year, -1 AS TYPE, EW.lastChangeDate AS lastChangeDate, \n ");
            strQuery.Append("CASE WHEN ISNULL(EW.PersonelsPerno, '') = '' THEN 0 ELSE 1 END AS isGroup \n ");
            strQuery.Append("FROM  " + tempWinkart + "..webExtraWorkRequest EW \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..person person ON person.PERNO = EW.perno \n ");
            // Each request gets the prjRule row of its person whose range covers the request's
            // begin date. The inner join leaves out a request with no such row and repeats one
            // that has two.
            strQuery.Append("INNER JOIN " + tempWinkart + "..prjRule pr ON person.PERNO = pr.PERNO AND pr.beginDate <= EW.BEGINDATE AND pr.endDate >= EW.BEGINDATE ");
            strQuery.Append("INNER JOIN " + Dbname + "..Section section ON section.code= pr.section \n ");
            // The callers bind the days Request passes here, per year: WebSectionDetailPermission.RangeParameters.
            strQuery.Append("WHERE EW.beginDate >= @from" + year + " AND EW.beginDate <= @to" + year + " \n ");

            // With useTempSection, the manager's sections come from #tempSection, which must
            // already exist in the batch; otherwise ManagerSectionFilter's text is added. Admins,
            // with isManger false, get neither.
            if (isManger && useTempSection)
                strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) IN (SELECT sectioncode FROM #tempSection) \n ");
            else if (isManger)
                strQuery.Append(WebSectionDetailPermission.ManagerSectionFilter());

            // A prefix match on the trimmed codes, so @Section "12" also takes sections "121" and
            // "1205".
            if (!string.IsNullOrEmpty(section))
                strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@Section)) + '%' \n ");

            // Keeps the requests this admin logged in pageLog under page type 4, or last set
            // through approvedBy, which SetStatus overwrites at every change.
            if (editedByMe)
            {
                strQuery.Append("      AND ((pageNo IN ");
                strQuery.Append("            (SELECT pageno FROM " + tempWinkart + "..pageLog \n ");
                strQuery.Append("             WHERE pageType = 4 AND perno = @AdminPerno)) OR EW.approvedby = @AdminPerno) \n ");
            }
            return strQuery.ToString();
        }

        /// <summary>
        /// Passes page type 4 with the same 41 and 33 that the list queries send to Request.
        /// </summary>
        public static int CountExtraWorkListForAdmins(string adminPerno)
        {
            return WebSectionDetailPermission.CountForAdmins(adminPerno, 4, 41, 33, true);
        }

        /// <summary>
        /// Saves a request (dates yyyy/MM/dd). A single request answers with the register message,
        /// a group request (perNos "12;34;") with its page number so the manager's page can approve
        /// it at once; a refusal answers with its message.
        /// </summary>
        public static string AddExtraWork(string perno, string beginDate, string endDate, string beginTime, string endTime, string description,
                    string perNos, string perNames, IResource myResource)
        {
            // beginDate must start with a four-character year or Substring throws;
            // ExtraWorkParameters cuts the dates down to MM/dd.
            string year = beginDate.Substring(0, 4);
            // There is no page number yet, so the clash checks get "0" in its place.
            string check = CheckExtraWork(null, perno, beginDate, endDate, beginTime, endTime, description, year, perNos, myResource);
            if (check != null)
                return check;

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("INSERT INTO " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..webExtraWorkRequest ");
            strQuery.Append("(PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, userDescription, requestDate, status, lastChangeDate, approvedBy, isTransfer, PersonelsPerno, PersonelsName) ");
            // A new request gets status 0, isTransfer 0, the requester as approvedBy, and today as
            // both its request date and its change date.
            strQuery.Append("VALUES (@perno, @beginDate, @beginTime, @endDate, @endTime, @description, @today, 0, @today, @perno, 0, @perNos, @perNames); SELECT SCOPE_IDENTITY()");
            string pageNo = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(),
                ExtraWorkParameters(null, perno, beginDate, endDate, beginTime, endTime, description, perNos, perNames));
            // SCOPE_IDENTITY gives the new PAGENO; when nothing comes back, the answer is the
            // error resource and nothing is logged.
            if (string.IsNullOrEmpty(pageNo))
                return myResource.GetProperty("error");
            // Logged with "0", the new status, against the requester.
            DataBase.LogPages(pageNo, perno, "0", year, 4);
            return string.IsNullOrEmpty(perNos) ? RequestRegistered : pageNo;
        }

        public static string UpdateExtraWork(string pageNo, string perno, string beginDate, string endDate, string beginTime, string endTime, string description,
                    string year, string perNos, string perNames, IResource myResource)
        {
            // The page number is turned to Latin digits first, so the clash checks leave out this
            // very request.
            pageNo = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim());
            string check = CheckExtraWork(pageNo, perno, beginDate, endDate, beginTime, endTime, description, year, perNos, myResource);
            if (check != null)
                return check;

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("UPDATE " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..webExtraWorkRequest SET BEGINDATE = @beginDate, BEGINTIME = @beginTime, ");
            strQuery.Append("ENDDATE = @endDate, ENDTIME = @endTime, userDescription = @description, lastChangeDate = @today, PersonelsPerno = @perNos, PersonelsName = @perNames ");
            // An edit by someone who is not a WebKart admin resets the status to 4, which
            // ExtraWorkDetail still treats as editable; an admin's edit keeps the status.
            if (!Personels.isWebKartAdmin(perno))
                strQuery.Append(", status = 4 ");
            strQuery.Append("WHERE PAGENO = @pageNo SELECT @@rowcount AS 'RowsChanged'");
            // If no row changed, for example because DeleteExtraWork already removed the page, the
            // answer is the deletedRequest resource.
            if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(),
                    ExtraWorkParameters(pageNo, perno, beginDate, endDate, beginTime, endTime, description, perNos, perNames)).Equals("0"))
                return myResource.GetProperty("deletedRequest");
            // Logged with "3" against the editor, not with the status just written.
            DataBase.LogPages(pageNo, perno, "3", year, 4);
            // The group page approves the page again and reads its number before the ':'.
            return string.IsNullOrEmpty(perNos) ? RequestRegistered : pageNo + ":" + RequestRegistered;
        }

        /// <summary>
        /// The comment rule of the settings, then clashes with the requests and permits of the
        /// person, or of each person of a group. Null means the request may be saved.
        /// </summary>
        private static string CheckExtraWork(string pageNo, string perno, string beginDate, string endDate, string beginTime, string endTime, string description,
                    string year, string perNos, IResource myResource)
        {
            // A setting of "1" requires a description that isn't blank after trimming.
            if (WebSetting.ReadWebKartSetting().IsCommentRequiredForExtraWork == "1" && string.IsNullOrEmpty((description ?? string.Empty).Trim()))
                return myResource.GetProperty("YouShouldFillTheExtraWorkComment");

            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // A group list such as "12;34;" is split on ';' with empty parts dropped, giving 12
            // and 34; without a list, only the requester is checked.
            var persons = string.IsNullOrEmpty(perNos) ? new List<string> { perno } : perNos.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string person in persons)
            {
                // The description and group fields aren't needed here; "0" stands in for the page
                // number when adding.
                var param = ExtraWorkParameters(pageNo ?? "0", person, beginDate, endDate, beginTime, endTime, null, null, null);
                // Two ranges clash when each starts before the other ends, comparing MM/dd and
                // time together as one text. A saved 08:00–10:00 and a new 09:00–12:00 on the same
                // day clash, but a new one starting at 10:00 does not, because the tests are
                // strict. Times must all have one fixed width for the text comparison to hold.
                string overlap = " AND BEGINDATE + BEGINTIME < @endDate + @endTime AND ENDDATE + ENDTIME > @beginDate + @beginTime ";
                // A request at status 1, the status RejectExtraRequest sets, blocks nothing; a
                // person counts as the requester or as a member of a group list.
                if (!string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                        "SELECT 1 FROM " + yearDb + "..webExtraWorkRequest WHERE (PERNO = @perno OR PersonelsPerno LIKE '%' + LTRIM(RTRIM(@perno)) + ';%') AND status <> 1 AND PAGENO <> @pageNo" + overlap, param)))
                    return string.IsNullOrEmpty(perNos) ? myResource.GetProperty("dublicateWithwebExtraWorkRequest") : myResource.GetProperty("dublicateWithPersonelsExtraWork") + " " + person.Trim();
                // Permits already in DayExPrm are matched by PERNO alone, and the first clash
                // found ends the check.
                if (!string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                        "SELECT 1 FROM " + yearDb + "..DayExPrm WHERE PERNO = @perno" + overlap, param)))
                    return myResource.GetProperty("dublicateWithDayExPrm");
            }
            return null;
        }

        private static SqlParameter[] ExtraWorkParameters(string pageNo, string perno, string beginDate, string endDate, string beginTime, string endTime,
                    string description, string perNos, string perNames)
        {
            // Keeps characters 6 to 10 of a yyyy/MM/dd date, its MM/dd part. A value of five
            // characters or fewer is kept whole, and one of six to nine makes Substring throw. The
            // digits are then passed through ConevertFarsiNumberToLatin.
            Func<string, string> day = d => string.IsNullOrEmpty(d) ? string.Empty : BrirariaUtility.ConevertFarsiNumberToLatin(d.Length > 5 ? d.Substring(5, 5) : d);
            // Empty perNos and perNames are sent as NULL, which the isGroup columns read through
            // ISNULL as a single request.
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = (object)pageNo ?? string.Empty },
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = day(beginDate) },
                    new SqlParameter { ParameterName = "endDate", Value = day(endDate) },
                    new SqlParameter { ParameterName = "beginTime", Value = BrirariaUtility.ConevertFarsiNumberToLatin(beginTime ?? string.Empty) },
                    new SqlParameter { ParameterName = "endTime", Value = BrirariaUtility.ConevertFarsiNumberToLatin(endTime ?? string.Empty) },
                    new SqlParameter { ParameterName = "description", Value = (object)description ?? string.Empty },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "perNos", Value = string.IsNullOrEmpty(perNos) ? (object)DBNull.Value : perNos },
                    new SqlParameter { ParameterName = "perNames", Value = string.IsNullOrEmpty(perNames) ? (object)DBNull.Value : perNames },
                };
        }

        /// <summary>
        /// One request with the dates as yyyy/MM/dd; dbkind 2 is a permit WinKart holds. For
        /// editing, only the person's own request while it is new, returned or sent again.
        /// </summary>
        public static DataSet ExtraWorkDetail(string pageNo, string year, string dbkind, string perno, bool isGetForEdit = false)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder strQuery = new StringBuilder();
            // dbkind "2" reads DayExPrm and fills the columns it lacks with fixed values: status
            // 10, isTransfer 1, approvedBy '000' and DB 2. Both kinds therefore return the same
            // columns.
            if (dbkind == "2")
            {
                strQuery.Append("SELECT CAST(EW.PAGENO as char(50)) as PAGENO, EW.PERNO, @year + '/' + EW.BEGINDATE AS BEGINDATE, EW.BEGINTIME, @year + '/' + EW.ENDDATE AS ENDDATE, EW.ENDTIME, ");
                strQuery.Append("EW.RECDATE AS requestDate, 10 AS status, 1 AS isTransfer, EW.RECDATE AS lastChangeDate, EW.DESCRIPT AS userDescription, '' AS adminDescription, '000' AS approvedBy, ");
                strQuery.Append("'' AS PersonelsPerno, '' AS PersonelsName, 2 AS DB, ");
                strQuery.Append(DetailTail(yearDb, "DayExPrm"));
            }
            else
            {
                strQuery.Append("SELECT CAST(EW.PAGENO as char(50)) as PAGENO, EW.PERNO, @year + '/' + EW.BEGINDATE AS BEGINDATE, EW.BEGINTIME, @year + '/' + EW.ENDDATE AS ENDDATE, EW.ENDTIME, ");
                strQuery.Append("EW.requestDate, EW.status, EW.isTransfer, EW.lastChangeDate, EW.userDescription, EW.adminDescription, EW.approvedBy, ");
                strQuery.Append("EW.PersonelsPerno, EW.PersonelsName, 1 AS DB, ");
                strQuery.Append(DetailTail(yearDb, "webExtraWorkRequest"));
            }
            strQuery.Append("WHERE EW.PAGENO = @pageNo ");
            // A perno that is missing, or that contains brirariaWebKartAdmin, skips the owner
            // check; TransferExtraWorkToWinkart passes null for this reason.
            if (!string.IsNullOrEmpty(perno) && !perno.Contains("brirariaWebKartAdmin"))
                strQuery.Append("AND EW.PERNO = @perno ");
            // Status 0 is set on add, 2 by ReturnExtraRequest, and 4 by a non-admin's
            // UpdateExtraWork.
            if (isGetForEdit && dbkind != "2")
                strQuery.Append("AND EW.status IN (0, 2, 4) ");
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) },
                    new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                    new SqlParameter { ParameterName = "year", Value = (object)year ?? string.Empty },
                };
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(strQuery.ToString(), param);
        }

        /// <summary>
        /// The inner join to person drops a request whose PERNO has no person row; prjRule is
        /// outer-joined, so Section is NULL when no rule covers the begin date.
        /// </summary>
        private static string DetailTail(string yearDb, string table)
        {
            return "(RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LASTNAME)) AS PersonName, pr.SECTION AS Section FROM " + yearDb + ".." + table + " EW "
                + "INNER JOIN " + Dbname + "..person person ON person.PERNO = EW.PERNO "
                + "LEFT OUTER JOIN " + yearDb + "..prjRule pr ON pr.PERNO = EW.PERNO AND pr.BEGINDATE <= EW.BEGINDATE AND pr.ENDDATE >= EW.BEGINDATE ";
        }

        /// <summary>
        /// Counts the requests, own or in a group list, whose MM/dd range covers iDate, compared as
        /// text, so iDate must be in that stored form.
        /// </summary>
        public static int ExtraCountForaDay(string perno, string iDate)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName("");
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "SELECT COUNT(*) FROM " + yearDb + "..webExtraWorkRequest WHERE (PERNO = @perno OR PersonelsPerno LIKE '%' + LTRIM(RTRIM(@perno)) + ';%') AND BEGINDATE <= @date AND ENDDATE >= @date",
                new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty },
                        new SqlParameter { ParameterName = "date", Value = (object)iDate ?? string.Empty },
                    }));
        }

        /// <summary>
        /// Removes the request and its pageLog rows of page type 4 in one batch, after turning the
        /// page number to Latin digits.
        /// </summary>
        public static bool DeleteExtraWork(string pageNo, string year)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                "DELETE " + yearDb + "..webExtraWorkRequest WHERE PAGENO = @pageNo DELETE " + yearDb + "..pageLog WHERE pageNo = @pageNo AND pageType = 4",
                new SqlParameter[] { new SqlParameter { ParameterName = "pageNo", Value = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()) } });
        }

        /// <summary>
        /// Sets the approval degree; degree 10 writes the permit into DayExPrm for the person, or
        /// for each person of a group request, once.
        /// </summary>
        public static bool ApproveExtraRequest(string pageNo, string status, string approveBy, string adminParaf, string year, string perno)
        {
            // The built-in admin is stored as approver -1 and always gives final approval,
            // whatever status was asked for.
            if (approveBy == "brirariaWebKartAdmin")
            {
                approveBy = "-1";
                status = "10";
            }
            pageNo = BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim());
            // The transfer runs only after SetStatus has changed a row, so a failed status change
            // writes no permits.
            if (!SetStatus(pageNo, year, approveBy, adminParaf, status))
                return false;
            if (status == "10")
                TransferExtraWorkToWinkart(pageNo, year);
            return true;
        }

        private static void TransferExtraWorkToWinkart(string pageNo, string year)
        {
            string yearDb = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // Reads the request without an owner filter; if the page is missing, the transfer ends
            // without writing anything.
            DataSet detail = ExtraWorkDetail(pageNo, year, "1", null);
            if (detail.Tables[0].Rows.Count == 0)
                return;
            DataRow row = detail.Tables[0].Rows[0];
            // isTransfer is accepted as either "True" or "1"; either one means the permits were
            // already written, so approving again adds none.
            if (row["isTransfer"].ToString() == "True" || row["isTransfer"].ToString() == "1")
                return;

            string group = row["PersonelsPerno"].ToString();
            // A group row gives one permit per listed person, so "12;34;" makes two.
            var persons = string.IsNullOrEmpty(group) ? new List<string> { row["PERNO"].ToString() } : group.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string person in persons)
            {
                StringBuilder tsql = new StringBuilder();
                tsql.Append(" DECLARE @PAGENO numeric(6,0)");
                // Each permit takes the next PAGENO: the table's largest plus 1, or 1 for an empty
                // table.
                tsql.Append(" SET @PAGENO = (SELECT ISNULL(MAX(PAGENO), 0) + 1 FROM " + yearDb + "..DayExPrm)");
                tsql.Append(" INSERT INTO " + yearDb + "..DayExPrm (PAGENO, PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, DESCRIPT, RECDATE)");
                // Dates and times are copied from the request row as stored, and the description
                // is cut to its first 59 characters.
                tsql.Append(" SELECT @PAGENO, @perno, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, SUBSTRING(ISNULL(userDescription, ''), 1, 59), @recDate FROM " + yearDb + "..webExtraWorkRequest WHERE PAGENO = @requestPageNo");
                // The person number goes in padded to ten characters, and RECDATE takes element 3
                // of TodayDate().
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(tsql.ToString(), new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "perno", Value = person.PadLeft(10) },
                        new SqlParameter { ParameterName = "recDate", Value = BrirariaUtility.TodayDate()[3] },
                        new SqlParameter { ParameterName = "requestPageNo", Value = pageNo },
                    });
            }
            // The request is marked only after every person's permit is written, and the
            // isTransfer check above then stops a second transfer.
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("UPDATE " + yearDb + "..webExtraWorkRequest SET isTransfer = 1 WHERE PAGENO = @pageNo",
                new SqlParameter[] { new SqlParameter { ParameterName = "pageNo", Value = pageNo } });
        }

        /// <summary>
        /// Sets status 1, which CheckExtraWork ignores when it looks for clashes; the built-in
        /// admin is stored as -1.
        /// </summary>
        public static bool RejectExtraRequest(string pageNo, string approveBy, string adminParaf, string year)
        {
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";
            return SetStatus(BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()), year, approveBy, adminParaf, "1");
        }

        /// <summary>
        /// Sets status 2, which lets the owner open the request for editing through
        /// ExtraWorkDetail.
        /// </summary>
        public static bool ReturnExtraRequest(string pageNo, string approveBy, string adminParaf, string year)
        {
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";
            return SetStatus(BrirariaUtility.ConevertFarsiNumberToLatin((pageNo ?? string.Empty).Trim()), year, approveBy, adminParaf, "2");
        }

        private static bool SetStatus(string pageNo, string year, string approveBy, string adminParaf, string status)
        {
            // int.Parse throws FormatException if the status is not a number.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "status", Value = int.Parse(status) },
                    new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
                    new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
                    new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    new SqlParameter { ParameterName = "pageNo", Value = pageNo },
                };
            string changed = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(
                "UPDATE " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..webExtraWorkRequest SET status = @status, approvedBy = @approveBy, adminDescription = @adminParaf, lastChangeDate = @today " +
                "WHERE PAGENO = @pageNo SELECT @@rowcount AS 'RowsChanged'", param);
            // An empty answer or "0" changed rows counts as failure, and nothing is logged.
            if (string.IsNullOrEmpty(changed) || changed == "0")
                return false;
            DataBase.LogPages(pageNo, approveBy, status, year, 4);
            return true;
        }

        /// <summary>
        /// The permission wrappers pass page type 4 for ordinary overtime and
        /// ePageType.EspecificExtraWork for the specific kind, and leave the work to
        /// WebSectionDetailPermission.
        /// </summary>
        public static bool AddWebSectionDetailExtraWorkPermission(string webSectionId, string code, string statusCode)
        {
            return WebSectionDetailPermission.Save(webSectionId, 4, code, statusCode);
        }

        public static bool AddWebSectionDetailSpecificExtraWorkPermission(string webSectionId, string code, string statusCode)
        {
            return WebSectionDetailPermission.Save(webSectionId, (int)ePageType.EspecificExtraWork, code, statusCode);
        }

        /// <summary>
        /// The Find calls name the detail table and its key column, either webSectionDetail by
        /// webSectionID or PatternDetail by PatternID, with "-1" as the last argument.
        /// </summary>
        public static string FindStatusBywebSectionCodeAndExtraWorkCode(string webSectionId)
        {
            return WebSectionDetailPermission.Find("webSectionDetail", "webSectionID", webSectionId, 4, "-1");
        }

        public static string FindStatusBywebSectionCodeAndSpecificExtraWorkCode(string webSectionId)
        {
            return WebSectionDetailPermission.Find("webSectionDetail", "webSectionID", webSectionId, (int)ePageType.EspecificExtraWork, "-1");
        }

        public static string FindStatusByPatternCodeCodeAndExtraWorkCode(string patternId)
        {
            return WebSectionDetailPermission.Find("PatternDetail", "PatternID", patternId, 4, "-1");
        }

        public static string FindStatusByPatternCodeCodeAndSpecificExtraWorkCode(string patternId)
        {
            return WebSectionDetailPermission.Find("PatternDetail", "PatternID", patternId, (int)ePageType.EspecificExtraWork, "-1");
        }

        /// <summary>
        /// isSpecific picks the page type in the same way; fromApi and adminPerNo are passed on
        /// unchanged.
        /// </summary>
        public static string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null, bool fromApi = false, bool isSpecific = false)
        {
            return WebSectionDetailPermission.ApproveDegree(pagePerno, section, isSpecific ? (int)ePageType.EspecificExtraWork : 4, pageType, status, adminPerNo, fromApi);
        }
    }
}
