/*
 * Queries the MorType table of the main database and splits types by the ISDAILY flag. GetAll
 * ignores the flag, the Daily methods use ISDAILY = 1 and the Timming methods use ISDAILY = 0.
 * List methods return CODE as Id with trimmed, non-empty names. The ByType methods return
 * ISORDINARY for one code, and IsValidVacationType reports whether any row matches. Any exception
 * from the query call becomes null or false.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace WinKartWebService.Infrastructure.DAL
{
    public class MorType
    {
        /// <summary>
        /// Read once at first use of the class and shared by every query here.
        /// </summary>
        private static readonly string DbName
            = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        public static DataSet GetAll()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT CODE AS Id, RTRIM(LTRIM(NAME)) AS Name ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE RTRIM(LTRIM(NAME)) IS NOT NULL AND RTRIM(LTRIM(NAME)) != ''");
            try
            {
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetDailyVactionsType()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT CODE AS Id, RTRIM(LTRIM(NAME)) AS Name ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE ISDAILY = 1 AND RTRIM(LTRIM(NAME)) IS NOT NULL AND RTRIM(LTRIM(NAME)) != ''");
            try
            {
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch
            {
                return null;
            }
        }

        public static DataSet GetTimmingVactionsType()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT CODE AS Id, RTRIM(LTRIM(NAME)) AS Name ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE ISDAILY = 0 AND RTRIM(LTRIM(NAME)) IS NOT NULL AND RTRIM(LTRIM(NAME)) != ''");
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
        /// Returns ISORDINARY for the code among daily types only. A code stored only with ISDAILY
        /// = 0 gives an empty result, and a null type is sent as ''.
        /// </summary>
        public static DataSet GetDailyByType(string type)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ISORDINARY ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE ISDAILY = 1 AND Code = '" + (type ?? "").Replace("'", "''") + "'");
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
        /// Mirror of GetDailyByType, restricted to ISDAILY = 0.
        /// </summary>
        public static DataSet GetTimmingByType(string type)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ISORDINARY ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE ISDAILY = 0 AND Code = '" + (type ?? "").Replace("'", "''") + "'");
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
        /// Counts matching rows and returns true for any nonzero count. For example, isDaily 1 and
        /// code 5 give WHERE ISDAILY = 1 AND Code = 5. Both values are ints, so they are spliced in
        /// without quoting.
        /// </summary>
        public static bool IsValidVacationType(int isDaily, int code)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT Count(*) ");
            sb.Append("FROM " + DbName + "..MorType ");
            sb.Append("WHERE ISDAILY = " + isDaily + " AND Code = " + code);
            try
            {
                return (Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString())) != 0);
            }
            catch
            {
                return false;
            }
        }
    }
}
