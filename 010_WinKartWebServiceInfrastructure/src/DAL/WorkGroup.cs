/*
 * Reads work group rows from the WorkGrp table of the main database, whose name is resolved once
 * into DbName. Two listing methods split the table by GROUPTYPE against the ShitfKar enum value,
 * and Get fetches rows by code; each returns null when the query throws.
 */
using System;
using System.Text;
using System.Data;

namespace WinKartWebService.Infrastructure.DAL
{
    public class WorkGroup
    {
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// همه الگوها بجز الگوهایی که از روی الگو تولید شده اند
        /// </summary>
        public static DataSet GetAllWorkGroup()
        {
            // Lists the code and trimmed name of every group with a non-blank name whose GROUPTYPE
            // differs from ShitfKar, ordered by Id. GetHashCode on an int-based enum gives its
            // underlying value, which is then compared as a quoted string.
            StringBuilder query = new StringBuilder();
            query.Append("SELECT CODE AS Id, LTRIM(RTRIM(NAME)) AS Name ");
            query.Append("FROM " + DbName + "..WorkGrp w ");
            query.Append("WHERE RTRIM(LTRIM(w.NAME)) != '' AND ");
            query.Append("w.GROUPTYPE != '" + Infrastructure.Enums.Enums.WorkGroupType.ShitfKar.GetHashCode() + "' Order by Id");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// الگوهای اصلی که قابل تغییر نیستند
        /// </summary>
        public static DataSet GetAllPattern()
        {
            // Unlike GetAllWorkGroup, keeps only groups of the ShitfKar type that have a null
            // PatternCode, in no set order.
            StringBuilder query = new StringBuilder();
            query.Append("SELECT CODE AS Id, LTRIM(RTRIM(NAME)) AS Name ");
            query.Append("FROM " + DbName + "..WorkGrp w ");
            query.Append("WHERE RTRIM(LTRIM(w.NAME)) != '' AND ");
            query.Append("w.GROUPTYPE = '" + Infrastructure.Enums.Enums.WorkGroupType.ShitfKar.GetHashCode() + "' AND w.PatternCode Is Null");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all columns of the rows whose CODE equals workGroup, with the argument
        /// untrimmed.
        /// </summary>
        public static DataSet Get(string workGroup)
        {
            StringBuilder query = new StringBuilder();
            query.Append("SELECT * ");
            query.Append("FROM " + DbName + "..WorkGrp ");
            query.Append("WHERE CODE = '" + EscapeSql(workGroup) + "'");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes the same way as in TimmingVacation; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
