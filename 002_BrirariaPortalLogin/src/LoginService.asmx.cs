/*
 * Checks a caller's portal credentials and then whether a person number exists, returning a
 * numeric code as a string: "1" when found, "2" when not found and "3" when the portal credentials
 * do not match. The person number arrives Base64-encoded and is decoded first. Every query goes
 * through one helper that builds a fresh connection from Base64-encoded app settings, runs a
 * scalar query and swallows any exception. If the person query fails, its empty-string result is
 * returned as the code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Configuration;
namespace Briraria.PortalLogin
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class LoginService : System.Web.Services.WebService
    {
        [WebMethod]
        public string Login(string perno, string paui, string papw)
        {
            object errorCode = null;
            // CheckPortalAccess is non-null only when the settings query yields 1, and its SQL
            // never matches a null or blank stored user name or password.
            if (CheckPortalAccess(paui, papw) != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" select 1 from person where ltrim(rtrim(perno)) = @perno ");
                // Invalid Base64 decodes to an empty string, which is then compared like any other
                // value.
                SqlParameter[] sprs = {
                                          new SqlParameter("@perno", DecodeContent(perno.Trim()))
                                      };
                object errorCode2 = BrirariaExecuteScalar(sb.ToString(), sprs);
                // ExecuteScalar gives null when no row matches, which becomes code 2. A query
                // exception leaves the helper's "", which is not null and is returned as-is.
                if (errorCode2 != null)
                    errorCode = errorCode2;
                else
                    errorCode = 2;
            }
            else {
                errorCode = 3;
            }
            Context.Response.Clear();
            return errorCode.ToString();
        }
        private object CheckPortalAccess(string portalAccessUserName, string portalAccessPassword)
        {
            StringBuilder sbStatement = new StringBuilder();
            sbStatement.Append(" select 1 from webkartSetting where portalAccessUserName = @portalAccessUserName and portalAccessPassword=@portalAccessPassword and (portalAccessUserName is not null and portalAccessUserName <> '') and (portalAccessPassword is not null and portalAccessPassword <> '') ");
            SqlParameter[] sprs = {
                                      new SqlParameter("@portalAccessUserName" ,portalAccessUserName),
                                      new SqlParameter("@portalAccessPassword" ,portalAccessPassword)
                                  };
            object result = BrirariaExecuteScalar(sbStatement.ToString(), sprs);
            // The string form is compared, so a boxed int 1 passes. The raw object is returned, so
            // callers test for null rather than a bool.
            return (Convert.ToString(result) == "1") ? result : null;
        }
        public SqlConnection CreatedConnectionSting()
        {
            // Each setting is Base64-decoded, so a missing or malformed setting becomes an empty
            // string in the connection string.
            string ServerName = DecodeContent(ConfigurationManager.AppSettings["ServerName"]);
            string WinKartDBName = DecodeContent(ConfigurationManager.AppSettings["WinKartDBName"]);
            string WinKartDBPassword = DecodeContent(ConfigurationManager.AppSettings["WinKartDBPassword"]);
            string WinKartDBUserName = DecodeContent(ConfigurationManager.AppSettings["WinKartDBUserName"]);
            // Builds a SQL-authentication connection string. The connection is not opened here,
            // and the caller disposes it.
            string sqlConection = "data source=" + ServerName + ";uid=" + WinKartDBUserName + ";password=" + WinKartDBPassword + ";database=" + WinKartDBName;
            SqlConnection _SqlConnection = new SqlConnection();
            _SqlConnection.ConnectionString = sqlConection;
            SqlConnection _result = _SqlConnection;
            return _result;
        }
        public string DecodeContent(string input)
        {
            string result = string.Empty;
            try
            {
                // FromBase64String throws on null or malformed input, and the catch turns that
                // into an empty string. Example: "MTIz" decodes to "123".
                var bytes = Convert.FromBase64String(input);
                result = System.Text.Encoding.UTF8.GetString(bytes);

            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }
        public string EncodeContent(string input)
        {
            string encodedData = string.Empty;
            try
            {
                // ASCII encoding turns non-ASCII characters into '?', so such text does not
                // survive a round trip through DecodeContent's UTF-8.
                byte[] encData_byte = System.Text.Encoding.ASCII.GetBytes(input);
                encodedData = Convert.ToBase64String(encData_byte);
            }
            catch
            {
                encodedData = string.Empty;
            }
            return encodedData;
        }
        private bool CheckAdminPass(string adminPassword)
        {
            StringBuilder sb = new StringBuilder();
            // Only the stored password is trimmed, so a caller's value with surrounding spaces
            // will not match.
            sb.Append("Select 1 from webkartSetting where ltrim(rtrim(adminPWD)) = @adminPassword");
            SqlParameter[] sqlParameters = {
                                               new SqlParameter("@adminPassword", adminPassword)
                                           };
            object result = BrirariaExecuteScalar(sb.ToString(), sqlParameters);
            return (Convert.ToString(result) == "1") ? true : false;
        }
        private object BrirariaExecuteScalar(string queryString, IEnumerable<SqlParameter> sqlParametrs)
        {
            // Starts as "" so that a failure returns an empty string rather than null, and callers
            // comparing against "1" treat it as no match.
            object result = "";
            using (SqlConnection sqlConnection = CreatedConnectionSting())
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = queryString;
                foreach (var item in sqlParametrs)
                {
                    // AddWithValue infers each SQL type from the value's runtime type.
                    sqlCommand.Parameters.AddWithValue(item.ParameterName, item.Value);
                }

                // Exceptions from opening or executing are swallowed, while the using block still
                // disposes the connection.
                try
                {
                    sqlConnection.Open();
                    result = sqlCommand.ExecuteScalar();
                }
                catch
                {

                }
            }
            return result;
        }
    }
}
