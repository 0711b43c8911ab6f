namespace WinKartWebService.Infrastructure.DAL
{
    using global::System;
    using global::System.Configuration;
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.Text;
    using global::System.Web;

    using WinKartWebService.Infrastructure.Common;

    /// <summary>
    /// The briraria db connection.
    /// </summary>
    public class BrirariaDbConnection
    {
        #region Static Fields

        /// <summary>
        /// The new connection object.
        /// </summary>
        public static BrirariaDbConnection NewConnectionObject = new BrirariaDbConnection();

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the server name.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the DB name.
        /// </summary>
        /// <value>The name of the DB.</value>
        public string WinKartDBname { get; set; }

        /// <summary>
        /// Gets or sets the winkart year db name.
        /// </summary>
        /// <value>The winkart year db name.</value>
        public string WinKartYearDbName { get; set; }

        /// <summary>
        /// Gets or sets the db password.
        /// </summary>
        /// <value>The db password.</value>
        public string WinkartDbPassword { get; set; }

        /// <summary>
        /// Gets or sets the db username.
        /// </summary>
        /// <value>The db username.</value>
        public string WinKartDbUsername { get; set; }

        /// <summary>
        /// Gets or sets the db connection.
        /// </summary>
        /// <value>The wicampprsconnection.</value>
        public string WinkartConnectionString { get; set; }

        /// <summary>
        /// Gets or sets the db year connection.
        /// </summary>
        /// <value>The db year connection.</value>
        public string WinkartYearConnectionString { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// ذخیره تنظیمات پیکربندی
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <param name="httpContext">
        /// The http context.
        /// </param>
        /// <param name="serverName">
        /// The server name.
        /// </param>
        /// <param name="dbName">
        /// The db name.
        /// </param>
        /// <param name="dbUsername">
        /// The db username.
        /// </param>
        /// <param name="dbPassword">
        /// The db password.
        /// </param>
        /// <param name="winPrsDbName">
        /// The win prs db name.
        /// </param>
        /// <param name="winPrsUsername">
        /// The win prs username.
        /// </param>
        /// <param name="winPrsPassword">
        /// The win prs password.
        /// </param>
        /// <param name="lockServer">
        /// The lock server.
        /// </param>
        /// <param name="lockPort">
        /// The lock port.
        /// </param>
        /// <param name="adminPassword">
        /// The admin password.
        /// </param>
        /// <param name="promptValue">
        /// The prompt value.
        /// </param>
        /// <returns>
        /// نوع بولی حاصل عملیات ذخیره
        /// </returns>
        public static bool SaveConfig(
            string path, 
            object httpContext, 
            string serverName, 
            string dbName, 
            string dbUsername, 
            string dbPassword, 
            string winPrsDbName, 
            string winPrsUsername, 
            string winPrsPassword, 
            string lockServer, 
            string lockPort, 
            string adminPassword, 
            out string promptValue)
        {
            // The early-return path leaves this empty, so false with no message means missing
            // input rather than a failed test or write.
            promptValue = string.Empty;
            // Only path is null-checked. A null serverName, dbName, dbUsername or dbPassword
            // throws NullReferenceException from Trim instead of returning false.
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(serverName.Trim())
                || string.IsNullOrEmpty(dbName.Trim()) || string.IsNullOrEmpty(dbUsername.Trim())
                || string.IsNullOrEmpty(dbPassword.Trim()))
            {
                return false;
            }

            // The connection is tested with trimmed values, but the untrimmed arguments are what
            // get saved below.
            if (
                !TestConfiguarationSetting(
                    string.Format(
                        "Data Source={0};Initial Catalog={1};User ID={2};Password={3}", 
                        serverName.Trim(), 
                        dbName.Trim(), 
                        dbUsername.Trim(), 
                        dbPassword.Trim())))
            {
                promptValue = "اطلاعات مربوط به پایگاه داده درست نیستند.";
                return false;
            }

            try
            {
                var configMap = new ExeConfigurationFileMap { ExeConfigFilename = path };
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                    configMap, ConfigurationUserLevel.None);

                // Attributes are reset first so a read-only flag on the file does not make Save
                // fail.
                global::System.IO.File.SetAttributes(config.FilePath, global::System.IO.FileAttributes.Normal);

                // Each key is removed before it is added. Adding to an existing key in this
                // collection appends the new value to the old one with a comma instead of
                // replacing it.
                config.AppSettings.Settings.Remove("ServerName");
                config.AppSettings.Settings.Remove("WinKartDBName");
                config.AppSettings.Settings.Remove("WinKartDBUserName");
                config.AppSettings.Settings.Remove("WinKartDBPassword");

                config.AppSettings.Settings.Add("ServerName", Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(serverName));
                config.AppSettings.Settings.Add("WinKartDBName", Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(dbName));
                config.AppSettings.Settings.Add("WinKartDBUserName", Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(dbUsername));
                config.AppSettings.Settings.Add("WinKartDBPassword", Briraria.WebKart.Domain.BrirariaUtility.EncodeContent(dbPassword));
                // forceSaveAll true writes the section even when nothing is seen as modified.
                config.Save(ConfigurationSaveMode.Minimal, true);
                // This makes ConfigurationManager.AppSettings in the current process reread the
                // file, which CreatedConnectionSting depends on.
                ConfigurationManager.RefreshSection("appSettings");

                // Any non-null httpContext restarts the application, even one that is not an
                // HttpContext. In that case the session is simply not abandoned.
                if (httpContext != null)
                {
                    var context = httpContext as HttpContext;
                    if (context != null)
                    {
                        context.Session.Abandon();
                        context.Server.ClearError();
                    }

                    // The unload rebuilds static state such as NewConnectionObject and
                    // DailyOvertime.DbName on the next request.
                    HttpRuntime.UnloadAppDomain();
                }

                return true;
            }
            catch (Exception ex)
            {
                // An HTML line break is used when called from a web context, and a newline
                // otherwise.
                promptValue = string.Format("امکان بروز رسانی فایل وجود ندارد.{0}{1}", httpContext != null ? "<br />" : "\n", ex.Message);
                return false;
            }
        }

        #endregion
        
        #region ConfigValues

        /// <summary>
        /// کلاس مربوط به مقادیر پیکربندی
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay(
            "\\{ ServerName = {ServerName}, DBName = {DBName}, DBUserName = {DBUserName}, DBPassWord = {DBPassWord}, WinPrsDBName = {WinPrsDBName}, WinPrsUserName = {WinPrsUserName}, WinPrsPassword = {WinPrsPassword}, LockServer = {LockServer}, LockPort = {LockPort} \\}")]
        public sealed class ConfigValues : IEquatable<ConfigValues>
        {
            #region Fields

            /// <summary>
            /// The **server name**.
            /// </summary>
            private readonly string _serverName;

            /// <summary>
            /// The *db name*.
            /// </summary>
            private readonly string _dbName;

            /// <summary>
            /// The *db username*.
            /// </summary>
            private readonly string _dbUsername;

            /// <summary>
            /// The *db password*.
            /// </summary>
            private readonly string _dbPassword;

            /// <summary>
            /// The *win prs db name*.
            /// </summary>
            private readonly string _winPrsDbName;

            /// <summary>
            /// The *win prs username*.
            /// </summary>
            private readonly string _winPrsUsername;

            /// <summary>
            /// The *win prs password*.
            /// </summary>
            private readonly string _winPrsPassword;

            /// <summary>
            /// The *lock server*.
            /// </summary>
            private readonly string _lockServer;

            /// <summary>
            /// The *lock port*.
            /// </summary>
            private readonly string _lockPort;

            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// پیدا کردن ساخت یک شئ جدید از کلاس کانفیگ
            /// Initializes a new instance of the <see cref="ConfigValues"/> class.
            /// </summary>
            /// <param name="serverName">
            /// The server name.
            /// </param>
            /// <param name="dbName">
            /// The db name.
            /// </param>
            /// <param name="dbUsername">
            /// The db username.
            /// </param>
            /// <param name="dbPassword">
            /// The db password.
            /// </param>
            /// <param name="winPrsDbName">
            /// The win prs db name.
            /// </param>
            /// <param name="winPrsUsername">
            /// The win prs username.
            /// </param>
            /// <param name="winPrsPassword">
            /// The win prs password.
            /// </param>
            /// <param name="lockServer">
            /// The lock server.
            /// </param>
            /// <param name="lockPort">
            /// The lock port.
            /// </param>
            public ConfigValues(
                string serverName, 
                string dbName, 
                string dbUsername, 
                string dbPassword, 
                string winPrsDbName, 
                string winPrsUsername, 
                string winPrsPassword, 
                string lockServer, 
                string lockPort)
            {
                this._serverName = serverName;
                this._dbName = dbName;
                this._dbUsername = dbUsername;
                this._dbPassword = dbPassword;
                this._winPrsDbName = winPrsDbName;
                this._winPrsUsername = winPrsUsername;
                this._winPrsPassword = winPrsPassword;
                this._lockServer = lockServer;
                this._lockPort = lockPort;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the server name.
            /// </summary>
            /// <value>The name of the server.</value>
            public string ServerName
            {
                get
                {
                    return this._serverName;
                }
            }

            /// <summary>
            /// Gets the name of the DB.
            /// </summary>
            /// <value>The name of the DB.</value>
            public string DbName
            {
                get
                {
                    return this._dbName;
                }
            }

            /// <summary>
            /// Gets the DB username.
            /// </summary>
            /// <value>The DB username.</value>
            public string DbUsername
            {
                get
                {
                    return this._dbUsername;
                }
            }

            /// <summary>
            /// Gets the DB password.
            /// </summary>
            /// <value>The DB password.</value>
            public string DbPassword
            {
                get
                {
                    return this._dbPassword;
                }
            }

            /// <summary>
            /// Gets the win PRS DB name.
            /// </summary>
            /// <value>The name of the win PRS DB.</value>
            public string WinPrsDbName
            {
                get
                {
                    return this._winPrsDbName;
                }
            }

            /// <summary>
            /// Gets the win PRS username.
            /// </summary>
            /// <value>The win PRS username.</value>
            public string WinPrsUsername
            {
                get
                {
                    return this._winPrsUsername;
                }
            }

            /// <summary>
            /// Gets the win PRS password.
            /// </summary>
            /// <value>The win PRS password.</value>
            public string WinPrsPassword
            {
                get
                {
                    return this._winPrsPassword;
                }
            }

            /// <summary>
            /// Gets the lock server.
            /// </summary>
            /// <value>The lock server.</value>
            public string LockServer
            {
                get
                {
                    return this._lockServer;
                }
            }

            /// <summary>
            /// Gets the lock port.
            /// </summary>
            /// <value>The lock port.</value>
            public string LockPort
            {
                get
                {
                    return this._lockPort;
                }
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// Determines whether the specified <see cref="ConfigValues"/> is equal to the current <see cref="ConfigValues"/>.
            /// </summary>
            /// <param name="obj">
            /// The object to compare with.
            /// </param>
            /// <returns>
            /// Whether the objects are equal
            /// </returns>
            public override bool Equals(object obj)
            {
                // Any other type, or null, is unequal.
                return obj is ConfigValues && this.Equals((ConfigValues)obj);
            }

            /// <summary>
            /// Determines whether the specified <see cref="ConfigValues"/> is equal to the current <see cref="ConfigValues"/>.
            /// </summary>
            /// <param name="obj">
            /// The object to compare with.
            /// </param>
            /// <returns>
            /// Whether the objects are equal
            /// </returns>
            public bool Equals(ConfigValues obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // The default string comparer is ordinal and null-safe, so two null fields count
                // as equal.
                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._serverName, obj._serverName))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._dbName, obj._dbName))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._dbUsername, obj._dbUsername))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._dbPassword, obj._dbPassword))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._winPrsDbName, obj._winPrsDbName))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._winPrsUsername, obj._winPrsUsername))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._winPrsPassword, obj._winPrsPassword))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._lockServer, obj._lockServer))
                {
                    return false;
                }

                if (!global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this._lockPort, obj._lockPort))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Gets the hash code.
            /// </summary>
            /// <returns>The hash code.</returns>
            public override int GetHashCode()
            {
                // XOR keeps equal instances hashing equally. Two fields holding the same value
                // cancel each other out.
                return 0 ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._serverName)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._dbName)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._dbUsername)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._dbPassword)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._winPrsDbName)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._winPrsUsername)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._winPrsPassword)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._lockServer)
                       ^ global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this._lockPort);
            }

            /// <summary>
            /// For a string representation of an instance of this type.
            /// </summary>
            /// <returns>Returns a string representation of an instance of this type.</returns>
            public override string ToString()
            {
                return string.Format(
                    "{{ ServerName = {0}, DBName = {1}, DBUserName = {2}, DBPassWord = {3}, WinPrsDBName = {4}, WinPrsUserName = {5}, WinPrsPassword = {6}, LockServer = {7}, LockPort = {8} }}", 
                    this._serverName, 
                    this._dbName, 
                    this._dbUsername, 
                    this._dbPassword, 
                    this._winPrsDbName, 
                    this._winPrsUsername, 
                    this._winPrsPassword, 
                    this._lockServer, 
                    this._lockPort);
            }

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// بازیابی مقادیر فایل پیکربندی برنامه
        /// </summary>
        /// <param name="path">
        /// مسیر فایل پیکربندی
        /// </param>
        /// <returns>
        /// ساختار کلاس مربوط به مقادیر فایل پیکربندی
        /// </returns>
        public static ConfigValues LoadConfig(string path)
        {
            // A missing key reads as an empty string.
            var configMap = new ExeConfigurationFileMap { ExeConfigFilename = path };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                configMap, 
                ConfigurationUserLevel.None);

            string serverName = config.AppSettings.Settings["ServerName"] != null
                ? Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(config.AppSettings.Settings["ServerName"].Value)
                : string.Empty;
            string dbName = config.AppSettings.Settings["WinKartDBName"] != null
                ? Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(config.AppSettings.Settings["WinKartDBName"].Value)
                : string.Empty;
            string dbUsername = config.AppSettings.Settings["WinKartDBUserName"] != null
                ? Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(config.AppSettings.Settings["WinKartDBUserName"].Value)
                : string.Empty;
            string dbPassword = config.AppSettings.Settings["WinKartDBPassword"] != null
                ? Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(config.AppSettings.Settings["WinKartDBPassword"].Value)
                : string.Empty;

            // Only the four database settings come from the file. The other five values are always
            // empty here.
            return new ConfigValues(
                serverName, 
                dbName, 
                dbUsername, 
                dbPassword, 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty, 
                string.Empty);
        }

       /// <summary>
        /// crate new object form eosdbconnection
       /// </summary>
       /// <returns>new object from eosdb connection</returns>
        public static BrirariaDbConnection CreatedConnectionSting()
        {
            // One shared static instance is overwritten on every call, so all callers and threads
            // see the same object.
            NewConnectionObject.ServerName = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["ServerName"]);
            // When WinKartDBName is missing or empty, the name, credentials and connection string
            // keep their previous values, which are null before any successful read.
            if (ConfigurationManager.AppSettings["WinKartDBName"] != null
                && ConfigurationManager.AppSettings["WinKartDBName"] != string.Empty)
            {
                NewConnectionObject.WinKartDBname = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["WinKartDBName"]);
                NewConnectionObject.WinkartDbPassword = Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["WinKartDBPassword"]);
                NewConnectionObject.WinKartDbUsername =
                    Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["WinKartDBUserName"]);

                // Pooling lets the many short-lived connections opened below reuse physical ones.
                NewConnectionObject.WinkartConnectionString = "data source=" + NewConnectionObject.ServerName
                                                           + ";uid=" + NewConnectionObject.WinKartDbUsername
                                                           + ";password=" + NewConnectionObject.WinkartDbPassword
                                                           + ";database="
                                                           + NewConnectionObject.WinKartDBname + ";Pooling = true;";
            }

            return NewConnectionObject;
        }

        /// <summary>
        /// ساخت نام پایگاه داده سال جاری
        /// </summary>
        /// <param name="year">سال جاری</param>
        /// <returns>نام پایگاه داده سال جاری</returns>
        public static string CreatedWinkartDbYearName(string year)
        {
            // Settings are re-read first so the base name reflects the current configuration.
            CreatedConnectionSting();
            string yearDbName;
            if (string.IsNullOrEmpty(year) || year == "0")
            {
                // An empty year or "0" uses element 4 of Utility.TodayDate(). Base "WK" gives
                // "WK_" followed by that element.
                yearDbName = NewConnectionObject.WinKartDBname + "_"
                                                        + Utility.TodayDate()[4];
            }
            else
            {
                yearDbName = NewConnectionObject.WinKartDBname + "_" + year;
            }

            NewConnectionObject.WinKartYearDbName = yearDbName;
            return yearDbName;
        }

        /// <summary>
        /// پیدا کردن یک اتصال جدید از کلاس اسکیو ال کانکشن
        /// </summary>
        /// <returns>نتیجه بازیابی یک اتصال جدید</returns>
        public static SqlConnection WinkartSqlConnection()
        {
            // Every call returns a new unopened connection, and the caller must dispose it.
            return new SqlConnection { ConnectionString = CreatedConnectionSting().WinkartConnectionString };
        }
       
        /// <summary>
        /// اجرای یک پرس و جوی نوع اسکیول برای بازگشت دادن نوع رشته ای نتیجه اجرای پرس و جو
        /// </summary>
        /// <param name="queryString">رشته پرس و جو</param>
        /// <returns>نتیجه پرس و جو در نوع مقدار رشته‌ای</returns>
        public static string BrirariaExecuteScalar(string queryString)
        {
            object result = BrirariaExecuteScalarObject(queryString);
            // Null means the query failed or returned no rows. A DBNull value becomes an empty
            // string through ToString.
            if (result == null)
            {
                return string.Empty;
            }

            return result.ToString();
        }

        /// <summary>
        /// اجرای یک پرس و جوی نوع اسکیول با پارامتر
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        /// <param name="sqlParametrs">
        /// پارامتر
        /// </param>
        /// <returns>
        /// نتیجه در نوع رشته‌ای
        /// </returns>
        public static string BrirariaExecuteScalarWithParameters(string queryString, SqlParameter[] sqlParametrs)
        {
            object result = BrirariaExecuteScalarObjectWithParams(queryString, sqlParametrs);
            if (result == null)
            {
                return string.Empty;
            }

            return result.ToString();
        }

        /// <summary>
        /// اجرای یک پرس و جوی نوع اسکیول با بازگشت دادن در نوع شئ
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        /// <returns>
        /// نتیجه بازگشت در نوع شی
        /// </returns>
        public static object BrirariaExecuteScalarObject(string queryString)
        {
            object result = null;
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlCommand myCommand = conn.CreateCommand();
                myCommand.CommandText = queryString;

                // Every exception is swallowed, and result stays null.
                try
                {
                    conn.Open();
                    result = myCommand.ExecuteScalar();
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// اجرای یک پرس و جوی اسکیول شامل پارامتر در نوع شئ
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        /// <param name="sqlParametrs">
        /// پارامتر
        /// </param>
        /// <returns>
        /// باز گشت داده شده در نوع شی
        /// </returns>
        public static object BrirariaExecuteScalarObjectWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            // The initial empty string is what a caller receives after a SqlException, not null.
            // Other exception types propagate.
            object result = string.Empty;
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlTransaction myTrans = null;

                SqlCommand myCommand = conn.CreateCommand();
                myCommand.CommandText = queryString;

                // A null array throws NullReferenceException here.
                foreach (var item in sqlParametrs)
                {
                    myCommand.Parameters.AddWithValue(item.ParameterName, item.Value);
                }

                try
                {
                    conn.Open();
                    // The scalar query runs in a transaction so that statements with side effects
                    // are committed or rolled back as one.
                    myTrans = conn.BeginTransaction();
                    myCommand.Transaction = myTrans;
                    result = myCommand.ExecuteScalar();
                    myTrans.Commit();
                }
                catch (SqlException)
                {
                    if (myTrans != null)
                    {
                        myTrans.Rollback();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// اجرای یک پرس و جوی خواندن داده ها
        /// </summary>
        /// <param name="queryString">رشته پرس و جو</param>
        /// <returns>نتیجه بدست آمده از پرس و جو در نوع دیتاست</returns>
        public static DataSet BrirariaExecuteReader(string queryString)
        {
            var ds = new DataSet();
            using (SqlConnection conn = WinkartSqlConnection())
            {
                // Errors are swallowed, and an empty DataSet is returned instead.
                try
                {
                    var myCmd = new SqlDataAdapter(queryString, conn);
                    conn.Open();
                    myCmd.Fill(ds);
                }
                catch (Exception)
                {
                }
            }

            return ds;
        }

        /// <summary>
        /// اجرای یک پرس و جوی خواندن داده ها با امکان پشتیبانی از پارامتر
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        /// <param name="sqlParametrs">
        /// پارامتر
        /// </param>
        /// <returns>
        /// نتیجه بدست آمده از پرس و جو در نوع دیتاست
        /// </returns>
        public static DataSet BrirariaExecuteReaderWithParams(string queryString, SqlParameter[] sqlParametrs)
        {
            var ds = new DataSet();
            using (SqlConnection conn = WinkartSqlConnection())
            {
                var myCmd = new SqlDataAdapter(queryString, conn);
                foreach (SqlParameter sqlParameter in sqlParametrs)
                {
                    // Null entries in the array are skipped.
                    if (sqlParameter != null)
                    {
                        myCmd.SelectCommand.Parameters.AddWithValue(
                            sqlParameter.ParameterName, sqlParameter.Value);
                    }
                }

                try
                {
                    conn.Open();
                    myCmd.Fill(ds);
                }
                catch (Exception)
                {
                }
            }

            return ds;
        }

        /// <summary>
        /// اجرای یک پرس و جوی اسکیول بدون امکان بازگشت نتیجه در یک نوع خاص
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        public static void BrirariaExecuteNonQuery(string queryString)
        {
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlCommand myCommand = conn.CreateCommand();
                myCommand.CommandText = queryString;

                try
                {
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// اجرای یک پرس و جوی اسکیول با پارامترهای داده شده
        /// </summary>
        /// <param name="queryString">
        /// رشته پرس و جو
        /// </param>
        /// <param name="sqlParametrs">
        /// پارامترها
        /// </param>
        /// <returns>
        /// بازگشت مقدار بولی
        /// </returns>
        public static bool BrirariaExecuteNonQueryWithParametrs(string queryString, SqlParameter[] sqlParametrs)
        {
            using (SqlConnection conn = WinkartSqlConnection())
            {
                SqlTransaction myTrans = null;

                SqlCommand myCommand = conn.CreateCommand();
                myCommand.CommandText = queryString;

                if (sqlParametrs != null)
                {
                    foreach (var item in sqlParametrs)
                    {
                        myCommand.Parameters.AddWithValue(item.ParameterName, item.Value);
                    }
                }

                try
                {
                    conn.Open();
                    myTrans = conn.BeginTransaction();
                    myCommand.Transaction = myTrans;
                    int queryResult = myCommand.ExecuteNonQuery();
                    myTrans.Commit();

                    // The query counts as successful only when rows are affected. With NOCOUNT on,
                    // ExecuteNonQuery gives -1 and this returns false.
                    if (queryResult > 0)
                    {
                        return true;
                    }

                    return false;
                }
                catch (SqlException ex)
                {
                    // Only a SqlException is rolled back and rethrown. Other exceptions propagate,
                    // and the uncommitted transaction ends when the connection closes.
                    if (myTrans != null)
                    {
                        myTrans.Rollback();
                    }

                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// مشاهده و تست اتصال به پایگاه داده
        /// </summary>
        /// <param name="connectionString">
        /// رشته اتصال
        /// </param>
        /// <returns>
        /// نتیجه بازدید از پایگاه داده
        /// </returns>
        public static bool TestConfiguarationSetting(string connectionString)
        {
            // An empty argument tests the connection string currently configured.
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = CreatedConnectionSting().WinkartConnectionString;
            }

            bool result;
            var newConn = new SqlConnection { ConnectionString = connectionString };
            try
            {
                // Any open failure, including a malformed connection string, yields false.
                newConn.Open();
                newConn.Close();
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// بازیابی نام جدول های داخل پایگاه داده
        /// </summary>
        /// <param name="dataBaseName">نام پایگاه داده</param>
        /// <returns>نتیجه بازیابی دیتاست</returns>
        public static DataSet GetDataBaseTableNames(string dataBaseName)
        {
            try
            {
                var query = new StringBuilder();
                // USE switches to the named database before listing its tables. The bracket
                // quoting matches QuoteDbName in DailyOvertime.
                query.Append("USE [" + (dataBaseName ?? string.Empty).Replace("]", "]]") + "] ");
                query.Append("Select OBJECT_NAME(id) As TableName ");
                query.Append("FROM sys.syscolumns ");
                // This lists only real tables that have a PERNO column, matched regardless of
                // case.
                query.Append("WHERE UPPER(name) = 'PERNO' AND  (OBJECTPROPERTY (id, 'ISTABLE') = 1) ");
                query.Append("Order By OBJECT_NAME(id)");

                return BrirariaDbConnection.BrirariaExecuteReader(query.ToString());
            }
            catch
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// چک کردن پایگاه داده سال جاری
        /// </summary>
        /// <returns>نتیجه مشاهده و بازدید</returns>
        public static bool CheckExistsYearDatabase()
        {
            try
            {
                string wkDbName = CreatedConnectionSting().WinKartDBname;
                // Replace changes every occurrence of the base name in the connection string, not
                // just the database part. With base "WK", "database=WK" becomes "database=WK_"
                // plus element 4 of Utility.TodayDate().
                return
                    TestConfiguarationSetting(
                        WinkartSqlConnection().ConnectionString.Replace(
                            wkDbName, wkDbName + "_" + Utility.TodayDate()[4]));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
