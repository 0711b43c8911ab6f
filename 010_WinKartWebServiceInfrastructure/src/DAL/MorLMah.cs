/*
 * Reads one employee's Amount and InitialValue, both cast to int, from the MorLMah table of the
 * year database, matching PERNO after trimming both sides. A caught SqlException yields null,
 * while a null perno throws from Trim.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace WinKartWebService.Infrastructure.DAL
{
    public class MorLMah
    {
        public static DataSet Get(string perno, string year)
        {
            try
            {

                string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT CAST(Amount AS int) Amount, CAST(InitialValue AS int) InitialValue ");
                sb.Append("FROM " + yearName + "..MorLMah ");
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + perno.Trim().Replace("'", "''") + "' ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch (SqlException)
            {
                return null;
            }
        }
    }
}
