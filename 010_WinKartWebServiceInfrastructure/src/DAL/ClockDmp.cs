/*
 * Builds T-SQL text for clock-punch records and runs it through
 * BrirariaDbConnection.BrirariaExecuteReader, returning the resulting DataSet, or null when any
 * exception is thrown. Text arguments pass through SqlLiteral before they are spliced into quoted
 * literals. The main tables are read from DbName, while IOInfo and PrjRule come from a database
 * name built for a given year. GetClockDumpInfo runs its filter query twice: first to count
 * matching rows and check the sort column, then wrapped in CTEs that number, slice and order one
 * page.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using static WinKartWebService.Infrastructure.Common.Utility;
using System.Data.Sql;

namespace WinKartWebService.Infrastructure.DAL
{
    public class ClockDmp
    {
        /// <summary>
        /// Static readonly, so the name is read once when the class is first used; later changes to
        /// the connection settings are not picked up.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside '...'. Null stays null, and
        /// concatenating a null string adds nothing, so a null argument becomes the empty literal
        /// ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static DataSet GetClockDumpWithPic(string perNo, string fromDate, string toDate, bool checkNullPerno = false)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The left join keeps clock rows that have no matching picture; their Pic column
                // is then null.
                sb.Append("Select ClockDmp.*,BrirariaPics.Pic From " + ClockDmp.DbName + "..ClockDmp AS ClockDmp ");
                sb.Append("Left Outer Join BRIRARIAPics..WKIOPics AS BrirariaPics ");
                sb.Append("ON ClockDmp.PicId = BrirariaPics.Id ");
                sb.Append("WHERE ClockDmp.CLOCKDATE >= '" + SqlLiteral(fromDate) + "' AND ClockDmp.CLOCKDATE <= '" + SqlLiteral(toDate) + "' ");
                if (!string.IsNullOrEmpty(perNo))
                {
                    // Both the stored PerNo and the argument are trimmed, so padding on either
                    // side does not stop a match.
                    sb.Append("AND Ltrim(Rtrim(PerNo)) = '" + SqlLiteral(perNo.Trim()) + "' ");
                }
                if (checkNullPerno)
                {
                    // This condition is ANDed with the PerNo filter above when both arguments are
                    // given.
                    sb.Append("AND (ClockDmp.PERNO IS NULL OR  ClockDmp.PERNO = '') ");
                }
                return Infrastructure.DAL.BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                // Any failure, whether building the text or running the query, is swallowed here,
                // so callers must check for null.
                return null;
            }
        }
        public static DataSet GetClockDump(string fromDate, string toDate, bool checkNullPerno = false)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append("Select * From " + ClockDmp.DbName + "..ClockDmp ");
                sb.Append("WHERE CLOCKDATE >= '" + SqlLiteral(fromDate) + "' AND CLOCKDATE <= '" + SqlLiteral(toDate) + "' ");
                if (checkNullPerno)
                {
                    // SQL Server ignores trailing spaces when comparing strings, so PERNO = ''
                    // also matches values made only of spaces.
                    sb.Append("AND (Ltrim(Rtrim(PERNO)) IS NULL OR  PERNO = '') ");
                }
                return Infrastructure.DAL.BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetClockDump(string employeeId, string fromDate, string toDate, string year)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append("Select * From " + ClockDmp.DbName + "..ClockDmp ");
                if (!string.IsNullOrEmpty(employeeId))
                {
                    sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlLiteral(employeeId.Trim()) + "' ");
                    sb.Append("And CLOCKDATE >= '" + SqlLiteral(fromDate) + "' And CLOCKDATE <= '" + SqlLiteral(toDate) + "' ");
                    // With an employee, rows are ordered by PERNO and then CLOCKDATE; without one,
                    // by CLOCKDATE alone.
                    sb.Append("Order by PERNO, CLOCKDATE");
                }
                else
                {
                    sb.Append("WHERE CLOCKDATE >= '" + SqlLiteral(fromDate) + "' And CLOCKDATE <= '" + SqlLiteral(toDate) + "' ");
                    sb.Append("Order by CLOCKDATE");
                }
                return Infrastructure.DAL.BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// get data from ioinfo for employees
        /// </summary>
        public static DataSet GetClockDumpInfo(string perno, string fromDate, string toDate, string year, Paging paging, out int totalRow)
        {
            // IOInfo and PrjRule live in a database whose name depends on the year argument.
            string winKartDbYear = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder sb = new StringBuilder();
            StringBuilder sbSelect = new StringBuilder();
            StringBuilder sbBody = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();
            StringBuilder sbPaging = new StringBuilder();
            StringBuilder sbCteRow = new StringBuilder();
            // pageNo counts from zero. For example, pageNo 2 and itemPerPage 10 give rowBegin 20
            // and rowEnd 30, which selects RowNumber 21 to 30.
            int rowBegin = paging.pageNo * paging.itemPerPage;
            int rowEnd = rowBegin + paging.itemPerPage;
            try
            {
                sbBody.AppendLine("Where ");
                if (!string.IsNullOrEmpty(perno))
                {
                    sbBody.AppendLine("ltrim(rtrim(i.perno)) = '" + SqlLiteral(perno.Trim()) + "' and");
                }

                // Takes five characters from index 5, so a yyyy/MM/dd string yields MM/dd, the
                // form compared with beginDate. A string shorter than ten characters throws, which
                // ends in the catch with null and totalRow 0.
                sbBody.AppendLine("i.beginDate >= '" + SqlLiteral(fromDate.Substring(5,5)) + "' and");
                sbBody.AppendLine("i.beginDate <= '" + SqlLiteral(toDate.Substring(5,5)) + "'");
                
                sbPaging.AppendLine("SELECT * FROM Cte_RowNumber");
                // pageNo -1 leaves out the row filter, so every numbered row is returned.
                if (paging.pageNo != -1)
                {
                    sbPaging.AppendLine(string.Format("WHERE RowNumber > {0} AND RowNumber <= {1}", rowBegin, rowEnd));
                }
                sbSelect.AppendLine("Select distinct i.PERNO,p.FIRSTNAME,p.LASTNAME,");
                // Rebuilds a full date by putting the year and a slash in front of the stored
                // month/day; a null or empty BEGINDATE gives ''.
                sbSelect.AppendLine("CASE WHEN ISNULL(i.BEGINDATE,'') <> '' THEN '" + SqlLiteral(year) + "/' + i.BEGINDATE ELSE '' END ClockDateEnter,");
                sbSelect.AppendLine("CASE WHEN ISNULL(i.ENDDATE,'') <> '' THEN '" + SqlLiteral(year) + "/' + i.ENDDATE ELSE '' END ClockDateExit,");
                sbSelect.AppendLine("i.BEGINTIME ClockTimeEnter,i.ENDTIME ClockTimeExit,i.DURATION ");
                sbSelect.AppendLine(",c1.CODE DeviceIDEnter, c1.NAME DeviceNameEnter, c2.CODE DeviceIDExit, c2.NAME DeviceNameExit,pr.KARTNO,");
                // DURATION is split by 60 into hours and remainder, so 135 becomes "2:15"; the
                // remainder is not zero-padded, so 125 becomes "2:5".
                sbSelect.AppendLine("CAST(cast(i.DURATION / 60 AS INT) AS VARCHAR) + ':' + CAST((i.DURATION % 60) AS VARCHAR(5)) DurationHM FROM " + winKartDbYear + "..IOInfo i");
                sbSelect.AppendLine("INNER JOIN " + ClockDmp.DbName + "..Person p ON i.PERNO = p.PERNO");
                sbSelect.AppendLine("LEFT JOIN " + ClockDmp.DbName + "..Coms c1 ON c1.CODE = i.BeginComCode");
                sbSelect.AppendLine("LEFT JOIN " + ClockDmp.DbName + "..Coms c2 ON c2.CODE = i.EndComCode");
                sbSelect.AppendLine("INNER JOIN "+ winKartDbYear +".dbo.PrjRule pr ON i.PERNO = pr.PERNO");
                sb.AppendLine(sbSelect.ToString());
                sb.AppendLine(sbBody.ToString());

                // This first run fetches the whole filtered set, so totalRow is the total count
                // across all pages, not the size of one page.
                DataSet dsCheck = Infrastructure.DAL.BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                if (dsCheck != null && dsCheck.Tables.Count > 0 && dsCheck.Tables[0].Rows.Count > 0)
                {
                    totalRow = dsCheck.Tables[0].Rows.Count;
                    // The sort column must name a column of the result; otherwise null is
                    // returned. Only names that pass this check are placed into the ORDER BY text.
                    if (dsCheck.Tables[0].Columns.IndexOf(paging.sortByColumnName) < 0)
                    {
                        totalRow = 0;
                        return null;
                    }
                    sbCteRow.AppendLine("Cte_RowNumber AS (");
                    // Row numbers follow the sort column in the requested direction. The final
                    // ORDER BY applies the same order to the page already selected.
                    sbCteRow.AppendLine("SELECT ROW_NUMBER() OVER (ORDER BY " + paging.sortByColumnName + " " + paging.sortDirection.ToString() + ") AS RowNumber,* FROM PagingCTE)");
                    sbOrderBy.AppendLine("order by " + paging.sortByColumnName + " " + paging.sortDirection.ToString());
                    sb.Clear();

                    // The final text is the PagingCTE query, then the comma-joined Cte_RowNumber,
                    // then the page slice and its ORDER BY, in that order.
                    sb.AppendLine("WITH PagingCTE AS (");
                    sb.AppendLine(sbSelect.ToString());
                    sb.AppendLine(sbBody.ToString());
                    sb.AppendLine("),");  

                    sb.AppendLine(sbCteRow.ToString());
                    sb.AppendLine(sbPaging.ToString());
                    sb.AppendLine(sbOrderBy.ToString());
                    return Infrastructure.DAL.BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                }
                else
                {
                    // When no rows match, the method returns null rather than an empty DataSet.
                    totalRow = 0;
                    return null;
                }
            }
            catch
            {
                // totalRow is an out parameter, so it must be assigned on this path as well.
                totalRow = 0;
                return null;
            }
        }

        
    }
}
