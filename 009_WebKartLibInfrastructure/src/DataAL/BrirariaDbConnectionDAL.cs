/*
 * Builds SQL Server connection details from appSettings and runs ad hoc SQL against the main
 * database through static helpers. CreatedConnectionSting refills the shared NewConnectionObject
 * on every call, passing each setting through DecodeContent. WinkartSqlConnection wraps the
 * resulting string in a new unopened SqlConnection. The scalar, reader and non-query helpers each
 * take one such connection, open it, run one command and dispose it, so no connection outlives a
 * call. LoadConfig and the nested ConfigValues read a separate config file into an immutable value
 * object instead.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.DataAL
{
    public class BrirariaDbConnectionDAL
    {
        public string ServerName { get; set; }
        public string WinKartDBname { get; set; }
        public string WinKartYearDbName { get; set; }
        public string WinkartDbPassword { get; set; }
        public string WinKartDbUsername { get; set; }
        public string WinkartConnectionString { get; set; }
        public string WinkartYearConnectionString { get; set; }
        /// <summary>
        /// Shared by every static method here: CreatedConnectionSting and CreatedWinkartDbYearName
        /// overwrite this one instance rather than creating a new one, so its values reflect the
        /// latest call.
        /// </summary>
        public static BrirariaDbConnectionDAL NewConnectionObject = new BrirariaDbConnectionDAL();
        public static BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();

        /// <summary>
        /// Opens the file at path as a mapped exe configuration, apart from the running
        /// application's own config, and copies four appSettings keys, with a missing key giving an
        /// empty string. Unlike CreatedConnectionSting, the values are not passed through
        /// DecodeContent.
        /// </summary>
        public static ConfigValues LoadConfig(string path)
        {
            var exeConfigMap = new ExeConfigurationFileMap { ExeConfigFilename = path };
            var config = ConfigurationManager.OpenMappedExeConfiguration(exeConfigMap, ConfigurationUserLevel.None);

            var serverName = config.AppSettings.Settings["ServerName"] != null ? config.AppSettings.Settings["ServerName"].Value : string.Empty;
            var winPrsDbName = config.AppSettings.Settings["WinKartDBName"] != null ? config.AppSettings.Settings["WinKartDBName"].Value : string.Empty;
            var winPrsUserName = config.AppSettings.Settings["WinKartDBUserName"] != null ? config.AppSettings.Settings["WinKartDBUserName"].Value : string.Empty;
            var winPrsPassword = config.AppSettings.Settings["WinKartDBPassword"] != null ? config.AppSettings.Settings["WinKartDBPassword"].Value : string.Empty;

            // The four values fill the ServerName, DbName, DbUsername and DbPassword slots; the
            // WinPrs and Lock fields are always empty here.
            return new ConfigValues(serverName, winPrsDbName, winPrsUserName, winPrsPassword, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Re-reads settings on every call and returns the shared instance itself. ServerName is
        /// always overwritten, but the name, credentials and connection string change only when
        /// WinKartDBName is present and non-empty; otherwise they keep an earlier call's values,
        /// null before any such call.
        /// </summary>
        public static BrirariaDbConnectionDAL CreatedConnectionSting()
        {
            NewConnectionObject.ServerName = _brirariaUtility.DecodeContent(ConfigurationManager.AppSettings["ServerName"]);
            if (ConfigurationManager.AppSettings["WinKartDBName"] != null &&
                ConfigurationManager.AppSettings["WinKartDBName"] != "")
            {
                NewConnectionObject.WinKartDBname = _brirariaUtility.DecodeContent( ConfigurationManager.AppSettings["WinKartDBName"]);
                NewConnectionObject.WinkartDbPassword =_brirariaUtility.DecodeContent( ConfigurationManager.AppSettings["WinKartDBPassword"]);
                NewConnectionObject.WinKartDbUsername = _brirariaUtility.DecodeContent(ConfigurationManager.AppSettings["WinKartDBUserName"]);

                // Example: server S, user u, password p and database D give "data
                // source=S;uid=u;password=p;database=D;Pooling = true;".
                NewConnectionObject.WinkartConnectionString = "data source=" + NewConnectionObject.ServerName + ";uid=" +
                                                              NewConnectionObject.WinKartDbUsername + ";password=" + NewConnectionObject.WinkartDbPassword +
                                                              ";database=" + NewConnectionObject.WinKartDBname + ";Pooling = true;";
            }
            return NewConnectionObject;
        }
        /// <summary>
        /// Calls CreatedConnectionSting first so the base name reflects current settings, then
        /// stores the year name in WinKartYearDbName; the connection string is not changed.
        /// </summary>
        public static string CreatedWinkartDbYearName(string year)
        {
            CreatedConnectionSting();

            // Example: base name D with year "1400" gives "D_1400"; a null, empty or "0" year
            // takes the suffix from element 4 of Utility.TodayDate().
            var yearDbName = string.IsNullOrEmpty(year) || year == "0" ?
                                                  NewConnectionObject.WinKartDBname + "_" + Utility.TodayDate()[4] :
                                                  NewConnectionObject.WinKartDBname + "_" + year;
            NewConnectionObject.WinKartYearDbName = yearDbName;
            return yearDbName;
        }
        /// <summary>
        /// The caller owns the returned connection and must open and dispose it.
        /// </summary>
        public static SqlConnection WinkartSqlConnection()
        {
            var winkartConn = new SqlConnection { ConnectionString = CreatedConnectionSting().WinkartConnectionString };
            return winkartConn;
        }

        /// <summary>
        /// Null, from no rows or from a failure caught in BrirariaExecuteScalarObject, becomes an
        /// empty string, as does DBNull, whose ToString is empty.
        /// </summary>
        public static string BrirariaExecuteScalar(string queryString)
        {
            object result = BrirariaExecuteScalarObject(queryString);
            return result == null ? string.Empty : result.ToString();
        }

        public static string BrirariaExecuteScalarWithParameters(string queryString, SqlParameter[] sqlParametrs)
        {
            object result = BrirariaExecuteScalarObjectWithParams(queryString, sqlParametrs);
            return result == null ? string.Empty : result.ToString();
        }

        /// <summary>
        /// Runs the text as given, without parameters or transaction. Any exception is caught and
        /// leaves result null, so a failure looks the same as an empty result.
        /// </summary>
        public static object BrirariaExecuteScalarObject(string queryString)
        {
            object result = null;
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = queryString;
                try
                {
                    conn.Open();
                    result = cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    var mesg = ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies each parameter into the command and runs it in a transaction committed after
        /// ExecuteScalar. Because result starts as "", a caught SqlException returns "" while a
        /// query with no rows returns null. A null array or element throws before the try; other
        /// exception types propagate after finally closes the connection.
        /// </summary>
        public static object BrirariaExecuteScalarObjectWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            object result = "";
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlTransaction persedTransaction = null;
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = queryString;
                foreach (SqlParameter parameter in sqlParametrs)
                {
                    // AddWithValue infers the SQL type from the value, so Size, SqlDbType and
                    // Direction on the passed parameter are not carried over.
                    cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                }
                try
                {
                    conn.Open();
                    // Assigning the transaction is required: SqlClient will not run a command
                    // without it while its connection has a pending local transaction.
                    persedTransaction = conn.BeginTransaction();
                    cmd.Transaction = persedTransaction;
                    result = cmd.ExecuteScalar();
                    persedTransaction.Commit();
                }
                catch (SqlException ex)
                {
                    // Null when Open or BeginTransaction failed, leaving nothing to roll back.
                    if (persedTransaction != null)
                        persedTransaction.Rollback();
                    var mesg = ex.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Fill adds one DataTable per result set. On any exception the DataSet comes back as it
        /// stood, usually with no tables.
        /// </summary>
        public static DataSet BrirariaExecuteReader(string queryString)
        {
            var dataSet = new DataSet();
            using (SqlConnection conn = WinkartSqlConnection())
            {
                try
                {
                    var dataAdpter = new SqlDataAdapter(queryString, conn);
                    conn.Open();
                    dataAdpter.Fill(dataSet);
                }
                catch (Exception ex)
                {
                    var mesg = ex.Message;
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Null elements are skipped, but a null array throws before the try; a failure in Open or
        /// Fill yields the DataSet as filled so far.
        /// </summary>
        public static DataSet BrirariaExecuteReaderWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            var dataSet = new DataSet();
            using (SqlConnection conn = WinkartSqlConnection())
            {
                var dataAdpter = new SqlDataAdapter(queryString, conn);
                foreach (var sqlParameter in sqlParametrs)
                {
                    if (sqlParameter != null)
                        dataAdpter.SelectCommand.Parameters.AddWithValue(sqlParameter.ParameterName, sqlParameter.Value);
                }
                try
                {
                    conn.Open();
                    dataAdpter.Fill(dataSet);
                }
                catch (Exception ex)
                {
                    var mesg = ex.Message;
                }
            }
            return dataSet;
        }

        /// <summary>
        /// A failed command throws, so the caller knows the write did not happen.
        /// </summary>
        public static void BrirariaExecuteNonQuery(string queryString)
        {
            // No transaction; the using block disposes the connection before a rethrown exception
            // leaves the method.
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = queryString;
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    var mesg = ex.Message;
                    throw;
                }
            }
        }

        /// <summary>
        /// A null parameter array is allowed and means none. The commit happens before the row
        /// count is checked, so a statement affecting no rows still commits and returns false.
        /// </summary>
        public static bool BrirariaExecuteNonQueryWithParametrs(string queryString, SqlParameter[] sqlParametrs)
        {
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlTransaction persedTransaction = null;
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = queryString;
                if (sqlParametrs != null)
                {
                    foreach (SqlParameter parameter in sqlParametrs)
                    {
                        cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
                    }
                }
                try
                {
                    conn.Open();
                    persedTransaction = conn.BeginTransaction();
                    cmd.Transaction = persedTransaction;
                    // ExecuteNonQuery gives rows affected for INSERT, UPDATE and DELETE and -1
                    // otherwise, so an update touching 3 rows returns true while DDL or a batch
                    // under SET NOCOUNT ON returns false.
                    int result = cmd.ExecuteNonQuery();
                    persedTransaction.Commit();
                    if (result > 0)
                        return true;
                    return false;
                }
                catch (SqlException ex)
                {
                    var mesg = ex.Message;
                    if (persedTransaction != null)
                        persedTransaction.Rollback();
                    // throw ex restarts the stack trace at this line. Exception types other than
                    // SqlException are not caught and leave after finally.
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// A null or empty argument falls back to the configured main database. The connection is
        /// opened and closed at once with no command run, and any exception from Open counts as
        /// false.
        /// </summary>
        public static bool TestConfiguarationSetting(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                connectionString = CreatedConnectionSting().WinkartConnectionString;

            bool result;
            var conn = new SqlConnection { ConnectionString = connectionString, };
            try
            {
                conn.Open();
                conn.Close();
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Lists, by name, tables in the named database having a column PERNO in any letter case.
        /// The name is bracket-quoted with each ']' doubled, so a]b becomes [a]]b].
        /// BrirariaExecuteReader swallows query errors, so an unknown database yields an empty
        /// DataSet rather than null.
        /// </summary>
        public static DataSet GetDataBaseTableNames(string dataBaseName)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("USE [" + (dataBaseName ?? string.Empty).Replace("]", "]]") + "] ");
                sb.Append("Select OBJECT_NAME(id) As TableName ");
                sb.Append("FROM sys.syscolumns ");
                sb.Append("WHERE UPPER(name) = 'PERNO' AND  (OBJECTPROPERTY (id, 'ISTABLE') = 1) ");
                sb.Append("Order By OBJECT_NAME(id)");
                return BrirariaExecuteReader(sb.ToString());
            }
            catch 
            {return null;}
        }

        /// <summary>
        /// Swaps the main database name in the configured string for name_suffix, with the suffix
        /// from element 4 of Utility.TodayDate(), matching CreatedWinkartDbYearName for an empty
        /// year; for example D becomes D_ plus that suffix. A null WinKartDBname makes Replace
        /// throw, giving false.
        /// </summary>
        public static bool CheckExistsYearDatabase()
        {
            try
            {
                var winPrsDBName = CreatedConnectionSting().WinKartDBname;
                var connectionString = WinkartSqlConnection().ConnectionString.Replace(winPrsDBName, winPrsDBName + "_" + Utility.TodayDate()[4]);

                return TestConfiguarationSetting(connectionString);
            }
            catch
            {
                return false;
            }
        }

        [System.Diagnostics.DebuggerDisplay("\\{ ServerName = {ServerName}, DBName = {DBName}, DBUserName = {DBUserName}, DBPassWord = {DBPassWord}, WinPrsDBName = {WinPrsDBName}, WinPrsUserName = {WinPrsUserName}, WinPrsPassword = {WinPrsPassword}, LockServer = {LockServer}, LockPort = {LockPort} \\}")]
        public sealed class ConfigValues : IEquatable<ConfigValues>
        {
            private readonly string _serverName;
            private readonly string _dbName;
            private readonly string _dbUsername;
            private readonly string _dbPassword;
            private readonly string _winPrsDbName;
            private readonly string _winPrsUsername;
            private readonly string _winPrsPassword;
            private readonly string _lockServer;
            private readonly string _lockPort;

            public string ServerName { get { return _serverName; } }
            public string DbName { get { return _dbName; } }
            public string DbUsername { get { return _dbUsername; } }
            public string DbPassword { get { return _dbPassword; } }
            public string WinPrsDbName { get { return _winPrsDbName; } }
            public string WinPrsUsername { get { return _winPrsUsername; } }
            public string WinPrsPassword { get { return _winPrsPassword; } }
            public string LockServer { get { return _lockServer; } }
            public string LockPort { get { return _lockPort; } }

            public ConfigValues(string serverName, string dbName, string dbUsername, string dbPassword, string winPrsDbName, string winPrsUsername, string winPrsPassword, string lockServer, string lockPort) { _serverName = serverName; _dbName = dbName; _dbUsername = dbUsername; _dbPassword = dbPassword; _winPrsDbName = winPrsDbName; _winPrsUsername = winPrsUsername; _winPrsPassword = winPrsPassword; _lockServer = lockServer; _lockPort = lockPort; }
            public override bool Equals(object obj) { return obj is ConfigValues && Equals((ConfigValues)obj); }
            /// <summary>
            /// Uses the default string comparer, ordinal and case-sensitive, on all nine fields;
            /// two nulls count as equal, and a null argument never does.
            /// </summary>
            public bool Equals(ConfigValues obj)
            {
                if (obj == null) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_serverName, obj._serverName)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_dbName, obj._dbName)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_dbUsername, obj._dbUsername)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_dbPassword, obj._dbPassword)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_winPrsDbName, obj._winPrsDbName)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_winPrsUsername, obj._winPrsUsername)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_winPrsPassword, obj._winPrsPassword)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_lockServer, obj._lockServer)) return false;
                if (!System.Collections.Generic.EqualityComparer<string>.Default.Equals(_lockPort, obj._lockPort)) return false;
                return true;
            }
            /// <summary>
            /// Null fields hash to 0, and equal objects always hash alike; two fields holding the
            /// same string cancel each other in the XOR.
            /// </summary>
            public override int GetHashCode() { return 0 ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_serverName) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_dbName) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_dbUsername) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_dbPassword) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_winPrsDbName) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_winPrsUsername) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_winPrsPassword) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_lockServer) ^ System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_lockPort); }
            public override string ToString() { return string.Format("{{ ServerName = {0}, DBName = {1}, DBUserName = {2}, DBPassWord = {3}, WinPrsDBName = {4}, WinPrsUserName = {5}, WinPrsPassword = {6}, LockServer = {7}, LockPort = {8} }}", _serverName, _dbName, _dbUsername, _dbPassword, _winPrsDbName, _winPrsUsername, _winPrsPassword, _lockServer, _lockPort); }
        }

    }
}
