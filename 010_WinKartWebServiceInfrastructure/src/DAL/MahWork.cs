/*
 * Reads one employee's MORKHASILEFT value for one month from the MahWork table of the year
 * database named by CreatedWinkartDbYearName(year), cast to int. A caught SqlException yields
 * null.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace WinKartWebService.Infrastructure.DAL
{
    public class MahWork
    {
        public static DataSet Get(string perno, string year, int month)
        {
            try
            {

                string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT CAST(MORKHASILEFT AS int) MORKHASILEFT FROM " + yearName + "..MahWork ");
                // Both sides are trimmed, so a passed ' 123 ' matches a stored '123  '. A null
                // perno throws at Trim, and the SqlException catch does not handle that.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + perno.Trim().Replace("'", "''") + "' AND MMONTH = " + month.ToString());
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch (SqlException)
            {
                return null;
            }
        }
    }
}
