/*
 * Stores encoded database settings in an application configuration file, builds SQL Server
 * connection strings from them, and runs queries, admin logins and admin password changes against
 * the main database. saveConfig checks its input by opening test connections and checking the
 * admin password, then encodes and writes the keys; loadConfig reads them back and decodes them
 * into an immutable ConfigValues. At run time the Created* methods decode the same keys from
 * ConfigurationManager.AppSettings into the single static NewConnectionObject, changing it in
 * place and returning it. The Execute helpers each take a new connection from WinkartSqlConnection
 * and dispose it before returning, and the login, SYSTEM-table and password helpers are built on
 * top of them.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.IO;
using Briraria.WebKart.Domain;
using static Briraria.WebKart.Domain.Enum;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// The instance properties hold decoded settings and built connection strings. In the shown
    /// code they are filled only on NewConnectionObject, by the Created* methods.
    /// </summary>
    public class BrirariaDbConnection
    {
        /// <summary>
        /// One shared instance that every Created* method overwrites and returns. Callers therefore
        /// all hold the same object and see whatever values the most recent call wrote.
        /// </summary>
        public static BrirariaDbConnection NewConnectionObject = new BrirariaDbConnection();

        /// <summary>
        /// Opens the file at path as a mapped exe configuration, so it reads that file rather than
        /// the running application's own configuration. Returns the nine appSettings values, each
        /// passed through BrirariaUtility.DecodeContent.
        /// </summary>
        public static ConfigValues loadConfig(string path)
        {
            // ConfigurationUserLevel.None reads the file itself, with no per-user override files
            // merged in.
            var configuration = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
            // Each key is read with a null check, so a missing key becomes an empty string instead
            // of throwing.
            var serverName = configuration.AppSettings.Settings["ServerName"] != null ? configuration.AppSettings.Settings["ServerName"].Value : string.Empty;
            var DBName = configuration.AppSettings.Settings["WinKartDBName"] != null ? configuration.AppSettings.Settings["WinKartDBName"].Value : string.Empty;
            var DBUserName = configuration.AppSettings.Settings["WinKartDBUserName"] != null ? configuration.AppSettings.Settings["WinKartDBUserName"].Value : string.Empty;
            var DBPassWord = configuration.AppSettings.Settings["WinKartDBPassword"] != null ? configuration.AppSettings.Settings["WinKartDBPassword"].Value : string.Empty;
            var WinPrsDBName = configuration.AppSettings.Settings["WinKartPics"] != null ? configuration.AppSettings.Settings["WinKartPics"].Value : string.Empty;
            var WinPrsUserName = configuration.AppSettings.Settings["WinKartPicsDBUserName"] != null ? configuration.AppSettings.Settings["WinKartPicsDBUserName"].Value : string.Empty;
            var WinPrsPassword = configuration.AppSettings.Settings["WinKartPicsDBPassWord"] != null ? configuration.AppSettings.Settings["WinKartPicsDBPassWord"].Value : string.Empty;
            var LockServer = configuration.AppSettings.Settings["lockServerName"] != null ? configuration.AppSettings.Settings["lockServerName"].Value : string.Empty;
            var LockPort = configuration.AppSettings.Settings["lockServerPort"] != null ? configuration.AppSettings.Settings["lockServerPort"].Value : string.Empty;
            // The argument order must match the ConfigValues constructor exactly, because all nine
            // parameters are strings and a swap would still compile.
            return new ConfigValues
            (
                BrirariaUtility.DecodeContent(serverName),
                BrirariaUtility.DecodeContent(DBName),
                BrirariaUtility.DecodeContent(DBUserName),
                BrirariaUtility.DecodeContent(DBPassWord),
                BrirariaUtility.DecodeContent(WinPrsDBName),
                BrirariaUtility.DecodeContent(WinPrsUserName),
                BrirariaUtility.DecodeContent(WinPrsPassword),
                (!string.IsNullOrEmpty(LockServer) ? BrirariaUtility.DecodeContent(LockServer) : "127.0.0.1"),
                (!string.IsNullOrEmpty(LockPort) ? BrirariaUtility.DecodeContent(LockPort) : "17590")
            );
        }

        /// <summary>
        /// Validates the settings, encodes them and writes them to the configuration file at path.
        /// It returns true only after a successful save; on every failure it returns false, and
        /// promptValue holds a user-facing message for each failure except missing required input.
        /// Every string argument must be non-null because each one is trimmed.
        /// </summary>
        public static bool saveConfig(string path,
                                                        object httpContext,
                                                        string ServerName,
                                                        string DBName,
                                                        string DBUserName,
                                                        string DBPassWord,
                                                        string WinPrsDBName,
                                                        string WinPrsUserName,
                                                        string WinPrsPassword,
                                                        string LockServer,
                                                        string LockPort,
                                                        string AdminPassword,
                                                        out string promptValue)
        {
            // Trimming happens before the emptiness checks, so a value of only spaces counts as
            // missing.
            ServerName = ServerName.Trim();
            DBName = DBName.Trim();
            DBUserName = DBUserName.Trim();
            DBPassWord = DBPassWord.Trim();
            WinPrsDBName = WinPrsDBName.Trim();
            WinPrsUserName = WinPrsUserName.Trim();
            WinPrsPassword = WinPrsPassword.Trim();
            LockServer = LockServer.Trim();
            LockPort = LockPort.Trim();
            AdminPassword = AdminPassword.Trim();
            // promptValue stays empty when the method returns false because a required value is
            // missing; that case reaches the final return false with no message.
            promptValue = string.Empty;
            // The server, main database credentials, lock server and port, and admin password are
            // required. The picture database fields are optional as a group.
            if (!string.IsNullOrEmpty(path)
                && !string.IsNullOrEmpty(ServerName)
                && !string.IsNullOrEmpty(DBName)
                && !string.IsNullOrEmpty(DBUserName)
                && !string.IsNullOrEmpty(DBPassWord)
                && !string.IsNullOrEmpty(LockServer)
                && !string.IsNullOrEmpty(LockPort)
                && !string.IsNullOrEmpty(AdminPassword))
            {
                // A picture database name makes its password and user name required; the password
                // is checked first, so when both are blank the password message is the one shown.
                if (!string.IsNullOrEmpty(WinPrsDBName))
                {
                    if (string.IsNullOrEmpty(WinPrsPassword))
                    {
                        promptValue = "رمز عبور پایگاه داده تصاویر را وارد نمایید.";
                        return false;
                    }
                    if (string.IsNullOrEmpty(WinPrsUserName))
                    {
                        promptValue = "نام کاربری پایگاه داده تصاویر را وارد نمایید.";
                        return false;
                    }
                }
                // The checks run from cheapest to most specific: first whether the main database
                // can be opened, then whether the admin password matches there, then the picture
                // database. Nothing is written until all of them pass.
                var connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", ServerName, DBName, DBUserName, DBPassWord);
                if (!BrirariaTestConfiguarationSetting(connectionString))
                {
                    promptValue = "اطلاعات مربوط به پایگاه داده درست نیستند.";
                    return false;
                }
                // Checks the admin with user code "000" against the connection string just built
                // rather than the saved settings, so the password is checked on the database being
                // configured.
                if (!BrirariaWinkartAdminLogin("000", AdminPassword, connectionString, false))
                {
                    promptValue = "رمز ورود مدیر صحیح نمی باشد.";
                    return false;
                }
                if (!string.IsNullOrEmpty(WinPrsDBName))
                {
                    // Uses the same server as the main database, with the picture database name
                    // and its own credentials.
                    var c2 = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", ServerName, WinPrsDBName, WinPrsUserName, WinPrsPassword);
                    if (!BrirariaTestConfiguarationSetting(c2))
                    {
                        promptValue = "اطلاعات مربوط به پایگاه داده تصاویر درست نیستند.";
                        return false;
                    }
                }
                try
                {
                    // Reopens the file rather than reusing a loaded object, so the write starts
                    // from the file's current contents.
                    var configuration = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
                    (new FileInfo(configuration.FilePath)).Attributes = FileAttributes.Normal;
                    // Each key is removed before it is added again, so every Add writes one new
                    // entry holding only the newly encoded value.
                    configuration.AppSettings.Settings.Remove("ServerName");
                    configuration.AppSettings.Settings.Remove("WinKartDBName");
                    configuration.AppSettings.Settings.Remove("WinKartDBUserName");
                    configuration.AppSettings.Settings.Remove("WinKartDBPassword");
                    configuration.AppSettings.Settings.Remove("WinKartPics");
                    configuration.AppSettings.Settings.Remove("WinKartPicsDBUserName");
                    configuration.AppSettings.Settings.Remove("WinKartPicsDBPassWord");
                    configuration.AppSettings.Settings.Remove("lockServerName");
                    configuration.AppSettings.Settings.Remove("lockServerPort");
                    configuration.AppSettings.Settings.Add("ServerName", BrirariaUtility.EncodeContent(ServerName));
                    configuration.AppSettings.Settings.Add("WinKartDBName", BrirariaUtility.EncodeContent(DBName));
                    configuration.AppSettings.Settings.Add("WinKartDBUserName", BrirariaUtility.EncodeContent(DBUserName));
                    configuration.AppSettings.Settings.Add("WinKartDBPassword", BrirariaUtility.EncodeContent(DBPassWord));
                    // The picture database keys are written even when empty; on read, loadConfig
                    // then passes these empty strings to DecodeContent.
                    configuration.AppSettings.Settings.Add("WinKartPics", BrirariaUtility.EncodeContent(WinPrsDBName));
                    configuration.AppSettings.Settings.Add("WinKartPicsDBUserName", BrirariaUtility.EncodeContent(WinPrsUserName));
                    configuration.AppSettings.Settings.Add("WinKartPicsDBPassWord", BrirariaUtility.EncodeContent(WinPrsPassword));
                    configuration.AppSettings.Settings.Add("lockServerName", BrirariaUtility.EncodeContent(LockServer));
                    configuration.AppSettings.Settings.Add("lockServerPort", BrirariaUtility.EncodeContent(LockPort));
                    // Minimal mode writes only changed properties, and the second argument forces
                    // the save even if nothing is marked as modified.
                    configuration.Save(ConfigurationSaveMode.Minimal, true);
                    // Drops the cached appSettings section, so the next read through
                    // ConfigurationManager.AppSettings, as in CreatedConnectionSting, rereads the
                    // file.
                    ConfigurationManager.RefreshSection("appSettings");
                    // For a web caller, ends the session and unloads the application domain so the
                    // site restarts and picks up the new settings. With a null context this step
                    // is skipped.
                    if (httpContext != null)
                    {
                        // The object must be a System.Web.HttpContext. Any exception raised while
                        // using it is caught below and reported like a save failure.
                        var context = httpContext as System.Web.HttpContext;
                        context.Session.Abandon();
                        context.Server.ClearError();
                        System.Web.HttpRuntime.UnloadAppDomain();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Places the exception message after the fixed text, separated by an HTML line
                    // break for web callers and a newline otherwise.
                    promptValue = string.Format("امکان بروز رسانی فایل وجود ندارد.{0}{1}", httpContext != null ? "<br />" : "\n", ex.Message);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Decoded server name, rewritten on NewConnectionObject by every Created* call.
        /// </summary>
        public string ServerName { get; set; }
        public string WinKartDBname { get; set; }
        /// <summary>
        /// Set from the WinRestDBName key without decoding, unlike the other database names.
        /// </summary>
        public string WinRestDBname { get; set; }
        public string WinKartDbUsername { get; set; }
        /// <summary>
        /// Written only by CreatedWinkartDbYearName.
        /// </summary>
        public string WinKartYearDbName { get; set; }
        public string WinkartDbPassword { get; set; }
        /// <summary>
        /// Built by CreatedConnectionSting; WinkartSqlConnection uses this value for every query
        /// helper.
        /// </summary>
        public string WinkartConnectionString { get; set; }
        public string WinRestConnectionString { get; set; }
        public string WinkartYearConnectionString { get; set; }

        /// <summary>
        /// Always decodes ServerName. The main database name, user, password and connection string
        /// are rewritten only when the WinKartDBName key exists and is non-empty; otherwise the
        /// shared object keeps any values from an earlier call.
        /// </summary>
        public static BrirariaDbConnection CreatedConnectionSting()
        {
            NewConnectionObject.ServerName = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["ServerName"]);
            if (System.Configuration.ConfigurationManager.AppSettings["WinKartDBName"] != null)
            {
                if (System.Configuration.ConfigurationManager.AppSettings["WinKartDBName"].ToString() != "")
                {
                    NewConnectionObject.WinKartDBname = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["WinKartDBName"]);
                    NewConnectionObject.WinkartDbPassword = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["WinKartDBPassword"]);
                    NewConnectionObject.WinKartDbUsername = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["WinKartDBUserName"]);
                    // For example, server srv, user u, password p and database Kart give "data
                    // source=srv;uid=u;password=p;database=Kart;Pooling = false;Connection Timeout
                    // = 0;". Pooling is off, so every open creates a new physical connection, and
                    // a timeout of 0 waits without limit while connecting.
                    NewConnectionObject.WinkartConnectionString = "data source=" + NewConnectionObject.ServerName + ";uid=" + NewConnectionObject.WinKartDbUsername + ";password=" + NewConnectionObject.WinkartDbPassword + ";database=" + NewConnectionObject.WinKartDBname + ";Pooling = false;Connection Timeout = 0;";

                }
            }
            return NewConnectionObject;
        }

        /// <summary>
        /// Same pattern as CreatedConnectionSting, but for the WinRest database. It reuses the main
        /// database user and password keys and fills WinRestConnectionString.
        /// </summary>
        public static BrirariaDbConnection CreatedConnectionStingForWinRest()
        {
            NewConnectionObject.ServerName = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["ServerName"]);
            if (System.Configuration.ConfigurationManager.AppSettings["WinRestDBName"] != null)
            {
                if (System.Configuration.ConfigurationManager.AppSettings["WinRestDBName"].ToString() != "")
                {
                    NewConnectionObject.WinRestDBname = (System.Configuration.ConfigurationManager.AppSettings["WinRestDBName"]);
                    NewConnectionObject.WinkartDbPassword = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["WinKartDBPassword"]);
                    NewConnectionObject.WinKartDbUsername = BrirariaUtility.DecodeContent(System.Configuration.ConfigurationManager.AppSettings["WinKartDBUserName"]);
                    NewConnectionObject.WinRestConnectionString = "data source=" + NewConnectionObject.ServerName + ";uid=" + NewConnectionObject.WinKartDbUsername + ";password=" + NewConnectionObject.WinkartDbPassword + ";database=" + NewConnectionObject.WinRestDBname + ";Pooling = false;Connection Timeout = 0;";

                }
            }
            return NewConnectionObject;
        }

        /// <summary>
        /// Returns the main database name plus an underscore and a suffix. With WinKartDBName Kart
        /// and year "7", the result is "Kart_7". An empty year or "0" takes the suffix from element
        /// 4 of the array returned by BrirariaUtility.TodayDate().
        /// </summary>
        public static string CreatedWinkartDbYearName(string year = "")
        {
            // Refreshes the shared object first so that WinKartDBname reflects the current
            // settings before it is used as the prefix.
            CreatedConnectionSting();
            string yearDbName;
            if (string.IsNullOrEmpty(year) || year == "0")
                 yearDbName = NewConnectionObject.WinKartDBname + "_" + BrirariaUtility.TodayDate()[4];
            else
                yearDbName = NewConnectionObject.WinKartDBname + "_" + year;
            NewConnectionObject.WinKartYearDbName = yearDbName;
            return yearDbName;
        }

        /// <summary>
        /// Rebuilds the connection string from the current settings on each call and returns an
        /// unopened connection. The caller opens and disposes it.
        /// </summary>
        public static SqlConnection WinkartSqlConnection()
        {
            var connection = new SqlConnection
            {
                ConnectionString = CreatedConnectionSting().WinkartConnectionString
            };
            return connection;
        }

        /// <summary>
        /// Converts a null scalar, such as the result of a query that returns no rows, to an empty
        /// string.
        /// </summary>
        public static string BrirariaExecuteScalar(string queryString)
        {
            var Obj = BrirariaExecuteScalarObject(queryString);
            return Obj != null ? Obj.ToString() : "";
        }

        /// <summary>
        /// Shares its empty-string result with the failure path of
        /// BrirariaExecuteScalarObjectWithParams, so "" can mean no row, a null value or a failed
        /// query.
        /// </summary>
        public static string BrirariaExecuteScalarWithParameters(string queryString, SqlParameter[] sqlParametrs)
        {
            var Obj = BrirariaExecuteScalarObjectWithParams(queryString, sqlParametrs);
            return Obj != null ? Obj.ToString() : "";
        }

        /// <summary>
        /// Exceptions from opening or executing are not caught and reach the caller. The using
        /// block still closes the connection first.
        /// </summary>
        public static object BrirariaExecuteScalarObject(string queryString)
        {
            object obj;
            using (var connection = WinkartSqlConnection())
            {
                var command = connection.CreateCommand();
                command.CommandText = queryString;
                connection.Open();
                obj = command.ExecuteScalar();
            }
            return obj;
        }

        /// <summary>
        /// Starts with "" and overwrites it only when execution succeeds, so any exception while
        /// opening or executing returns "" instead of propagating. A query that runs but returns no
        /// row yields null.
        /// </summary>
        public static object BrirariaExecuteScalarObjectWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            object obj = "";
            using (var connection = WinkartSqlConnection())
            {
                var command = connection.CreateCommand();
                command.CommandText = queryString;
                // Only each parameter's name and value are copied into new command parameters, so
                // a SqlDbType set on the passed SqlParameter is not carried over; AddWithValue
                // infers the type from the value. Each entry must be non-null.
                foreach (var param in sqlParametrs)
                {
                    command.Parameters.AddWithValue(param.ParameterName, param.Value);
                }
                try
                {
                    connection.Open();
                    obj = command.ExecuteScalar();
                }
                catch
                {
                }
            }
            return obj;
        }

        /// <summary>
        /// Fills a DataSet with every result set the query returns, one table each. Errors
        /// propagate to the caller.
        /// </summary>
        public static DataSet BrirariaExecuteReader(string queryString)
        {
            var ds = new DataSet();
            using (var connection = WinkartSqlConnection())
            {
                var adapter = new SqlDataAdapter(queryString, connection);
                // A timeout of 0 lets the command run without limit.
                adapter.SelectCommand.CommandTimeout = 0;
                connection.Open();
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// Like BrirariaExecuteReader, but it skips null entries in the parameter array and adds
        /// the rest by name and value.
        /// </summary>
        public static DataSet BrirariaExecuteReaderWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            try
            {
                var ds = new DataSet();
                using (var connection = WinkartSqlConnection())
                {
                    var adapter = new SqlDataAdapter(queryString, connection);
                    adapter.SelectCommand.CommandTimeout = 0;
                    foreach (var param in sqlParametrs)
                    {
                        if (param != null)
                            adapter.SelectCommand.Parameters.AddWithValue(param.ParameterName, param.Value);
                    }
                    connection.Open();
                    adapter.Fill(ds);
                }
                return ds;
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// The affected-row count is converted to a string and discarded, so the caller gets no
        /// result, and any error propagates.
        /// </summary>
        public static void BrirariaExecuteNonQuery(string queryString)
        {
            using (var connection = WinkartSqlConnection())
            {
                var command = connection.CreateCommand();
                command.CommandText = queryString;
                connection.Open();
                command.ExecuteNonQuery().ToString();
            }
        }

        /// <summary>
        /// Returns false when opening the connection or executing the command throws, and true
        /// otherwise, whatever the number of affected rows. An exception while adding parameters,
        /// such as a null entry, is not caught.
        /// </summary>
        public static bool BrirariaExecuteNonQueryWithParametrs(string queryString, SqlParameter[] sqlParametrs)
        {
            using (var connection = WinkartSqlConnection())
            {
                var command = connection.CreateCommand();
                command.CommandText = queryString;
                foreach (var param in sqlParametrs)
                {
                    command.Parameters.AddWithValue(param.ParameterName, param.Value);
                }
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery().ToString();
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Opens a connection built from the current settings to see whether they work. The finally
        /// block closes it when the open succeeded, whichever branch returned.
        /// </summary>
        public static bool BrirariaTestConnection()
        {
            var connection = WinkartSqlConnection();
            try
            {
                connection.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                    connection.Close();
            }
        }

        /// <summary>
        /// Returns true when the Users table has a row whose Code equals userName and whose
        /// Password, with CR and LF characters removed, matches password under Arabic_CS_AS, which
        /// is case- and accent-sensitive. An empty connectionString selects the current saved
        /// settings.
        /// </summary>
        public static bool BrirariaWinkartAdminLogin(string userName, string password, string connectionString, bool isEncrypted = false)
        {
            var connection = new SqlConnection();
            if (connectionString != "")
                connection.ConnectionString = connectionString;
            else
                connection = WinkartSqlConnection();
            var strQuery = new StringBuilder();
            strQuery.Append("select 1 from Users ");
            // Password values stored with line breaks still match after CR and LF are stripped,
            // but other surrounding spaces are kept, unlike the trimming in BrirariaWebAdminLogin.
            strQuery.Append("where Code=@username and replace(replace(Password,char(10),''),char(13),'')=@password COLLATE Arabic_CS_AS");


            var command = new SqlCommand(strQuery.ToString(), connection);
            command.Parameters.Add("@username", SqlDbType.Char).Value = userName;
            command.Parameters.Add("@password", SqlDbType.NVarChar).Value = password;
            // Open is outside the try, so a connection failure throws to the caller instead of
            // returning false.
            connection.Open();
            Boolean returnValue;
            try
            {
                // With no matching row ExecuteScalar returns null, ToString throws, and the catch
                // turns that into false. A match returns 1, which gives true.
                returnValue = command.ExecuteScalar().ToString() == "1";
            }
            catch (Exception)
            {
                returnValue = false;
            }
            connection.Close();
            return returnValue;
        }

        /// <summary>
        /// Checks the credentials against the single-row settings table through
        /// BrirariaExecuteScalarWithParameters. A failed query returns "" and therefore false.
        /// </summary>
        public static bool BrirariaWebAdminLogin(string userName, string passWord)
        {
            var strQuery = new StringBuilder();
            strQuery.Append("SELECT 1 FROM webKartSetting \n ");
            // adminPWD is trimmed on both sides and stripped of CR and LF before the case- and
            // accent-sensitive comparison. The user name is compared with the column's own
            // collation.
            strQuery.Append("WHERE adminUserName = @username AND  replace(replace(RTRIM(LTRIM(adminPWD)),char(10),''),char(13),'') = @password COLLATE Arabic_CS_AS ");
            var sqlParams = new[]
            {
                new SqlParameter {ParameterName = "password", Value = passWord},
                new SqlParameter {ParameterName = "username", Value = userName, SqlDbType = SqlDbType.NVarChar}
            };
            var returnValue = BrirariaExecuteScalarWithParameters(strQuery.ToString(), sqlParams) == "1";
            return returnValue;
        }

        /// <summary>
        /// Reads NumYears and Years from the SYSTEM table of the main database. The three-part name
        /// with an empty schema uses the default schema.
        /// </summary>
        public static DataSet GetDBYears()
        {
            var strQuery = new StringBuilder();
            strQuery.Append("SELECT NumYears, Years FROM " + CreatedConnectionSting().WinKartDBname + ".. SYSTEM ");
            return BrirariaExecuteReader(strQuery.ToString());
        }

        /// <summary>
        /// True only when the scalar's text is exactly "1". A null value, a missing row or any
        /// other value gives false.
        /// </summary>
        public static bool IsActivePolicy()
        {
            var strQuery = new StringBuilder();
            strQuery.Append("SELECT SystemPasswordPolicy FROM " + CreatedConnectionSting().WinKartDBname + ".. SYSTEM ");
            return BrirariaExecuteScalar(strQuery.ToString()) == "1";
        }

        public static bool IsActiveFirstLogin()
        {
            var strQuery = new StringBuilder();
            strQuery.Append("SELECT ChangePassFirstLogin FROM " + CreatedConnectionSting().WinKartDBname + ".. SYSTEM ");
            return BrirariaExecuteScalar(strQuery.ToString()) == "1";
        }

        /// <summary>
        /// Builds the column names from period; for example, period "3" reads [Period3B] and
        /// [Period3E]. Returns a two-element list, begin value then end value, with "" for a null
        /// result.
        /// </summary>
        public static List<string> GetBeginAndEndOfPeriod(string period)
        {
            var Bvalue = string.Format("Period{0}B", period);
            var Evalue = string.Format("Period{0}E", period);

            var strQuery = new StringBuilder();
            // Doubling any ] keeps the name inside a single bracket-quoted identifier.
            strQuery.Append("SELECT [" + Bvalue.Replace("]", "]]") + "] FROM " + CreatedConnectionSting().WinKartDBname + ".. SYSTEM ");
            Bvalue = BrirariaExecuteScalar(strQuery.ToString());

            var strQuery1 = new StringBuilder();
            strQuery1.Append("SELECT [" + Evalue.Replace("]", "]]") + "] FROM " + CreatedConnectionSting().WinKartDBname + ".. SYSTEM ");
            Evalue = BrirariaExecuteScalar(strQuery1.ToString());
            var resultListOfStr = new List<string> { Bvalue, Evalue };

            return resultListOfStr;
        }

        /// <summary>
        /// Overwrites adminPWD on every row of webkartSetting. Returns false only if an exception
        /// escapes from the update call.
        /// </summary>
        public static bool BrirariaChangeAdminPassword(string newPassword)
        {
            var commandText = "Update " + CreatedConnectionSting().WinKartDBname + "..webkartSetting set adminPWD = @password ";
            try
            {
                var sqlParams = new[]
                {
                    new SqlParameter {ParameterName = "password", Value = newPassword}
                };
                BrirariaExecuteNonQueryWithParametrs(commandText, sqlParams);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Records the password history before updating the admin row, which also receives the
        /// change date, the encryption type and an updated daily change counter.
        /// </summary>
        public static bool BrirariaChangeAdminPassword(string password, int maxSavedCount, bool savePass, int maxPassChangePerDay)
        {
            var encryption = PasswordSetting.SystemEncryptionType();
            // The previous change date is read before the update overwrites it, so
            // PasswordStorage.InsertPassword receives the old value.
            var query = "SELECT PwdLastChangeDate FROM " + CreatedConnectionSting().WinKartDBname + "..webkartSetting";
            var oldLastChangeDate = BrirariaExecuteScalar(query);

            var commandText = "Update " + CreatedConnectionSting().WinKartDBname
                              + "..webkartSetting set adminPWD=@password, PwdLastChangeDate = @date, EncryptionType=@EncryptionType,";
            // A limit of 0 always increments the counter. With a limit of 3, the counter goes 1 to
            // 2 and 2 to 3, and at 3 it restarts at 1.
            if (maxPassChangePerDay == 0)
            {
                commandText += " PassChangePerDayCount = PassChangePerDayCount + 1 ";
            }
            else
            {
                commandText += " PassChangePerDayCount = CASE WHEN PassChangePerDayCount < " + maxPassChangePerDay.ToString() +
                               " THEN PassChangePerDayCount + 1 ELSE 1 END ";
            }
            try
            {
                // Runs before the update. If it throws, the update is skipped, the exception is
                // logged and false is returned.
                PasswordStorage.InsertPassword("Admin", password, maxSavedCount, oldLastChangeDate);
                var sqlParams = new[]
                {
                    new SqlParameter {ParameterName = "password", Value = password},
                    new SqlParameter {ParameterName = "date", Value = BrirariaUtility.TodayDate()[3].ToString()},
                    new SqlParameter {ParameterName = "EncryptionType", SqlDbType = SqlDbType.NVarChar, Value = encryption}
                };
                // The result is the bool from BrirariaExecuteNonQueryWithParametrs, so a failed
                // update returns false without being logged.
                var result = BrirariaExecuteNonQueryWithParametrs(commandText, sqlParams);
                return result;
            }
            catch (Exception exception)
            {
                BrirariaLog.Log(exception, "M201");
                return false;
            }
        }

        /// <summary>
        /// Opens and immediately closes a connection to prove the given string works. Any failure
        /// is logged and returns false; saveConfig uses this before writing settings.
        /// </summary>
        public static bool BrirariaTestConfiguarationSetting(string connectionString)
        {
            var conn = new SqlConnection { ConnectionString = connectionString };
            try
            {
                conn.Open();
                conn.Close();
                return true;
            }
            catch (Exception exception)
            {
                BrirariaLog.Log(exception, "M202");
                return false;
            }


        }

        #region Nested type: ConfigValues

        /// <summary>
        /// The debugger display lists the same nine fields in the same order as ToString.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay(@"\{ ServerName = {ServerName}, DBName = {DBName}, DBUserName = {DBUserName}, DBPassWord = {DBPassWord}, WinPrsDBName = {WinPrsDBName}, WinPrsUserName = {WinPrsUserName}, WinPrsPassword = {WinPrsPassword}, LockServer = {LockServer}, LockPort = {LockPort} \}")]
        public sealed class ConfigValues : IEquatable<ConfigValues>
        {
            private readonly string _ServerName;
            private readonly string _DBName;
            private readonly string _DBUserName;
            private readonly string _DBPassWord;
            private readonly string _WinPrsDBName;
            private readonly string _WinPrsUserName;
            private readonly string _WinPrsPassword;
            private readonly string _LockServer;
            private readonly string _LockPort;

            public ConfigValues(string serverName, string dBName, string dBUserName, string dBPassWord, string winPrsDBName, string winPrsUserName, string winPrsPassword, string lockServer, string lockPort)
            {
                this._ServerName = serverName;
                this._DBName = dBName;
                this._DBUserName = dBUserName;
                this._DBPassWord = dBPassWord;
                this._WinPrsDBName = winPrsDBName;
                this._WinPrsUserName = winPrsUserName;
                this._WinPrsPassword = winPrsPassword;
                this._LockServer = lockServer;
                this._LockPort = lockPort;
            }

            /// <summary>
            /// Returns false for null or any other type; otherwise it defers to the typed overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is ConfigValues)
                    return this.Equals((ConfigValues)obj);
                return false;
            }

            /// <summary>
            /// Compares the nine fields in order with the default string comparer, which is ordinal
            /// and treats two nulls as equal. The first difference returns false.
            /// </summary>
            public bool Equals(ConfigValues obj)
            {
                // Because no == operator is defined, this is a reference null check.
                if (obj == null)
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._ServerName, obj._ServerName))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._DBName, obj._DBName))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._DBUserName, obj._DBUserName))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._DBPassWord, obj._DBPassWord))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._WinPrsDBName, obj._WinPrsDBName))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._WinPrsUserName, obj._WinPrsUserName))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._WinPrsPassword, obj._WinPrsPassword))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._LockServer, obj._LockServer))
                    return false;
                if (!EqualityComparer<string>.Default.Equals(this._LockPort, obj._LockPort))
                    return false;
                return true;
            }

            /// <summary>
            /// XORs the hashes of all nine fields; the default comparer hashes null as 0. Objects
            /// that are equal get the same hash because both use the same fields.
            /// </summary>
            public override int GetHashCode()
            {
                int num = 0;
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._ServerName);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._DBName);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._DBUserName);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._DBPassWord);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._WinPrsDBName);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._WinPrsUserName);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._WinPrsPassword);
                num = num ^ EqualityComparer<string>.Default.GetHashCode(this._LockServer);
                return num ^ EqualityComparer<string>.Default.GetHashCode(this._LockPort);
            }

            /// <summary>
            /// Doubled braces print as literal { and }.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{{ ServerName = {0}, DBName = {1}, DBUserName = {2}, DBPassWord = {3}, WinPrsDBName = {4}, WinPrsUserName = {5}, WinPrsPassword = {6}, LockServer = {7}, LockPort = {8} }}", this._ServerName, this._DBName, this._DBUserName, this._DBPassWord, this._WinPrsDBName, this._WinPrsUserName, this._WinPrsPassword, this._LockServer, this._LockPort);
            }

            /// <summary>
            /// The nine properties are read-only views of the fields set once in the constructor.
            /// </summary>
            public string ServerName
            {
                get
                {
                    return this._ServerName;
                }
            }

            public string DBName
            {
                get
                {
                    return this._DBName;
                }
            }

            public string DBUserName
            {
                get
                {
                    return this._DBUserName;
                }
            }

            public string DBPassWord
            {
                get
                {
                    return this._DBPassWord;
                }
            }

            public string WinPrsDBName
            {
                get
                {
                    return this._WinPrsDBName;
                }
            }

            public string WinPrsUserName
            {
                get
                {
                    return this._WinPrsUserName;
                }
            }

            public string WinPrsPassword
            {
                get
                {
                    return this._WinPrsPassword;
                }
            }

            public string LockServer
            {
                get
                {
                    return this._LockServer;
                }
            }

            public string LockPort
            {
                get
                {
                    return this._LockPort;
                }
            }
        }

        #endregion
    }
}
