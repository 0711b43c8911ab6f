/*
 * Writes, reads and deletes rows of the MSExtDef table in a per-year database.
 * BrirariaDbConnection.CreatedWinkartDbYearName builds that database's name from the year string,
 * and the code addresses the table as database..MSExtDef. Insert and Delete send their values as
 * SQL parameters, while Get writes its filter straight into the SQL text and doubles single quotes
 * in PERNO. GetNewPageNo reports the highest PAGENO already stored. When a statement fails while
 * running, the method returns false, 0 or null instead of throwing.
 */
namespace WinKartWebService.Infrastructure.DAL
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.Text;

    using static WinKartWebService.Infrastructure.Entities.Entities;

    /// <summary>
    /// The special monthly overtime.
    /// </summary>
    public class SpecialMonthlyOvertime
    {
        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="specialMonthlyOvertime">
        /// The special monthly overtime.
        /// </param>
        /// <param name="kind">
        /// The kind.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool Insert(Entities.Entities.SpecialMonthlyOvertime specialMonthlyOvertime, int kind, string year)
        {
            try
            {
                // The database name is built inside the try, so a failure here also ends in the
                // catch and gives false.
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("Insert Into  " + createdWinkartDbYearName + "..MSExtDef ");
                sb.Append("([PAGENO], [PERNO], [Descript], [KIND], [MAH], [AMOUNT]) ");
                sb.Append("VALUES (@pageno, @perno, @descript, @kind, @mah, @amount)");

                // Parameters bind by name, so their order need not match the column list. The kind
                // argument, not a field of the entity, fills KIND, and the entity's Month fills
                // MAH.
                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = specialMonthlyOvertime.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = specialMonthlyOvertime.PerNo },
                        new SqlParameter { ParameterName = "descript", Value = specialMonthlyOvertime.Descript },
                        new SqlParameter { ParameterName = "kind", Value = kind },
                        new SqlParameter { ParameterName = "mah", Value = specialMonthlyOvertime.Month },
                        new SqlParameter { ParameterName = "amount", Value = specialMonthlyOvertime.Amount }
                    };

                // The result is whatever the helper reports. Any exception, including one from a
                // null entity when its properties are read, lands in the catch and gives false.
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The get new page no.
        /// </summary>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public static int GetNewPageNo(string year)
        {
            // This call is outside the try, so an exception from building the database name
            // reaches the caller instead of becoming 0.
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var sb = new StringBuilder();
            // The query gives the current largest PAGENO, not a new one; this method adds nothing
            // to it.
            sb.Append("SELECT Max(PAGENO) ");
            sb.Append("FROM " + createdWinkartDbYearName + "..MSExtDef");

            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
            }
            catch
            {
                // Any failure in the query or in converting its result yields 0. An empty table is
                // one such case when its NULL maximum comes back as DBNull, which Convert.ToInt32
                // cannot convert.
                return 0;
            }
        }

        /// <summary>
        /// The get.
        /// </summary>
        /// <param name="perno">
        /// The perno.
        /// </param>
        /// <param name="month">
        /// The month.
        /// </param>
        /// <param name="kind">
        /// The kind.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get(string perno, int month, int kind, string year)
        {
            var sb = new StringBuilder();
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // KIND is always filtered. PERNO and MAH filters are added only when given: a blank or
            // whitespace perno, or a month of 0, means no filter on that column.
            sb.Append("SELECT * FROM " + createdWinkartDbYearName + "..MSExtDef Where Kind =" + kind.ToString() + " ");
            // Example: perno "12", month 3 and kind 1 give "... Where Kind =1 AND PERNO = '12' AND
            // MAH = 3". A blank perno with month 0 matches none of the branches, so only the Kind
            // condition remains.
            if (!string.IsNullOrWhiteSpace(perno) && month != 0)
            {
                sb.Append("AND PERNO = '" + perno.Replace("'", "''") + "' AND ");
                sb.Append("MAH = " + month.ToString());
            }
            else if (string.IsNullOrWhiteSpace(perno) && month != 0)
            {
                sb.Append("AND MAH = " + month.ToString());
            }
            else if (!string.IsNullOrWhiteSpace(perno) && month == 0)
            {
                sb.Append("AND PERNO = '" + perno.Replace("'", "''") + "' ");
            }

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                // A failed query returns null rather than an empty DataSet, so a caller must check
                // the result before reading Tables.
                return null;
            }
        }

        /// <summary>
        /// The delete.
        /// </summary>
        /// <param name="pageNo">
        /// The page no.
        /// </param>
        /// <param name="employeeId">
        /// The employee id.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool Delete(int pageNo, string employeeId, string year)
        {
            try
            {
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("DELETE FROM " + createdWinkartDbYearName + "..MSExtDef ");
                // A row is removed only when both PERNO and PAGENO match; the same PAGENO under
                // another PERNO stays.
                sb.Append("WHERE PERNO = @perno AND PAGENO = @pageno");

                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "perno", Value = employeeId },
                        new SqlParameter { ParameterName = "pageno", Value = pageNo },
                    };

                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray());
            }
            catch
            {
                // Any exception, from building the name or from running the statement, is reported
                // as false.
                return false;
            }
        }
    }
}
