/*
 * Stores and reads approval degrees (statusCode) keyed by an id, a page kind and a code, works out
 * the degree a manager approves at, and builds SQL pieces and parameters for the request queries
 * that Request assembles. ApproveDegree and CountForAdmins both branch first on Personels'
 * free-of-group-manager and WebKart-administrator checks. CountForAdmins feeds RangeParameters'
 * output into the count queries, so parameter names must match what those queries expect. Every
 * query reaches tables through the shared Dbname prefix.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// The approval degrees of a request kind (page kind 2 mission, 3 clock, 4 overtime, 5 special
    /// overtime) as Vacation keeps them for leave: per manager section in webSectionDetail and per
    /// pattern in PatternDetail.
    /// </summary>
    internal static class WebSectionDetailPermission
    {
        /// <summary>
        /// Resolved once, when the class is first used; every query names its tables as
        /// Dbname..table.
        /// </summary>
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        public static bool Save(string webSectionId, int pageKind, string code, string statusCode)
        {
            StringBuilder strQuery = new StringBuilder();
            // A single batch acts as an upsert: a new (webSectionID, pageKind, Code) key is
            // inserted, while an existing one only gets its statusCode updated, so repeated saves
            // keep one row per key.
            strQuery.Append(" if not exists (select 1 from " + Dbname + "..webSectionDetail where webSectionID = @webSectionId and pageKind = @pageKind and Code = @code)");
            strQuery.Append(" begin INSERT INTO " + Dbname + "..webSectionDetail (webSectionID, pageKind, Code, statusCode) VALUES (@webSectionId, @pageKind, @code, @statusCode) end");
            strQuery.Append(" else begin UPDATE " + Dbname + "..webSectionDetail SET statusCode = @statusCode WHERE webSectionID = @webSectionId AND pageKind = @pageKind AND Code = @code end");
            // int.Parse throws on a null or non-numeric webSectionId, code or statusCode before
            // any SQL is sent.
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "webSectionId", Value = int.Parse(webSectionId) },
                    new SqlParameter { ParameterName = "pageKind", Value = pageKind },
                    new SqlParameter { ParameterName = "code", Value = int.Parse(code) },
                    new SqlParameter { ParameterName = "statusCode", Value = int.Parse(statusCode) },
                };
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(strQuery.ToString(), param);
        }

        /// <summary>
        /// table and idColumn choose what is read (for example webSectionDetail with webSectionID);
        /// id and code go in as strings, with null becoming an empty string.
        /// </summary>
        public static string Find(string table, string idColumn, string id, int pageKind, string code)
        {
            string strQuery = "SELECT statusCode FROM " + Dbname + ".." + table + " WHERE (" + idColumn + " = @id) AND (pageKind = @pageKind) AND (Code = @code)";
            var param = new SqlParameter[]
                {
                    new SqlParameter { ParameterName = "id", Value = id ?? string.Empty },
                    new SqlParameter { ParameterName = "pageKind", Value = pageKind },
                    new SqlParameter { ParameterName = "code", Value = code ?? string.Empty },
                };
            return BrirariaDbConnection.BrirariaExecuteScalarWithParameters(strQuery, param);
        }

        /// <summary>
        /// Same rule as Vacation.GetApproveDegree: the WebKart administrator approves finally, a
        /// manager gets the next degree of his sections, one degree higher for his own request.
        /// </summary>
        public static string ApproveDegree(string pagePerno, string section, int pageKind, string pageType, string status, string adminPerNo, bool fromApi = false)
        {
            // With a null adminPerNo, the degree is worked out for Personels.PersonnelNo.
            string adminPerno = adminPerNo ?? Personels.PersonnelNo;
            // A free-of-group manager is looked up under section "-1" instead of the passed
            // section.
            bool isFreeOfGroupManager = Personels.IsFreeOFGroupManager(adminPerno);
            if (isFreeOfGroupManager)
                section = "-1";
            // With fromApi the administrator check is made for adminPerno itself; otherwise the
            // parameterless check is used.
            if (fromApi ? Personels.isWebKartAdmin(adminPerno) : Personels.isWebKartAdmin())
                return "10";

            string webSectionApproveDegree = Request.GetApproveDegreeForvacation(adminPerno, pageKind, section, pageType, status, pagePerno);
            // Only for a manager's own request: a degree of "2" becomes "3", while "10" and an
            // empty result are returned unchanged.
            if (!isFreeOfGroupManager && adminPerno == pagePerno && webSectionApproveDegree != "10" && !string.IsNullOrEmpty(webSectionApproveDegree))
                return (int.Parse(webSectionApproveDegree) + 1).ToString();
            return webSectionApproveDegree;
        }

        /// <summary>
        /// The condition that keeps the requests of the sections (and their subsections) the manager
        /// @AdminPerno heads.
        /// </summary>
        public static string ManagerSectionFilter()
        {
            // Begins with AND, so it is appended to an existing WHERE clause that defines the
            // alias pr and the @AdminPerno parameter.
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("      AND LTRIM(RTRIM(pr.SECTION)) IN (  SELECT LTRIM(RTRIM(ds.subsCode)) \n ");
            strQuery.Append("                                         FROM " + Dbname + "..webSection  ws \n ");
            strQuery.Append("                                         LEFT OUTER JOIN (  SELECT s.Code AS Code, subs.Code AS subsCode \n ");
            strQuery.Append("                                                            FROM " + Dbname + "..Section AS s \n ");
            // Pairs each section with itself and with every section whose trimmed code starts with
            // its code, so heading "12" also covers "120" and "1205".
            strQuery.Append("                                                            FULL OUTER JOIN " + Dbname + "..Section AS subs ON subs.Code = s.Code OR LTRIM(RTRIM(subs.Code)) LIKE LTRIM(RTRIM(s.Code)) + '%' ) ds ON ws.SectionCode = ds.Code \n ");
            strQuery.Append("                                         WHERE perno = @AdminPerno  ) \n ");
            return strQuery.ToString();
        }

        /// <summary>
        /// The values of the request queries Mission, IoInfo and ExtraWork build for Request, which
        /// splits a range over two years at 12/30: per year @yearYYYY and its first and last day
        /// @fromYYYY and @toYYYY (MM/dd).
        /// </summary>
        public static IEnumerable<SqlParameter> RangeParameters(string beginDate, string endDate)
        {
            // Dates are read as yyyy/MM/dd: the first four characters are the year and
            // Substring(5, 5) gives MM/dd. Shorter strings throw.
            string fromYear = beginDate.Substring(0, 4), toYear = endDate.Substring(0, 4);
            // Example: "2023/11/05" to "2024/02/10" gives parts (2023, 11/05, 12/30) and (2024,
            // 01/01, 02/10).
            var parts = fromYear == toYear
                ? new[] { new[] { fromYear, beginDate.Substring(5, 5), endDate.Substring(5, 5) } }
                : new[] { new[] { fromYear, beginDate.Substring(5, 5), "12/30" }, new[] { toYear, "01/01", endDate.Substring(5, 5) } };
            // Each name carries its year, so a range over two years yields six distinct
            // parameters.
            return parts.SelectMany(part => new[]
                {
                    new SqlParameter { ParameterName = "year" + part[0], Value = part[0] },
                    new SqlParameter { ParameterName = "from" + part[0], Value = part[1] },
                    new SqlParameter { ParameterName = "to" + part[0], Value = part[2] },
                });
        }

        /// <summary>
        /// The pending requests of a kind that wait for the manager; 0 for the WebKart administrator or
        /// on an error.
        /// </summary>
        public static int CountForAdmins(string adminPerno, int pageKind, int hierarchyCode, int permission, bool checkOwn)
        {
            int totalRowCount;
            // Element 4 of TodayDate() is used as the year, and the count covers 01/01 to 12/30 of
            // it.
            string year = BrirariaUtility.TodayDate()[4].ToString();
            try
            {
                var param = new SqlParameter[]
                    {
                        new SqlParameter { ParameterName = "AdminPerno", Value = adminPerno },
                        new SqlParameter { ParameterName = "today", Value = BrirariaUtility.TodayDate()[6] },
                    }.Concat(RangeParameters(year + "/01/01", year + "/12/30")).ToArray();
                string totalRowCountValue = string.Empty;
                bool isFreeOFAdmin = Personels.IsFreeOFGroupManager(adminPerno);
                // A WebKart administrator runs neither query, so the value stays empty and the
                // count is 0.
                if (!Personels.isWebKartAdmin() && !isFreeOFAdmin)
                    totalRowCountValue = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(Request.CreateQueryGetRequestCountForManger(pageKind, hierarchyCode, permission, checkOwn), param);
                // A free-of-group manager uses its own query, built without checkOwn.
                if (isFreeOFAdmin)
                    totalRowCountValue = BrirariaDbConnection.BrirariaExecuteScalarWithParameters(Request.CreateQueryGetRequestCountForFreeOfGroupManager(pageKind, hierarchyCode, permission), param);
                // A null or empty scalar counts as 0. A non-numeric value throws and is caught
                // below.
                totalRowCount = string.IsNullOrEmpty(totalRowCountValue) ? 0 : Convert.ToInt32(totalRowCountValue);
            }
            catch
            {
                // Any failure, whether in building the parameters, running the query or converting
                // the result, yields 0.
                totalRowCount = 0;
            }
            return totalRowCount;
        }
    }
}
