/*
 * Reads, checks and writes leave requests kept in yearly databases named Dbname plus "_" and a
 * year. It works on AskAbsence requests and on the MORKHASI and DayMor rows that approved requests
 * are copied into. Grid pages set the thread-static filters, then call GetVacations or
 * GetVacationsForPerson, which leave a total in Count for GetCount. AddVacation and UpdateVacation
 * run a fixed chain of balance, holiday, limit and overlap checks before writing. ApproveVacation
 * reruns the holiday and overlap checks, writes the status and may copy the row through
 * TransferVacationToWinkart. Most queries are built as SQL text and compare date and time columns
 * as joined strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Briraria.WebKart.Domain.Helper;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Each instance carries one request as strings in the database's own formats. BeginDate and
    /// EndDate hold only the part after the year, and callers prefix the year where needed.
    /// RealBegiDate holds the full date with the year. Everything else in the class is static.
    /// </summary>
    public class Vacation
    {
        /// <summary>
        /// Resolved once, when the type is first used, from the connection settings. Shared tables
        /// such as MorType, person and webSectionDetail are read from this database. Yearly tables
        /// are read from Dbname + "_" + year, as tempWinkart in CreateQueryForGetVacationRequests
        /// shows.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        #region ParamsForPaging
        
        /// <summary>
        /// Every field in the two paging regions is thread-static, so each thread sees its own
        /// copy. A value set during one call stays on that thread until it is overwritten. The
        /// filters must be assigned on the same thread that then calls GetVacations,
        /// GetVacationsForPerson or GetCount. PageIndex is one-based; the list methods turn it into
        /// a row offset.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;

        [ThreadStatic]
        public static string BeginDateP;

        [ThreadStatic]
        public static string EndDateP;

        /// <summary>
        /// Goes into the SQL as a raw predicate, not as a value. PersonVacationListWithPaging shows
        /// which fragments also pull in MORKHASI and DayMor rows.
        /// </summary>
        [ThreadStatic]
        public static string StatusP;        

        [ThreadStatic]
        public static string Section;

        [ThreadStatic]
        public static string AdminPerno;

        /// <summary>
        /// Read by GetVacationsForPerson, and used as the fallback person filter by the
        /// four-argument VacationDetailForPerson when no perno is passed.
        /// </summary>
        [ThreadStatic]
        public static string PernoP;

        /// <summary>
        /// For plain managers this is ignored when JustCanApprove is set, because
        /// VacationListForAdmins then forces editedByMe to false.
        /// </summary>
        [ThreadStatic]
        public static bool EditedByMe;

        [ThreadStatic]
        public static bool JustCanApprove;

        /// <summary>
        /// Written by both Get methods and read by GetCount, so GetCount must run after one of them
        /// on the same thread.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        #endregion

        #region GridSortAndPaging
        [ThreadStatic]
        public static int PageSize;

        /// <summary>
        /// Only a trimmed, case-insensitive "DESC" gives descending order. Any other value, null
        /// included, gives ascending.
        /// </summary>
        [ThreadStatic]
        public static string SortType;

        [ThreadStatic]
        public static string SortExpression;

        [ThreadStatic]
        public static bool SelectAll;
        #endregion

        /// <summary>
        /// Compared as text in SQL. GetBeginAndEndOfDay and IsVacationInHoliday pad it to ten
        /// characters; most other queries use it as given.
        /// </summary>
        public string Perno { get; set; }
        /// <summary>
        /// Null or empty for a request that has not been saved. List rows carry page numbers
        /// through ConevertLatinNumberToFarsi, so comparisons convert them back with
        /// ConevertFarsiNumberToLatin before matching this value.
        /// </summary>
        public string Pageno { get; set; }
        /// <summary>
        /// Month and day text without the year, the same shape the yearly tables store. Within one
        /// yearly database, string order then follows date order. AddVacation and UpdateVacation
        /// prefix year + "/" when they cancel reserves.
        /// </summary>
        public string BeginDate { get; set; }
        /// <summary>
        /// Joined after the date in the overlap checks, as in BEGINDATE + BEGINTIME, so a date and
        /// time pair compares as one sortable string.
        /// </summary>
        public string BeginTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// A MorType code held as text. Several checks call int.Parse or Convert.ToInt32 on it, so
        /// it must be numeric.
        /// </summary>
        public string VacationType { get; set; }
        /// <summary>
        /// Stored whole as userDescription. DESCRIPT gets at most its first 59 characters.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Written into new rows, and used when CanAddVacationOnNegetiveRest adds the request to
        /// the period list. Rows whose status is "1" are skipped in the limit and balance totals.
        /// </summary>
        public int Status { get; set; }
        public string RequestDate { get; set; }
        public string LastChangeDate { get; set; }
        public string LastChangeComment { get; set; }
        /// <summary>
        /// Read with bool.Parse in TransferVacationToWinkart. When it parses as true, nothing is
        /// copied.
        /// </summary>
        public string IsTransfer { get; set; }
        /// <summary>
        /// Text "1" for whole-day requests and "0" for hourly ones. Many branches compare against
        /// exactly these two strings.
        /// </summary>
        public string IsDaily { get; set; }
        /// <summary>
        /// The full date including the year. It locates the person's period and, in the begin-time
        /// checks, is compared ordinally with today's date.
        /// </summary>
        public string RealBegiDate { get; set; }
        public string RealEndDate { get; set; }

        #region Paging Methods

        /// <summary>
        /// Runs the admin list with the thread-static filters, paging always on and fromApi false.
        /// This means the argument-less Personels.isWebKartAdmin check decides the master role. The
        /// total row count is stored in Count and the page is returned.
        /// </summary>
        public static DataTable GetVacations(int startRecord, int maxRecords)
        {
            try
            {
                int totalRowCount;
                // PageIndex and PageSize from the thread-static fields decide the page.
                DataTable tb = VacationListForAdmins(BeginDateP, EndDateP, StatusP, Section,
                    AdminPerno, EditedByMe, JustCanApprove, SortType, SortExpression, PageIndex, PageSize, out totalRowCount, true, false);

                Count = totalRowCount;
                return tb;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The same pattern for one person's list. PernoP, the date filters and StatusP go to
        /// PersonVacationListWithPaging, and the total lands in Count.
        /// </summary>
        public static DataTable GetVacationsForPerson(int startRecord, int maxRecords)
        {

            int totalRowCount;
            DataTable tb = PersonVacationListWithPaging(PernoP, BeginDateP, EndDateP, StatusP, SortType, SortExpression, PageIndex, PageSize, out totalRowCount, true);

            Count = totalRowCount;
            return tb;
        }

        /// <summary>
        /// Returns the total left by the last list call on this thread, or zero on a thread that
        /// has made none.
        /// </summary>
        public static int GetCount()
        {
            return Count;

        }

        #endregion

        /// <summary>
        /// Builds one SQL batch. The role-specific text from Request fills #tempTable; then a count
        /// result set and a numbered, optionally paged result set are read from it. Tables[0] gives
        /// totalRowCount, and Tables[1] becomes the returned grid after PrepareGrid. fromApi
        /// switches the master check from the argument-less call to adminPerno.
        /// </summary>
        public static DataTable VacationListForAdmins(string beginDate, string endDate, string status, string section, string adminPerno,
                    bool editedByMe, bool onlyCanApprove, string sortType,string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                    bool isPaging = true, bool fromApi = false)
        {
            bool isMaster = Personels.isWebKartAdmin();
            if (fromApi)
                isMaster = Personels.isWebKartAdmin(adminPerno);
            // The free-of-group check always uses adminPerno, whatever fromApi says.
            bool isFreeOFAdmin = Personels.IsFreeOFGroupManager(adminPerno);
            
            // The role queries are appended first. The paging tail below reads the #tempTable
            // their text must create.
            StringBuilder StrQuery = new StringBuilder();

            try
            {
                // Plain managers get the manager query. The two ifs below are independent, so a
                // user who is both master and free-of-group manager gets both the admin and the
                // free-of-group text appended.
                if (!isFreeOFAdmin && !isMaster)
                {
                    if (onlyCanApprove)
                    {
                        // Limiting the list to rows the manager can approve overrides the
                        // edited-by-me filter.
                        editedByMe = false;
                    }
                    // The Request builder gets the literals 1, 35 and 30 along with the filters.
                    StrQuery.Append(Request.CreateQueryGetRequestForManger(1, section, beginDate, endDate, onlyCanApprove, 35, 30, editedByMe, status)); 
                }

                // The master query takes neither editedByMe nor onlyCanApprove.
                if (isMaster)
                    StrQuery.Append (Request.CreateQueryGetRequestForAdmin(1, section, beginDate, endDate, status));

                // Unlike the manager query, the free-of-group query receives both flags exactly as
                // passed.
                if (isFreeOFAdmin)
                    StrQuery.Append(Request.CreateQueryGetrequestForFreeOfGroupManger(1, section, beginDate, endDate, 35, 30, editedByMe,onlyCanApprove,status));

                // The count is its own result set, so the caller gets the full total even when
                // only one page comes back. ISNULL keeps it at 0.
                StrQuery.Append("DECLARE @RecordCount int  ");
                StrQuery.Append("SELECT @RecordCount =  COUNT(*) FROM  #tempTable ");
                StrQuery.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
                StrQuery.Append("SELECT * ");
                // Every row of #tempTable is numbered in the chosen sort order. The WHERE below
                // then keeps one page, and the last ORDER BY returns that page in numbered order.
                StrQuery.Append("FROM (    SELECT ROW_NUMBER() OVER ");
                StrQuery.Append("(ORDER BY ");
                // The sort column is chosen by a CASE on the @sortExpression parameter rather than
                // by appended text.
                StrQuery.Append("CASE @sortExpression WHEN 'perno' THEN t0.PernoPage WHEN 'name' THEN t0.NAME WHEN 'personname' THEN t0.PersonName WHEN 'begindate' THEN t0.BEGINDATE WHEN 'enddate' THEN t0.ENDDATE END ");
                // The direction is appended as text, but it can only be one of the two literals
                // DESC or ASC.
                StrQuery.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
                StrQuery.Append(") ");
                StrQuery.Append("AS [ROW_NUMBER], t0.PAGENO, t0.PernoPage AS perno, t0.section, t0.personName, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, t0.status, t0.NAME, t0.Year, t0.Type,t0.LastChangeDate  ");
                StrQuery.Append("    FROM ( ");

                StrQuery.Append("\tselect * From #tempTable ");

                StrQuery.Append("    ) AS [t0]) AS [t1] ");
                if (isPaging)
                    StrQuery.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
                StrQuery.Append("ORDER BY [t1].[ROW_NUMBER] ");

                // Trim is called, so section must not be null. "-1" becomes empty; any other code
                // is trimmed.
                section = section.Trim()=="-1"?string.Empty:section.Trim();
                // These parameters serve both the appended role query and the paging tail. @today
                // takes element 6 of TodayDate.
                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno.PadLeft(10) },
						new SqlParameter { ParameterName = "Section", Value = section },
						new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
						new SqlParameter { ParameterName = "pageSize", Value = pageSize},
                        new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6]},
                        new SqlParameter { ParameterName = "sortExpression", Value = sortExpression.ToLower() },

					};
                

                // Both result sets come back in one DataSet: Tables[0] holds RowCounts and
                // Tables[1] holds the page.
                DataSet vacationListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(StrQuery.ToString(),param);
                DataTable vacationListTb = new DataTable();
                totalRowCount = Int32.Parse(vacationListDs.Tables[0].Rows[0]["RowCounts"].ToString());

                // Statustype must exist before PrepareGrid runs, because PrepareGrid fills it for
                // every row from the status column.
                var newColumn = new DataColumn
                    (
                    "Statustype" // Column Name
                    ,
                    System.Type.GetType("System.String") // Type
                    );


                // A fixed Persian caption for the grid header.
                newColumn.Caption = "وضعیت";
                vacationListDs.Tables[1].Columns.Add(newColumn);

                // PrepareGrid changes the rows in place and returns the same table.
                vacationListTb = PrepareGrid(vacationListDs.Tables[1]); 

                return vacationListTb;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a UNION of the person's AskAbsence requests with, for some status filters, their
        /// MORKHASI and DayMor rows. Rows are taken from the yearly databases that match the date
        /// range. The union is joined to MorType for NAME and stored in #TempTable. A count set and
        /// a numbered page are then read, as in VacationListForAdmins, and the page's number and
        /// date columns are rewritten for display.
        /// </summary>
        public static DataTable PersonVacationListWithPaging(string perno, string beginDate,
                     string endDate, string status, string sortType, string sortExpression, int pageNumber, int pageSize, out int totalRowCount,
                     bool isPaging = true)
        {
            StringBuilder SqlTxt = new StringBuilder();

            // With no beginDate, an empty year is passed to CreatedWinkartDbYearName; otherwise
            // the first four characters of beginDate choose the database.
            string year = BrirariaDbConnection.CreatedWinkartDbYearName(!string.IsNullOrEmpty(beginDate) ? beginDate.Substring(0, 4) : "");

            // SELECT INTO creates #TempTable from the inner UNION, and the DISTINCT on the listed
            // columns removes identical rows coming from different sources.
            SqlTxt.Append("SELECT * INTO #TempTable FROM ( ");
            SqlTxt.Append("SELECT DISTINCT PAGENO,Descript, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, status, Year, DBKIND, TYPE, result.isDaily, NAME FROM ( ");
            
            // Without both dates, the whole AskAbsence table of that database is read for perno,
            // and Year is element 4 of TodayDate.
            if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))// #### -> Begin AskAbsence
            {
                SqlTxt.Append("select CAST(PAGENO as char(50)) as PAGENO,Descript,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status,"
                    + BrirariaUtility.TodayDate()[4] + " as Year,1 DBKIND,TYPE , isDaily from ");
                SqlTxt.Append(year + "..AskAbsence WHERE perno='" + perno + "' ");
                if (!string.IsNullOrEmpty(status))
                {
                    // status is a raw SQL predicate, such as "status = 10", wrapped in parentheses
                    // and joined with AND.
                    SqlTxt.Append(" and ( " + status + " )");
                }
            }
            else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
            {
                // The year difference picks the query shape. A difference of 0 reads one yearly
                // database. A difference of 1 reads the begin year from the start day through
                // '12/30' and the end year from '01/01' through the end day. Any other difference
                // matches no case.
                switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                {
                    case 0:
                        SqlTxt.Append(" select CAST(PAGENO as char(50)) as PAGENO,Descript,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + endDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from ");
                        // The database name is Dbname, an underscore and the begin year's four
                        // characters.
                        SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..AskAbsence WHERE perno='" + perno + "' ");
                        if (!string.IsNullOrEmpty(status))
                        {
                            SqlTxt.Append(" and ( " + status + " )");
                        }
                        // Substring(5, 5) turns a yyyy/MM/dd date into the MM/dd form stored in
                        // the table. A row matches when its begin or its end falls inside that
                        // window.
                        SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                        break;
                    case 1:
                        SqlTxt.Append("select CAST(PAGENO as char(50)) as PAGENO,Descript,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + beginDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from ");
                        SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..AskAbsence WHERE perno='" + perno + "'  ");
                        if (!string.IsNullOrEmpty(status))
                        {
                            SqlTxt.Append(" and ( " + status + " )");
                        }
                        // First half of the two-year case: the begin year's rows up to '12/30',
                        // labelled with the begin year.
                        SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='12/30') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30') )");
                        SqlTxt.Append(" UNION ");
                        // Second half: the end year's database from '01/01', labelled with the end
                        // year so display dates get the right prefix.
                        SqlTxt.Append(" select CAST(PAGENO as char(50)) as PAGENO,Descript,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + endDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..AskAbsence WHERE ");
                        SqlTxt.Append(" perno='" + perno + "' ");
                        if (!string.IsNullOrEmpty(status)) SqlTxt.Append(" and ( " + status + " )");
                        SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                        break;
                }
            }//#### -> End AskAbsence

            // This holds when status is empty, or is exactly "status = 10" or "1 = 1" after
            // trimming. Only those filters pull in MORKHASI and DayMor rows, which are always
            // reported as status 10. status must not be null, because Trim is called first.
            if (!(!(status.Trim() == "status = 10") && !string.IsNullOrEmpty(status)) || status.Trim() == "1 = 1")
            {
                SqlTxt.Append(" UNION ");
                // MORKHASI rows get DBKIND 2 and isDaily 0. Rows with a WebKartPageNo are left
                // out: TransferVacationToWinkart sets that link on rows copied from AskAbsence,
                // and those requests are already listed from AskAbsence.
                if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate)) //#### -> Morkhasi
                {
                    SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status,"
                        + BrirariaUtility.TodayDate()[4] + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                    SqlTxt.Append(year + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                }
                else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                {
                    switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                    {
                        case 0:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                        case 1:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and beginDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30'");
                            SqlTxt.Append(" UNION ");
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + endDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..MORKHASI WHERE ");
                            SqlTxt.Append(" perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                    }
                }//#### -> End Morkhasi

                // The DayMor part joins the union inside the same condition, so it appears only
                // together with the MORKHASI part.
                SqlTxt.Append(" UNION ");

                // DayMor rows have no times, so BEGINTIME and ENDTIME are empty strings, DBKIND is
                // 3 and isDaily is 1.
                if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate)) //#### -> Daymor
                {
                    SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status,"
                        + BrirariaUtility.TodayDate()[4] + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                    SqlTxt.Append(year + "..DayMor WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                }
                else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                {
                    switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                    {
                        case 0:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..DayMor WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                        case 1:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..DayMor WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and beginDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30'");
                            SqlTxt.Append(" UNION ");
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO,Descript, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + endDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..DayMor WHERE ");
                            SqlTxt.Append(" perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                    }
                }//#### -> End Daymor
            }

            // The inner join keeps only rows whose TYPE exists in MorType, and it supplies the
            // NAME used for sorting.
            SqlTxt.Append(" ) as result  inner join " + Dbname + "..MorType on result.TYPE = MorType.Code )result1 ");

            // Counting #TempTable gives the total before paging, the value GetCount later reports.
            SqlTxt.Append("DECLARE @RecordCount int  ");
            SqlTxt.Append("SELECT @RecordCount =  COUNT(*) FROM  #TempTable ");
            SqlTxt.Append("SELECT ISNULL(@RecordCount,0) AS RowCounts ");
            SqlTxt.Append("SELECT * ");
            SqlTxt.Append("FROM (    SELECT ROW_NUMBER() OVER (ORDER BY ");
            // Only name, begindate and enddate can sort this list; any other expression gives a
            // NULL key.
            SqlTxt.Append("CASE @sortExpression WHEN 'name' THEN t0.NAME WHEN 'begindate' THEN t0.BEGINDATE WHEN 'enddate' THEN t0.ENDDATE END ");
            SqlTxt.Append(" " + (string.Equals((sortType ?? string.Empty).Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + " ");
            SqlTxt.Append(") AS [ROW_NUMBER], ");
            SqlTxt.Append("t0.PAGENO,t0.Descript, t0.BEGINDATE, t0.BEGINTIME, t0.ENDDATE, t0.ENDTIME, ");
            SqlTxt.Append("t0.RECDATE, t0.status, t0.Year, t0.DBKIND, t0.TYPE, t0.isDaily, t0.NAME ");
            SqlTxt.Append("    FROM ( ");

            SqlTxt.Append("\tselect * From #tempTable ");

            SqlTxt.Append("    ) AS [t0]) AS [t1] ");
            if (isPaging)
                SqlTxt.Append("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize ");
            SqlTxt.Append("ORDER BY [t1].[ROW_NUMBER] ");
            SqlTxt.Append("DROP TABLE #TempTable ");



            // Only the paging and sort values are parameters here; perno, the dates and status are
            // already in the text.
            var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "pageNumber", Value = (pageNumber - 1) * pageSize },
						new SqlParameter { ParameterName = "pageSize", Value = pageSize},
						new SqlParameter { ParameterName = "sortExpression", Value = sortExpression.ToLower() },
					};

            DataSet vacationListDs = BrirariaDbConnection.BrirariaExecuteReaderWithParams(SqlTxt.ToString(), param);

            // Tables[0] holds the single RowCounts row, which is present even when the page is
            // empty.
            totalRowCount = Int32.Parse(vacationListDs.Tables[0].Rows[0]["RowCounts"].ToString());

            // Tables[1] is the page. Its rows get display values in place, and it is the table
            // returned.
            if (vacationListDs.Tables.Count > 1)
            {
                var newColumn = new DataColumn
                    (
                    "statusType" // Column Name
                    );

                vacationListDs.Tables[1].Columns.Add(newColumn);

                for (int i = 0; i < vacationListDs.Tables[1].Rows.Count; i++)
                {
                    vacationListDs.Tables[1].Rows[i]["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["PAGENO"].ToString());
                    // BEGINDATE and ENDDATE become Year + "/" + the stored MM/dd, with both parts
                    // passed through ConevertLatinNumberToFarsi.
                    vacationListDs.Tables[1].Rows[i]["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["Year"].ToString()) + "/" + BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["BEGINDATE"].ToString());
                    vacationListDs.Tables[1].Rows[i]["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["BEGINTIME"].ToString());
                    vacationListDs.Tables[1].Rows[i]["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["Year"].ToString()) + "/" + BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["ENDDATE"].ToString());
                    vacationListDs.Tables[1].Rows[i]["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["ENDTIME"].ToString());
                    vacationListDs.Tables[1].Rows[i]["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[1].Rows[i]["RECDATE"].ToString());
                    // statusType is computed from the raw status value, which the loop does not
                    // rewrite.
                    vacationListDs.Tables[1].Rows[i]["statusType"] = BrirariaUtility.StatusType(vacationListDs.Tables[1].Rows[i]["status"].ToString());
                }
            }
            return vacationListDs.Tables[1];
        }

        public static string CreateQueryForGetVacationRequests(string year, string section,
            string beginDate, string endDate, bool editedByMe,bool isManger)
        {
            // The yearly database name is Dbname, an underscore and year, the same form the other
            // yearly queries use.
            string tempWinkart = string.Format("{0}_{1}", Dbname, year);

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT CAST(PAGENO AS char(50)) AS PAGENO, AA.perno as PernoPage, section, section.Name AS sectionName, \n ");
            strQuery.Append("RTRIM(person.FirstName) + ' ' + RTRIM(person.lastName) AS personName, \n ");
            // year is written into the text to prefix BEGINDATE and ENDDATE, so these columns come
            // back as full dates.
            strQuery.Append("'" + year + "/' + AA.BEGINDATE AS BEGINDATE, AA.BEGINTIME, '" + year + "/' + AA.ENDDATE AS ENDDATE, \n ");
            strQuery.Append("AA.ENDTIME, AA.RECDATE, status, mt.Name, '" + year + "' AS Year, TYPE,AA.lastChangeDate AS lastChangeDate \n ");

            strQuery.Append("FROM  " + tempWinkart + "..AskAbsence AA \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..person person ON person.PERNO = AA.perno \n ");
            // The rule row is the one whose range contains AA.BEGINDATE, so the section shown is
            // the one in force when the leave starts.
            strQuery.Append("INNER JOIN " + tempWinkart + "..prjRule pr ON person.PERNO = pr.PERNO AND pr.beginDate <= AA.BEGINDATE AND pr.endDate >= AA.BEGINDATE ");
            
            strQuery.Append("INNER JOIN " + Dbname + "..Section section ON section.code= pr.section \n ");
            strQuery.Append("INNER JOIN " + Dbname + "..MorType mt ON AA.Type = mt.CODE \n ");
            

            strQuery.Append("WHERE AA.beginDate >= '" + beginDate + "' AND AA.beginDate <= '" + endDate + "' \n ");


            // For managers, the filter text from WebSectionDetailPermission.ManagerSectionFilter
            // is appended as it is.
            if (isManger)
                strQuery.Append(WebSectionDetailPermission.ManagerSectionFilter());

            // A prefix match after trimming both sides, so a parent section code also matches its
            // sub-sections' codes.
            if (!string.IsNullOrEmpty(section))
                strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) LIKE LTRIM(RTRIM(@Section)) + '%' \n ");


            // "Edited by me" means the admin has a pageLog row for the page with pageType 1, or is
            // recorded in approvedby.
            if (editedByMe)
            {
                strQuery.Append("      AND ((pageNo IN ");
                strQuery.Append("            (SELECT pageno FROM " + tempWinkart + "..pageLog \n ");
                strQuery.Append("             WHERE pageType = 1 AND perno = @AdminPerno)) OR AA.approvedby = @AdminPerno) \n ");
            }

            return strQuery.ToString();
        }

        /// <summary>
        /// Delegates to WebSectionDetailPermission.CountForAdmins with the arguments 1, 35, 30 and
        /// false, the same literals the manager list passes.
        /// </summary>
        public static int CountVacationListForAdmins(string adminPerno)
        {
            return WebSectionDetailPermission.CountForAdmins(adminPerno, 1, 35, 30, false);
        }

        /// <summary>
        /// Returns four ints in this order: the previous month's or period's leftover, the MorLMah
        /// or MorLPrd amount, their sum plus any MSMorDef adjustment, and that sum plus the group
        /// allowance projected over the months left. BrirariaUtility.IsMonth routes the person to
        /// the monthly or the period helper. CanAddVacationOnNegetiveRest reads index 2.
        /// </summary>
        public static System.Collections.ArrayList RemainMorakhasiUntilNow(string iDate, string perno, string year,bool ForShow)
        {
            int monthORperiod, curPerYearLeft, curPerOrMonMorkhasiLeft;
            int especialVaction = 0;

            string WinKartDbName = string.Empty;
            if (string.IsNullOrEmpty(year))
            {
                WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName("");
            }
            else
            {
                WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            }
            System.Collections.ArrayList leftArray = new System.Collections.ArrayList();
            // The helpers' out values are taken by position: the previous leftover lands in
            // curPerYearLeft and the MorLMah or MorLPrd amount lands in curPerOrMonMorkhasiLeft.
            if (BrirariaUtility.IsMonth(perno))
                Vacation.RemainMorakhasiUntilNowMonth(iDate, perno, out monthORperiod, out curPerYearLeft, out curPerOrMonMorkhasiLeft
                                                    ,year);
            else
                Vacation.RemainMorakhasiUntilNowPeriod(iDate, perno, out monthORperiod, out curPerYearLeft, out curPerOrMonMorkhasiLeft, year);

            int thisPerOrMonMorkhasiLeft = 0;

            // With ForShow true, the MSMorDef adjustment is left out. Displayed balances therefore
            // exclude it, while the balance check includes it.
            if (!ForShow)
            {
                especialVaction = GetEspecialVaction(perno, year, monthORperiod);
            }

            thisPerOrMonMorkhasiLeft = curPerOrMonMorkhasiLeft + curPerYearLeft + especialVaction;

            // Reads MAH_ABS_OK of the work group assigned to perno on iDate. With no matching rule
            // row, the outer ISNULL returns 0.
            string sqlQManMobarez = string.Format(
                @"SELECT     ISNULL((SELECT     wg.MAH_ABS_OK
                                         FROM         {0}..PrjRule AS pj LEFT OUTER JOIN
                                         {1}..WorkGrp AS wg ON wg.CODE = pj.WorkGroup
                                          WHERE     (pj.PERNO = '{2}') AND (pj.BEGINDATE <= '{3}') AND (pj.ENDDATE >= '{3}')),0)"
                , WinKartDbName, Vacation.Dbname, perno, iDate);

            string manMobarez = BrirariaDbConnection.BrirariaExecuteScalar(sqlQManMobarez);
            int manMobarezMorkhasi = string.IsNullOrEmpty(manMobarez) ? 0 : int.Parse(manMobarez);

            // Projects the per-month allowance over the months left, the current one included. In
            // month 4 with an allowance of 120, this adds 120 * (12 - 4 + 1) = 1080.
            int thisYearMorkhasiLeft = thisPerOrMonMorkhasiLeft + manMobarezMorkhasi * (12 - monthORperiod + 1);

            leftArray.Add(curPerYearLeft);
            leftArray.Add(curPerOrMonMorkhasiLeft);
            leftArray.Add(thisPerOrMonMorkhasiLeft);
            leftArray.Add(thisYearMorkhasiLeft);

            return leftArray;
        }

        /// <summary>
        /// Sums the MSMorDef rows for perNo whose MAH equals monthOrPeriod. KIND 0 adds the AMOUNT
        /// in minutes and KIND 1 subtracts it; other kinds and empty amounts are ignored. For rows
        /// (0, "02:00") and (1, "00:30"), with ConvertHourMinToMin giving 120 and 30, the result is
        /// 90.
        /// </summary>
        public static int GetEspecialVaction(string perNo, string year, int monthOrPeriod)
        {
            int especialVaction = 0;

            string WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder strQuery = new StringBuilder();

            strQuery.Append("SELECT KIND, AMOUNT ");
            strQuery.Append("FROM " + WinKartDbName + "..MSMorDef ");
            // perNo and the month number go into the text; the table comes from the database
            // chosen for year.
            strQuery.Append("WHERE PERNO = '" + perNo + "' AND MAH = " + monthOrPeriod.ToString());

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(strQuery.ToString());

            if (ds != null && ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    object amount = ds.Tables[0].Rows[i]["AMOUNT"];
                    // An empty AMOUNT is skipped before conversion, so ConvertHourMinToMin only
                    // sees filled values.
                    if (amount != null && amount.ToString() != string.Empty)
                    {
                        object kind = ds.Tables[0].Rows[i]["KIND"];
                        if (kind != null)
                        {
                            if (Convert.ToDecimal(kind) == 1)
                            {
                                especialVaction -= Convert.ToInt32(BrirariaUtility.ConvertHourMinToMin(amount.ToString()));
                            }
                            else if (Convert.ToDecimal(kind) == 0)
                            {
                                especialVaction += Convert.ToInt32(BrirariaUtility.ConvertHourMinToMin(amount.ToString()));
                            }
                        }
                    }
                }
            }

            return especialVaction;
        }
        /// <summary>
        /// Fills the previous month's leftover and the MorLMah amount for a person on monthly
        /// timing. It throws InvalidOperationException for a period-based person. The month comes
        /// from the first two characters of iDate, so iDate must start with the month number.
        /// </summary>
        public static void RemainMorakhasiUntilNowMonth(string iDate, string perno, out int monthORperiod,
            out int preMonthOrPeriodMorLeft, out int preYearMonthOrPeriodLeft, string year)
        {
            if (BrirariaUtility.IsMonth(perno) == false)
                throw new InvalidOperationException();

            monthORperiod = int.Parse(iDate.Substring(0, 2));
            string WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            string SQLQ;

            // SYSTEM is read without a database prefix, so StartMorLeft comes from the
            // connection's default database.
            string temp = BrirariaDbConnection.BrirariaExecuteScalar("Select StartMorLeft From System");
            int startMorLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);

            // In the month named by StartMorLeft nothing carries over from an earlier month, so
            // the leftover is 0.
            if (startMorLeft == monthORperiod)
                preMonthOrPeriodMorLeft = 0;
            else
            {
                // In any other month, the MahWork row for month - 1 gives the carried-over
                // MORKHASILEFT. COALESCE-style ISNULL makes a missing row 0.
                SQLQ = string.Format(
                @"SELECT ISNULL ((SELECT ISNULL(MORKHASILEFT, 0)
                FROM          {0}..MahWork
                WHERE      (perno = '{1}') AND (MMonth = {2})), 0)",
                WinKartDbName, perno, monthORperiod - 1);

                temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                preMonthOrPeriodMorLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
            }

            // After the first month, the MorLMah AMOUNT is used, plus InitialValue only when
            // StartMorLeft equals this month. Any failure in the read or the parse gives 0.
            if (monthORperiod > 1)
            {
                try
                {
                    SQLQ = string.Format(
                    @"SELECT     COALESCE
                          ((SELECT     ISNULL(AMOUNT, 0) + CASE WHEN
                                                         (SELECT     StartMorLeft
                                                            FROM         {3}..SYSTEM) = {2} THEN ISNULL(InitialValue, 0) ELSE 0 END AS S
                              FROM          {0}.dbo.MorLMah
                              WHERE      (PERNO = '{1}')), 0) AS S",
                    WinKartDbName, perno, monthORperiod, Dbname);

                    temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                    preYearMonthOrPeriodLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
                }
                catch
                {
                    preYearMonthOrPeriodLeft = 0;
                }
            }
            else if (monthORperiod == 1)
            {
                string winkartname = "SELECT Years FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..SYSTEM";
                // SYSTEM.Years must be at least two characters after Trim, because its last two
                // characters are taken.
                string yearvals = BrirariaDbConnection.BrirariaExecuteScalar(winkartname).Trim();
                // In month 1 the year can move forward. When year is below the number in the last
                // two characters of Years, the next year's database is read.
                if (Int32.Parse(year) < Convert.ToInt16(yearvals.Substring(yearvals.Length - 2, 2)))
                    year = (Int32.Parse(year) + 1).ToString();

                 SQLQ = string.Format(
                @"SELECT COALESCE ((SELECT     ISNULL(AMOUNT, 0) + CASE WHEN (SELECT StartMorLeft FROM {3}..SYSTEM) = {2} THEN ISNULL(InitialValue, 0) ELSE 0 END AS S
                                        FROM {0}.dbo.MorLMah
                                        WHERE (PERNO = '{1}')), 0) AS S",
                BrirariaDbConnection.CreatedWinkartDbYearName(year), perno, monthORperiod, Dbname);

                temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                preYearMonthOrPeriodLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
            }
            else
                preYearMonthOrPeriodLeft = 0;
        }

        /// <summary>
        /// The period counterpart of the monthly helper. The period comes from
        /// GetPeriodOrMonth(iDate), PrdWork and MorLPrd replace MahWork and MorLMah, and a monthly
        /// person gets InvalidOperationException.
        /// </summary>
        public static void RemainMorakhasiUntilNowPeriod(string iDate, string perno, out int monthORperiod,
            out int preMonthOrPeriodMorLeft, out int preYearMonthOrPeriodLeft, string year)
        {
            if (BrirariaUtility.IsMonth(perno) == true)
                throw new InvalidOperationException();

            monthORperiod = BrirariaUtility.GetPeriodOrMonth(iDate);
            // The leftover and the later-period amount are read from the database named for an
            // empty year, not for year. Only the period-1 branch uses year.
            string WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName("");
            string SQLQ;

            string temp = BrirariaDbConnection.BrirariaExecuteScalar("Select StartMorLeft From System");
            int startMorLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);

            if (startMorLeft == monthORperiod)
                preMonthOrPeriodMorLeft = 0;
            else
            {
                SQLQ = string.Format(
                @"SELECT ISNULL ((SELECT ISNULL(MORKHASILEFT, 0)
                FROM          {0}..PrdWork
                WHERE      (perno = '{1}') AND (PERIOD = {2})), 0)",
                WinKartDbName, perno, monthORperiod - 1);

                temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                preMonthOrPeriodMorLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
            }

            if (monthORperiod > 1)
            {

                try
                {
                    // Unlike the monthly query, this one has no COALESCE around it; the
                    // IsNullOrEmpty check below is what turns an empty result into 0.
                    SQLQ = string.Format(
                    @"
                    SELECT     ISNULL(Amount, 0) + CASE WHEN
                                              (SELECT     StartMorLeft
                                                 FROM         {3}..SYSTEM) = {2} THEN ISNULL(InitialValue, 0) ELSE 0 END AS Expr1
                    FROM         {0}..MorLPrd
                    WHERE     (PERNO = '{1}')",
                    WinKartDbName, perno, monthORperiod, Dbname);

                    temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                    preYearMonthOrPeriodLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
                }
                catch
                {
                    preYearMonthOrPeriodLeft = 0;
                }
            }
            else if (monthORperiod == 1)
            {
                string winkartname = "SELECT Years FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..SYSTEM";
                string yearvals = BrirariaDbConnection.BrirariaExecuteScalar(winkartname).Trim();
                // Here the last four characters of Years are compared with year, against two in
                // the monthly version.
                if (Int32.Parse(year) < Convert.ToInt16(yearvals.Substring(yearvals.Length - 4, 4)))
                    year = (Int32.Parse(year) + 1).ToString();

                SQLQ = string.Format(
                @"SELECT ISNULL(Amount, 0) + CASE WHEN (SELECT StartMorLeft FROM {3}..SYSTEM) = {2} THEN ISNULL(InitialValue, 0) ELSE 0 END AS Expr1  FROM {0}..MorLPrd WHERE     (PERNO = '{1}')",
                BrirariaDbConnection.CreatedWinkartDbYearName(year), perno, monthORperiod, Dbname);

                temp = BrirariaDbConnection.BrirariaExecuteScalar(SQLQ);
                preYearMonthOrPeriodLeft = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
            }
            else
            {
                preYearMonthOrPeriodLeft = 0;
            }
        }

        /// <summary>
        /// Checks a new AskAbsence request and inserts it, returning either a rejection message or
        /// the requestRegister resource. The checks run in a fixed order and the first failure
        /// returns. The order is: balance for ordinary types, the holiday and after-holiday rules,
        /// per-day and per-period minute limits, the hourly count limit, the begin-of-day limit,
        /// then overlap with six sources. A saved daily request also cancels the person's reserves
        /// in its date range.
        /// </summary>
        public static string AddVacation(Vacation newVacation, string year,IResource myResource)
        {
            
            // The settings are read once per call, and every check below uses this copy.
            WebSetting webSetting = WebSetting.ReadWebKartSetting();
            string message = string.Empty;

            // The nested if has no braces. Only when MorType.IsOrdinary is "1" for the type, and
            // MaxVacation is set, is the balance checked.
            if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(string.Format("Select IsOrdinary From {0}..MorType Where (Code = @code)", Dbname), new SqlParameter[] { new SqlParameter { ParameterName = "code", Value = (object)newVacation.VacationType ?? string.Empty } }) == "1")
            if (!string.IsNullOrEmpty(webSetting.MaxVacation) && !CanAddVacationOnNegetiveRest(newVacation, year, webSetting.MaxVacation,out message))
            {
                // An empty message means the balance is short. A filled one comes from the no-rule
                // case inside CanAddVacationOnNegetiveRest.
                if (message == string.Empty)
                    return myResource.GetProperty("HasLimitationOnVacation");
                return message;
            }
            // The setting flags are compared with "1" through Equals, so these properties must not
            // be null.
            if (webSetting.CanNotAddMorInHoliday.Equals("1") && CheckVacationInHoliday(newVacation, year)) return myResource.GetProperty("CanNotAddVacationInHoliday");
            else if (webSetting.CanNotAddMorAfterHoliday.Equals("1") && CheckVacationAfterHoliday(newVacation, year)) return myResource.GetProperty("CanNotAddVacationAfterHoliday");
            else if (newVacation.IsDaily.Equals("0") && Vacation.MorThanMaxmimumLimit(newVacation, webSetting.MaxMorInDay, year, false, webSetting.LimitForOrdinaryVacation)) return myResource.GetProperty("MaxmimumLimitationOfVacation") + webSetting.MaxMorInDay + "دقیقه باشد";
            else if (newVacation.IsDaily.Equals("0") && Vacation.MorThanMaxmimumLimit(newVacation, webSetting.MaxMorInPeriod, year, true, webSetting.LimitForOrdinaryVacation)) return myResource.GetProperty("MaxmimumLimitationOfVacationOnPeriod") + BrirariaUtility.ConvertMinuteToHour(webSetting.MaxMorInPeriod) + "ساعت باشد";
            else
            {
                // A VacationCount of "0" makes the limit check true for any counted request. The
                // guard below therefore skips the message in that case and lets saving continue.
                if (newVacation.IsDaily.Equals("0") && VacationCountMaxmimumLimit(newVacation, webSetting.VacationCount, year, webSetting))
                {
                    if (webSetting.VacationCount != "0")
                        return string.Format("{0}{1}باشد", myResource.GetProperty("MaxmimumLimitationOfVacationCountOnPeriod"), webSetting.VacationCount);
                }

                #region "مرخصی اول و آخر وقت"

                // When the begin-of-day limit trips, a positive BeginTimeVacationCount gives the
                // count message; otherwise the tolerance check gives the general message. Both
                // messages are fixed Persian text.
                if (InBeginTimeVacationLimit(newVacation, webSetting))
                {
                    var maxBeginTimeCount = string.IsNullOrEmpty(webSetting.BeginTimeVacationCount)
                        ? 0
                        : int.Parse(webSetting.BeginTimeVacationCount);

                    if (webSetting.InBeginTimeVacation == "1" && maxBeginTimeCount > 0)
                        return "امکان ثبت مرخصی ساعتی اول وقت بیشتر از " + maxBeginTimeCount + " عدد وجود ندارد";

                    if (webSetting.InBeginTimeVacation == "1" && !string.IsNullOrEmpty(webSetting.TeloranceForBeginTimeVacation))
                        return "امکان ثبت مرخصی ساعتی اول وقت وجود ندارد";
                }

                #endregion

                #region "بررسی تداخل مرخصی با درخواست ها و مرخصی ها"
                // Overlap checks run in this order, and the first hit returns its resource key:
                // AskAbsence requests, AskMission requests, DayMam, DayMor, Mission and MORKHASI.
                if (CheckDublicateWithAskAbsence(newVacation, year)) return myResource.GetProperty("dublicateWithAskAbsence");
                else if (CheckDublicateWithAskMission(newVacation, year)) return myResource.GetProperty("dublicateWithAskMission");
                else if (CheckDublicateWithDayMam(newVacation, year)) return myResource.GetProperty("dublicateWithDayMam");
                else if (CheckDublicateWithDayMor(newVacation, year)) return myResource.GetProperty("dublicateWithDayMor");
                else if (CheckDublicateWithMission(newVacation, year)) return myResource.GetProperty("dublicateWithMission");
                else if (CheckDublicateWithMorakhsi(newVacation, year)) return myResource.GetProperty("dublicateWithMorakhasi");
                #endregion


                string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                string descript = string.Empty;
                if (!string.IsNullOrEmpty(newVacation.Description))
                {
   	                // A 100-character description is cut to its first 59 characters for DESCRIPT.
   	                if(newVacation.Description.Length>59)
	                {
		                descript=newVacation.Description.Substring(0,59);
	                }
	                else 
	                {
		                descript=newVacation.Description;
	                }
                }

                // SCOPE_IDENTITY returns the new row's identity in the same batch. approvedBy
                // starts out as the requester's perno.
                string SqlTxt = string.Format(@"INSERT INTO {0}..AskAbsence ( PERNO, BEGINDATE, BEGINTIME, ENDTIME, ENDDATE, TYPE, 
                    isDaily, RECDATE, userDescription, status, lastChangeDate,DESCRIPT,approvedBy, IsTransfer) 
                    VALUES  (@perno,@beginDate,@beginTime, @endTime,@endDate,@type,@isDaily,@recDate,@userDescription,@status,@lastChangeDate,@descript,@perno,@isTransfer); 
                    SELECT SCOPE_IDENTITY()", dbyearname);

                // VacationParameters supplies perno and the begin and end dates and times; the
                // remaining values are added here, with null strings sent as empty.
                var valueParams = VacationParameters(newVacation).Concat(new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "type", Value = (object)newVacation.VacationType ?? string.Empty },
                        new SqlParameter { ParameterName = "isDaily", Value = (object)newVacation.IsDaily ?? string.Empty },
                        new SqlParameter { ParameterName = "recDate", Value = (object)newVacation.RequestDate ?? string.Empty },
                        new SqlParameter { ParameterName = "status", Value = newVacation.Status },
                        new SqlParameter { ParameterName = "lastChangeDate", Value = (object)newVacation.LastChangeDate ?? string.Empty },
                        new SqlParameter { ParameterName = "isTransfer", Value = (object)newVacation.IsTransfer ?? string.Empty },
                    });

                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "userDescription", Value = (object)newVacation.Description ?? string.Empty },
						new SqlParameter { ParameterName = "descript", Value = descript },
					};

                // The identity returned by the insert is logged as the page, with the arguments
                // "0" and 1.
                DataBase.LogPages(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(SqlTxt, param.Concat(valueParams).ToArray()), newVacation.Perno, "0", year,1);

                // For daily requests only, reserves in the range are cancelled, using full dates
                // built as year/BeginDate and year/EndDate.
                if (newVacation.IsDaily == "1")
                    CancelReserveInRange(newVacation.Perno, year + "/" + newVacation.BeginDate, year + "/" + newVacation.EndDate);

                return myResource.GetProperty("requestRegister");
            }
        }

        /// <summary>
        /// Runs the same check chain as AddVacation against an edited request and then updates its
        /// AskAbsence row by Pageno. A user who is not a web admin puts the row back to status 4;
        /// an admin leaves the status as it is. Returns "1" when a row changed, and the
        /// deletedRequest resource when none did, as when no row has that page number.
        /// </summary>
        public static string UpdateVacation(Vacation newVacation, string year,string perno,IResource myResource)
        {
            
            WebSetting webSetting = WebSetting.ReadWebKartSetting();
            string message = string.Empty;

            // As in AddVacation, the balance check applies only to ordinary types with MaxVacation
            // set.
            if (BrirariaDbConnection.BrirariaExecuteScalarWithParameters(string.Format("Select IsOrdinary From {0}..MorType Where (Code = @code)", Dbname), new SqlParameter[] { new SqlParameter { ParameterName = "code", Value = (object)newVacation.VacationType ?? string.Empty } }) == "1")
            if (!string.IsNullOrEmpty(webSetting.MaxVacation) && !CanAddVacationOnNegetiveRest(newVacation, year, webSetting.MaxVacation,out message))
            {
                if (message == string.Empty)
                    return myResource.GetProperty("HasLimitationOnVacation");
                return message; 
            }
            if (webSetting.CanNotAddMorInHoliday.Equals("1") && CheckVacationInHoliday(newVacation, year)) return myResource.GetProperty("CanNotAddVacationInHoliday");
            else if (webSetting.CanNotAddMorAfterHoliday.Equals("1") && CheckVacationAfterHoliday(newVacation, year)) return myResource.GetProperty("CanNotAddVacationAfterHoliday");
            else if (newVacation.IsDaily.Equals("0") && Vacation.MorThanMaxmimumLimit(newVacation, webSetting.MaxMorInDay, year,false,webSetting.LimitForOrdinaryVacation)) return myResource.GetProperty("MaxmimumLimitationOfVacation") + webSetting.MaxMorInDay + "دقیقه باشد";
            else if (newVacation.IsDaily.Equals("0") && Vacation.MorThanMaxmimumLimit(newVacation, webSetting.MaxMorInPeriod, year, true, webSetting.LimitForOrdinaryVacation)) return myResource.GetProperty("MaxmimumLimitationOfVacationOnPeriod") + BrirariaUtility.ConvertMinuteToHour(webSetting.MaxMorInPeriod) + "ساعت باشد";
            else
            {
                // Same count-limit rule as in AddVacation: a VacationCount of "0" never blocks
                // saving.
                if (newVacation.IsDaily.Equals("0") && VacationCountMaxmimumLimit(newVacation, webSetting.VacationCount, year, webSetting))
                {
                    if (webSetting.VacationCount != "0")
                        return string.Format("{0}{1}باشد", myResource.GetProperty("MaxmimumLimitationOfVacationCountOnPeriod"), webSetting.VacationCount);
                }

                #region "مرخصی اول و آخر وقت"

                if (InBeginTimeVacationLimit(newVacation, webSetting))
                {
                    var maxBeginTimeCount = string.IsNullOrEmpty(webSetting.BeginTimeVacationCount)
                            ? 0
                            : int.Parse(webSetting.BeginTimeVacationCount);

                    // The count message here is worded differently from AddVacation's and is also
                    // fixed Persian text.
                    if (webSetting.InBeginTimeVacation == "1" && maxBeginTimeCount > 0)
                        return string.Format(" تعداد مرخصی های اول وقت در ماه/دوره نمی تئاند بیشتر از {0} باشد", maxBeginTimeCount);

                    if (webSetting.InBeginTimeVacation == "1" && !string.IsNullOrEmpty(webSetting.TeloranceForBeginTimeVacation))
                        return "امکان ثبت مرخصی ساعتی اول وقت وجود ندارد";
                }

                #endregion

                #region "بررسی تداخل مرخصی با درخواست ها و مرخصی ها"
                // The same six overlap checks as in AddVacation. The request's own Pageno lets
                // CheckDublicateWithAskAbsence leave the stored copy of this request out.
                if (CheckDublicateWithAskAbsence(newVacation, year)) return myResource.GetProperty("dublicateWithAskAbsence");
                    else if (CheckDublicateWithAskMission(newVacation, year)) return myResource.GetProperty("dublicateWithAskMission");
                    else if (CheckDublicateWithDayMam(newVacation, year)) return myResource.GetProperty("dublicateWithDayMam");
                    else if (CheckDublicateWithDayMor(newVacation, year)) return myResource.GetProperty("dublicateWithDayMor");
                    else if (CheckDublicateWithMission(newVacation, year)) return myResource.GetProperty("dublicateWithMission");
                    else if (CheckDublicateWithMorakhsi(newVacation, year)) return myResource.GetProperty("dublicateWithMorakhasi");
                    #endregion
                
                
                string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                
                string descript = string.Empty;
                if (!string.IsNullOrEmpty(newVacation.Description))
                {
   	                if(newVacation.Description.Length>59)
	                {
		                descript=newVacation.Description.Substring(0,59);
	                }
	                else 
	                {
		                descript=newVacation.Description;
	                }
                }

                StringBuilder sqlTxt = new StringBuilder();

                // The SET list omits PERNO, RECDATE, approvedBy and IsTransfer, so those keep
                // their stored values.
                sqlTxt.Append("UPDATE " + dbyearname + "..AskAbsence set BEGINDATE=@beginDate, BEGINTIME=@beginTime, ENDTIME=@endTime, ENDDATE=@endDate, TYPE=@type, isDaily=@isDaily, userDescription=@userDescription,DESCRIPT=@descript, lastChangeDate=@lastChangeDate ");
                // isWebKartAdmin(perno) is compared with true. For anyone else, Status = 4 is
                // added to the SET list.
                if (!Personels.isWebKartAdmin(perno).Equals(true))
                    sqlTxt.Append(" , Status = 4 ");
                
                // @@rowcount is read right after the UPDATE in the same batch, so the scalar
                // result is the number of changed rows.
                sqlTxt.Append(" Where PageNo=@pageNo SELECT @@rowcount AS 'RowsChanged'");

                var valueParams = VacationParameters(newVacation).Concat(new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "type", Value = (object)newVacation.VacationType ?? string.Empty },
                        new SqlParameter { ParameterName = "isDaily", Value = (object)newVacation.IsDaily ?? string.Empty },
                        new SqlParameter { ParameterName = "lastChangeDate", Value = (object)newVacation.LastChangeDate ?? string.Empty },
                        new SqlParameter { ParameterName = "pageNo", Value = (object)newVacation.Pageno ?? string.Empty },
                    });

                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "userDescription", Value = (object)newVacation.Description ?? string.Empty },
						new SqlParameter { ParameterName = "descript", Value = descript },
					};
                
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlTxt.ToString(), param.Concat(valueParams).ToArray()).Equals("0"))
                {
                    // Logged with action "3". An admin's edit is recorded under "-1" instead of
                    // the owner's perno.
                    DataBase.LogPages(newVacation.Pageno, !Personels.isWebKartAdmin(perno) ? newVacation.Perno : "-1", "3", year,1);

                    // As in AddVacation, a daily request cancels reserves over its date range.
                    if (newVacation.IsDaily == "1")
                        CancelReserveInRange(newVacation.Perno, year + "/" + newVacation.BeginDate, year + "/" + newVacation.EndDate);

                    return "1";
                }
                else return myResource.GetProperty("deletedRequest");
            }
        }

        /// <summary>
        /// Calls sp_DeletePersonReserveWithDate on the separate WinRest connection with an empty
        /// meal code. Any exception is swallowed and reported as false. AddVacation and
        /// UpdateVacation do not check the result.
        /// </summary>
        public static bool CancelReserveInRange(string perno, string beginDate, string endDate)
        {
            bool done;

            try
            {
                // The using blocks close the command and the connection even when ExecuteNonQuery
                // throws.
                using (SqlConnection connection = new SqlConnection(BrirariaDbConnection.CreatedConnectionStingForWinRest().WinRestConnectionString))
                {
                    using (SqlCommand sqlComm = new SqlCommand("sp_DeletePersonReserveWithDate", connection))
                    {
                        sqlComm.CommandType = CommandType.StoredProcedure;
                        sqlComm.Parameters.Add("@perno", SqlDbType.VarChar).Value = perno;
                        sqlComm.Parameters.Add("@beginDate", SqlDbType.VarChar).Value = beginDate;
                        sqlComm.Parameters.Add("@endDate", SqlDbType.VarChar).Value = endDate;
                        sqlComm.Parameters.Add("@mealCode", SqlDbType.VarChar).Value = string.Empty;

                        connection.Open();
                        sqlComm.ExecuteNonQuery();
                    }
                }

                done = true;
            }
            catch
            {
                done = false;
            }

            return done;
        }


        /// <summary>
        /// True when MorType has a row with this code whose ISDAILY equals isDaily, so it checks a
        /// code and kind pair rather than the code alone.
        /// </summary>
        public static bool IsValidVacationType(int code, int isDaily)
        {
            StringBuilder sqlTxt = new StringBuilder();

            sqlTxt.Append("SELECT COUNT(*) ");
            sqlTxt.Append("FROM " + Dbname + "..MorType ");
            sqlTxt.Append("WHERE ISDAILY = " + isDaily.ToString() + " AND CODE = " + code.ToString());

            return (Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sqlTxt.ToString())) == 0 ? false : true);
        }

        /// <summary>
        /// Decides whether the new hourly request, together with other hourly requests in the same
        /// window, exceeds maxMorMinute minutes after overlap is subtracted. The window is the
        /// person's period when inPeriod is true and the working day from the calendar otherwise.
        /// An empty limit never trips it, and neither does a non-ordinary type when the limit
        /// covers ordinary types only.
        /// </summary>
        private static bool MorThanMaxmimumLimit(Vacation newVacation, string maxMorMinute, string year,bool inPeriod,string forOrdinaryVacation)
        {
            if (string.IsNullOrEmpty(maxMorMinute)) return false;

            int askVacationCount = 0;
            int interopTime = 0;
            // LimitForOrdinaryVacation "1" makes the limit apply to ordinary types only, both for
            // the new request and for the rows counted.
            bool inLimitOrdinaryVacation = forOrdinaryVacation == "1";

            if (inLimitOrdinaryVacation && !IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType))) return false;

            // Minutes that GetInteropInRequest reports as overlapping other records are subtracted
            // from the request's length.
            interopTime += Request.GetInteropInRequest(newVacation.BeginDate, newVacation.BeginTime, newVacation.EndDate,
                            newVacation.EndTime, year, newVacation.Perno, newVacation.IsDaily);

            askVacationCount = Request.CalcHourlyRequestLenght(newVacation.BeginDate, newVacation.EndDate,
                            newVacation.BeginTime, newVacation.EndTime, year, newVacation.IsDaily == "1", newVacation.Perno);

            // A request with no net minutes never trips the limit, and one that exceeds the limit
            // on its own trips it without loading anything else. With a 120 limit, a 90-minute
            // request plus 60 minutes of other requests gives 150 > 120.
            if ((askVacationCount - interopTime) == 0) return false;
            
            else if ((askVacationCount - interopTime) > int.Parse(maxMorMinute)) return true;

            else
            {
                DataSet personVacation = null;
                
                if (inPeriod)
                {
                    // FindPeriodBeginAndEndDateByDate works from RealBegiDate, so RealBegiDate
                    // must be a full date. dateList[0] and dateList[1] are the period bounds.
                    List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);
                    personVacation = PersonVacationList(newVacation.Perno, dateList[0], dateList[1], "", string.Empty, false);
                }
                else
                {
                    // For the daily window, the calendar row for the begin date and time gives the
                    // shift bounds.
                    DataSet monthData = Personels.GetCalenderForPersonByDate(newVacation.BeginDate, newVacation.BeginTime, year, newVacation.Perno);
                    if (monthData != null && monthData.Tables.Count > 0 && monthData.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = monthData.Tables[0].Rows[0];
                        // Empty fields stay empty, and dates get the year prefix that
                        // PersonVacationList expects.
                        string dBeginDate = row["DBeginDate"] == null || row["DBeginDate"].ToString()==string.Empty ? string.Empty : string.Format("{0}/{1}",year,row["DBeginDate"].ToString());
                        string endTime = row["EndTime"] == null || row["EndTime"].ToString()==string.Empty ? string.Empty : row["EndTime"].ToString();
                        string dBeginTime = row["DBeginTime"] == null || row["DBeginTime"].ToString()==string.Empty ? string.Empty : row["DBeginTime"].ToString();
                        string dEndDate = row["DEndDate"] == null || row["DEndDate"].ToString()==string.Empty ? string.Empty : string.Format("{0}/{1}", year, row["DEndDate"].ToString());
                        string dEndTime = row["DEndTime"] == null || row["DEndTime"].ToString()==string.Empty ? string.Empty : row["DEndTime"].ToString();

                        // All five fields must be present; otherwise personVacation stays null and
                        // only the new request is counted.
                        if (!string.IsNullOrEmpty(dBeginDate) && !string.IsNullOrEmpty(dBeginTime) && !string.IsNullOrEmpty(dEndDate)
                            && !string.IsNullOrEmpty(dEndTime) && !string.IsNullOrEmpty(endTime))
                        {
                            // maxLimit true narrows the list to requests that begin between bounds
                            // built from dBeginDate and the calendar endTime.
                            personVacation = PersonVacationList(newVacation.Perno, dBeginDate, dEndDate, "", endTime, true);
                        }
                    }
                }

                if (personVacation != null)
                {
                    for (int i = 0; i < personVacation.Tables[0].Rows.Count; i++)
                    {
                        // Skips rows with status 1, daily types, the request being edited and,
                        // under the ordinary-only rule, non-ordinary types.
                        if (personVacation.Tables[0].Rows[i]["status"].ToString().Trim().Equals("1") == false
                            && IsDailyVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString())) == false)
                            if (newVacation.Pageno == null || !newVacation.Pageno.Trim().Equals(
                                BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["pageNo"].ToString().Trim())))
                                if (!(inLimitOrdinaryVacation && !IsOrdinaryVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString()))))
                                {
                                    // List dates arrive as year/MM/dd with converted digits.
                                    // Substring(5, 5) and ConevertFarsiNumberToLatin restore the
                                    // MM/dd form the Request helpers take.
                                    askVacationCount += Request.CalcHourlyRequestLenght(BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["beginDate"].ToString().Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["endDate"].ToString().Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["beginTime"].ToString()),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["endTime"].ToString()),
                                            year, personVacation.Tables[0].Rows[i]["IsDaily"].ToString() == "1", newVacation.Perno);

                                    interopTime += Request.GetInteropInRequest(BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["beginDate"].ToString().Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["beginTime"].ToString()),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["endDate"].ToString().Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["endTime"].ToString()),
                                            personVacation.Tables[0].Rows[i]["Year"].ToString(),
                                            newVacation.Perno, personVacation.Tables[0].Rows[i]["IsDaily"].ToString());
                                }
                    }
                }

                // The new request's minutes plus the other rows' minutes, minus all overlap,
                // compared with the limit.
                return ((askVacationCount - interopTime) > int.Parse(maxMorMinute));
            }
        }

        /// <summary>
        /// A variant of the count limit that counts the new request only when it passes the
        /// first-time rules. It counts always when CheckBeginTimeVacationForNextDays is false, and
        /// otherwise only when RealBegiDate is not after today. With CheckIoForFirstTimeVacation
        /// "1", it counts only when IoInfo.HasIo finds no record at the begin time. Existing rows
        /// are counted under the same IO rule.
        /// </summary>
        private static bool VacationCountMaxmimumLimitx(Vacation newVacation, string maxVacationCount, string year,WebSetting setting)
        {
            int vacationCount = 0;

            bool inLimitOrdinaryVacation = setting.LimitForOrdinaryVacation == "1";

            if (inLimitOrdinaryVacation && !IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType))) return false;

            if (string.IsNullOrEmpty(maxVacationCount))
            {
                return false;
            }

            // The period bounds come from RealBegiDate, as in the other limit checks.
            List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);
            DataSet personVacation = null;
                personVacation = PersonVacationList(newVacation.Perno, dateList[0], dateList[1], "", string.Empty, false);


            if ((inLimitOrdinaryVacation && IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType))) || (inLimitOrdinaryVacation == false))
            {
                if (setting.CheckBeginTimeVacationForNextDays == false)
                {
                    if (setting.CheckIoForFirstTimeVacation != "1")
                    {
                        vacationCount++;
                    }
                    else
                    {
                        if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime))
                        {
                            vacationCount++;
                        }
                    }
                }
                else if (string.Compare(newVacation.RealBegiDate, BrirariaUtility.TodayDate()[3].ToString(), StringComparison.Ordinal) <= 0)
                {
                    if (setting.CheckIoForFirstTimeVacation != "1")
                    {
                        vacationCount++;
                    }
                    else
                    {
                        if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime))
                        {
                            vacationCount++;
                        }
                    }
                }
            }

            // When the new request itself is not counted, the limit cannot trip.
            if (vacationCount == 0)
            {
                return false;
            }

            if (personVacation != null)
            {
                for (int i = 0; i < personVacation.Tables[0].Rows.Count; i++)
                {
                    if (personVacation.Tables[0].Rows[i]["status"].ToString().Trim().Equals("1") == false
                        && IsDailyVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString())) == false)
                        if (newVacation.Pageno == null || !newVacation.Pageno.Trim().Equals(
                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["pageNo"].ToString().Trim())))
                            if (!(inLimitOrdinaryVacation && !IsOrdinaryVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString()))))
                            {
                                if (setting.CheckIoForFirstTimeVacation != "1")
                                {
                                    vacationCount++;
                                }
                                else
                                {
                                    if (!IoInfo.HasIo(newVacation.Perno,
                                        BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["BeginDate"].ToString()),
                                        BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["BeginTime"].ToString())))
                                    {
                                        vacationCount++;
                                    }
                                }
                            }
                }
            }

            return (vacationCount > 0 && vacationCount > int.Parse(maxVacationCount));
        }
        /// <summary>
        /// Counts hourly requests in the person's period, the new one included, and reports whether
        /// the count exceeds maxVacationCount. With a maximum of 3 and three other qualifying
        /// requests, the count is 4 and the result is true. Daily types, non-ordinary types under
        /// the ordinary-only rule and an empty maximum all give false.
        /// </summary>
        private static bool VacationCountMaxmimumLimit(Vacation newVacation, string maxVacationCount, string year, WebSetting setting)
        {
            int vacationCount = 0;

            // int.Parse on the type requires VacationType to be numeric.
            if (IsDailyVacation(int.Parse(newVacation.VacationType))) return false;

            bool inLimitOrdinaryVacation = setting.LimitForOrdinaryVacation == "1";

            if (inLimitOrdinaryVacation && !IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType))) return false;

            if (string.IsNullOrEmpty(maxVacationCount))
            {
                return false;
            }

            List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);
            DataSet personVacation = null;
            personVacation = PersonVacationList(newVacation.Perno, dateList[0], dateList[1], "", string.Empty, false);


            // After the early return above, this condition always holds, so the new request always
            // adds one.
            if ((inLimitOrdinaryVacation && IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType))) || (inLimitOrdinaryVacation == false))
            {
                vacationCount++;
            }

            if (personVacation != null)
            {
                for (int i = 0; i < personVacation.Tables[0].Rows.Count; i++)
                {
                    // Existing rows qualify by the same tests as in MorThanMaxmimumLimit: not
                    // status 1, not a daily type, not this page, and ordinary when that rule is
                    // on.
                    if (personVacation.Tables[0].Rows[i]["status"].ToString().Trim().Equals("1") == false
                        && IsDailyVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString())) == false)
                        if (newVacation.Pageno == null || !newVacation.Pageno.Trim().Equals(
                            BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[i]["pageNo"].ToString().Trim())))
                            if (!(inLimitOrdinaryVacation && !IsOrdinaryVacation(int.Parse(personVacation.Tables[0].Rows[i]["TYPE"].ToString()))))
                            {
                                vacationCount++;
                            }
                }
            }

            return (vacationCount > 0 && vacationCount > int.Parse(maxVacationCount));
        }

        /// <summary>
        /// A simpler form of the begin-of-day test. It only answers whether the new request itself
        /// counts as a begin-of-day leave, without looking at other requests.
        /// </summary>
        private static bool InBeginTimeVacationLimitx(Vacation newVacation, WebSetting setting)
        {
            bool inLimitOrdinaryVacation = setting.LimitForOrdinaryVacation == "1";

            List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);

            if (setting.InBeginTimeVacation == "1" && !string.IsNullOrEmpty(setting.TeloranceForBeginTimeVacation))
            {
                bool isBeginTime = CheckInBeginTimeVacation(newVacation, setting);

                if (isBeginTime)
                {
                    if ((inLimitOrdinaryVacation && IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType)))
                        || (inLimitOrdinaryVacation == false))
                    {
                        if (setting.CheckBeginTimeVacationForNextDays == false)
                        {
                            if (setting.CheckIoForFirstTimeVacation != "1")
                            { 
                                return true; 
                            }
                            if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime)) { return true; }
                        }
                        else if (string.Compare(newVacation.RealBegiDate, BrirariaUtility.TodayDate()[3].ToString(),StringComparison.Ordinal) <= 0)
                        {
                            if (setting.CheckIoForFirstTimeVacation != "1")
                            { 
                                return true; 
                            }
                            if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime)) { return true; }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Counts begin-of-day hourly requests in the person's period, the new one first, and
        /// reports whether the count exceeds BeginTimeVacationCount. The feature is active only
        /// when InBeginTimeVacation is "1" and a tolerance is set; otherwise the count stays 0.
        /// With a maximum of 0, the new request alone makes the result true.
        /// </summary>
        private static bool InBeginTimeVacationLimit(Vacation newVacation, WebSetting setting)
        {
            if (IsDailyVacation(int.Parse(newVacation.VacationType))) return false;

            bool inLimitOrdinaryVacation = setting.LimitForOrdinaryVacation == "1";

            int vacationCount = 0;

            // An empty BeginTimeVacationCount means 0, so a single begin-of-day request already
            // exceeds it.
            int maxCount = string.IsNullOrEmpty(setting.BeginTimeVacationCount)
                             ? 0
                             : int.Parse(setting.BeginTimeVacationCount);

            if (setting.InBeginTimeVacation == "1" && !string.IsNullOrEmpty(setting.TeloranceForBeginTimeVacation))
            {
                bool isBegin1Time = CheckInBeginTimeVacation(newVacation, setting);
                if (isBegin1Time)
                {
                    if ((inLimitOrdinaryVacation && IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType)))
                        || (inLimitOrdinaryVacation == false))
                    {
	                    // The new request counts when the next-days option is off, or when it
	                    // begins today or earlier. With the IO option on, it counts only when
	                    // IoInfo.HasIo finds no record.
	                    if (setting.CheckBeginTimeVacationForNextDays == false)
		                {
		                    if (setting.CheckIoForFirstTimeVacation != "1")
		                    {
		                        vacationCount++;
		                    }
		                    else
		                    {
		                        if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime))
		                        {
		                            vacationCount++;
		                        }
		                    }
		                }
		                else if (string.Compare(newVacation.RealBegiDate, BrirariaUtility.TodayDate()[3].ToString(), StringComparison.Ordinal) <= 0)
		                {
		                    if (setting.CheckIoForFirstTimeVacation != "1")
		                    {
		                        vacationCount++;
		                    }
		                    else
		                    {
		                        if (!IoInfo.HasIo(newVacation.Perno, newVacation.RealBegiDate, newVacation.BeginTime))
		                        {
		                            vacationCount++;
		                        }
		                    }
		                }


                        // If the new request is not counted, other requests are never loaded and
                        // the result is false.
                        if (vacationCount == 0)
                        {
                            return false;
                        }

                        // With no configured maximum, one counted request is already too many.
                        if (maxCount == 0)
                        {
                            return true;
                        }
                       
                        
                        // The period's other requests are loaded only when they can change the
                        // answer.
                        List<string> dateList = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);
                        DataSet personVacation = null;
                        personVacation = PersonVacationList(newVacation.Perno, dateList[0], dateList[1], "", string.Empty, false);

                        if (personVacation.Tables.Count > 0)
                        {

                            var rows = personVacation.Tables[0].AsEnumerable().ToList();

                            // Drops the request being edited. For a new request Pageno is null, so
                            // no row is dropped.
                            rows = rows.Where(t => BrirariaUtility.ConevertFarsiNumberToLatin(t["PAGENO"].ToString().Trim()) != newVacation.Pageno)
                                .ToList();
                    
                            foreach (var row in rows)
                            {
                                // Each row is rebuilt as a Vacation so CheckInBeginTimeVacation
                                // can test it the same way. Dates lose the year prefix and digits
                                // are converted back.
                                var tmpVacation = new Vacation
                                {
                                    Perno = newVacation.Perno,
                                    BeginDate = BrirariaUtility.ConevertFarsiNumberToLatin(row["BEGINDATE"].ToString().Substring(5, 5)),
                                    BeginTime = BrirariaUtility.ConevertFarsiNumberToLatin(row["BEGINTIME"].ToString()),
                                    EndDate = BrirariaUtility.ConevertFarsiNumberToLatin(row["ENDDATE"].ToString().Substring(5, 5)),
                                    EndTime = BrirariaUtility.ConevertFarsiNumberToLatin(row["ENDTIME"].ToString()),
                                    RealBegiDate = BrirariaUtility.ConevertFarsiNumberToLatin(row["BEGINDATE"].ToString()),
                                    VacationType = BrirariaUtility.ConevertFarsiNumberToLatin(row["Type"].ToString())
                                };

                                if (!IsDailyVacation(int.Parse(tmpVacation.VacationType)))
                                { 
                                    // This ordinary test reads newVacation's type, so it gives the
                                    // same answer for every row.
                                    if ((inLimitOrdinaryVacation && IsOrdinaryVacation(Convert.ToInt32(newVacation.VacationType)))
                                        || (inLimitOrdinaryVacation == false))
                                    {
                                        isBegin1Time = CheckInBeginTimeVacation(tmpVacation, setting);
                                        if (isBegin1Time)
                                        {
                                            // Under the IO option, an earlier request counts only
                                            // when no IO record exists at its own begin date and
                                            // time.
                                            if (setting.CheckIoForFirstTimeVacation != "1")
		                                    {
		                                        vacationCount++;
		                                    }
		                                    else
		                                    {
		                                        if (!IoInfo.HasIo(tmpVacation.Perno, tmpVacation.RealBegiDate, tmpVacation.BeginTime))
		                                        {
		                                            vacationCount++;
		                                        }
		                                    }
		                                }

                                   }
                                }
                            } 
                        }
                    } 

                }
            }

            // Example: with a maximum of 2, the new request plus two earlier begin-of-day requests
            // gives 3 > 2, so the result is true.
            return (vacationCount > maxCount);
        }

        /// <summary>
        /// Compares the request with the person's expected start time for BeginDate plus
        /// TeloranceForBeginTimeVacation minutes. It is a begin-of-day leave when its end falls in
        /// that window, or it starts at or before the start and ends by the window's end. With
        /// CheckBeginVacationConflict on, starting inside the window or spanning past it also
        /// counts. Start 07:30 with tolerance 30 gives 450 to 480, so a 07:00 to 08:00 request
        /// matches.
        /// </summary>
        private static bool CheckInBeginTimeVacation(Vacation newVacation, WebSetting setting)
        {
            // The expected start is a time text that ConvertHourMinToMin turns into minutes, like
            // the request's own times.
            string expectedBeginTime = Personels.GetBeginTime(newVacation.Perno, newVacation.BeginDate);
            int expectedBeginTimeMinute = BrirariaUtility.ConvertHourMinToMin(expectedBeginTime);
            int vacationBegeinTimeMinute = BrirariaUtility.ConvertHourMinToMin(newVacation.BeginTime);
            int vacationEndTimeMinute = BrirariaUtility.ConvertHourMinToMin(newVacation.EndTime);
            // Convert.ToInt32 requires a numeric tolerance. InBeginTimeVacationLimit checks it for
            // empty before calling here.
            int telorance = Convert.ToInt32(setting.TeloranceForBeginTimeVacation);

            if ((vacationBegeinTimeMinute >= expectedBeginTimeMinute && vacationBegeinTimeMinute <= (expectedBeginTimeMinute + telorance) && setting.CheckBeginVacationConflict)
                || (vacationEndTimeMinute >= expectedBeginTimeMinute && vacationEndTimeMinute <= (expectedBeginTimeMinute + telorance))
                || (vacationBegeinTimeMinute <= expectedBeginTimeMinute && vacationEndTimeMinute <= (expectedBeginTimeMinute + telorance))
                || (vacationBegeinTimeMinute <= expectedBeginTimeMinute && vacationEndTimeMinute >= (expectedBeginTimeMinute + telorance) && setting.CheckBeginVacationConflict))
            {
                return true;
            }
            return false;
        }
        

        /// <summary>
        /// Applies to daily requests that DayWork.IsBetweenHoliday reports. It finds the last
        /// working calendar day before the request and the first one after it. It then counts
        /// DayMor rows, and daily AskAbsence requests with status other than 1, that end on that
        /// earlier day or begin on that later one. A day right next to the request does not count,
        /// so a count above zero means another leave sits across holidays from this one.
        /// </summary>
        private static bool CheckVacationAfterHoliday(Vacation newVacation, string year)
        {
            // Hourly requests are never blocked by this rule.
            if (newVacation.IsDaily.Equals("0")) return false;
            if (!DayWork.IsBetweenHoliday(newVacation.Perno, newVacation.BeginDate, newVacation.EndDate, year)) return false;

            // tmpBeginDate and tmpEndDate are the days just before and just after the request, as
            // MM/dd. They are found by converting with ConvertShamsiToMiladi, moving one day and
            // converting back.
            string tmpBeginDate = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(year + "/" + newVacation.BeginDate).AddDays(-1))[0].ToString().Substring(5, 5);
            string tmpEndDate = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(year + "/" + newVacation.EndDate).AddDays(1))[0].ToString().Substring(5, 5);

            string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder tsql = new StringBuilder();
            // WorkGrp has no database prefix here, so it is read from the connection's default
            // database.
            tsql.Append(" Select Max(CI.DBeginDate) From " + dbyearname + "..PrjRule PJ      Left Outer Join WorkGrp WG On PJ.WorkGroup = WG.Code   " );
            tsql.Append(" Left Outer Join " + dbyearname + "..CalItem CI On WG.CalCode = CI.CalCode ");
            tsql.Append(" Where PJ.PerNo = '" + newVacation.Perno + "' And PJ.BeginDate <= '" + newVacation.BeginDate + "' And PJ.EndDate >= '" + newVacation.BeginDate + "' ");
            tsql.Append(" And CI.DBeginDate < '" + newVacation.BeginDate + "'     ");
            tsql.Append(" And CI.Holiday = 0 ");
            // tmpBeginDate1 is the latest working calendar day before BeginDate under the rule in
            // force on BeginDate; tmpEndDate1 is its counterpart after EndDate.
            string tmpBeginDate1 = BrirariaDbConnection.BrirariaExecuteScalar(tsql.ToString());


            StringBuilder tsql1 = new StringBuilder();
            tsql1.Append(" Select Min(C.DBeginDate) From " + dbyearname + "..PrjRule PR Left Outer Join WorkGrp WP On PR.WorkGroup = WP.Code "); 
            tsql1.Append(" Left Outer Join " + dbyearname + "..CalItem C On WP.CalCode = C.CalCode ");
            tsql1.Append(" Where PR.PerNo = '" + newVacation.Perno + "' And PR.BeginDate <= '" + newVacation.EndDate + "' And PR.EndDate >= '" + newVacation.EndDate + "' ");
            tsql1.Append(" And C.DBeginDate > '" + newVacation.EndDate + "'     ");
            tsql1.Append(" And C.Holiday = 0 ");
            string tmpEndDate1 = BrirariaDbConnection.BrirariaExecuteScalar(tsql1.ToString());
            

            // tsql2 is a shared tail made of the MorType join and the WHERE clause. It is appended
            // after each FROM below.
            StringBuilder tsql2 = new StringBuilder();
            tsql2.Append(" Left Outer Join MorType MT On MT.Code = DM.Type    ");
            tsql2.Append(" Where PerNo = '" + newVacation.Perno + "'");
            // If the last working day is the day just before the request, no holiday lies between
            // them, and that match is excluded.
            tsql2.Append(" And ( ( EndDate ='" + tmpBeginDate1 + "' AND '" + tmpBeginDate1 + "' <> '" + tmpBeginDate + "')");
            tsql2.Append(" Or (BeginDate ='" + tmpEndDate1 + "' AND '" + tmpEndDate1 + "' <> '" + tmpEndDate + "'))");

            StringBuilder tsql3 = new StringBuilder();
            tsql3.Append(" Select Count(*) from ( ");
            tsql3.Append(" Select Dm.PageNo ");
            tsql3.Append(" From " + dbyearname + "..DayMor DM     ");
            tsql3.Append(tsql2);
            tsql3.Append(" Union ");
            tsql3.Append(" Select Dm.PageNo ");
            tsql3.Append(" From " + dbyearname + "..AskAbsence DM     ");
            tsql3.Append(tsql2);
            // The AskAbsence half also requires a daily row with status other than 1; the DayMor
            // half has no such filter.
            tsql3.Append(" And DM.status <> 1 And Dm.isDaily = 1 ");
            tsql3.Append(" ) A ");
            string requestCount = BrirariaDbConnection.BrirariaExecuteScalar(tsql3.ToString());

            // int.Parse reads the COUNT result, which is always present.
            return (int.Parse(requestCount) > 0);
        }

        /// <summary>
        /// True when the person's calendar, through a PrjRule covering the begin or the end date,
        /// has a holiday item (Holiday not 0) whose range covers the begin date or the end date.
        /// </summary>
        private static bool CheckVacationInHoliday(Vacation newVacation, string year)
        {
            string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqls = new StringBuilder();
            sqls.Append(" Select Count(CI.CalCode) from " + dbyearname + "..CalItem CI ");
            sqls.Append(" Inner Join Calendar C On C.Code = CI.CalCode Inner Join WorkGrp WG On WG.CalCode = CI.CalCode");
            sqls.Append(" Inner Join " + dbyearname + "..PrjRule PR On PR.WorkGroup = WG.Code");
            sqls.Append(" Where PR.Perno = @perno and ");
            sqls.Append(" ((PR.BeginDate  <= @beginDate And PR.EndDate >= @beginDate) OR (PR.BeginDate  <= @endDate and PR.EndDate >= @endDate)) ");
            sqls.Append(" and");
            sqls.Append(" ((CI.BBeginDate <= @beginDate And CI.BEndDate >= @beginDate And CI.Holiday <> 0) OR (CI.BBeginDate <= @endDate And CI.BEndDate >= @endDate And CI.Holiday <> 0))");
            // The query uses only perno and the two dates from VacationParameters.
            string holiday = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqls.ToString(), VacationParameters(newVacation));

            return (int.Parse(holiday) > 0);
        }

        /// <summary>
        /// Lists the types marked IsApprove = 1 in MorTypeApprove, with their names and ISDAILY
        /// from MorType.
        /// </summary>
        public static DataSet WebVacationTypeList()
        {
            DataSet getVacationTypeNamesDb = BrirariaDbConnection.BrirariaExecuteReader("SELECT     MorType.NAME AS NAME, MorTypeApprove.CODE AS CODE, MorType.ISDAILY AS ISDAILY\r\n\t                            FROM         MorTypeApprove INNER JOIN\r\n\t                            MorType ON MorTypeApprove.CODE = MorType.CODE\r\n\t                            WHERE     (MorTypeApprove.IsApprove = 1)");
            return getVacationTypeNamesDb;
        }

        public static DataSet AllVacationTypeList()
        {
            DataSet getVacationTypeNamesDb = BrirariaDbConnection.BrirariaExecuteReader("SELECT     MorType.NAME AS NAME, MorType.CODE AS CODE\r\n\t                            FROM         MorType ");
            return getVacationTypeNamesDb;
        }

        /// <summary>
        /// Deletes every MorTypeApprove row. AddApproveVacation then adds rows one code at a time.
        /// </summary>
        public static void TruncateApprovedVacation()
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append(" delete MorTypeApprove ");

            BrirariaDbConnection.BrirariaExecuteNonQuery(strQuery.ToString());
        }

        public static void AddApproveVacation(string code)
        {
            StringBuilder strQuery = new StringBuilder();
            // code goes into the statement as text, so it must be a numeric literal.
            strQuery.Append(" insert into MorTypeApprove (CODE,IsApprove) values (" + code + ",1) ");

            BrirariaDbConnection.BrirariaExecuteNonQuery(strQuery.ToString());
        }

        /// <summary>
        /// Reads ISDAILY for the code from MorType in the default database. Any result other than
        /// "1", a missing code included, gives false.
        /// </summary>
        public static bool IsDailyVacation(int vacationCode)
        {
            string SQLQ = "SELECT  "
                        + "ISDAILY "
                        + "FROM  "
                        + "MorType "
                        + "WHERE (CODE = " + vacationCode.ToString() + ")";

            return BrirariaDbConnection.BrirariaExecuteScalar(SQLQ) == "1";
        }

        /// <summary>
        /// Same lookup on ISORDINARY. Several limits use it to decide whether a request counts
        /// against the ordinary allowance.
        /// </summary>
        public static bool IsOrdinaryVacation(int vacationCode)
        {
            string SQLQ = "SELECT  "
                        + "ISORDINARY "
                        + "FROM  "
                        + "MorType "
                        + "WHERE (CODE = " + vacationCode.ToString() + ")";

            return BrirariaDbConnection.BrirariaExecuteScalar(SQLQ) == "1";
        }

        /// <summary>
        /// The unpaged form of PersonVacationListWithPaging, used by the limit and balance checks.
        /// It builds the same union of AskAbsence with, for some status filters, MORKHASI and
        /// DayMor, joined to MorType so rows also carry its columns such as isOrdinary. Afterwards
        /// BEGINDATE and ENDDATE become Year + "/" + the stored value and digits are converted.
        /// That is why callers apply Substring(5, 5) and ConevertFarsiNumberToLatin to get MM/dd
        /// back.
        /// </summary>
        public static DataSet PersonVacationList(string perno, string beginDate,
                     string endDate, string status, string endTime, bool maxLimit)
        {
            StringBuilder SqlTxt = new StringBuilder();

            string year = BrirariaDbConnection.CreatedWinkartDbYearName(!string.IsNullOrEmpty(beginDate) ? beginDate.Substring(0, 4) : "");

            // DISTINCT on * removes rows that are identical across the union and the MorType
            // columns.
            SqlTxt.Append(" select  distinct * from ( ");
            
            if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))// #### -> Begin AskAbsence
            {
                SqlTxt.Append("select CAST(PAGENO as char(50)) as PAGENO,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status,"
                    + BrirariaUtility.TodayDate()[4] + " as Year,1 DBKIND,TYPE , isDaily from ");
                SqlTxt.Append(year + "..AskAbsence WHERE perno='" + perno + "' ");
                if (!string.IsNullOrEmpty(status))
                {
                    SqlTxt.Append(" and ( " + status + " )");
                }
            }
            else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
            {
                // The same year-difference shapes as in PersonVacationListWithPaging: one database
                // for 0, and two halves split at '12/30' and '01/01' for 1.
                switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                {
                    case 0:
                        SqlTxt.Append(" select CAST(PAGENO as char(50)) as PAGENO,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + endDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from ");
                        SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..AskAbsence WHERE perno='" + perno + "'  ");
                        if (!string.IsNullOrEmpty(status))
                        {
                            SqlTxt.Append(" and ( " + status + " )");
                        }
                        SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                        break;
                    case 1:
                        SqlTxt.Append("select CAST(PAGENO as char(50)) as PAGENO,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + beginDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from ");
                        SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..AskAbsence WHERE perno='" + perno + "' ");
                        if (!string.IsNullOrEmpty(status))
                        {
                            SqlTxt.Append(" and ( " + status + " )");
                        }
                        SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='12/30') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30') )");
                        SqlTxt.Append(" UNION ");
                        SqlTxt.Append(" select CAST(PAGENO as char(50)) as PAGENO,BEGINDATE,BEGINTIME,ENDDATE,ENDTIME,RECDATE,status," + endDate.Substring(0, 4) + " as Year,1 DBKIND,TYPE , isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..AskAbsence WHERE ");
                        SqlTxt.Append(" perno='" + perno + "' ");
                        if (!string.IsNullOrEmpty(status)) SqlTxt.Append(" and ( " + status + " )");
                        SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                        break;
                }
            }//#### -> End AskAbsence

            // Callers pass "" or " 1 = 1" as status. Both pass this test, so MORKHASI and DayMor
            // rows are included in those calls.
            if (!(!(status.Trim() == "status = 10") && !string.IsNullOrEmpty(status)) || status.Trim() == "1 = 1")
            {
                SqlTxt.Append(" UNION ");
                if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate)) //#### -> Morkhasi
                {
                    SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status,"
                        + BrirariaUtility.TodayDate()[4] + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                    SqlTxt.Append(year + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                }
                else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                {
                    switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                    {
                        case 0:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                        case 1:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..MORKHASI WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='12/30') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30') )");
                            SqlTxt.Append(" UNION ");
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, RECDATE, 10 as status," + endDate.Substring(0, 4) + " as Year,2 DBKIND,TYPE, 0 as isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..MORKHASI WHERE ");
                            SqlTxt.Append(" perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                    }
                }//#### -> End Morkhasi

                SqlTxt.Append(" UNION ");

                if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate)) //#### -> Daymor
                {
                    SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status,"
                        + BrirariaUtility.TodayDate()[4] + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                    SqlTxt.Append(year + "..DayMor WHERE perno='" + perno + "'  AND WebKartPageNo IS NULL ");
                }
                else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                {
                    switch (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)))
                    {
                        case 0:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..DayMor WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '" + beginDate.Substring(5, 5) + "' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                        case 1:
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + beginDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from ");
                            SqlTxt.Append(Dbname + "_" + beginDate.Substring(0, 4) + "..DayMor WHERE perno='" + perno + "' AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and beginDate >= '" + beginDate.Substring(5, 5) + "' and endDate <='12/30'");
                            SqlTxt.Append(" UNION ");
                            SqlTxt.Append(" SELECT CAST(PAGENO as char(50)) as PAGENO, BEGINDATE,'' as BEGINTIME, ENDDATE,'' as ENDTIME, RECDATE, 10 as status," + endDate.Substring(0, 4) + " as Year,3 DBKIND,TYPE, 1 as isDaily from " + Dbname + "_" + endDate.Substring(0, 4) + "..DayMor WHERE ");
                            SqlTxt.Append(" perno='" + perno + "'  AND WebKartPageNo IS NULL ");
                            SqlTxt.Append(" and ((beginDate >= '01/01' and beginDate <='" + endDate.Substring(5, 5) + "') OR (endDate >= '01/01' and endDate <='" + endDate.Substring(5, 5) + "') )");
                            break;
                    }
                }//#### -> End Daymor
            }

            SqlTxt.Append(" ) as result  inner join " + Dbname + "..MorType on result.TYPE = MorType.Code ");

            // maxLimit keeps rows whose BEGINDATE + BEGINTIME lies strictly between two bounds
            // built from beginDate's MM/dd and endTime. When beginDate and endDate share MM/dd,
            // the bounds run from dbo.decDate of that day to the day itself; otherwise they run
            // from the day to dbo.incDate of it. beginDate and endDate must then be full dates.
            if (maxLimit) 
            {
                SqlTxt.Append("WHERE ");
                SqlTxt.Append("(('" + beginDate.Substring(5, 5) + "' = '" + endDate.Substring(5, 5) + "' AND dbo.decDate('" + beginDate.Substring(5, 5) + "')+'" + endTime + "' < BEGINDATE + BEGINTIME AND '" + beginDate.Substring(5, 5) + "'+'" + endTime + "' > BEGINDATE + BEGINTIME) "); 
                SqlTxt.Append("OR ");
                SqlTxt.Append("('" + beginDate.Substring(5, 5) + "' != '" + endDate.Substring(5, 5) + "' AND '" + beginDate.Substring(5, 5) + "'+'" + endTime + "' < BEGINDATE + BEGINTIME AND dbo.incDate('" + beginDate.Substring(5, 5) + "')+'" + endTime + "' > BEGINDATE + BEGINTIME)) ");
            }

            // Sorted by begin date, then type, then status descending.
            SqlTxt.Append(" order by beginDate,TYPE,status desc");
            DataSet vacationListDs = BrirariaDbConnection.BrirariaExecuteReader(SqlTxt.ToString());
            var newColumn = new DataColumn
                (
                "statusType" // Column Name
                );

            // The column is added before the loop so statusType can be filled row by row.
            vacationListDs.Tables[0].Columns.Add(newColumn);

            for (int i = 0; i < vacationListDs.Tables[0].Rows.Count; i++)
            {
                vacationListDs.Tables[0].Rows[i]["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["PAGENO"].ToString());
                vacationListDs.Tables[0].Rows[i]["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["Year"].ToString()) + "/" + BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["BEGINDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["BEGINTIME"].ToString());
                vacationListDs.Tables[0].Rows[i]["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["Year"].ToString()) + "/" + BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["ENDDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["ENDTIME"].ToString());
                vacationListDs.Tables[0].Rows[i]["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["RECDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["statusType"] = BrirariaUtility.StatusType(vacationListDs.Tables[0].Rows[i]["status"].ToString());
            }

            return vacationListDs;
        }

        /// <summary>
        /// Forwards with pernoP null, so the status-limited filter is not applied. An empty perno
        /// falls back to the thread-static PernoP as the person filter.
        /// </summary>
        public static DataSet VacationDetailForPerson(string pageNo, string year, string dbkind,string perno = "")
        {
            return VacationDetailForPerson(pageNo, year, dbkind, null, perno != "" ? perno : Vacation.PernoP);
        }

        /// <summary>
        /// Loads one page's detail. dbkind "1" reads AskAbsence, "2" reads MORKHASI and "3" reads
        /// DayMor; the last two are joined back to AskAbsence through WebKartPageNo for approvedBy.
        /// pernoP1 adds a plain person filter. pernoP adds a person filter limited to statuses 0, 2
        /// and 4, unless it contains brirariaWebKartAdmin.
        /// </summary>
        public static DataSet VacationDetailForPerson(string pageNo, string year, string dbkind,string pernoP,string pernoP1,bool fromApi = false)
        {
            StringBuilder SQLQuery = new StringBuilder();
            switch (dbkind)
            {
                case "1":
                    SQLQuery.Append(" select CAST(aa.PAGENO as char(50)) as PAGENO,AA.PERNO,aa.BEGINDATE,aa.BEGINTIME,aa.ENDDATE,aa.ENDTIME, status,IsTransfer,TYPE, Section, userDescription ,RejectCommand,aa.RECDATE, lastChangeDate,AA.isDaily,MT.NAME , (RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName,approvedBy as ApprovedPerson , 1 as DB from ");
                    SQLQuery.Append(Vacation.Dbname + "_" + year + "..AskAbsence as AA ");
                    break;
                case "2":
                    SQLQuery.Append(" select CAST(aa.PAGENO as char(50)) as PAGENO,AA.PERNO,aa.BEGINDATE,aa.BEGINTIME,aa.ENDDATE,aa.ENDTIME, 10 as status,1 as IsTransfer,aa.TYPE,Section,'' as userDescription ,'' as RejectCommand,aa.RECDATE, aa.RECDATE as lastChangeDate,0 as isDaily,MT.NAME , (RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName,ISNULL(approvedBy,'000') as approvedBy,2 as DB, ISNULL(ab.approvedBy,'000') as ApprovedPerson from ");
                    SQLQuery.Append(Vacation.Dbname + "_" + year + "..MORKHASI as AA ");
                    SQLQuery.Append("left outer join " + Vacation.Dbname + "_" + year + "..AskAbsence as AB on ab.PAGENO = aa.WebKartPageNo");
                    break;
                case "3":
                    SQLQuery.Append(" select CAST(aa.PAGENO as char(50)) as PAGENO,AA.PERNO,aa.BEGINDATE,'' as BEGINTIME,aa.ENDDATE,'' as ENDTIME, 10 as status,1 as IsTransfer,aa.TYPE, Section,'' as userDescription ,'' as RejectCommand,aa.RECDATE, aa.RECDATE as lastChangeDate,1 as isDaily,MT.NAME , (RTRIM(person.FIRSTNAME) + ' ' + RTRIM(person.LastName)) as PersonName,ISNULL(approvedBy,'000') as approvedBy, 3 as DB, ISNULL(ab.approvedBy,'000') as ApprovedPerson from ");
                    SQLQuery.Append(Vacation.Dbname + "_" + year + "..DayMor as AA ");
                    SQLQuery.Append("left outer join " + Vacation.Dbname + "_" + year + "..AskAbsence as AB on ab.PAGENO = aa.WebKartPageNo");
                    break;
            }

            if (fromApi)
            {
                // API callers get IsTransfer and isDaily as bit, the type AskAbsence rows already
                // return. The replacements only touch the literal text of kinds 2 and 3.
                SQLQuery = SQLQuery.Replace("1 as IsTransfer", "cast(1 as bit) as IsTransfer");

                if (dbkind == "2")
                    SQLQuery = SQLQuery.Replace("0 as isDaily", "cast(0 as bit) as isDaily");
                else
                    SQLQuery = SQLQuery.Replace("1 as isDaily", "cast(1 as bit) as isDaily");
            }

            // The prjRule join keeps the rule whose range contains the begin date, which supplies
            // Section.
            SQLQuery.Append(" INNER JOIN " + Vacation.Dbname + "_" + year + "..prjRule pr ON aa.PERNO = pr.PERNO ");
            SQLQuery.Append(" inner join " + Vacation.Dbname + "..MorType as MT ");
            SQLQuery.Append(" on AA.TYPE = MT.CODE inner join " + Dbname + "..person as person ");
            // pageNo is placed in the text unquoted, so it must be a number in Latin digits.
            // ApproveVacation converts it before calling.
            SQLQuery.Append(" on AA.PERNO = person.PERNo  WHERE aa.pageno=" + pageNo + " ");
            SQLQuery.Append(" AND pr.BeginDate <= aa.BeginDate AND pr.EndDate >= aa.BeginDate  ");
            if (pernoP1 != null)
                SQLQuery.Append("AND aa.PERNO='" + pernoP1 + "'");
            if (pernoP != null && !pernoP.Contains("brirariaWebKartAdmin"))
                SQLQuery.Append("AND aa.PERNO='" + pernoP + "'  AND status in (0,2,4)");
            // The full query text is logged before every run.
            BrirariaLog.Log(String.Format("Query:{0}", SQLQuery));
            DataSet vacationDetail = BrirariaDbConnection.BrirariaExecuteReader(SQLQuery.ToString());
            return vacationDetail;
        }

        /// <summary>
        /// The same row rewrite as the DataTable overload, applied to Tables[0]; this one also
        /// converts RECDATE.
        /// </summary>
        private static DataSet PrepareGrid(DataSet vacationListDs)
        {
            for (int i = 0; i < vacationListDs.Tables[0].Rows.Count; i++)
            {
                vacationListDs.Tables[0].Rows[i]["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["PAGENO"].ToString());
                vacationListDs.Tables[0].Rows[i]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["perno"].ToString());
                vacationListDs.Tables[0].Rows[i]["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["BEGINDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["BEGINTIME"].ToString());
                vacationListDs.Tables[0].Rows[i]["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["ENDDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["ENDTIME"].ToString());
                vacationListDs.Tables[0].Rows[i]["RECDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListDs.Tables[0].Rows[i]["RECDATE"].ToString());
                vacationListDs.Tables[0].Rows[i]["section"] = vacationListDs.Tables[0].Rows[i]["section"].ToString();
                vacationListDs.Tables[0].Rows[i]["TYPE"] = vacationListDs.Tables[0].Rows[i]["TYPE"].ToString();
                vacationListDs.Tables[0].Rows[i]["Status"] = vacationListDs.Tables[0].Rows[i]["status"].ToString();
                vacationListDs.Tables[0].Rows[i]["Statustype"] = BrirariaUtility.StatusType(vacationListDs.Tables[0].Rows[i]["status"].ToString());
            }

            return vacationListDs;
        }

        /// <summary>
        /// Rewrites display columns in place. The page number, perno, dates and times go through
        /// ConevertLatinNumberToFarsi, and Statustype comes from StatusType on the raw status. The
        /// table must already have a Statustype column, which VacationListForAdmins adds.
        /// </summary>
        private static DataTable PrepareGrid(DataTable vacationListTb)
        {
            for (int i = 0; i < vacationListTb.Rows.Count; i++)
            {
                vacationListTb.Rows[i]["PAGENO"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["PAGENO"].ToString());
                vacationListTb.Rows[i]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["perno"].ToString());
                vacationListTb.Rows[i]["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["BEGINDATE"].ToString());
                vacationListTb.Rows[i]["BEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["BEGINTIME"].ToString());
                vacationListTb.Rows[i]["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["ENDDATE"].ToString());
                vacationListTb.Rows[i]["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(vacationListTb.Rows[i]["ENDTIME"].ToString());
                vacationListTb.Rows[i]["section"] = vacationListTb.Rows[i]["section"].ToString();
                vacationListTb.Rows[i]["TYPE"] = vacationListTb.Rows[i]["TYPE"].ToString();
                vacationListTb.Rows[i]["Status"] = vacationListTb.Rows[i]["status"].ToString();
                vacationListTb.Rows[i]["Statustype"] = BrirariaUtility.StatusType(vacationListTb.Rows[i]["status"].ToString());
            }

            return vacationListTb;
        }
        /// <summary>
        /// Counts distinct page numbers in AskAbsence, DayMor and Morkhasi of the current yearly
        /// database with BeginDate on or after iDate and EndDate on or before it. For rows whose
        /// begin is not after their end, that means rows that start and end on iDate. UNION also
        /// merges equal page numbers coming from different tables into one.
        /// </summary>
        public static int VacationCountForaDay(string perno, string iDate)
        {
            string winkart = BrirariaDbConnection.CreatedWinkartDbYearName("");
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append(" select count(*) as countVacation from ( ");
            strQuery.Append(" (select pageNo from " + winkart + "..askAbsence where perno ='" + perno + "' and BeginDate >= '" + iDate + "' and EndDate <= '" + iDate + "') ");
            strQuery.Append(" union (select pageNo from " + winkart + "..DayMor where perno = '" + perno + "' and BeginDate >= '" + iDate + "' and EndDate <= '" + iDate + "') ");
            strQuery.Append(" union (select pageNo from " + winkart + "..Morkhasi where perno = '" + perno + "' and BeginDate >=  '" + iDate + "' and EndDate <=  '" + iDate + "') ) as result");

            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString()));
        }

        /// <summary>
        /// Deletes the AskAbsence row and its pageLog entries with pageType 1 in one batch,
        /// matching trimmed page numbers after converting pageNo. Returns false on any exception
        /// and true otherwise, including when nothing matched.
        /// </summary>
        public static bool DeleteVacation(string pageNo, string year)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append(" delete " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence Where Ltrim(Rtrim(PAGENO)) = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()));
            strQuery.Append(" delete " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..pageLog where Ltrim(Rtrim(pageNo)) = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo.Trim()) + " and pageType = 1");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQuery.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets status 2 with the approver, today's date (element 3 of TodayDate) as lastChangeDate
        /// and the comment; the admin marker becomes "-1". The page log gets action "2" only when a
        /// row changed. The result is true for any run that does not throw.
        /// </summary>
        public static bool ReturnVacation(string pageNo, string year, string approveBy, string adminParaf)
        {
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set status = 2 , approvedBy = @approveBy,lastChangeDate='" + BrirariaUtility.TodayDate()[3] + "' , RejectCommand=@adminParaf Where PAGENO = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo) + " SELECT @@rowcount AS 'RowsChanged'");
            var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
						new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
					};
            try
            {
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                {
                    DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, "2", year,1);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Works like ReturnVacation but writes status 1 and logs action "1". Status 1 is the value
        /// the limit, balance and overlap checks in this class leave out.
        /// </summary>
        public static bool RejectVacation(string pageNo, string year, string approveBy, string adminParaf)
        {
            if (approveBy == "brirariaWebKartAdmin") approveBy = "-1";

            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set status = 1 , approvedBy = @approveBy,lastChangeDate='" + BrirariaUtility.TodayDate()[3] + "' , RejectCommand=@adminParaf Where PAGENO = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo) + " SELECT @@rowcount AS 'RowsChanged'");
            var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
						new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
					};
            try
            {
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                {
                    DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, "1", year,1);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reloads the request from AskAbsence, reruns the holiday rules and the overlap checks
        /// against DayMam, DayMor, Mission and MORKHASI, then writes the new status. duplicate is
        /// true only when one of those checks rejects. step records the last point reached and goes
        /// into the error log together with the SQL text. Returns "1" when the update ran, "0" on
        /// an exception, or a rejection message.
        /// </summary>
        public static string ApproveVacation(string pageNo, string status, string year, string approveBy, string adminParaf, IResource myResource, out bool duplicate,string perno ="")
        {
            // step is updated before each action, so a logged value shows how far the method got.
            int step = 0;
            StringBuilder strQuery = new StringBuilder();
            try
            {
                step = 1;
                Vacation newVacation = new Vacation();
                step = 2;
                // An empty perno makes the lookup fall back to the thread-static PernoP. If no row
                // comes back, the Rows[0] reads below throw and the outer catch returns "0".
                DataSet personVacation = VacationDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), year, "1",BrirariaUtility.ConevertFarsiNumberToLatin(perno));
                step = 3;
                newVacation.Pageno = pageNo;
                step = 4;
                newVacation.Perno = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["PERNO"].ToString());
                step = 5;
                newVacation.BeginDate = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["BEGINDATE"].ToString());
                step = 6;
                newVacation.BeginTime = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["BEGINTIME"].ToString());
                step = 7;
                newVacation.EndDate = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["ENDDATE"].ToString());
                step = 8;
                newVacation.EndTime = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["ENDTIME"].ToString());
                step = 9;
                newVacation.VacationType = personVacation.Tables[0].Rows[0]["TYPE"].ToString();
                step = 10;
                newVacation.RequestDate = personVacation.Tables[0].Rows[0]["RECDATE"].ToString();
                step = 11;
                newVacation.Description = personVacation.Tables[0].Rows[0]["userDescription"].ToString();
                step = 12;
                // isDaily reads as "True" from a bit column, or as "1" from a literal; either one
                // becomes "1".
                newVacation.IsDaily = (personVacation.Tables[0].Rows[0]["isDaily"].ToString() == "True" || personVacation.Tables[0].Rows[0]["isDaily"].ToString().Equals("1")) ? "1" : "0";
                step = 13;
                newVacation.Status = int.Parse(personVacation.Tables[0].Rows[0]["Status"].ToString());
                step = 14;
                // IsTransfer keeps the bit text, which TransferVacationToWinkart passes to
                // bool.Parse.
                newVacation.IsTransfer = personVacation.Tables[0].Rows[0]["isTransfer"].ToString();
                step = 15;
                
                step = 16;

                WebSetting webSetting = WebSetting.ReadWebKartSetting();
                step = 17;
                if (webSetting.CanNotAddMorInHoliday.Equals("1") && CheckVacationInHoliday(newVacation, year))
                {
                    BrirariaLog.Log(string.Format("CanNot Add Mor In Holiday  PageNo {0} ", pageNo));
                    step = 18;
                    // duplicate is set on every rejection path here, holiday rules included.
                    duplicate = true;
                    step = 19;
                    return myResource.GetProperty("CanNotAddVacationInHoliday");
                }
                step = 20;
                if (webSetting.CanNotAddMorAfterHoliday.Equals("1") && CheckVacationAfterHoliday(newVacation, year)) 
                {
                    BrirariaLog.Log(string.Format("CanNot AddMor After Holiday  PageNo {0} ", pageNo));
                    step = 21;
                    duplicate = true;
                    step = 22;
                    return myResource.GetProperty("CanNotAddVacationAfterHoliday");
                }
                step = 23;

                if (CheckDublicateWithDayMam(newVacation,year))
                {
                    BrirariaLog.Log(string.Format("Dublicate With Daily Mission  PageNo {0} ", pageNo));
                    step = 24;
                    duplicate=true;
                    step = 25;
                    return myResource.GetProperty("dublicateWithDayMam");
                }

                step = 26;

                if (CheckDublicateWithDayMor(newVacation,year))
                {
                    BrirariaLog.Log(string.Format("Dublicate With Daily Vacation  PageNo {0} ", pageNo));
                    step = 27;
                    duplicate = true;
                    step = 28;
                    return myResource.GetProperty("dublicateWithDayMor");
                }

                step = 29;

                if (CheckDublicateWithMission(newVacation,year))
                {
                    BrirariaLog.Log(string.Format("Dublicate With Mission PageNo {0} ", pageNo));
                    step = 30;
                    duplicate = true;
                    step = 31;
                    return myResource.GetProperty("dublicateWithMission");
                }

                step = 32;

                if (CheckDublicateWithMorakhsi(newVacation,year))
                {
                    BrirariaLog.Log(string.Format("Dublicate With Morakhsi PageNo {0} ", pageNo));
                    step = 33;
                    duplicate = true;
                    step = 34;
                    return myResource.GetProperty("dublicateWithMorakhasi");
                }

                step = 35;
                // The built-in admin marker approves outright: the approver becomes "-1" and the
                // status becomes "10", whatever status was passed.
                if ((approveBy == "brirariaWebKartAdmin"))
                {
                    step = 36;
                    approveBy = "-1";
                    step = 37;
                    status = "10";
                }
                step = 38;
                // status goes into the text, so it must be a numeric literal. The approver and
                // comment are parameters, and the comment is stored in both RejectCommand and
                // Descript.
                strQuery.Append(" update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set  approvedBy = @approveBy,lastChangeDate='" + BrirariaUtility.TodayDate()[3] + "' , RejectCommand=@adminParaf, status = " + status + ", Descript = @adminParaf");
                step = 39;
                // Status "10" also sets IsApproved, and it is the only status that triggers the
                // copy to MORKHASI or DayMor.
                if (status == "10")
                {
                    step = 40;
                    strQuery.Append(" , IsApproved = 1");
                }
                step = 41;
                strQuery.Append(" Where PAGENO = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo) + " SELECT @@rowcount AS 'RowsChanged'");

                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
						new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
					};

                try
                {
                    step = 42;
                    // The batch returns @@rowcount, so "0" means no row had this page number and
                    // nothing after the update runs.
                    if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                    {
                        step = 43;
                        if (status == "10")
                        {
                            step = 44;
                            // The copy runs only when SYSTEM.MorTransfer is not "1". Its own
                            // failures are logged inside it and do not change this result.
                            if (CanTransferToWinkart())
                            {
                                step = 45;
                                TransferVacationToWinkart(newVacation, year, myResource);
                            }
                        }
                        step = 46;
                        // Logged with the status as the action, under the approver or "-1".
                        DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, status, year,1);
                    }
                    step = 47;
                    BrirariaLog.Log(string.Format("Approve Vacation 2  PageNo {0} Approved", pageNo)); 
                    duplicate = false;
                    // Reaching here returns "1" even when no row changed.
                    return "1";
                }
                catch (Exception ex)
                {
                    duplicate = false;
                    BrirariaLog.Log(ex, "NameSpace = Briraria.WebKart.Domain ,ClassName = 'Vacation.cs' ,MethodName = ApproveVacation 2 ,ErrorLineStep = " + step.ToString() + ", T-Sql = " + strQuery.ToString() +
                        "Parameters = " + string.Format("pageNo = {0} , status = {1} , year = {2} , approveBy = {3} , adminParaf = {4} , duplicate = {5} ", pageNo, status, year, approveBy, adminParaf, duplicate));
                    return "0";
                }
            }
            catch (Exception ex)
            {
                duplicate = false;
                BrirariaLog.Log(ex, "NameSpace = Briraria.WebKart.Domain ,ClassName = 'Vacation.cs' ,MethodName = ApproveVacation 2 ,ErrorLineStep = " + step.ToString() + ", T-Sql = " + strQuery.ToString() +
                        "Parameters = " + string.Format("pageNo = {0} , status = {1} , year = {2} , approveBy = {3} , adminParaf = {4} , duplicate = {5} ", pageNo, status, year, approveBy, adminParaf, duplicate));
                return "0";
            }
        }
        /// <summary>
        /// The same flow without the duplicate flag. The request is loaded with the thread-static
        /// PernoP as the person filter, and a non-empty perno replaces the loaded PERNO. An empty
        /// status is refused with the InsuficentPerivilageForApproveDenyReturnRequest resource
        /// before anything is written. IsTransfer is not filled here, so TransferVacationToWinkart
        /// treats the request as not yet copied.
        /// </summary>
        public static string ApproveVacation(string pageNo, string status, string year, string approveBy, string adminParaf, IResource myResource, string perno = "")
        {
            int step = 0;
            StringBuilder strQuery = new StringBuilder();
            try
            {
                step = 1;
                Vacation newVacation = new Vacation();
                step = 2;
                // Passing "" makes the four-argument overload use PernoP for pernoP1.
                DataSet personVacation = VacationDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), year, "1", "");
                step = 3;
                newVacation.Pageno = pageNo;
                step = 4;
                if (!string.IsNullOrEmpty(perno))
                    newVacation.Perno = BrirariaUtility.ConevertFarsiNumberToLatin(perno);
                else
                    newVacation.Perno = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["PERNO"].ToString());
                step = 5;
                newVacation.BeginDate = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["BEGINDATE"].ToString());
                step = 6;
                newVacation.BeginTime = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["BEGINTIME"].ToString());
                step = 7;
                newVacation.EndDate = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["ENDDATE"].ToString());
                step = 8;
                newVacation.EndTime = BrirariaUtility.ConevertFarsiNumberToLatin(personVacation.Tables[0].Rows[0]["ENDTIME"].ToString());
                step = 9;
                newVacation.VacationType = personVacation.Tables[0].Rows[0]["TYPE"].ToString();
                step = 10;
                newVacation.RequestDate = personVacation.Tables[0].Rows[0]["RECDATE"].ToString();
                step = 11;
                newVacation.Description = personVacation.Tables[0].Rows[0]["userDescription"].ToString();
                step = 12;
                newVacation.IsDaily = (personVacation.Tables[0].Rows[0]["isDaily"].ToString() == "True" || personVacation.Tables[0].Rows[0]["isDaily"].ToString().Equals("1")) ? "1" : "0";
                step = 13;
                newVacation.Status = int.Parse(personVacation.Tables[0].Rows[0]["Status"].ToString());
                step = 14;
                WebSetting webSetting = WebSetting.ReadWebKartSetting();
                step = 15;
                if (webSetting.CanNotAddMorInHoliday.Equals("1") && CheckVacationInHoliday(newVacation, year))
                {
                    step = 16;
                    BrirariaLog.Log(string.Format("CanNot Add Mor In Holiday  PageNo {0} ", pageNo));
                    return myResource.GetProperty("CanNotAddVacationInHoliday");
                }
                step = 17;
                if (webSetting.CanNotAddMorAfterHoliday.Equals("1") && CheckVacationAfterHoliday(newVacation, year))
                {
                    step = 18;
                    BrirariaLog.Log(string.Format("CanNot AddMor After Holiday  PageNo {0} ", pageNo));
                    return myResource.GetProperty("CanNotAddVacationAfterHoliday");
                }
                step = 19;

                if (CheckDublicateWithDayMam(newVacation, year))
                {
                    step = 20;
                    BrirariaLog.Log(string.Format("Dublicate With Daily Mission  PageNo {0} ", pageNo));
                    return myResource.GetProperty("dublicateWithDayMam");
                }

                step = 21;

                if (CheckDublicateWithDayMor(newVacation, year))
                {
                    step = 22;
                    BrirariaLog.Log(string.Format("Dublicate With Daily Vacation  PageNo {0} ", pageNo));
                    return myResource.GetProperty("dublicateWithDayMor");
                }

                step = 23;

                if (CheckDublicateWithMission(newVacation, year))
                {
                    step = 24;
                    BrirariaLog.Log(string.Format("Dublicate With Mission PageNo {0} ", pageNo));
                    return myResource.GetProperty("dublicateWithMission");
                }

                step = 25;

                if (CheckDublicateWithMorakhsi(newVacation, year))
                {
                    step = 26;
                    BrirariaLog.Log(string.Format("Dublicate With Morakhsi PageNo {0} ", pageNo));
                    return myResource.GetProperty("dublicateWithMorakhasi");
                }

                // This check comes after the holiday and overlap checks, so a blocked request
                // reports those reasons first.
                if (string.IsNullOrEmpty(status))
                {
                    step = 26;
                    BrirariaLog.Log(string.Format("Invalide approve status {0} ", pageNo));
                    return myResource.GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
                }

                step = 27;
                // As in the other overload, the admin marker forces approver "-1" and status "10".
                if ((approveBy == "brirariaWebKartAdmin"))
                {
                    step = 28;
                    approveBy = "-1";
                    step = 29;
                    status = "10";
                }
                step = 30;
                strQuery.Append(" update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set  approvedBy = @approveBy,lastChangeDate='" + BrirariaUtility.TodayDate()[3] + "' , RejectCommand=@adminParaf, status = " + status + ", Descript = @adminParaf");
                step = 31;
                if (status == "10")
                {
                    step = 32;
                    strQuery.Append(" , IsApproved = 1");
                }
                step = 33;
                strQuery.Append(" Where PAGENO = " + BrirariaUtility.ConevertFarsiNumberToLatin(pageNo) + " SELECT @@rowcount AS 'RowsChanged'");

                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "approveBy", Value = (object)approveBy ?? string.Empty },
						new SqlParameter { ParameterName = "adminParaf", Value = (object)adminParaf ?? string.Empty },
					};

                try
                {
                    step = 34;
                    // Nothing is copied or logged unless the update changed a row.
                    if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                    {
                        step = 35;
                        if (status == "10")
                        {
                            step = 36;
                            if (CanTransferToWinkart())
                            {
                                step = 37;
                                TransferVacationToWinkart(newVacation, year, myResource);
                            }
                        }
                        step = 38;
                        DataBase.LogPages(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo), approveBy, status, year,1);
                    }
                    step = 39;
                    BrirariaLog.Log(string.Format("Approve Vacation 1  PageNo {0} Approved", pageNo)); 
                    return "1";
                }
                catch (Exception ex)
                {
                    BrirariaLog.Log(ex, "NameSpace = Briraria.WebKart.Domain ,ClassName = 'Vacation.cs' ,MethodName = ApproveVacation 1 ,ErrorLineStep = " + step.ToString() + ", T-Sql = " + strQuery.ToString() +
                        "Parameters = " + string.Format("pageNo = {0} , status = {1} , year = {2} , approveBy = {3} , adminParaf = {4} ", pageNo, status, year, approveBy, adminParaf));
                    return "0";
                }
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, "NameSpace = Briraria.WebKart.Domain ,ClassName = 'Vacation.cs' ,MethodName = ApproveVacation 1 ,ErrorLineStep = " + step.ToString() + ", T-Sql = " + strQuery.ToString() +
                        "Parameters = " + string.Format("pageNo = {0} , status = {1} , year = {2} , approveBy = {3} , adminParaf = {4} ", pageNo, status, year, approveBy, adminParaf));
                return "0";
            }
        }

        /// <summary>
        /// Copies an approved request into the yearly DayMor table when IsDaily is "1", or into
        /// MORKHASI when it is "0". WebKartPageNo points back to the AskAbsence page, and
        /// IsTransfer = 1 is then set on the source row. A request already marked as copied is
        /// skipped. Failures are logged and give an empty string; any other IsDaily value copies
        /// nothing and returns "1".
        /// </summary>
        private static string TransferVacationToWinkart(Vacation newVacation, string year, IResource myResource)
        {
            string WinKartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder tsql = new StringBuilder();
            // bool.Parse accepts "True" and "False" in any letter case, the form a bit column's
            // ToString produces.
            bool isTransfer =!string.IsNullOrEmpty(newVacation.IsTransfer) && bool.Parse(newVacation.IsTransfer);
            
            if(isTransfer) return string.Empty;

            try
            {
                // The description is cut to 59 characters on the instance itself before being
                // copied.
                if (!string.IsNullOrEmpty(newVacation.Description) && newVacation.Description.Length > 59)
                    newVacation.Description = newVacation.Description.Substring(0, 59);
            }
            catch (Exception e)
            {
                BrirariaLog.Log(e, newVacation.Pageno + " : TransferVcationToWinKart-Cut Description");
                return string.Empty;
            }

            // Single quotes are doubled because the description goes into the INSERT as a literal.
            string description = (newVacation.Description ?? string.Empty).Replace("'", "''");

            switch (newVacation.IsDaily)
            {
                case "1":
                    try
                    {
                        tsql.Clear();
                        tsql.Append(" DECLARE @PAGENO numeric(6,0)");
                        // The new PAGENO is MAX(PAGENO) + 1 of DayMor, computed in the same batch
                        // as the insert; numeric(6,0) holds up to six digits.
                        tsql.Append(" SET @PAGENO = (SELECT ISNULL(MAX(PAGENO), 0) + 1 FROM " + WinKartDbName + "..DayMor)");
                        tsql.Append(" INSERT INTO " + WinKartDbName + "..DayMor (PAGENO, PERNO, BEGINDATE, ENDDATE, TYPE, RECDATE, DESCRIPT,WebKartPageNo)");
                        // WebKartPageNo is set to the AskAbsence page number, the link that list
                        // queries use to skip copied rows.
                        tsql.Append(" VALUES  (@PAGENO,'" + newVacation.Perno + "','" + newVacation.BeginDate + "','" + newVacation.EndDate + "'," + newVacation.VacationType + ",'" + newVacation.RequestDate + "','" + description + "'," + newVacation.Pageno.Trim() + ")");
                        BrirariaDbConnection.BrirariaExecuteNonQuery(tsql.ToString());

                        StringBuilder AskAbsence_Query = new StringBuilder();
                        AskAbsence_Query.Append(" update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set IsTransfer = 1 ");
                        AskAbsence_Query.Append(" Where PAGENO = " + newVacation.Pageno);
                        // The flag is set in a separate statement after the insert. If it fails,
                        // the inserted row stays and the error is logged.
                        BrirariaDbConnection.BrirariaExecuteNonQuery(AskAbsence_Query.ToString());

                    }
                    catch (Exception exp)
                    {
                        BrirariaLog.Log(exp, newVacation.Pageno + " : TransferVcationToWinKart-Transfer To DayMor");
                        return string.Empty;
                    }

                    break;
                case "0":
                    try
                    {
                        tsql.Append(" DECLARE @PAGENO numeric(6,0)");
                        // The same numbering scheme on MORKHASI; hourly rows also carry BEGINTIME
                        // and ENDTIME.
                        tsql.Append(" SET @PAGENO = (SELECT ISNULL(MAX(PAGENO), 0) + 1 FROM " + WinKartDbName + "..MORKHASI)");
                        tsql.Append(" INSERT INTO " + WinKartDbName + "..MORKHASI (PAGENO, PERNO, BEGINDATE, BEGINTIME, ENDTIME, ENDDATE, TYPE, RECDATE, DESCRIPT,WebKartPageNo)");
                        tsql.Append(" VALUES  (@PAGENO,'" + newVacation.Perno + "','" + newVacation.BeginDate + "','" + newVacation.BeginTime + "', '" + newVacation.EndTime + "','" + newVacation.EndDate + "'," + newVacation.VacationType + ",'" + newVacation.RequestDate + "','" + description + "'," + newVacation.Pageno.Trim() + ")");
                        BrirariaDbConnection.BrirariaExecuteNonQuery(tsql.ToString());


                        StringBuilder tsql1 = new StringBuilder();
                        tsql1.Append(" update " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..AskAbsence set IsTransfer = 1 ");
                        tsql1.Append(" Where PAGENO = " + newVacation.Pageno);
                        BrirariaDbConnection.BrirariaExecuteNonQuery(tsql1.ToString());

                    }
                    catch (Exception exp)
                    {
                        BrirariaLog.Log(exp, newVacation.Pageno + " : TransferVcationToWinKart-Transfer To MORKHASI");
                        return string.Empty;
                    }

                    break;
            }

            return "1";
        }


        /// <summary>
        /// Inserts or updates the statusCode of one webSectionDetail row for pageKind 1 in one
        /// batch, where IF NOT EXISTS picks the INSERT or the UPDATE. All three values go into the
        /// text, so they must be numeric. Returns false on any exception.
        /// </summary>
        public static bool AddWebSectionDetailvacationPermission(string webSectionId, string code, string statusCode)
        {
            StringBuilder strQuery = new StringBuilder();

            strQuery.Append(" if not exists (select 1 from " + Dbname + "..webSectionDetail where webSectionID= " + webSectionId + " and pageKind=1 and Code=" + code + ")");
            strQuery.Append(" begin  INSERT INTO " + Dbname + "..webSectionDetail  (webSectionID, pageKind, Code, statusCode) ");
            strQuery.Append(" VALUES     (" + webSectionId + ",1," + code + "," + statusCode + ") ");
            strQuery.Append(" end  else	 begin	 UPDATE    " + Dbname + "..webSectionDetail	 SET              statusCode = " + statusCode + " ");
            strQuery.Append(" WHERE     (webSectionID = " + webSectionId + ") AND (pageKind = 1) AND (Code = " + code + ") end ");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQuery.ToString());
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads statusCode for a web section and type with pageKind 1. An empty result means no
        /// row exists for that pair.
        /// </summary>
        public static string FindStatusBywebSectionCodeAndVacationCode(string webSectionId, string code)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT     statusCode " +
                                               "	FROM " + Dbname + "..webSectionDetail " +
                                               "	WHERE (webSectionID = " + webSectionId + ") AND (pageKind = 1) AND (Code = " + code + ")");

            return BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
        }

        /// <summary>
        /// The same lookup on PatternDetail, keyed by PatternID instead of webSectionID.
        /// </summary>
        public static string FindStatusByPatternCodeCodeAndVacationCode(string patternId, string code)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT     statusCode " +
                                               "	FROM " + Dbname + "..PatternDetail " +
                                               "	WHERE (PatternID = " + patternId + ") AND (pageKind = 1) AND (Code = " + code + ")");

            return BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
        }

        /// <summary>
        /// True when perno has a prjRule in force today (element 6 of TodayDate, with endDate
        /// strictly after it) and no jobInfo ENDDATE. The person's section must also be listed for
        /// adminPerno with character 6 of adminPermission set to '1', or adminPerno's first
        /// webSection row must have sectionCode '-1'.
        /// </summary>
        public static bool CanAccessThisPersonVacation(string perno, string adminPerno)
        {
            var winkart = BrirariaDbConnection.CreatedWinkartDbYearName("");
            var strQuery = new StringBuilder();
            strQuery.Append(" select 1 from " + winkart + "..prjRule pr inner join " + Dbname + "..jobInfo ji on ji.perno = pr.perno ");
            strQuery.Append(" where pr.perno='" + perno + "' and pr.beginDate <= '" + BrirariaUtility.TodayDate()[6] + "' and pr.endDate > '" + BrirariaUtility.TodayDate()[6] + "' and (isnull(ji.ENDDATE, '') = '') ");
            strQuery.Append(" and (pr.section in (select sectionCode from " + Dbname + "..webSection where perno='" + adminPerno + "' and substring(adminPermission,6,1) = '1') or ((select Top 1 sectionCode from " + Dbname + "..webSection where perno='" + adminPerno + "')='-1'))");
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString()));
        }

        /// <summary>
        /// True when the person has a webSection row whose AdminPermission has '1' at character 30.
        /// </summary>
        public static bool CanApproveHisVacation(string perno)
        {
            string strQuery = "SELECT 1 from " + Dbname + "..webSection where perno = '" + perno + "' and SUBSTRING(AdminPermission, 30, 1) = '1'";
            var result = BrirariaDbConnection.BrirariaExecuteScalar(strQuery);
            return result == "1";
        }

        /// <summary>
        /// Reads character 35 of the admin's AdminPermission and returns true only for '1'. With a
        /// vacationPersonPerno, it uses the webSection row for the section that person's prjRule
        /// gives today. Otherwise it uses any of the admin's rows.
        /// </summary>
        public static bool DoHirarcy(string perno, string sectionCode, string vacationPersonPerno)
        {
            var strQuery = new StringBuilder();
            string doHirarcy;
            if (string.IsNullOrEmpty(vacationPersonPerno))
            {
                strQuery.Append("SELECT  top 1 SUBSTRING(AdminPermission, 35, 1) from " + Dbname + "..webSection where perno = '" + perno + "' and LTRIM(RTRIM(sectionCode)) in (select LTRIM(RTRIM(sectionCode)) from " + Dbname + "..webSection Where perno = '" + perno + "')");
                doHirarcy = BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
            }
            else
            {
                strQuery.Append("SELECT  top 1 SUBSTRING(AdminPermission, 35, 1) from " + Dbname + "..webSection where perno = '" + perno + "' and sectionCode =  (");
                strQuery.Append(" select section from " + BrirariaDbConnection.CreatedWinkartDbYearName("") +"..prjRule where perno = '" + vacationPersonPerno + "' and beginDate <= '" + BrirariaUtility.TodayDate()[6] + "' and endDate >= '" + BrirariaUtility.TodayDate()[6] + "')");
                doHirarcy = BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
            }
            return doHirarcy == "1";
        }

        /// <summary>
        /// Walks the section codes from SplitSectionCode in order. It returns the smallest
        /// statusCode for pageKind 1 and this type under the first code that has one, or "-1" if
        /// none do. An empty list returns an empty string. Each code is used as a LIKE pattern.
        /// </summary>
        public static string MinVacationApprove(string pageCode, string sectionCode)
        {
            string status = string.Empty;
            List<string> sectionCodeList = BrirariaUtility.SplitSectionCode(sectionCode);
            foreach (string strSectionCode in sectionCodeList)
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" SELECT isnull(MIN(statusCode),-1) AS minstatusCode FROM  " + Dbname + "..webSectionDetail ");
                strQuery.Append(" inner join webSection on websection.id = webSectionDetail.webSectionID ");
                strQuery.Append(" WHERE  (Code = " + pageCode + ") AND (pageKind = '1') AND (ltrim(rtrim(webSection.sectionCode)) like '" + strSectionCode + "')  ");

                status = BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());

                // Stops at the first code that has any matching detail row, so earlier codes in
                // the list take precedence.
                if (!status.Equals("-1"))
                {
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Lists one admin's approval settings for a section. CASE turns page kind and status code
        /// into fixed Persian labels.
        /// </summary>
        public static DataSet VacationApprovereport(string perno, string sectionCode)
        {
            StringBuilder tempQuery = new StringBuilder();

            tempQuery.Append(" select perno,Case when (pageKind = 1) then 'مرخصی' when (pageKind = 2) then 'ماموریت' when (pageKind = 3) then 'ورود و خروج' when (pageKind = 2) then 'مجوز اضافه کار' end  as pageKind, ");
            tempQuery.Append(" section.Code,Case when (statusCode = 10) then 'تائید نهایی' when (statusCode = 9) then 'درجه دو' when (statusCode = 8) then 'درجه سه' when (statusCode = 7) then 'درجه چهار'   ");
            tempQuery.Append(" when (statusCode = 6) then 'درجه پنج' end  as ApproveLevel,sectionCode,section.Name as sectionName,MorType.Name as pageKindName ");
            tempQuery.Append(" from " + Dbname + "..webSectionDetail inner join " + Dbname + "..webSection on webSection.id=webSectionDetail.webSectionID ");
            tempQuery.Append(" inner join " + Dbname + "..Section on section.Code = webSection.SectionCode inner join " + Dbname + "..MorType on MorType.CODE = webSectionDetail.Code ");
            tempQuery.Append(" where webSection.perno='" + perno + "' and webSection.sectionCode='" + sectionCode + "'");

            DataSet dsMain = BrirariaDbConnection.BrirariaExecuteReader(tempQuery.ToString());
            return dsMain;
        }

        /// <summary>
        /// Delegates to MonthWork or PeriodWork, depending on BrirariaUtility.IsMonth(perno).
        /// </summary>
        public static Dictionary<string, string> TotalVacationRemain(string year, int periodOrMonth, bool period, string perno)
        {
            if (BrirariaUtility.IsMonth(perno))
                return MonthWork.vacationDetail(year, periodOrMonth, perno);
            return PeriodWork.vacationDetail(year, periodOrMonth, perno);
        }

        /// <summary>
        /// The DataSet counterpart, routed the same way by IsMonth.
        /// </summary>
        public static DataSet TotalVacationRemainDataSet(string year, int periodOrMonth, string perno)
        {
            if (!BrirariaUtility.IsMonth(perno))
                return PeriodWork.TotalVacationRemainDataSet(year, periodOrMonth, perno);
            return MonthWork.TotalVacationRemainDataSet(year, periodOrMonth, perno);
        }

        /// <summary>
        /// Returns the approval degree the admin may give. The argument-less isWebKartAdmin check
        /// gives "10"; otherwise the degree comes from Request.GetApproveDegreeForvacation. A
        /// free-of-group manager is queried with section "-1". A plain manager acting on his own
        /// page gets one degree more unless it is already "10", so "8" becomes "9".
        /// </summary>
        public static string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null)
        {
            string approveDegree;
            // Without adminPerNo, the current Personels.PersonnelNo is used.
            string adminPerno = adminPerNo ?? Personels.PersonnelNo;
            if (Personels.IsFreeOFGroupManager(adminPerno))
            {
                section = "-1";
            }
            if (!Personels.isWebKartAdmin())
            {
                string webSectionApproveDegree = Request.GetApproveDegreeForvacation(adminPerno, 1, section, pageType, status, pagePerno);
                if (!Personels.IsFreeOFGroupManager(adminPerno))
                {
                    if (adminPerno == pagePerno && webSectionApproveDegree != "10")
                        approveDegree = (int.Parse(webSectionApproveDegree) + 1).ToString();
                    else
                    {
                        approveDegree = webSectionApproveDegree;
                    }
                }
                else
                {
                    approveDegree = webSectionApproveDegree;
                }
            }
            else
            {
                approveDegree = "10";
            }
            return approveDegree;
        }

        /// <summary>
        /// Returns minutes of ordinary hourly leave for the year of date. It adds DayMorDt amounts
        /// dated before the person's period start, MORKHASI entries from that start onward, and
        /// AskAbsence requests whose status is neither 10 nor 1, leaving out pageNo. Each entry's
        /// length is end minus begin after ConvertShamsiToMiladi, so an entry from 09:00 to 11:00
        /// adds 120.
        /// </summary>
        public static double TotalHourlyVacationUntilNow(string perNo, string date, string pageNo = null)
        {
            double totalHourlyVacation = 0;
            string year = date.Substring(0, 4);
            var winkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            List<string> personPeriod = BrirariaUtility.FindPeriodBeginAndEndDateByDate(perNo, date);
            // Substring(5) keeps the MM/dd of the period start, matching the yearly tables' date
            // columns.
            string begindate = personPeriod[0].Substring(5); //just beginday
            StringBuilder tsql = new StringBuilder();
            tsql.Append(" SELECT isNull(Sum(Amount),0) AS SumOfHourlyVacation ");
            tsql.AppendLine(" FROM " + winkart + "..DayMorDt AS DayMorDt ");
            tsql.AppendLine(" left JOIN  " + Dbname + "..MorType AS MorType ");
            tsql.AppendLine(" ON MorType.Code = DayMorDt.MorkhasiCode ");
            // MorType flags keep only hourly, ordinary types.
            tsql.AppendLine(" WHERE isdaily = 0 AND ISORdinary =1 AND Perno = '" + perNo + "'");
            tsql.AppendLine(" AND DDate < '" + begindate + "'");
            string sumOfHourlyVacation = BrirariaDbConnection.BrirariaExecuteScalar(tsql.ToString());

            tsql.Clear();
            tsql.Append(" SELECT     PAGENO,  BEGINDATE, BEGINTIME,");
            tsql.AppendLine("            ENDDATE, ENDTIME,");
            tsql.AppendLine("            TYPE");
            tsql.AppendLine(" FROM       " + winkart + "..MORKHASI  AS MORKHASI");
            tsql.AppendLine("            INNER JOIN " + Dbname + "..MorType AS MorType ");
            tsql.AppendLine("            ON MORKHASI.TYPE = MorType.CODE");
            tsql.AppendLine(" WHERE     (MORKHASI.PERNO = '" + perNo + "') ");
            tsql.AppendLine(" AND (MORKHASI.BEGINDATE >= '" + begindate + "')");
            tsql.AppendLine(" AND isdaily = 0 AND ISORdinary = 1 ");
            
            double totalHourlyOrdinaryVacationWinKart = 0;
            var winKartEntries = BrirariaDbConnection.BrirariaExecuteReader(tsql.ToString()).Tables[0].Rows;
            if (winKartEntries.Count > 0)
            {
                for(int i = 0;i<winKartEntries.Count;i++)
                {
                    var vacationBegin = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + winKartEntries[i]["BEGINDATE"], winKartEntries[i]["BEGINTIME"].ToString());
                    var vacationEnd = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + winKartEntries[i]["ENDDATE"], winKartEntries[i]["ENDTIME"].ToString());

                    var enteredTime = vacationEnd - vacationBegin;

                    totalHourlyOrdinaryVacationWinKart += enteredTime.TotalMinutes;
                }
            } 

            tsql.Clear();
            tsql.Append(" SELECT     PAGENO,  BEGINDATE, BEGINTIME,");
            tsql.AppendLine("        ENDDATE, ENDTIME ");
            tsql.AppendLine("        From " + winkart + "..AskAbsence AS AskAbsence ");
            tsql.AppendLine("            INNER JOIN " + Dbname + "..MorType AS MorType ");
            tsql.AppendLine("            ON  AskAbsence.TYPE = MorType.CODE ");
            tsql.AppendLine(" where PerNo = '" + perNo + "'  ");
            // Pending requests are counted here, since the status filter drops the two values set
            // by approval and rejection.
            tsql.AppendLine(" AND MorType.ISORdinary = 1 AND MorType.isDaily = 0 AND STATUS <> 10 AND STATUS <> 1 ");
            if (!string.IsNullOrEmpty(pageNo))
            {
                // pageNo lets an edited request leave its stored copy out of the total.
                tsql.AppendLine(" AND PAGENO <>'" + pageNo + "' ");
            }

            double totalHourlyOrdinaryVacationAskAbsence = 0;
            var askAbsenceEntries = BrirariaDbConnection.BrirariaExecuteReader(tsql.ToString()).Tables[0].Rows;
            if (askAbsenceEntries.Count > 0)
            {
                for (int i = 0; i < askAbsenceEntries.Count; i++)
                {
                    var vacationBegin = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + askAbsenceEntries[i]["BEGINDATE"], askAbsenceEntries[i]["BEGINTIME"].ToString());
                    var vacationEnd = BrirariaUtility.ConvertShamsiToMiladi(year + "/" + askAbsenceEntries[i]["ENDDATE"], askAbsenceEntries[i]["ENDTIME"].ToString());

                    var enteredTime = vacationEnd - vacationBegin;
                    totalHourlyOrdinaryVacationAskAbsence += enteredTime.TotalMinutes;
                }
            }

            // double.Parse needs the SUM scalar, which ISNULL keeps at 0 when no row matches.
            totalHourlyVacation = double.Parse(sumOfHourlyVacation) + totalHourlyOrdinaryVacationWinKart + totalHourlyOrdinaryVacationAskAbsence;

            return totalHourlyVacation;
        }

        /// <summary>
        /// True when MaxhourlyVacationPerYear is not zero and the new request's minutes plus
        /// TotalHourlyVacationUntilNow exceed it; a limit of 0 turns the check off. With a limit of
        /// 6000, 5900 already used and a 120-minute request, 6020 &gt; 6000 gives true. beginDate
        /// and endDate must include the year.
        /// </summary>
        public static bool HourlyVacationsOverflowed(string perNo, string date, string beginDate, string beginTime, string endDate, string endTime, string pageNo = null)
        {
            double totalHourlyOrdinaryVacation = 0;

            var vacationBegin = BrirariaUtility.ConvertShamsiToMiladi(beginDate, beginTime);
            var vacationEnd = BrirariaUtility.ConvertShamsiToMiladi(endDate, endTime);

            var enteredTime = vacationEnd - vacationBegin;

            totalHourlyOrdinaryVacation = enteredTime.TotalMinutes;

            double maxHourlyVacation = WebSetting.ReadWebKartSetting().MaxhourlyVacationPerYear;
            double totalHourlyVacations = Vacation.TotalHourlyVacationUntilNow(perNo, date, pageNo);

            var hasOverflow = maxHourlyVacation != 0 && maxHourlyVacation < totalHourlyOrdinaryVacation+totalHourlyVacations;
            return hasOverflow;
        }

        private static int Date2Day(string iDate)
        {
            // iYear is the first four characters minus one, and iMonth is the two characters
            // starting at index 3.
            int iYear = int.Parse(iDate.Substring(0, 4)) - 1;
            int iMonth = int.Parse(iDate.Substring(3, 2));

            // Up to 6, iYear times 31 plus iMonth; above 6, 186 plus (iYear - 6) times 30 plus
            // iMonth. iYear 7 and iMonth 5 give 186 + 30 + 5 = 221.
            if (iYear > 6) return (((186 + ((iYear - 6) * 30)) + iMonth));
            else return (((iYear * 31) + iMonth));
        }

        /// <summary>
        /// Finds overlap between the new request and other AskAbsence requests of the person,
        /// leaving out status 1, copied rows (IsTransfer 1) and the request's own page. Calendar
        /// days from BeginDate to EndDate are loaded first. Existing daily requests are compared by
        /// whole calendar day and hourly ones by begin and end strings. With no calendar days in
        /// range, nothing can conflict.
        /// </summary>
        private static bool CheckDublicateWithAskAbsence(Vacation newVacation, string year)
        {
            string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder vacationListQuery = new StringBuilder();
            
            var result = false;

            // Date and time are joined into one string, MM/dd followed by the time, so ordinal
            // order follows time order within a year.
            string mstDate = newVacation.BeginDate + newVacation.BeginTime;
            string melDate = newVacation.EndDate + newVacation.EndTime;

            StringBuilder perStrQ = new StringBuilder();
            perStrQ.Append(@" 		Select   pj.PerNo,ci.DBeginDate As BeginDate ,ci.DBeginTime AS BeginTime , ");
            perStrQ.AppendLine(@"				 ci.DEndDate AS EndDate,ci.DEndTime As EndTime ");
            perStrQ.AppendLine(@"			   from  " + dbyearname + "..prjRule  AS pj ");
            perStrQ.AppendLine(@"			   INNER JOIN " + Dbname + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
            perStrQ.AppendLine(@"			   INNER JOIN " + dbyearname + "..CalItem AS ci on  ci.CalCode = wg.CalCode ");
            perStrQ.AppendLine(@"			   WHERE pj.PerNo = '" + newVacation.Perno + "' ");
            perStrQ.AppendLine(@"			   AND ( ");
            perStrQ.AppendLine(@"					ci.DBeginDate  >= '" + newVacation.BeginDate + "'  ");
            perStrQ.AppendLine(@"					AND  ci.DBeginDate <= '" + newVacation.EndDate + "' ");
            perStrQ.AppendLine(@"				   ) ");

            // persCals holds one row per calendar day of the person's work group whose DBeginDate
            // lies in the request's range.
            var personRequests = BrirariaDbConnection.BrirariaExecuteReader(perStrQ.ToString()).Tables[0];
            var persCals = personRequests.AsEnumerable()
                .Select(t => new
                {
                    PerNo = t["PerNo"].ToString(),
                    BeginDate = t["BeginDate"].ToString(),
                    BeginTime = t["BeginTime"].ToString(),
                    EndDate = t["EndDate"].ToString(),
                    EndTime =  t["EndTime"].ToString()
                }).ToList();

            vacationListQuery.Clear();
            vacationListQuery.Append(" Select vac.* from ");
            vacationListQuery.AppendLine(" ( ");
            vacationListQuery.AppendLine(" 	Select distinct PageNo,");
            // For daily requests, the calendar day's bounds replace the stored dates, so the C#
            // loop can compare them on the same fields.
            vacationListQuery.AppendLine(" 		Case WHEN aa.isDaily = 1 THEN CalDays.BeginDate ELSE aa.BeginDate END as VacationBeginDate, ");
            vacationListQuery.AppendLine(" 		Case WHEN aa.isDaily = 1 THEN CalDays.BeginTime ELSE aa.BeginTime END as VacationBeginTime, ");
            vacationListQuery.AppendLine(" 		Case WHEN aa.isDaily = 1 THEN CalDays.EndDate ELSE aa.EndDate END as VacationEndDate, ");
            vacationListQuery.AppendLine(" 		Case WHEN aa.isDaily = 1 THEN CalDays.EndTime ELSE aa.EndTime END as VacationEndTime, ");
            vacationListQuery.AppendLine(" 		aa.isDaily ");
            vacationListQuery.AppendLine(" 		 from " + dbyearname + "..AskAbsence AS aa ");
            vacationListQuery.AppendLine(" 	INNER JOIN  ");
            vacationListQuery.AppendLine(" 	( ");
            vacationListQuery.AppendLine(@" 		Select   pj.PerNo,ci.DBeginDate As BeginDate ,ci.DBeginTime AS BeginTime , ");
            vacationListQuery.AppendLine(@"				 ci.DEndDate AS EndDate,ci.DEndTime As EndTime ");
            vacationListQuery.AppendLine(@"			   from  " + dbyearname + "..prjRule  AS pj ");
            vacationListQuery.AppendLine(@"			   INNER JOIN " + Dbname + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
            vacationListQuery.AppendLine(@"			   INNER JOIN " + dbyearname + "..CalItem AS ci on  ci.CalCode = wg.CalCode ");
            // The {0}, {1} and {2} markers are filled by string.Format below, so this text must
            // contain no other braces.
            vacationListQuery.AppendLine(@"			   WHERE pj.PerNo = '{0}' ");
            vacationListQuery.AppendLine(@"			   AND ( ");
            vacationListQuery.AppendLine(@"					ci.DBeginDate  >= '{1}'  ");
            vacationListQuery.AppendLine(@"					AND  ci.DBeginDate <= '{2}' ");
            vacationListQuery.AppendLine(@"				   ) ");
            vacationListQuery.AppendLine(" 	) as calDays ");
            vacationListQuery.AppendLine(" 	on aa.PerNo = CalDays.PerNo ");
            vacationListQuery.AppendLine(" 	where  ");
            // The two branches differ only in isDaily. Together they accept any overlapping row
            // with status other than 1 and IsTransfer 0.
            vacationListQuery.AppendLine(" 			(aa.BeginDate <= CalDays.EndDate AND aa.EndDate >= CalDays.BeginDate AND isDaily = 1 and status <> 1 AND IsTransfer = 0) ");
            vacationListQuery.AppendLine(" 		 OR (aa.BeginDate <= CalDays.EndDate AND aa.EndDate >= CalDays.BeginDate AND isDaily <> 1 and status <> 1 AND IsTransfer = 0) ");
            vacationListQuery.AppendLine(" ) as Vac ");
            // Pageno is compared as text to leave out the request being edited.
            if (!string.IsNullOrEmpty(newVacation.Pageno)) vacationListQuery.Append(" where PAGENO <> '" + newVacation.Pageno + "'");
            vacationListQuery.AppendLine(" order by vac.isDaily ");

            var vacationListQueryArg =string.Format(vacationListQuery.ToString(),newVacation.Perno,newVacation.BeginDate,newVacation.EndDate) ;
            var vacationListDataAsRow = BrirariaDbConnection.BrirariaExecuteReader(vacationListQueryArg).Tables[0];
            // The (bool) cast requires isDaily to be a bit column; a NULL there would throw.
            var vacPers = vacationListDataAsRow.AsEnumerable()
                .Select(t => new
                {
                    BeginDate = t["VacationBeginDate"].ToString(),
                    BeginTime = t["VacationBeginTime"].ToString(),
                    EndDate = t["VacationEndDate"].ToString(),
                    EndTime = t["VacationEndTime"].ToString(),
                    IsDaily = (bool)t["IsDaily"],
                }).ToList();

            if (!vacPers.Any())
                return false;

            foreach (var perRow in persCals)
            {
                foreach (var vacRow in vacPers)
                {
                    if (vacRow.IsDaily)
                    {
                        // An existing daily request conflicts when any calendar day overlaps it,
                        // with both ends included.
                        if (String.CompareOrdinal(perRow.EndDate,vacRow.BeginDate)>=0
                            && !(String.CompareOrdinal(perRow.BeginDate,vacRow.EndDate)>0))
                        {
                            result = true;
                            // break leaves only the inner loop. result stays true, and the outer
                            // loop continues without changing it.
                            break;
                        }
                    } 
                    else
                    {
                        // A daily new request is compared using each calendar day's begin and end
                        // instead of its own strings.
                        if (newVacation.IsDaily == "1")
                        {
                            mstDate = perRow.BeginDate + perRow.BeginTime;
                            melDate = perRow.EndDate + perRow.EndTime;
                        }

                        string vacBeginDate = vacRow.BeginDate + vacRow.BeginTime;
                        string vacEndDate = vacRow.EndDate + vacRow.EndTime;

                        int result1 = string.Compare(melDate, vacBeginDate, StringComparison.Ordinal);
                        int result2 = string.Compare(mstDate, vacEndDate, StringComparison.Ordinal);

                        // Overlap here is strict, so touching ends do not conflict. An existing
                        // 08:00 to 10:00 and a new 10:00 to 12:00 on the same day both pass.
                        if (result1 > 0 && result2 < 0)
                        {
                            result = true;
                            break;
                        }
                    }
                } 
            }

            return result;
        }

        /// <summary>
        /// Checks MORKHASI for overlap. Hourly requests use strict overlap of the begin and end
        /// strings. Daily requests use the working-day window from GetBeginAndEndOfDay for
        /// BeginDate. A row conflicts when it contains either end of that window or lies inside it.
        /// With no calendar row, the window falls back to the bare BeginDate and EndDate.
        /// </summary>
        private static bool CheckDublicateWithMorakhsi(Vacation newVacation, string year)
        {
            string beginDate = newVacation.BeginDate;
            string endDate = newVacation.EndDate;

            DataTable dateDT = GetBeginAndEndOfDay(newVacation.Perno, newVacation.BeginDate, year);
            if (dateDT.Rows.Count > 0)
            {
                // The window runs from DBEGINDATE + DBEGINTIME to ENDDATE + ENDTIME of the
                // calendar item, matching the concatenated form of the table's columns.
                beginDate = dateDT.Rows[0]["DBEGINDATE"].ToString()
                    + dateDT.Rows[0]["DBEGINTIME"].ToString();
                endDate = dateDT.Rows[0]["ENDDATE"].ToString()
                    + dateDT.Rows[0]["ENDTIME"].ToString();
            }

            string isDaily = newVacation.IsDaily;
            string winkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append(" SELECT 1 AS isDublicated FROM " + winkartDbName + "..Morkhasi WHERE ");
            // @isDaily decides which half of the OR can match, so one query serves both kinds of
            // request.
            sqlQuery.Append(" PERNO =@perno AND @isDaily = 0 ");
            sqlQuery.Append(" AND (BEGINDATE + BEGINTIME < @endDate + @endTime) ");
            sqlQuery.Append(" AND (ENDDATE + ENDTIME > @beginDate + @beginTime) ");

            sqlQuery.Append(" or ");

            sqlQuery.Append(" PERNO =@perno AND @isDaily = 1  AND  ");
            sqlQuery.Append(" ( (BEGINDATE + BEGINTIME <= @dayBeginDate)  AND (ENDDATE + ENDTIME >= @dayBeginDate) or ");
            sqlQuery.Append(" (BEGINDATE + BEGINTIME >= @dayBeginDate)  AND (ENDDATE + ENDTIME <= @dayEndDate) or ");
            sqlQuery.Append(" (BEGINDATE + BEGINTIME <= @dayEndDate)  AND (ENDDATE + ENDTIME >= @dayEndDate) ) ");

            // Parameter names must match the query's markers; the three extra values sit next to
            // the five from VacationParameters.
            var param = VacationParameters(newVacation).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "isDaily", Value = (object)isDaily ?? string.Empty },
                    new SqlParameter { ParameterName = "dayBeginDate", Value = (object)beginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "dayEndDate", Value = (object)endDate ?? string.Empty },
                }).ToArray();

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), param);
            
            // Any returned row makes the scalar non-empty, which counts as a conflict.
            return (!string.IsNullOrEmpty(result));
        }

        /// <summary>
        /// Three cases, each against AskMission rows with status other than 1 and IsTransfer 0. A
        /// daily mission conflicts when the dates overlap inclusively. An hourly mission conflicts
        /// when the times overlap strictly, or when the dates overlap and the new request has no
        /// begin time.
        /// </summary>
        private static bool CheckDublicateWithAskMission(Vacation newVacation, string year)
        {
            string winkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append(" select 1 AS isDublicated from " + winkartDbName + "..AskMission where ");
            sqlQuery.Append(" (PERNO = @perno and isDaily = 1 and status <> 1 and (ENDDATE >= @beginDate  AND BEGINDATE <= @endDate) and IsTransfer = 0) ");
            sqlQuery.Append(" or ");
            sqlQuery.Append(" (PERNO = @perno and isDaily = 0 and status <> 1 and ((BEGINDATE + BEGINTIME) < @endDate + @endTime) and (ENDDATE + ENDTIME > @beginDate + @beginTime) and IsTransfer = 0)");
            sqlQuery.Append(" or ");
            // The empty @beginTime case catches daily requests against hourly missions, which the
            // time comparison alone would miss.
            sqlQuery.Append(" (PERNO = @perno and isDaily = 0 and status <> 1 and @beginTime = '' and (ENDDATE >= @beginDate  AND BEGINDATE <= @endDate) and IsTransfer = 0)");

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), VacationParameters(newVacation));

            return (!string.IsNullOrEmpty(result));
        }

        /// <summary>
        /// The same shape as CheckDublicateWithMorakhsi, run against Mission. In the daily case,
        /// the rows' bare dates are compared with window strings that include times.
        /// </summary>
        private static bool CheckDublicateWithMission(Vacation newVacation, string year)
        {
            string beginDate = newVacation.BeginDate;
            string endDate = newVacation.EndDate;

            DataTable dateDT = GetBeginAndEndOfDay(newVacation.Perno, newVacation.BeginDate, year);
            if (dateDT.Rows.Count > 0)
            {
                beginDate = dateDT.Rows[0]["DBEGINDATE"].ToString()
                    + dateDT.Rows[0]["DBEGINTIME"].ToString();
                endDate = dateDT.Rows[0]["ENDDATE"].ToString()
                    + dateDT.Rows[0]["ENDTIME"].ToString();
            }

            string isDaily = newVacation.IsDaily;
            string winkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append(" SELECT 1 AS isDublicated FROM " + winkartDbName + "..Mission WHERE ");
            sqlQuery.Append(" PERNO =@perno AND @isDaily = 0 ");
            sqlQuery.Append(" AND (BEGINDATE + BEGINTIME < @endDate + @endTime) ");
            sqlQuery.Append(" AND (ENDDATE + ENDTIME > @beginDate + @beginTime) ");

            sqlQuery.Append(" or ");

            sqlQuery.Append(" PERNO =@perno AND @isDaily = 1  AND ");
            sqlQuery.Append(" ( (BEGINDATE <= @dayBeginDate)  AND (ENDDATE >= @dayBeginDate) or ");
            sqlQuery.Append(" (BEGINDATE >= @dayBeginDate)  AND (ENDDATE <= @dayEndDate) or ");
            sqlQuery.Append(" (BEGINDATE <= @dayEndDate)  AND (ENDDATE >= @dayEndDate) ) ");

            var param = VacationParameters(newVacation).Concat(new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "isDaily", Value = (object)isDaily ?? string.Empty },
                    new SqlParameter { ParameterName = "dayBeginDate", Value = (object)beginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "dayEndDate", Value = (object)endDate ?? string.Empty },
                }).ToArray();

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), param);
            
            return (!string.IsNullOrEmpty(result));
        }

        private static bool CheckDublicateWithDayMam(Vacation newVacation, string year)
        {
            string winkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append(" SELECT 1 AS isDublicated FROM " + winkartDbName + "..DayMam WHERE PERNO = @perno");
            sqlQuery.Append(" AND ((ENDDATE >= @beginDate  AND BEGINDATE <= @endDate AND @beginDate = @endDate) ");
            sqlQuery.Append(" OR (ENDDATE >= @beginDate  AND BEGINDATE < @endDate AND @beginDate < @endDate))");

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), VacationParameters(newVacation));

            return (!string.IsNullOrEmpty(result));
        }

        /// <summary>
        /// The same two clauses as CheckDublicateWithDayMam, plus an inclusive overlap clause for
        /// multi-day requests. Here a DayMor row starting on the request's last day does conflict.
        /// </summary>
        private static bool CheckDublicateWithDayMor(Vacation newVacation, string year)
        {
            string winkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append(" SELECT 1 AS isDublicated FROM " + winkartDbName + "..DayMor WHERE PERNO = @perno");
            sqlQuery.Append(" AND (((ENDDATE >= @beginDate AND BEGINDATE <= @endDate AND ");
            sqlQuery.Append(" @beginDate = @endDate) OR (ENDDATE >= @beginDate ");
            sqlQuery.Append(" AND BEGINDATE < @endDate AND @beginDate < @endDate))");
            // Whichever branch runs writes the closing parenthesis of the AND group.
            if (newVacation.BeginDate != newVacation.EndDate)
                sqlQuery.Append("or (ENDDATE >= @beginDate  AND BEGINDATE <= @endDate)) "); else
                sqlQuery.Append(")");

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlQuery.ToString(), VacationParameters(newVacation));
            
            return (!string.IsNullOrEmpty(result));
        }

        /// <summary>
        /// True unless SYSTEM.MorTransfer reads "1". A failed read is logged and also gives true.
        /// </summary>
        private static bool CanTransferToWinkart()
        {
            try
            {
                string SQLQ =
                "Select MorTransfer From " + Dbname + "..SYSTEM";

                return BrirariaDbConnection.BrirariaExecuteScalar(SQLQ) != "1";
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex, "CanTransferToWinkart-SELECT Mortransfer From System");
                return true;
            }
        }

        /// <summary>
        /// True when MorType.ISORDINARY is "1" for the code. type goes into the text, so it must be
        /// numeric.
        /// </summary>
        private static bool GetTypeOfVacation(string type)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append("SELECT ISORDINARY FROM " + Dbname + "..MorType WHERE Code = " + type);

            string result = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery.ToString());

            return result == "1";
        }

        /// <summary>
        /// True when no calendar row exists for the person on that date, or when its HOLIDAY is
        /// anything other than "0". perno is padded on the left to ten characters.
        /// </summary>
        public static bool IsVacationInHoliday(string perno, string date, string year)
        {
            StringBuilder tempQuery = new StringBuilder();
            string dbYearName = string.Format("{0}_{1}", Dbname, year);

            tempQuery.Append("SELECT ci.HOLIDAY \n ");
            tempQuery.Append("FROM " + dbYearName + "..PrjRule pj \n ");
            tempQuery.Append("INNER JOIN " + Dbname + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE \n ");
            tempQuery.Append("INNER JOIN " + dbYearName + "..CalItem ci ON ci.CALCODE = wg.CALCODE \n ");
            tempQuery.Append("WHERE perno = @perno AND ci.DBEGINDATE = @date \n ");

            var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "perno", Value = perno.PadLeft(10,' ') },
						new SqlParameter { ParameterName = "date", Value = date },
					};

            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(tempQuery.ToString(), param);

            return string.IsNullOrEmpty(result) || result != "0";
        }

        /// <summary>
        /// Returns the first result table, holding the person's calendar item for date under the
        /// PrjRule in force that day: DBEGINDATE, DBEGINTIME, ENDDATE and ENDTIME. An empty table
        /// makes the overlap checks keep the request's own dates.
        /// </summary>
        public static DataTable GetBeginAndEndOfDay(string perno, string date, string year)
        {
            StringBuilder tempQuery = new StringBuilder();
            string dbYearName = string.Format("{0}_{1}", Dbname, year);

            tempQuery.Append("SELECT ci.DBEGINDATE , ci.DBEGINTIME, ci.ENDDATE, ci.ENDTIME \n ");
            tempQuery.Append("FROM " + dbYearName + "..PrjRule pj \n ");
            tempQuery.Append("INNER JOIN " + Dbname + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE \n ");
            tempQuery.Append("INNER JOIN " + dbYearName + "..CalItem ci ON ci.CALCODE = wg.CALCODE \n ");
            tempQuery.Append("WHERE perno = @perno AND ci.DBEGINDATE = @date AND pj.BEGINDATE <= @date AND pj.ENDDATE >= @date \n ");

            var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "perno", Value = perno.PadLeft(10,' ') },
						new SqlParameter { ParameterName = "date", Value = date },
					};

            DataSet result = BrirariaDbConnection.BrirariaExecuteReaderWithParams(tempQuery.ToString(), param);

            if (result.Tables.Count > 1)
            {
                result.Tables[1].Rows[0]["DBEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[0]["DBEGINDATE"].ToString());
                result.Tables[1].Rows[0]["DBEGINTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[0]["DBEGINTIME"].ToString());
                result.Tables[1].Rows[0]["ENDDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[0]["ENDDATE"].ToString());
                result.Tables[1].Rows[0]["ENDTIME"] = BrirariaUtility.ConevertLatinNumberToFarsi(result.Tables[1].Rows[0]["ENDTIME"].ToString());
            }

            return result.Tables[0];
        }

        /// <summary>
        /// Decides whether taking this request still leaves the balance at or above maxVacation
        /// minutes. The balance is element 2 of RemainMorakhasiUntilNow plus the group's MAH_ABS_OK
        /// plus overlap minutes, minus the length of every ordinary request in the period with this
        /// one added. Lengths come from the calendar when the work group has a CalCode, and from
        /// the shift tables through gShCode otherwise. With no PrjRule row on the begin date, it
        /// fails with a fixed Persian message.
        /// </summary>
        private static bool CanAddVacationOnNegetiveRest(Vacation newVacation, string year, string maxVacation,out string message)
        {
            bool HolidaysCounted = false;
            
            try
            {
                string test = "Select * from " + Dbname + "..MorType Where Code = " + newVacation.VacationType;

                // HOLIDAYSCOUNTED decides whether non-working days count in shift-based daily
                // lengths. If the lookup fails, it stays false.
                HolidaysCounted = BrirariaDbConnection.BrirariaExecuteReader(test).Tables[0].Rows[0]["HOLIDAYSCOUNTED"].ToString().Equals("1") ? true : false;
            }
            catch (Exception)
            {
            }

            string perno = newVacation.Perno;
            string date = newVacation.BeginDate;
            string dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            long vacationLength = 0;
            int periodOrMonth = BrirariaUtility.GetPeriodOrMonth(date);
            List<string> dates = BrirariaUtility.FindPeriodBeginAndEndDateByDate(newVacation.Perno, newVacation.RealBegiDate);
            // In the first period, a period that starts in one year and ends in the next switches
            // to the end year and that year's database.
            if (periodOrMonth == 1 && dates != null && dates.Count == 2)
            {
                int beginYear; int.TryParse(dates[0].Substring(0, 4), out beginYear);
                int endYear; int.TryParse(dates[1].Substring(0, 4), out endYear);
                if (beginYear < endYear)
                {
                    dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName(dates[1].Substring(0, 4));
                    year = dates[1].Substring(0, 4);
                }
            }

            int interop = 0;

            // dates must hold two entries, and they become the range passed to PersonVacationList.
            string beginDate = dates[0];
            string endDate = dates[1];

            // ForShow is false, so the MSMorDef adjustment is included in the balance.
            long remainVacation = long.Parse(RemainMorakhasiUntilNow(date, perno, year, false)[2].ToString());

            // WorkGrp is read from the default database, and the first matching row supplies the
            // work-group values below.
            string strQuery = string.Format(@" Select * From {0}..PrjRule As P , WorkGrp As W  Where PerNo = '{1}' And BeginDate <= '{2}'  And EndDate >= '{2}' And W.Code = P.WORKGROUP ", dbyearname, perno, date);

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(strQuery);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                object mAB = ds.Tables[0].Rows[0]["MAH_ABS_OK"];
                int mAH_ABS_OK = int.Parse(mAB == null || mAB.ToString() == string.Empty ? "0" : mAB.ToString());
                string calCode = ds.Tables[0].Rows[0]["CalCode"] == null ? string.Empty : ds.Tables[0].Rows[0]["CalCode"].ToString();
                string workgroup = ds.Tables[0].Rows[0]["workgroup"] == null ? string.Empty : ds.Tables[0].Rows[0]["workgroup"].ToString();
                string gShCode = ds.Tables[0].Rows[0]["gShCode"] == null ? string.Empty : ds.Tables[0].Rows[0]["gShCode"].ToString();
                // The M_PARAM column is chosen by period or month number, for example M_PARAM3 in
                // period 3. It goes to CalDailyRequestLenght and is added for each counted day
                // without a shift row.
                object mParam = ds.Tables[0].Rows[0]["M_PARAM" + periodOrMonth.ToString()];
                int mParamI = int.Parse(mParam == null || mParam.ToString() == string.Empty ? "0" : mParam.ToString());
                DataSet personVacation = PersonVacationList(perno, beginDate, endDate, string.Empty, string.Empty, false);

                DataTable dataTable = personVacation.Tables[0];

                // A new request, or an edit that changes the type, is added as an extra row. The
                // row has no pageNo and no isOrdinary, so the ordinary test never skips it.
                if (string.IsNullOrEmpty(newVacation.Pageno) || CheckVacationTypeChanged(newVacation.Pageno, dbyearname, newVacation.VacationType))
                {
                    DataRow newRow = personVacation.Tables[0].NewRow();
                    newRow["Status"] = newVacation.Status;
                    newRow["IsDaily"] = newVacation.IsDaily;
                    newRow["BEGINDATE"] = string.Format("{0}/{1}", year, newVacation.BeginDate);
                    newRow["ENDDATE"] = string.Format("{0}/{1}", year, newVacation.EndDate);
                    newRow["BEGINTIME"] = newVacation.BeginTime;
                    newRow["EndTIME"] = newVacation.EndTime;
                    newRow["Type"] = newVacation.VacationType;
                    dataTable.Rows.Add(newRow);
                }
                
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow row = dataTable.Rows[i];
                    int tmpAskAbsenceCount = 0;
                    string tmpPageno = string.Empty;
                    string askAbsencePageno = string.Empty;
                    string isOrdinaryRow = row["isOrdinary"] == null || row["isOrdinary"].ToString()==string.Empty ? string.Empty : row["isOrdinary"].ToString();
                    // Non-ordinary types do not draw on this balance.
                    if (isOrdinaryRow == "0")
                    {
                        continue;
                    }
                    string Pagenorow = row["pageNo"] == null || row["pageNo"].ToString()==string.Empty ? string.Empty : row["pageNo"].ToString();
                    if (!string.IsNullOrEmpty(Pagenorow)) tmpPageno = BrirariaUtility.ConevertFarsiNumberToLatin(Pagenorow).Trim();
                    if (!string.IsNullOrEmpty(newVacation.Pageno)) askAbsencePageno = newVacation.Pageno.Trim();
                    string tmpStatus = row["Status"] == null || row["Status"].ToString()==string.Empty ? string.Empty : row["Status"].ToString();
                    // Rows with status 1 are skipped, and the request's own stored row goes to the
                    // else branch, which uses the new values. For a new request both page strings
                    // are empty, so the added row lands there too.
                    if (tmpStatus != "1" && !tmpPageno.Equals(askAbsencePageno))
                    {
                        string tmpIsDaily = row["IsDaily"] == null || row["IsDaily"].ToString()==string.Empty ? string.Empty : row["IsDaily"].ToString();
                        string tmpBeginDate = row["BEGINDATE"] == null || row["BEGINDATE"].ToString()==string.Empty ? string.Empty : row["BEGINDATE"].ToString();
                        string tmpEndDate = row["ENDDATE"] == null || row["ENDDATE"].ToString()==string.Empty ? string.Empty : row["ENDDATE"].ToString();
                        string tmpBeginTime = string.Empty;
                        string tmpEndTime = string.Empty;
                        if (tmpIsDaily.Equals("1"))
                        {
                            if (!string.IsNullOrEmpty(calCode ))
                            {
                                // The calendar-based daily length, plus the overlap minutes
                                // reported for it. The overlap is added back to the balance at the
                                // end.
                                vacationLength += Request.CalDailyRequestLenght(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate), BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDate), calCode, mParamI);

                                interop += Request.GetInteropForDailyRequest(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate),
                                    BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDate), calCode,
                                     BrirariaUtility.ConevertFarsiNumberToLatin(perno));
                            }
                            else
                            {
                                // Without a CalCode, the shift tables give the daily length.
                                vacationLength += GetLenghtOfDayVacationForShiftWork(dbyearname, year,
                                        tmpBeginDate, tmpEndDate, perno, gShCode,
                                        mParamI, HolidaysCounted);
                            }
                        }
                        else
                        {
                            tmpBeginTime = row["BEGINTIME"] == null || row["BEGINTIME"].ToString()==string.Empty ? string.Empty : row["BEGINTIME"].ToString();
                            tmpEndTime = row["ENDTIME"] == null || row["ENDTIME"].ToString()==string.Empty ? string.Empty : row["ENDTIME"].ToString();
                            if (!string.IsNullOrEmpty(calCode ))
                            {
                                tmpAskAbsenceCount = Request.CalcHourlyRequestLenght(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDate.Substring(5, 5)),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginTime),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndTime), year, false, perno);
                                vacationLength += tmpAskAbsenceCount;
                                interop += Request.GetInteropInRequest(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                    BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginTime), BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDate.Substring(5, 5)),
                                     BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndTime), BrirariaUtility.ConevertFarsiNumberToLatin(row["Year"].ToString()), BrirariaUtility.ConevertFarsiNumberToLatin(perno), tmpIsDaily);
                            }
                            else
                            {
                                // An hourly row with neither a calendar code nor a shift code adds
                                // nothing.
                                if (!string.IsNullOrEmpty(gShCode))
                                {
                                    vacationLength += GetHourlyVacationLengthForShiftWorkEmployee(dbyearname, perno,
                                                        gShCode, BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                                        BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginTime),
                                                        BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndTime));
                                }

                            }
                        }
                    }
                    else if (tmpPageno.Equals(askAbsencePageno))
                    {
                        // The request's own values are used, with year prefixed, in place of the
                        // stored row's.
                        string tmpBeginDate = string.Format("{0}/{1}", year, newVacation.BeginDate);
                        string tmpEndDate = string.Format("{0}/{1}", year, newVacation.EndDate);
                        if (newVacation.IsDaily.Equals("1"))
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(calCode))
                                {
                                    vacationLength += Request.CalDailyRequestLenght(tmpBeginDate, tmpEndDate, calCode, mParamI);

                                    interop += Request.GetInteropForDailyRequest(tmpBeginDate,
                                    tmpEndDate, calCode,
                                     BrirariaUtility.ConevertFarsiNumberToLatin(perno));
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(gShCode))
                                        vacationLength += GetLenghtOfDayVacationForShiftWork(dbyearname, year,
                                            tmpBeginDate, tmpEndDate, perno, gShCode,
                                            mParamI, HolidaysCounted);
                                }
                            }
                            catch (System.Exception exp)
                            {
                                throw exp;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(calCode))
                            {
                                tmpAskAbsenceCount = Request.CalcHourlyRequestLenght(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                    BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDate.Substring(5, 5)), BrirariaUtility.ConevertFarsiNumberToLatin(newVacation.BeginTime),
                                    BrirariaUtility.ConevertFarsiNumberToLatin(newVacation.EndTime), year, false, newVacation.Perno);
                                vacationLength += tmpAskAbsenceCount;
                                interop += Request.GetInteropInRequest(newVacation.BeginDate, newVacation.BeginTime,
                                newVacation.EndDate, newVacation.EndTime, year, perno, newVacation.IsDaily);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(gShCode))
                                {
                                    vacationLength += GetHourlyVacationLengthForShiftWorkEmployee(dbyearname, perno,
                                                        gShCode, BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                                        BrirariaUtility.ConevertFarsiNumberToLatin(newVacation.BeginTime),
                                                        BrirariaUtility.ConevertFarsiNumberToLatin(newVacation.EndTime));
                                }
                            }
                        }
                    }
                }
                message = string.Empty;
                // Example: balance 600, MAH_ABS_OK 0, overlap 30 and total length 700 give -70.
                // That passes when maxVacation is -120 and fails when it is 0.
                return ((remainVacation + mAH_ABS_OK + interop) - vacationLength) >= int.Parse(maxVacation);
            }
            message = "ممکن است برای شما در تاریخ موردنظر حکم کاری یا تقویم کاری تعریف نشده است";
            return false;

        }

        /// <summary>
        /// True when the stored request at pageno has a type other than vacationType. An unknown
        /// pageno gives false.
        /// </summary>
        private static bool CheckVacationTypeChanged(string pageno, string dbyearname, string vacationType)
        {
            string iStrQuery = "select pageno from " + dbyearname + "..AskAbsence where pageno = @pageno and type <> @type";
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "pageno", Value = (object)pageno ?? string.Empty },
                    new SqlParameter { ParameterName = "type", Value = (object)vacationType ?? string.Empty },
                };
            string result = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(iStrQuery, param);
            return !string.IsNullOrEmpty(result);
        }

        /// <summary>
        /// The five request parameters most checks use, with null properties sent as empty strings.
        /// A fresh set is built on every call, since a SqlParameter can belong to only one
        /// command's collection at a time.
        /// </summary>
        private static SqlParameter[] VacationParameters(Vacation vacation)
        {
            return new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "perno", Value = (object)vacation.Perno ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = (object)vacation.BeginDate ?? string.Empty },
                    new SqlParameter { ParameterName = "beginTime", Value = (object)vacation.BeginTime ?? string.Empty },
                    new SqlParameter { ParameterName = "endDate", Value = (object)vacation.EndDate ?? string.Empty },
                    new SqlParameter { ParameterName = "endTime", Value = (object)vacation.EndTime ?? string.Empty },
                };
        }

        /// <summary>
        /// Minutes of an hourly request for a shift worker. The V_GetCalItem row for the person,
        /// shift code and date must exist, and the request must lie inside its shift; otherwise an
        /// exception with a fixed Persian message is thrown. A 09:00 to 11:00 request inside an
        /// 08:00 to 16:00 shift returns 120.
        /// </summary>
        public static long GetHourlyVacationLengthForShiftWorkEmployee(string dbYearName, string perno, string gShCode, string data
                                                                      , string beginTime, string endTime)
        {
            string strQuery = @"Select * 
                                    From " + dbYearName
                                        + @".dbo.V_GetCalItem
                                    Where PerNo = " + perno + @"
                                    And GShCode = " + gShCode + @"
                                    And DBeginDate = '" + data + "'";

            DataRowCollection rows = BrirariaDbConnection.BrirariaExecuteReader(strQuery).Tables[0].Rows;

            if (rows.Count == 0)
                throw new Exception("تاریخ و ساعت انتخاب شده در محدوده شیفت کاری نیست");

            DataRow row = rows[0];
            
            if (HasWorkShiftInDateTime(row, beginTime, endTime))
            {
                return DateTimeHelper.GetMinutes(endTime) - DateTimeHelper.GetMinutes(beginTime);
            }
            else
            {
                throw new Exception("تاریخ و ساعت انتخاب شده در محدوده شیفت کاری نیست");
            }
        }

        /// <summary>
        /// True when both times are before 24:00 and the request sits between the shift's
        /// dBeginTime and dEndTime, with the ends included.
        /// </summary>
        private static bool HasWorkShiftInDateTime(DataRow calItem, string beginTime, string endTime)
        {
            string shiftBeginTime = calItem["dBeginTime"].ToString();
            string shiftEndTime = calItem["dEndTime"].ToString();
            
            if (DateTimeHelper.GetMinutes(beginTime) < DateTimeHelper.GetMinutes("24:00") 
                && DateTimeHelper.GetMinutes(endTime) < DateTimeHelper.GetMinutes("24:00"))
            {
                return DateTimeHelper.GetMinutes(shiftBeginTime) <= DateTimeHelper.GetMinutes(beginTime) &&
                       !(DateTimeHelper.GetMinutes(shiftEndTime) < DateTimeHelper.GetMinutes(endTime));
            }

            return false;
        }

        /// <summary>
        /// Walks day by day from beginDate to endDate (both yyyy/MM/dd), adding each day's shift
        /// length from V_GetCalItem. A day without a shift row adds mParam when holiDaysCounted is
        /// true. A shift ending the next day counts 1440 minus its start plus its end, so 22:00 to
        /// 06:00 adds 120 + 360 = 480. The loop stops only when the current day equals endDate, so
        /// beginDate must not be after endDate.
        /// </summary>
        public static long GetLenghtOfDayVacationForShiftWork(string dbYearName
                                                           , string year, string beginDate, string endDate, string perno
                                                           , string gShCode, int mParam, bool holiDaysCounted)
        {
            string endD = BrirariaUtility.ConevertFarsiNumberToLatin(endDate);
            long count = 0;
            while (true)
            {
                string dBeginDate = BrirariaUtility.ConevertFarsiNumberToLatin(beginDate.Substring(5));
                string strQuery = @"Select * 
                                    From " + dbYearName + @".dbo.V_GetCalItem
                                    Where PerNo = " + perno + @"
                                    And GShCode = " + gShCode + @"
                                    And DBeginDate = '" + dBeginDate + "'";

                DataRowCollection rows = BrirariaDbConnection.BrirariaExecuteReader(strQuery).Tables[0].Rows;

                if (rows.Count > 0)
                {
                    DataRow row = rows[0];
                    string dEndDate = row["dEndDate"].ToString();
                    string dBeginTime = row["dBeginTime"].ToString();
                    string dEndTime = row["dEndTime"].ToString();

                    // A row with neither shift time adds nothing.
                    if (!string.IsNullOrEmpty(dBeginTime) || !string.IsNullOrEmpty(dEndTime))
                    {
                        if (dBeginDate.Equals(dEndDate))
                        {

                            count += DateTimeHelper
                                .GetMinutes(dEndTime) - DateTimeHelper.GetMinutes(dBeginTime);
                        }
                        else
                        {
                            count += 1440 - DateTimeHelper.GetMinutes(dBeginTime) +
                                                        DateTimeHelper.GetMinutes(dEndTime);
                        }
                    }
                }
                else
                {
                    if (holiDaysCounted)
                        count += mParam;
                }

                if (BrirariaUtility.ConevertFarsiNumberToLatin(beginDate).Equals(endD))
                {
                    break;
                }

                // GetNextDay moves to the following day. Its digits are converted so the equality
                // test can match endD.
                beginDate = BrirariaUtility.ConevertFarsiNumberToLatin(DateTimeHelper.GetNextDay(beginDate));
            }

            return count;
        }

        /// <summary>
        /// Codes of all ordinary types in MorType of the default database.
        /// </summary>
        private static DataSet OrdinaryVacations()
        {
            DataSet ordinaryVacations = BrirariaDbConnection.BrirariaExecuteReader(String.Format(@"SELECT  Code FROM   MorType WHERE (ISORDINARY = 1)"));
            return ordinaryVacations;
        }

        /// <summary>
        /// Reads the confirmation deadline settings from webkartSetting.
        /// </summary>
        public static DataSet GetConfirmDeadLineInfo()
        {
            StringBuilder tStrQuery = new StringBuilder();
            tStrQuery.Append("SELECT webs.DeadLineConfirmVacation, ");
            tStrQuery.Append("webs.VacStatusAfterDeadLine ");
            tStrQuery.Append("FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webkartSetting webs");

            return BrirariaDbConnection.BrirariaExecuteReader(tStrQuery.ToString());
        }

        /// <summary>
        /// Moves a request to status 11, storing the description as both DESCRIPT and RejectCommand
        /// in the current year's database. year is used only for the page log, which gets action
        /// "11" when a row changed, with "-1" as the actor for admins. pageNo goes into the text
        /// unquoted.
        /// </summary>
        public static bool UpdateAfterDeadLine(string pageNo, string description, string perno,string year)
        {
            StringBuilder strQuery = new StringBuilder();
            string winkart = BrirariaDbConnection.CreatedWinkartDbYearName("");
            try
            {
                strQuery.Append("UPDATE " + winkart + "..AskAbsence SET DESCRIPT=@description, status ='11', RejectCommand =@description ");
                strQuery.Append(" Where PageNo=" + pageNo + " SELECT @@rowcount AS 'RowsChanged'");

                var param = new SqlParameter[]
					{
						new SqlParameter { ParameterName = "description", Value = (object)description ?? string.Empty },
					};
               
                if (!BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery.ToString(), param).Equals("0"))
                {
                    DataBase.LogPages(pageNo, !Personels.isWebKartAdmin(perno) ? perno : "-1", "11",year,1);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Counts hourly requests with status 10 in the person's period and totals their minutes,
        /// returning "count" and "duration" (formatted through ConvertMinuteToHour). The " 1 = 1"
        /// filter makes PersonVacationList include MORKHASI and DayMor rows, which it reports as
        /// status 10, so copied entries and direct entries both count.
        /// </summary>
        public static Dictionary<string, string> GetHourlyVacationCountAndLength(string perno, string Date, string year)
        {
            string beginDate;
            string endDate;
            if (!BrirariaUtility.IsMonth(perno))
            {
                var personDates = BrirariaUtility.FindBeginAndEndDate1(perno, Date, int.Parse(year));
                beginDate = personDates[0];
                endDate = personDates[1];
            }
            else
            {
                // For monthly persons, the first four characters of Date, after digit conversion,
                // are passed instead of the full date.
                var personDates = BrirariaUtility.FindBeginAndEndDate1(perno, BrirariaUtility.ConevertFarsiNumberToLatin(Date.Substring(0, 4)),
                                                                        int.Parse(year));
                beginDate = personDates[0];
                endDate = personDates[1];
            }

            var entries = PersonVacationList(perno, beginDate, endDate, " 1 = 1", string.Empty, false);
            int durationInMinutes = 0;
            int count = 0;
            foreach (DataRow row in entries.Tables[0].Rows)
            {
                if (row["ISDAILY"].ToString().Trim() == "0" && row["status"].ToString().Trim() == "10")
                {
                    count++;
                    // This four-argument overload of CalcHourlyRequestLenght is used, unlike the
                    // seven-argument form in the limit checks.
                    durationInMinutes += Request.CalcHourlyRequestLenght(BrirariaUtility.ConevertFarsiNumberToLatin(row["beginDate"].ToString().Substring(5, 5)),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(row["endDate"].ToString().Substring(5, 5)),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(row["beginTime"].ToString()),
                                                                        BrirariaUtility.ConevertFarsiNumberToLatin(row["endTime"].ToString()));
                }
            }

            Dictionary < string, string > result = new Dictionary<string, string>();
            result.Add("count", count.ToString());
            result.Add("duration", BrirariaUtility.ConvertMinuteToHour(durationInMinutes.ToString()));
            return result;
        }
    }
}
