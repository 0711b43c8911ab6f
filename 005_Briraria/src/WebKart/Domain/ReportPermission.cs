using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Which custom reports (report generator ids) each person may run: rows (Perno, ReportId) of
    /// the main database's ReportPermission.
    /// </summary>
    public class ReportPermission
    {
        private static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        public static bool HasReportAccess(string perno)
        {
            return GetPermission(perno).Count > 0;
        }

        public static List<string> GetPermission(string perno)
        {
            return GetReportPermissionIds(perno).Tables[0].AsEnumerable().Select(r => r["ReportId"].ToString().Trim()).ToList();
        }

        public static DataSet GetReportPermissionIds(string perno)
        {
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT ReportId FROM " + Dbname + "..ReportPermission WHERE LTRIM(RTRIM(Perno)) = LTRIM(RTRIM(@perno))",
                new[] { new SqlParameter { ParameterName = "perno", Value = (object)perno ?? string.Empty } });
        }

        /// <summary>
        /// Removes the rows (Perno, ReportId) of the table.
        /// </summary>
        public static void Delete(DataTable permissions)
        {
            foreach (DataRow row in permissions.Rows)
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                    "DELETE FROM " + Dbname + "..ReportPermission WHERE LTRIM(RTRIM(Perno)) = LTRIM(RTRIM(@perno)) AND ReportId = @reportId", Parameters(row));
        }

        /// <summary>
        /// Adds the rows (Perno, ReportId) of the first table; false when one could not be saved.
        /// </summary>
        public static bool Insert(DataSet permissions)
        {
            bool saved = true;
            foreach (DataRow row in permissions.Tables[0].Rows)
                saved &= BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(
                    "INSERT INTO " + Dbname + "..ReportPermission (Perno, ReportId) VALUES (@perno, @reportId)", Parameters(row));
            return saved;
        }

        private static SqlParameter[] Parameters(DataRow row)
        {
            return new[]
                {
                    new SqlParameter { ParameterName = "perno", Value = row["Perno"].ToString() },
                    new SqlParameter { ParameterName = "reportId", Value = long.Parse(row["ReportId"].ToString()) },
                };
        }
    }
}
