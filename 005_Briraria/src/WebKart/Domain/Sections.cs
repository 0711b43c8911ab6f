/*
 * Reads and writes the webSection table, which ties a personnel number to a section code and holds
 * an adminPermission string whose single characters are tested as flags by position, plus its
 * webSectionDetail child rows of approval status codes. Each method builds SQL text, prefixing
 * most table names with the configured database name (and prjRule with the year database name),
 * passes values as SqlParameters, and runs it through BrirariaDbConnection as a reader (DataSet)
 * or a scalar (string). The admin grid pages through thread-static fields that must be set before
 * GetAdmins, which stores the total for GetCount. AddSectionAdmin inserts a row, then initializes
 * its flags through UpdateWebSectionProperties.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// عملیات مرتبط با بخش مدیران
    /// </summary>
    public class Sections
    {
        /// <summary>
        /// Must be set before GetAdmins on the same thread. [ThreadStatic] gives each thread its
        /// own copy, which holds the type default (0 here) on any thread that has not set it.
        /// </summary>
        [ThreadStatic]
        public static int PageIndex;
        /// <summary>
        /// Total row count from the last GetAdmins call on this thread. GetCount returns it, so it
        /// only holds data once GetAdmins has run on the same thread.
        /// </summary>
        [ThreadStatic]
        internal static int Count;
        /// <summary>
        /// Rows per page for GetAdmins. Together with PageIndex it sets the row window described in
        /// GetAdminsWithPaging.
        /// </summary>
        [ThreadStatic]
        public static int PageSize;
        /// <summary>
        /// Only a trimmed, case-insensitive "DESC" gives descending order. Null or any other text
        /// sorts ascending.
        /// </summary>
        [ThreadStatic]
        public static string SortType;
        /// <summary>
        /// Matched after ToLower against personname, adminsectionname or adminsectioncode. It must
        /// not be null when GetAdmins runs, because GetAdminsWithPaging calls ToLower on it.
        /// </summary>
        [ThreadStatic]
        public static string SortExpression;
        /// <summary>
        /// Optional personnel-number filter. Empty or whitespace lists every admin, but null throws
        /// because GetAdminsWithPaging calls Trim on it.
        /// </summary>
        [ThreadStatic]
        public static string Perno;
        /// <summary>
        /// Resolved once, when the class is first used, and shared by all threads, unlike the
        /// thread-static fields above. Most other methods call CreatedConnectionSting again for
        /// each query instead of reading this field.
        /// </summary>
        static public string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Year database name that qualifies prjRule in GetAdminsWithPaging. Like Dbname, it is
        /// resolved once at type initialization, with an empty string argument.
        /// </summary>
        static public string Dbyearname = BrirariaDbConnection.CreatedWinkartDbYearName("");

        /// <summary>
        /// لیست مدیران برای نمایش صفحه بندی شده
        /// </summary>
        /// <param name="startRecord">شماره رکورد شروع</param>
        /// <param name="maxRecords">حداکثر تعداد رکورد</param>
        /// <returns>جدول مدیران صفحه جاری</returns>
        public static DataTable GetAdmins(int startRecord, int maxRecords)
        {
            int totalRowCount;
            // The page comes from the thread-static PageIndex and PageSize, and the sort and
            // filter come from SortType, SortExpression and Perno. All of them must be set on this
            // thread first.
            DataSet dataSet = GetAdminsWithPaging(SortType, SortExpression, Perno, PageIndex, PageSize, out totalRowCount);

            // Saved so that GetCount can report the total across all pages on the same thread.
            Count = totalRowCount;
            // Table 0 holds the single RowCounts row. Table 1 is the requested page.
            return dataSet.Tables[1];
        }
        public static int GetCount()
        {
            // Returns whatever the last GetAdmins on this thread stored, or 0 if none has run on
            // it.
            return Count;
        }
        /// <summary>
        /// ایجاد دیتاست شامل مدیران 
        /// </summary>
        /// <returns>دیتاست شامل مدیران </returns>
        public static DataSet GetAdminsWithPaging(string sortType, string sortExpression, string perno, int pageNumber, int pageSize, out int totalRowCount)
        {
            // Builds one batch with four steps. It fills a temp table with the matching admins,
            // returns the count as the first result set, returns one page as the second, then
            // drops the temp table.
            StringBuilder sqlString = new StringBuilder();
            // id is the webSection key. The section name and the person columns come from outer
            // joins, so they can be null when no Section or person row matches.
            sqlString.AppendLine("SELECT id, ws.sectionCode AS AdminSectionCode, s.NAME AS AdminSectionName ,p.perno,  ");
            // The person name is the last name, then the first name, each trimmed and joined by
            // one space. pr.section is the person's section in the year database's prjRule.
            sqlString.AppendLine("RTRIM(LTRIM(LastName)) + ' ' + RTRIM(LTRIM(firstName)) AS PersonName, pr.section AS Section  ");
            sqlString.AppendLine("INTO #tempTable  ");
            // Database names are concatenated into the text because object names cannot be sent as
            // parameters.
            sqlString.AppendLine("FROM " + Dbname + "..webSection ws  ");
            sqlString.AppendLine("LEFT OUTER JOIN " + Dbname + "..section s ON s.Code = ws.sectionCode  ");
            sqlString.AppendLine("LEFT OUTER JOIN " + Dbname + "..person p ON p.perno = ws.perno  ");
            sqlString.AppendLine("LEFT OUTER JOIN " + Dbyearname + "..prjRule pr ON p.perno = pr.perno  ");
            // Keeps only rows whose prjRule period covers the date at index 6 of TodayDate(),
            // written as a literal, with both ends inclusive. A person with no prjRule row is
            // dropped because the comparison with null is not true. A person with several covering
            // periods appears once per period.
            sqlString.AppendLine("WHERE pr.BeginDate <='" + BrirariaUtility.TodayDate()[6] + "' AND pr.endDate >='" + BrirariaUtility.TodayDate()[6] + "'  ");
            // Trim is called on perno, so a null filter throws and a whitespace-only value means
            // no filter. The @perno parameter is sent either way.
            if (!string.IsNullOrEmpty(perno.Trim()))
            {
                sqlString.AppendLine(" AND p.perno = @perno  ");
            }
            sqlString.AppendLine("DECLARE @RecordCount int  ");
            // The count is taken from the whole temp table before paging, so it is the total
            // across all pages, not the page size.
            sqlString.AppendLine("SELECT @RecordCount =  COUNT(*) FROM  #tempTable  ");
            sqlString.AppendLine("SELECT ISNULL(@RecordCount,0) AS RowCounts  ");
            sqlString.AppendLine("SELECT *  ");
            sqlString.AppendLine("FROM (SELECT ROW_NUMBER() OVER (ORDER BY ");
            // The sort key is picked inside SQL from @sortExpression. Any other value gives NULL
            // for every row, which leaves the ROW_NUMBER order unspecified.
            sqlString.AppendLine("CASE @sortExpression WHEN 'personname' THEN t0.PersonName WHEN 'adminsectionname' THEN t0.AdminSectionName WHEN 'adminsectioncode' THEN t0.AdminSectionCode END ");
            // The direction is appended as the literal DESC or ASC, chosen in C#, because a
            // direction cannot be a parameter. The caller's own string never reaches the SQL text.
            sqlString.AppendLine(" " + (sortType != null && sortType.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + ") AS [ROW_NUMBER], t0.id, t0.PersonName, t0.AdminSectionCode, t0.AdminSectionName, t0.PERNO, t0.Section  ");
            sqlString.AppendLine("FROM (  ");
            sqlString.AppendLine(" SELECT * From #tempTable  ");
            sqlString.AppendLine(") AS [t0]) AS [t1]  ");
            // @pageNumber arrives as a row offset. For example, page 3 with size 10 gives offset
            // 20, so rows 21 through 30 are returned.
            sqlString.AppendLine("WHERE [t1].[ROW_NUMBER] BETWEEN @pageNumber + 1 AND @pageNumber + @pageSize  ");
            sqlString.AppendLine("ORDER BY [t1].[ROW_NUMBER]  ");
            // Dropping the temp table at the end of the batch frees its name for the next batch on
            // the same session.
            sqlString.AppendLine("DROP table #tempTable  ");

            SqlParameter[] sqlParameters = new SqlParameter[4];
            // Converts the 1-based page into the offset the query adds 1 to. Page 1 gives offset
            // 0.
            sqlParameters[0] = new SqlParameter("@pageNumber", (pageNumber - 1) * pageSize);
            sqlParameters[1] = new SqlParameter("@pageSize", pageSize);
            // The filter value passes through ConevertFarsiNumberToLatin before it is sent.
            sqlParameters[2] = new SqlParameter("@perno", BrirariaUtility.ConevertFarsiNumberToLatin(perno));
            // ToLower matches the lower-case names in the CASE expression. A null sortExpression
            // throws here.
            sqlParameters[3] = new SqlParameter("@sortExpression", sortExpression.ToLower());

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);

            // The batch always returns one RowCounts row, so reading row 0 of table 0 gives the
            // total.
            totalRowCount = int.Parse(ds.Tables[0].Rows[0]["RowCounts"].ToString());
            return ds;
        }

        /// <summary>
        /// ایجاد دیتاست شامل تمام قسمت ها
        /// </summary>
        /// <returns> دیتاست شامل تمام قسمت ها</returns>
        public static DataSet AllSection()
        {
            // Lists every section ordered by Code, with no per-admin filtering.
            string strSqlString = "select section.Code , section.Name from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..section order by Code";
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(strSqlString);
            return ds;
        }

        /// <summary>
        /// ایجاد دیتاست شامل مدیران بر اساس کد ورودی
        /// </summary>
        /// <param name="id">کد مدیر</param>
        /// <returns>دیتاست شامل مدیران </returns>
        public static DataSet WebSectionsAdmins(string id)
        {//این متد نباید در بخش مدیران استفاده شود ;مگر با اجرای کوئری دوم بر اساس مدیر فعلی وارد شده
            // Uses the same joins and date filter as GetAdminsWithPaging but returns no pages, and
            // builds the name as first name then last name. A null or empty id returns all admin
            // rows that have a current prjRule period.
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append(" select id, sectionCode, section.Name ,person.perno, RTRIM(LTRIM(person.firstName)) + ' ' + RTRIM(LTRIM(person.LastName)) as personName,pr.section as section from ");
            sqlString.Append(BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection ");
            sqlString.Append(" left outer join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..section on section.Code = webSection.sectionCode");
            sqlString.Append(" left outer join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..person on person.perno = webSection.perno ");
            sqlString.Append(" left outer join " + BrirariaDbConnection.CreatedWinkartDbYearName("") + "..prjRule pr on person.perno = pr.perno where pr.BeginDate <='" + BrirariaUtility.TodayDate()[6] + "' and pr.endDate >='" + BrirariaUtility.TodayDate()[6] + "' ");
            if (!string.IsNullOrEmpty(id))
            {
                sqlString.Append(" and  id= @id");
            }
            sqlString.Append(" order by sectionCode ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            // @id is always added, as an empty string when id is null, even when the id filter is
            // not in the text.
            sqlParameters[0] = new SqlParameter("@id", id ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }
        /// <summary>
        /// اضافه کردن مدیر جدید به فرم
        /// </summary>
        /// <param name="sectionCode">کد قسمت</param>
        /// <param name="pernoORname">کد پرسنلی</param>
        public static void AddSectionAdmin(object sectionCode, string pernoORname)
        {
            try
            {
                StringBuilder sqlString = new StringBuilder();
                // Inserts the row and selects SCOPE_IDENTITY in the same batch, so the scalar
                // result is the new row's id.
                sqlString.Append(string.Format(@"Insert Into {0}..webSection
                                                (sectionCode, perno)
                                                Values (@sectionCode,@perno)
                                                Select SCOPE_IDENTITY() as Id", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname));
                SqlParameter[] sqlParameters = new SqlParameter[2];
                // sectionCode accepts any object. Convert.ToString turns a null into an empty
                // string.
                sqlParameters[0] = new SqlParameter("@sectionCode", Convert.ToString(sectionCode));
                sqlParameters[1] = new SqlParameter("@perno", pernoORname ?? string.Empty);
                // ایجاد داده پیش فرض برای سطر اضافه شده
                string defaulValueForNewRow = string.Empty;
                // Builds a string of 100 '0' characters, so every flag position of adminPermission
                // starts at 0 for the new row. Other methods here read positions up to 69.
                for (int counter = 0; counter < 100; counter++)
                    defaulValueForNewRow += "0";

                // The insert runs first, inside the argument list, and the SCOPE_IDENTITY it
                // returns becomes the id of the row to update. Any failure in either step is
                // passed on to the caller.
                UpdateWebSectionProperties("0", defaulValueForNewRow, BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters));
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. The catch adds no handling of its own.
                throw;
            }
        }
        /// <summary>
        /// بروز رسایی وضعیت مدیر
        /// </summary>
        /// <param name="id">کد</param>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="sectionCode">کد قسمت</param>
        public static void UpdateSectionAdmin(string id, string perno, string sectionCode)
        {
            StringBuilder strSqlString = new StringBuilder();
            // Changes the person and section of one webSection row, found by id. The row's
            // webSectionDetail rows and its adminPermission stay as they were.
            strSqlString.Append(" Update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection set perno = @perno, sectionCode = @sectionCode where id=@id");
            SqlParameter[] sqlParameters = new SqlParameter[3];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            sqlParameters[1] = new SqlParameter("@sectionCode", sectionCode ?? string.Empty);
            sqlParameters[2] = new SqlParameter("@id", id ?? string.Empty);
            BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strSqlString.ToString(), sqlParameters);
        }

        /// <summary>
        /// حذف مدیر
        /// </summary>
        /// <param name="id">کد مدیر</param>
        public static void DeleteSection(string id)
        {
            // The child webSectionDetail rows are deleted first, in the same batch, and then the
            // parent row with the same id.
            string strSqlString = " delete " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSectionDetail where webSectionID=@id";
            strSqlString += " delete " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection where id=@id";
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@id", id ?? string.Empty);
            BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strSqlString, sqlParameters);
        }
        /// <summary>
        /// بروزرسانی جدول اطلاعات بخش مدیران
        /// </summary>
        /// <param name="isManager">سرگروه مدیریت</param>
        /// <param name="adminPermission">امکانات مدیر سیستم</param>
        /// <param name="id">کد فرم</param>
        public static void UpdateWebSectionProperties(object isManager, string adminPermission, string id)
        {
            StringBuilder sqlString = new StringBuilder();
            // Overwrites isManager and the whole adminPermission string of one row. Callers must
            // pass the full flag string, not a single changed flag.
            sqlString.Append("Update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection set ");
            //isManager   امکان عملیات بر روی مدیران نباید بررسی شود
            sqlString.Append(" isManager=@isManager");
            sqlString.Append(",adminPermission=@adminPermission where id=@id");
            SqlParameter[] sqlParameters = new SqlParameter[3];
            // isManager is sent as text through Convert.ToString. AddSectionAdmin passes "0".
            sqlParameters[0] = new SqlParameter("@isManager", Convert.ToString(isManager));
            sqlParameters[1] = new SqlParameter("@adminPermission", adminPermission ?? string.Empty);
            sqlParameters[2] = new SqlParameter("@id", id ?? string.Empty);
            BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters);
        }

        /// <summary>
        /// بررسی اینکه مدیر بدون تعلق به قسمت خاص (خارج از گروه) تعریف شده است یا خیر
        /// </summary>
        /// <param name="perno"> کد پرسنلی مدیر</param>
        /// <returns>بولین</returns>
        public static bool IsFreeOfGroup(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("SELECT * FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection ");
            // A section code of '-1' marks a row that is not tied to one section, and any such row
            // for this perno gives true. Unlike IsOutOfGroup, the stored code is compared here
            // without trimming.
            sqlString.Append("WHERE PERNO = @perno AND  SECTIONCODE = '-1'");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);

            // A null result, a result with no tables, or an empty table all give false.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            { return true; }
            else
                return false;

        }
        /// <summary>
        /// بر اساس مسئول گروه و عدم تعلق به گروه قسمت ها را نمایان میکند
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>نتیجه</returns>
        public static DataSet GetSections(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Personels.IsFreeOFGroupManager picks the branch. When it returns false, only
            // sections on this perno's webSection rows whose adminPermission character 62 is '1'
            // are listed. When it returns true, every section is listed.
            if (!Personels.IsFreeOFGroupManager(perno))
            {
                // Section is not prefixed with the database name in the join, so it resolves in
                // the connection's current database.
                sqlString.Append("Select CODE, NAME From " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection  ws Inner Join Section s on  ws.sectionCode = s.CODE where perno = @perno AND SUBstring(adminPermission,62,1) = '1'");
            }
            else
            {
                sqlString.Append("Select CODE, NAME From " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section ");
            }
            SqlParameter[] sqlParameters = new SqlParameter[1];
            // @perno is sent in both branches, though the all-sections query does not refer to it.
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);

            return ds;
        }
        /// <summary>
        /// برای پیدا کردن قسمت های مربوط به هر مدیر برای استفاده در گزارشات کاستوم استفاده می شود
        /// </summary>
        /// <param name="perno"> کد پرسنلی</param>
        /// <returns>اتصال به دیتا تیبل با اطلاعات قسمت های مربوط به هر مدیر</returns>
        public static DataSet GetSectionsForCustomRepoerts(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Uses the same branch rule as GetSections but without the character 62 test, so every
            // section on the admin's rows is listed.
            if (!Personels.IsFreeOFGroupManager(perno))
            {
                sqlString.Append("Select CODE, NAME From " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection  ws Inner Join Section s on  ws.sectionCode = s.CODE where perno = @perno ");
            }
            else
            {
                sqlString.Append("Select CODE, NAME From " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section ");
            }
              // Both branch texts end in a space, so ORDER BY CODE joins cleanly to either query.
              sqlString.Append("ORDER BY CODE ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }

        /// <summary>
        /// دسترسی مدیر
        /// </summary>
        /// <param name="id">کد فرم</param>
        /// <returns>دیتاست</returns>
        public static DataSet WebSectionDetail(string id)
        {
            // Returns one webSection row by its id key, not by perno, with its approve codes,
            // adminPermission and isManager.
            string strSqlString = "select sectionCode,perno,MorApproveCode,MamApproveCode,IOApproveCode,ExtraWorkApproveCode,adminPermission,isManager from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection where id=@id";
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@id", id ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(strSqlString, sqlParameters);
        }
        /// <summary>
        /// کد قسمتی که مدیر برای ان دسترسی دارد
        /// </summary>
        /// <param name="perno"> کد پرسنلی مدیر</param>
        /// <returns>کد قسمت</returns>
        public static DataSet AdminSectionCode(string perno)
        {
            // Returns one row for each webSection entry of this perno. A null section code comes
            // back as 0.
            string strSqlString = "select isnull(sectionCode,0) as sectionCode  from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname +
                "..webSection where perno = @perno";
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(strSqlString, sqlParameters);
        }
        /// <summary>
        /// قسمتی که مدیر برای آن دسترسی دارد
        /// </summary>
        /// <param name="perno"> کد پرسنلی مدیر</param>
        /// <returns>موجودیت دربردارنده قسمت های دردسترس مدیر</returns>
        public static DataSet AdminSection(string perno)
        {
            string DBName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("SELECT ISNULL(sectionCode,0) AS Code, s.NAME AS Name ");
            sqlString.Append("FROM " + DBName + "..webSection ws ");
            sqlString.Append("INNER JOIN " + DBName + "..Section s ON s.CODE = ws.sectionCode ");
            // A section is returned when any of characters 6, 8, 10 or 11 of adminPermission is 1.
            // The inner join to Section drops rows whose section code has no Section row.
            sqlString.Append("WHERE perno = @perno AND (SUBSTRING(adminPermission,6,1) = 1 OR ");
            sqlString.Append("SUBSTRING(adminPermission,8,1) = 1 OR SUBSTRING(adminPermission,10,1) = 1 OR SUBSTRING(adminPermission,11,1) = 1 ) ");

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
        }

        /// <summary>
        /// رشته حاوی مجوز های داده شده به هر مدیر در جدول بخش
        /// </summary>
        /// <param name="perno">کد پرسنلی مدیر</param>
        /// <param name="section">کد قسمت </param>
        /// <returns> رشته حاوی مجوز های داده شده به هر مدیر در جدول بخش</returns>
        public static string AdminSectionPermission(string perno, string section)
        {
            string DBName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("SELECT adminPermission ");
            sqlString.Append("FROM " + DBName + "..webSection ws ");
            sqlString.Append("LEFT OUTER JOIN " + DBName + "..Section s ON s.CODE = ws.sectionCode ");
            // Compares the trimmed stored section code with the trimmed section argument. A null
            // section throws at Trim. The outer join to Section does not filter the rows.
            sqlString.Append("WHERE perno = @perno AND RTRIM(LTRIM(ws.sectionCode)) = @section");
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            sqlParameters[1] = new SqlParameter("@section", section.Trim());
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters);
        }

        /// <summary>
        /// دیتا تیبل حاوی مجوز های تایید مدیر بر اساس جدول بخش و قسمت
        /// </summary>
        /// <param name="perno">کد پرسنلی مدیر</param>
        /// <param name="section">کد قسمت </param>
        /// <returns> دیتا تیبل حاوی مجوز های تایید مدیر بر اساس جدول بخش و قسمت</returns>
        public static DataSet AdminSectionDegree(string perno, string section, string pageKind)
        {
            string DBName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            StringBuilder sqlString = new StringBuilder();
            // Names of '-1' come from the placeholder row used for page kinds 3 to 5, and they are
            // shown as empty text.
            sqlString.Append("SELECT  (CASE mt.NAME WHEN '-1' THEN '' ELSE mt.NAME END) AS CodeName, ");
            // statusCode values 6 through 10 map to fixed display labels. Any other value gives
            // empty text, including null from a type with no matching detail row.
            sqlString.Append("CASE statusCode WHEN 6 THEN 'تایید درجه پنج' WHEN 7 THEN 'تایید درجه چهار' ");
            sqlString.Append("WHEN 8 THEN 'تایید درجه سه' WHEN 9 THEN 'تایید درجه دو' WHEN 10 THEN 'تایید نهایی' ELSE '' END AS StatusType ");

            // The switch supplies the left side of the join. Kinds 1 and 2 use a type table joined
            // to its approval table, and kinds 3 to 5 use one placeholder row with code '-1'. Each
            // case ends with LEFT OUTER JOIN, so the subquery appended next becomes the right
            // side.
            switch (pageKind)
            {
                case "1":
                    sqlString.Append("FROM " + DBName + "..MorType mt ");
                    sqlString.Append("INNER JOIN " + DBName + "..MorTypeApprove mta ON mt.CODE = mta.CODE ");
                    sqlString.Append("LEFT OUTER JOIN ");
                    break;
                case "2":
                    sqlString.Append("FROM " + DBName + "..MamType mt ");
                    sqlString.Append("INNER JOIN " + DBName + "..MamTypeApprove mta ON mt.CODE = mta.CODE ");
                    sqlString.Append("LEFT OUTER JOIN ");
                    break;
                case "3":
                    sqlString.Append("FROM (SELECT '-1' AS NAME, '-1' AS Code) mt ");
                    sqlString.Append("LEFT OUTER JOIN ");
                    break;
                case "4":
                    sqlString.Append("FROM (SELECT '-1' AS NAME, '-1' AS Code) mt ");
                    sqlString.Append("LEFT OUTER JOIN ");
                    break;
                case "5":
                    sqlString.Append("FROM (SELECT '-1' AS NAME, '-1' AS Code) mt ");
                    sqlString.Append("LEFT OUTER JOIN ");
                    break;
            }
            // The subquery picks this admin's detail rows for the section and page kind. Joining
            // on q.Code keeps every left-side type, even when the admin has no status for it.
            sqlString.Append("(SELECT s.NAME, pageKind, wsd.Code, wsd.statusCode ");
            sqlString.Append("FROM " + DBName + "..webSection ws ");
            sqlString.Append("INNER JOIN " + DBName + "..webSectionDetail wsd ON wsd.webSectionID = ws.id ");
            sqlString.Append("LEFT OUTER JOIN " + DBName + "..Section s ON s.CODE = ws.sectionCode ");
            sqlString.Append("WHERE RTRIM(LTRIM(ws.sectionCode)) = @section AND perno = @perno AND PageKind = @pageKind) q ");
            sqlString.Append("ON q.Code = mt.CODE ");
            // The mta alias exists only for kinds 1 and 2, so the IsApprove filter can be added
            // only there.
            if (pageKind == "1" || pageKind == "2")//این خط حتما برای مرخصی و ماموریت باید لحاظ شود
            {
                sqlString.Append("WHERE (mta.IsApprove = 1)");
            }
            SqlParameter[] sqlParameters = new SqlParameter[3];
            // section.Trim() throws when section is null.
            sqlParameters[0] = new SqlParameter("@section", section.Trim());
            sqlParameters[1] = new SqlParameter("@perno", perno ?? string.Empty);
            sqlParameters[2] = new SqlParameter("@pageKind", pageKind ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
        }
        /// <summary>
        /// بررسی میکند که ایا مدیر برای قسمت ارسالی پرسنل مجوز دارد
        /// </summary>
        /// <param name="perno">کد پرسنلی مدیر</param>
        /// <param name="sectionCode">کد قسمت پرسنل</param>
        /// <returns>وضعیت </returns>
        public static bool IsAdminForUpSection(string perno, string sectionCode)
        {
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append(" SELECT ws.sectionCode");
            sqlString.Append(" FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection ws");
            // Gives true when the stored code equals the given code, or when one trimmed code is a
            // prefix of the other. Stored '12' matches input '1234', and input '12' matches stored
            // '1234'. An empty trimmed input matches every row of the admin, because a zero-length
            // prefix equals it.
            sqlString.Append(" WHERE ws.perno = @perno AND (ws.sectionCode = @sectionCode OR LTRIM(RTRIM(@sectionCode)) =  SUBSTRING(ws.sectionCode,1,LEN(LTRIM(RTRIM(@sectionCode)))) OR LTRIM(RTRIM(ws.sectionCode)) =  SUBSTRING(@sectionCode,1,LEN(LTRIM(RTRIM(ws.sectionCode))))) ");
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            // A null sectionCode throws here.
            sqlParameters[1] = new SqlParameter("@sectionCode", sectionCode.Trim());
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            // Only whether any row exists matters, not which row.
            return (ds.Tables[0].Rows.Count > 0);
        }

        /// <summary>
        /// لیست قسمت هایی که به مدیر داده شده
        /// </summary>
        /// <param name="perno">کد پرسنل</param>
        /// <returns>موجودیت قسمت ها در قبال یک کد پرسنل</returns>
        public static DataSet DedicatedSectionForPersentPessonel(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // The first part expands each assigned section to itself and every section whose code
            // starts with it. It only does so for rows whose adminPermission character 13 is 1.
            sqlString.Append(" SELECT section.S2Code AS Code, Name");
            sqlString.Append(" FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection ws");
            sqlString.Append(" LEFT OUTER JOIN (SELECT s1.Code AS S1Code, s2.Code AS S2Code, s2.NAME AS Name  ");
            sqlString.Append(" FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section AS s1");
            // The LIKE prefix match pairs each s1 section with every s2 code that starts with it,
            // itself included. For example, s1 '12' pairs with '12', '1201' and '120105' if those
            // exist.
            sqlString.Append(" FULL OUTER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section AS s2 ON  RTRIM(s2.Code) LIKE RTRIM(s1.Code) + '%' ) section");
            sqlString.Append(" ON ws.sectionCode = section.S1Code AND SUBSTRING(ws.adminPermission,13,1) = 1");
            sqlString.Append(" WHERE perno =@perno AND section.S2Code IS NOT NUll");
            sqlString.Append(" UNION");
            // The second part adds, for each assigned section, its code with the last two
            // characters removed, when flag 13 is 1 and flag 69 is 0. For example, assigned '1201'
            // contributes '12'. The name comes from the Section row with that shorter code.
            sqlString.Append(" SELECT s1.upcode AS Code, s.Name FROM" );
            sqlString.Append(" (SELECT code, SUBSTRING(code,1,LEN(code)-2) AS upcode, Name FROM"); 
            // A code of exactly two characters leaves an empty prefix, and the != '' test drops
            // it, so such a code contributes nothing here.
            sqlString.Append(" " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section WHERE SUBSTRING(code,1,LEN(code)-2)!='' ) s1"); 
            sqlString.Append(" FULL OUTER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section s ON s.code = s1.upcode");
            sqlString.Append(" INNER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection ws ON s1.code = ws.SectionCode");
            sqlString.Append(" WHERE Perno = @perno AND SUBSTRING(ws.adminPermission,13,1) = 1 AND SUBSTRING(ws.adminPermission,69,1) = 0");
            // UNION removes duplicate code and name pairs across both parts, and then the whole
            // result is ordered by Code.
            sqlString.Append(" ORDER BY Code ASC");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }
        /// <summary>
        /// قسمت های مدیر برای دسترسی به صفحه خاص
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <param name="permission">کد از جدول مدیر سیستم</param>
        /// <returns>موجودیت قسمت های مدیر برای دسترسی به صفحه خاص</returns>
        public static DataSet AdminDedicatedSection(string perno, int permission)
        {
            StringBuilder sqlString = new StringBuilder();
            // The right join keeps every webSection row of the admin. When no Section row matches,
            // as for the '-1' code, the row shows Code -1 with a fixed label. Section and
            // Websection are not prefixed with the database name.
            sqlString.Append(" Select Distinct ISNULL(Section.Code, - 1) AS  Code, ISNULL(Section.Name, N'تمام قسمت ها') AS Name from Section As Section ");
            sqlString.Append(" Right outer join Websection on ");
            // Flag 2 of adminPermission picks the match rule. A 0 extends the assignment to every
            // section whose trimmed code starts with the assigned code, and a 1 limits it to the
            // exact code.
            sqlString.Append(" ((Ltrim(Rtrim(Section.Code)) like Ltrim(Rtrim(Websection.SectionCode))+'%'  and (SUBSTRING(Websection.AdminPermission,2, 1) = 0) ) ");
            sqlString.Append(" OR (Ltrim(Rtrim(Section.Code)) = Ltrim(Rtrim(Websection.SectionCode))  and (SUBSTRING(Websection.AdminPermission, 2, 1) = 1) ) )");
            // permission is an int written into the text as the character position to test. For
            // example, 13 tests the thirteenth character. DISTINCT collapses sections that are
            // reached from several rows.
            sqlString.Append(" WHERE  Websection.perno=@perno AND  (SUBSTRING(Websection.AdminPermission, " + permission + ", 1) = 1) ");

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }
        /// <summary>
        /// قسمت های مدیر برای دسترسی به صفحه خاص:مرخصی و ماموریت
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>موجودیت قسمت های مدیر برای دسترسی به صفحه خاص</returns>
        public static DataSet AdminDedicatedSection(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Uses the same section expansion as the overload that takes a position, but tests no
            // permission flag beyond flag 2.
            sqlString.Append(" Select Distinct ISNULL(Section.Code, - 1) AS  Code, ISNULL(Section.Name, N'تمام قسمت ها') AS Name from Section As Section ");
            sqlString.Append(" Right outer join Websection on ");
            sqlString.Append(" ((Ltrim(Rtrim(Section.Code)) like Ltrim(Rtrim(Websection.SectionCode))+'%'  and (SUBSTRING(Websection.AdminPermission,2, 1) = 0) ) ");
            sqlString.Append(" OR (Ltrim(Rtrim(Section.Code)) = Ltrim(Rtrim(Websection.SectionCode))  and (SUBSTRING(Websection.AdminPermission, 2, 1) = 1) ) )");
            sqlString.Append(" WHERE  Websection.perno=@perno ");

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }
        /// <summary>
        /// قسمت های مدیر برای دسترسی به صفحه خاص
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>موجودیت قسمت های مدیر برای دسترسی به هر قسمتی</returns>
        public static DataSet AdminDedicatedSectionAtAll(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Builds the same query as the single-argument AdminDedicatedSection overload: every
            // section the admin reaches by flag 2's rule, with no other flag test.
            sqlString.Append(" Select Distinct ISNULL(Section.Code, - 1) AS  Code, ISNULL(Section.Name, N'تمام قسمت ها') AS Name from Section As Section ");
            sqlString.Append(" Right outer join Websection on ");
            sqlString.Append(" ((Ltrim(Rtrim(Section.Code)) like Ltrim(Rtrim(Websection.SectionCode))+'%'  and (SUBSTRING(Websection.AdminPermission,2, 1) = 0) ) ");
            sqlString.Append(" OR (Ltrim(Rtrim(Section.Code)) = Ltrim(Rtrim(Websection.SectionCode))  and (SUBSTRING(Websection.AdminPermission, 2, 1) = 1) ) )");
            sqlString.Append(" WHERE  Websection.perno=@perno");

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);
            return ds;
        }
        /// <summary>
        /// بررسی اینکه ایا مدیر در جدول بخش است و نوع مدیر سیستم ومجوز های مربوط به مدیر سیستم را در اختیار دارد
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>مجوز دسترسی</returns>
        public static bool IsOutOfGroup(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Gives true when the perno has a row whose trimmed section code is '-1'. A null or
            // empty scalar means there is no such row.
            sqlString.Append(" SELECT 1 AS isOutOfGroupAdmin FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE  (perno = @perno) AND (LTRIM(RTRIM(sectionCode)) = '-1') ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters));
        }
        /// <summary>
        /// بررسی اینکه کد پرسنلی وارده شده در لیست مدیران است یا خیر
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>مجوز دسترسی</returns>
        public static bool IsExistInAdminList(string perno, string sectionCode)
        {
            StringBuilder sqlString = new StringBuilder();
            // Looks for a row of this perno in any section other than the given one. With
            // sectionCode '5', a row for section '7' counts, but a row for '5' alone does not. A
            // null sectionCode throws at Trim.
            sqlString.Append(" SELECT 1 AS isOutOfGroupAdmin FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE  (perno = @perno) AND (LTRIM(RTRIM(sectionCode)) <> @sectionCode) ");
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            sqlParameters[1] = new SqlParameter("@sectionCode", sectionCode.Trim());
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters));
        }

        /// <summary>
        /// ایا مدیر تکراری است یا خیر
        /// </summary>
        /// <param name="perno">کد پرسنلی مدیر</param>
        /// <param name="sectionCode">کد قسمت</param>
        /// <returns>بولین</returns>
        public static bool IsDublicatedAdmin(string perno, string sectionCode)
        {
            StringBuilder sqlString = new StringBuilder();
            // Gives true when this perno already has a row with the same trimmed section code.
            // AddSectionAdmin does not run this check itself.
            sqlString.Append(" SELECT 1 AS isDublicates FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE  (perno = @perno) AND (LTRIM(RTRIM(sectionCode)) = @sectionCode) ");
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            sqlParameters[1] = new SqlParameter("@sectionCode", sectionCode.Trim());
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters));
        }


        /// <summary>
        /// ایجاد لیست وضعیت مرخصی برای استعلام نتیجه در صفحه مدیر
        /// </summary>
        /// <returns>دیتا تیبل وضعیت استعلام نتیجه مرخصی</returns>
        public static DataSet AdminVacationApproveStatusList()
        {
            StringBuilder sqlString = new StringBuilder();
            // For page kind 1, gives each admin's highest statusCode per type code. The inner join
            // to MorType keeps only codes that exist there. The tables are not prefixed with the
            // database name.
            sqlString.Append(" select wsd.CODE,MAX(statusCode) as StatusCode, ws.perno from webSection ws   ");
            sqlString.Append(" inner join webSectionDetail wsd on  ws.id = wsd.webSectionID  inner join  MorType mt on mt.CODE = wsd.Code ");
            sqlString.Append(" where wsd.pageKind = 1 Group by wsd.CODE,ws.perno");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sqlString.ToString());
            return ds;

        }
        /// <summary>
        ///  ایجاد جدول وضعیت ماموریت جهت استعلام نتیجه در صفحه مدیر
        /// </summary>
        /// <returns>دیتا تیبل شامل تمام وضعیت های استعلام نتیجه ماموریت</returns>
        public static DataSet AdminMissionApproveStatusList()
        {
            StringBuilder sqlString = new StringBuilder();
            // Works like the kind 1 list but for page kind 2, keeping only codes that exist in
            // MamType.
            sqlString.Append(" select wsd.CODE,MAX(statusCode) as StatusCode, ws.perno from webSection ws   ");
            sqlString.Append(" inner join webSectionDetail wsd on  ws.id = wsd.webSectionID  inner join  MamType mt on mt.CODE = wsd.Code ");
            sqlString.Append(" where wsd.pageKind = 2 Group by wsd.CODE,ws.perno");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sqlString.ToString());
            return ds;
        }
        /// <summary>
        /// ایجاد جدول وضعیت تردد جهت استعلام نتیجه در صفحه مدیر
        /// </summary>
        /// <returns>دیتا تیبل وضعیت</returns>
        public static DataSet AdminIoApproveStatusList()
        {
            StringBuilder sqlString = new StringBuilder();
            // Page kind 3 has no type-table join, so every detail code for that kind is grouped.
            sqlString.Append(" select wsd.CODE,MAX(statusCode) as StatusCode, ws.perno from webSection ws   ");
            sqlString.Append(" inner join webSectionDetail wsd on  ws.id = wsd.webSectionID  ");
            sqlString.Append(" where wsd.pageKind = 3 Group by wsd.CODE,ws.perno");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sqlString.ToString());
            return ds;
        }

        /// <summary>
        /// ایجاد جدول وضعیت اضافه کار جهت استعلام نتیجه در صفحه مدیر
        /// </summary>
        /// <returns>دیتا تیبل وضعیت</returns>
        public static DataSet AdminExtraWorkApproveStatusList()
        {
            StringBuilder sqlString = new StringBuilder();
            // Page kind 4, otherwise built the same way as the kind 3 list.
            sqlString.Append(" select wsd.CODE,MAX(statusCode) as StatusCode, ws.perno from webSection ws   ");
            sqlString.Append(" inner join webSectionDetail wsd on  ws.id = wsd.webSectionID  ");
            sqlString.Append(" where wsd.pageKind = 4 Group by wsd.CODE,ws.perno");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sqlString.ToString());
            return ds;
        }

        /// <summary>
        /// بیشترین وضعیت تایید مدیر برای نوع صفحه
        /// </summary>
        /// <param name="perno">کد پرسنلی مدیر</param>
        /// <param name="pageKind">نوع صفحه</param>
        /// <param name="vacationCode">کد نوع مرخصی یا ماموریت</param>
        /// <returns>کد وضعیت</returns>
        public static string PageApproveCodeStatus(string perno, int pageKind, string vacationCode)
        {
            StringBuilder sqlString = new StringBuilder();
            // Kinds 1 and 2 also filter the detail rows by the type code, while kinds 3 and 4
            // filter only by admin and page kind. pageKind is an int, so writing it into the text
            // only adds digits.
            switch (pageKind)
            {
                case 1:
                    // MAX over ISNULL(statusCode,0) gives the highest status the admin holds. When
                    // no rows match, MAX returns null. webSectionDetail is not prefixed with the
                    // database name.
                    sqlString.Append(" SELECT  MAX(ISNULL(webSectionDetail.statusCode,0)) as statusCode  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection INNER JOIN ");
                    sqlString.Append(" webSectionDetail ON webSection.id = webSectionDetail.webSectionID ");
                    sqlString.Append(" WHERE     (webSection.perno = @perno) AND (webSectionDetail.pageKind = " + pageKind.ToString() + ") AND (webSectionDetail.Code = @vacationCode)  ");
                    break;
                case 2:
                    sqlString.Append(" SELECT  MAX(ISNULL(webSectionDetail.statusCode,0)) as statusCode  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection INNER JOIN ");
                    sqlString.Append(" webSectionDetail ON webSection.id = webSectionDetail.webSectionID ");
                    sqlString.Append(" WHERE     (webSection.perno = @perno) AND (webSectionDetail.pageKind = " + pageKind.ToString() + ") AND (webSectionDetail.Code = @vacationCode)  ");
                    break;
                case 3:
                    sqlString.Append(" SELECT  MAX(ISNULL(webSectionDetail.statusCode,0)) as statusCode  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection INNER JOIN ");
                    sqlString.Append(" webSectionDetail ON webSection.id = webSectionDetail.webSectionID ");
                    sqlString.Append(" WHERE     (webSection.perno = @perno) AND (webSectionDetail.pageKind = " + pageKind.ToString() + ")");
                    break;
                case 4:
                    sqlString.Append(" SELECT  MAX(ISNULL(webSectionDetail.statusCode,0)) as statusCode  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection INNER JOIN ");
                    sqlString.Append(" webSectionDetail ON webSection.id = webSectionDetail.webSectionID ");
                    sqlString.Append(" WHERE     (webSection.perno = @perno) AND (webSectionDetail.pageKind = " + pageKind.ToString() + ")");
                    break;
                default:
                    break;
            }
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            // @vacationCode is sent for every kind, though the kind 3 and 4 texts do not use it.
            sqlParameters[1] = new SqlParameter("@vacationCode", vacationCode ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters);
        }
        /// <summary>
        /// بررسی دسترسی به مشخصات پرسنل
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <param name="section">قسمت</param>
        /// <returns>بولین</returns>
        public static bool CanAccessPersonProfile(string perno, string section)
        {
            StringBuilder sqlString = new StringBuilder();
            // Reads character 47 of adminPermission for this perno. Only the exact string "1"
            // gives true, so an empty or missing result gives false.
            sqlString.Append(" SELECT     SUBSTRING(adminPermission, 47, 1) AS canSeeProfile FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE     (perno = @perno) ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters) == "1";

        }
        /// <summary>
        /// بررسی امکان ریست کردن پسوورد کاربر
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <param name="section">قسمت</param>
        /// <returns>بولین</returns>
        public static bool CanResetPersonPassword(string perno, string section)
        {
            StringBuilder sqlString = new StringBuilder();
            // Works the same way as CanAccessPersonProfile but reads character 48.
            sqlString.Append(" SELECT     SUBSTRING(adminPermission, 48, 1) AS canSeeProfile FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE     (perno = @perno)  ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters) == "1";

        }
        /// <summary>
        /// بررسی امـکان دسترسی به مدیریت مجوز های پرسنل
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <param name="section">کد قسمت</param>
        /// <returns>بولین</returns>
        public static bool CanChangePersonPermission(string perno, string section)
        {
            StringBuilder sqlString = new StringBuilder();
            // Works the same way as CanAccessPersonProfile but reads character 49.
            sqlString.Append(" SELECT     SUBSTRING(adminPermission, 49, 1) AS canSeeProfile FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE     (perno = @perno) ");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno ?? string.Empty);
            string response = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters);
            return response == "1";

        }

        /// <summary>
        /// بررسی اینکه ایا فردی که ستخوان شک میشود برای مدیری که سعی دارد به اطلاعاتش دسترسی داشته باشد مجاز میباشد یا خیر
        /// </summary>
        /// <param name="perno">کد پرسنلی که مدیر سعی دارد به اطلاعاتش دسترسی داشته باشد</param>
        /// <param name="adminPerno">کد پرسنلی مدیر</param>
        /// <param name="permission">نوع دسترسی مورد نظر</param>
        /// <returns>مجوز دسترسی</returns>
        public static bool CanAccessThisPersonInThisPermission(string perno, string adminPerno, string permission)
        {
            // A null or empty target perno is allowed without running a query.
            if (String.IsNullOrEmpty(perno)) return true;
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            string sincDBName = BrirariaDbConnection.CreatedWinkartDbYearName("");
            StringBuilder sqlString = new StringBuilder();
            // The target person must have a prjRule period covering today and a jobInfo row whose
            // ENDDATE is null or empty. The period's end is exclusive here, unlike the inclusive
            // end in GetAdminsWithPaging.
            sqlString.Append(" select 1 from " + sincDBName + "..prjRule pr inner join " + dbName + "..jobInfo ji on ji.perno = pr.perno ");
            sqlString.Append(" where pr.perno=@perno and pr.beginDate <= '" + BrirariaUtility.TodayDate()[6] + "' and pr.endDate > '" + BrirariaUtility.TodayDate()[6] + "' and (isnull(ji.ENDDATE, '') = '') ");
            sqlString.Append(" and (pr.section in ");
            // A section matches when its trimmed code starts with the manager's section code;
            // this branch applies only when the flag at position 2
            // is 0.
            sqlString.Append(" ( Select Distinct ISNULL(S.Code, - 1) AS  Code from " + dbName + "..Section As S Right outer join Websection As W on Ltrim(Rtrim(S.Code)) like Ltrim(Rtrim(W.SectionCode))+'%' ");
            sqlString.Append(" WHERE  W.perno=@adminPerno AND  (SUBSTRING(W.AdminPermission, @permission, 1) = 1) AND (SUBSTRING(W.AdminPermission, 2, 1) = 0) ");
            sqlString.Append(" UNION Select Distinct ISNULL(S.Code, - 1) AS  Code from " + dbName + "..Section As S ");
            // Second branch: when flag 2 is 1, only the exact assigned section code counts.
            sqlString.Append(" Right outer join Websection As W on Ltrim(Rtrim(S.Code)) = Ltrim(Rtrim(W.SectionCode))  ");
            sqlString.Append(" WHERE  W.perno=@adminPerno AND  (SUBSTRING(W.AdminPermission, @permission, 1) = 1) AND (SUBSTRING(W.AdminPermission, 2, 1) = 1) ");
            // Third branch: if the admin has a row with section '-1' and the requested flag set,
            // every section code is returned, so any person with a current record passes.
            sqlString.Append(" UNION Select Distinct ISNULL(S.Code, - 1) AS  Code from " + dbName + "..Section as s where ((select 1 from " + dbName + "..webSection as w WHERE  W.perno=@adminPerno AND  (SUBSTRING(W.AdminPermission, @permission, 1) = 1) and LTRIM(RTRIM(sectionCode)) = '-1')=1))) ");
            SqlParameter[] sqlParameters = new SqlParameter[3];
            sqlParameters[0] = new SqlParameter("@perno", perno);
            sqlParameters[1] = new SqlParameter("@adminPerno", adminPerno ?? string.Empty);
            // @permission is sent as text and used as the SUBSTRING start position, which SQL
            // Server converts to a number. For example, "13" tests character 13.
            sqlParameters[2] = new SqlParameter("@permission", permission ?? string.Empty);
            return (!String.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters)));
        }

        /// <summary>
        /// نام قسمت بر اساس کد قسمت
        /// </summary>
        /// <param name="sectionCode">کد قسمت</param>
        /// <returns>نام</returns>
        public static string FindSectionName(string sectionCode)
        {
            StringBuilder sqlString = new StringBuilder();
            // Compares trimmed codes, so padding in the stored codes does not affect the match. A
            // null sectionCode throws at Trim.
            sqlString.Append(" select Name from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Section where ltrim(rtrim(Code)) = @sectionCode");
            SqlParameter[] spParam = new SqlParameter[1];
            spParam[0] = new SqlParameter("@sectionCode", sectionCode.Trim());
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), spParam);
        }
        /// <summary>
        /// بررسی ادمین بودن پرسنل
        /// </summary>
        /// <param name="perno"> کد پرسنلی پرسنل مورد بررسی</param>
        /// <returns>بولین</returns>
        public static bool IsAdmin(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Any webSection row for the trimmed perno makes the person an admin, whatever the
            // row's flags are. perno must not be null, since Trim is called on it.
            sqlString.Append(" SELECT 1 AS isAdmin FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection WHERE  LTRIM(RTRIM(perno)) = @perno");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@perno", perno.Trim());
            return !string.IsNullOrEmpty(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(sqlString.ToString(), sqlParameters));
        }

        /// <summary>
        /// اطلاعات لازمه قسمت ها
        /// </summary>
        /// <param name="perno">کد پرسنلی</param>
        /// <returns>موجودیت برای ارائه استعلام قسمت ها</returns>
        public static DataSet GetSectionsForManager(string perno)
        {
            StringBuilder sqlString = new StringBuilder();
            // Lists only the sections directly on this perno's rows, with no prefix expansion and
            // no flag checks. The inner join drops a '-1' row unless Section holds that code. It
            // uses the shared static Dbname.
            sqlString.Append("SELECT s.Name, s.Code \n ");
            sqlString.Append("FROM " + Dbname + "..Section s \n ");
            sqlString.Append("INNER JOIN " + Dbname + "..WebSection ws on ws.sectionCode = s.CODE  \n ");
            sqlString.Append("WHERE Perno = @perno");

            SqlParameter[] sqlParameters = new SqlParameter[1];
            // perno is passed as given. A null value is not replaced with an empty string here,
            // unlike in the other methods.
            sqlParameters[0] = new SqlParameter("@perno", perno);

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sqlString.ToString(), sqlParameters);

            return ds;
        }        
    }
}
