/*
 * Reads, inserts and deletes rows of the MahExPrm table in the year database chosen by
 * CreatedWinkartDbYearName(year). The two Get overloads build their filters by string
 * concatenation with single quotes doubled. Insert and Delete pass their values as SqlParameters.
 * GetNewPageNo returns the highest PAGENO as it stands, not an incremented value. Exceptions from
 * the database call become null, false or 0 rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using WinKartWebService.Infrastructure.Common;

namespace WinKartWebService.Infrastructure.DAL
{
    public class MonthlyOvertime
    {
        private static readonly string DbName
            = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// The filter depends on which inputs are present. Both present gives PERNO and MAH, e.g.
        /// perno '12' with month 3 gives WHERE PERNO = '12' AND MAH = 3. Only a month gives MAH
        /// alone, and only a perno gives PERNO alone. A blank perno with month 0 adds no WHERE and
        /// returns every row of the table.
        /// </summary>
        public static DataSet Get(string perno, int periodOrMonth, string year)
        {
            StringBuilder sb = new StringBuilder();
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            sb.Append("SELECT * FROM " + yearName + "..MahExPrm ");

            // A whitespace-only perno counts as absent. A present perno is compared as given,
            // without trimming on either side.
            if (!String.IsNullOrWhiteSpace(perno) && periodOrMonth != 0)
            {
                sb.Append("WHERE PERNO = '" + perno.Replace("'", "''") + "' AND ");
                sb.Append("MAH = " + periodOrMonth.ToString());
            }
            else if (String.IsNullOrWhiteSpace(perno) && periodOrMonth != 0)
            {
                sb.Append("WHERE MAH = " + periodOrMonth.ToString());
            }
            else if (!String.IsNullOrWhiteSpace(perno) && periodOrMonth == 0)
            {
                sb.Append("WHERE PERNO = '" + perno.Replace("'", "''") + "' ");
            }

            try
            {
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the employee's rows for the month on every page except pageno. A null perno or
        /// pageno becomes an empty string, and month 0 is not treated as absent here: it filters on
        /// MAH = 0.
        /// </summary>
        public static DataSet Get(string perno, string pageno, int periodOrMonth, string year)
        {
            StringBuilder sb = new StringBuilder();
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            sb.Append("SELECT * FROM " + yearName + "..MahExPrm ");
            sb.Append("WHERE PERNO = '" + (perno ?? "").Replace("'", "''") + "' AND PAGENO <> '" + (pageno ?? "").Replace("'", "''") + "' AND ");
            sb.Append("MAH = " + periodOrMonth.ToString());

            try
            {
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts one row with every value bound as a parameter. ISSUEDATE comes from element 6 of
        /// Utility.TodayDate(), not from extWork. Returns the helper's result, or false if anything
        /// throws.
        /// </summary>
        public static bool Insert(WinKartWebService.Infrastructure.Entities.Entities.MonthlyOvertime extWork, string year)
        {
            try
            {
                string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                StringBuilder sb = new StringBuilder();
                sb.Append("INSERT INTO " + yearName + "..MahExPrm ");
                sb.Append("( [PAGENO], [PERNO], [DESCRIPT], [ISSUEDATE], [MAH], [Permitted] ) ");
                sb.Append("VALUES (@pageno, @perno, @descript, @issueDate, @mah, @permitted)");

                List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "pageno" , Value = extWork.PageNo },
                    new SqlParameter { ParameterName = "perno" , Value = extWork.PerNo },
                    new SqlParameter { ParameterName = "descript" , Value = extWork.Descript },
                    new SqlParameter { ParameterName = "issueDate" , Value = Utility.TodayDate()[6].ToString() },
                    new SqlParameter { ParameterName = "mah" , Value = extWork.Mah },
                    new SqlParameter { ParameterName = "permitted" , Value = extWork.Permmited }
                };

                return (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), parameters.ToArray()));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns MAX(PAGENO) itself, not a next value. On an empty table MAX yields NULL:
        /// arriving as null, Convert.ToInt32 gives 0; arriving as DBNull, the conversion throws and
        /// the catch gives 0. Either way the result is 0.
        /// </summary>
        public static int GetNewPageNo(string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT Max(PAGENO) ");
            sb.Append("FROM " + yearName + "..MahExPrm");

            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Deletes the rows matching both employeeId and pageNo exactly, as bound parameters.
        /// Returns the helper's result, or false on any exception.
        /// </summary>
        public static bool Delete(int pageNo, string employeeId, string year)
        {
            try
            {
                string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder sb = new StringBuilder();
                sb.Append("DELETE FROM " + yearName + "..MahExPrm ");
                sb.Append("WHERE PERNO = @perno AND PAGENO = @pageno");

                List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "perno",Value = employeeId  },
                    new SqlParameter { ParameterName = "pageno" , Value = pageNo }
                };

                return (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), parameters.ToArray()));
            }
            catch
            {
                return false;
            }
        }
    }
}
