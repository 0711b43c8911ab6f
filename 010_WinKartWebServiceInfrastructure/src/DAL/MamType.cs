/*
 * Lists MamType codes as Id with trimmed names as Name from the main database. Rows whose trimmed
 * name is null or empty are skipped, and any exception from the query call yields null.
 */
using System.Data;
using System.Linq;
using System.Text;
using static WinKartWebService.Infrastructure.Entities.Entities;
using System.Data.SqlClient;

namespace WinKartWebService.Infrastructure.DAL
{
    public class MamType
    {
        /// <summary>
        /// Resolved once, when the class is first used. A failure here surfaces as a
        /// type-initialization exception outside GetAll's try.
        /// </summary>
        private static readonly string DbName
           = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        public static DataSet GetAll()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT CODE AS Id, RTRIM(LTRIM(NAME)) AS Name ");
            sb.Append("FROM " + DbName + "..MamType ");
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
    }
}
