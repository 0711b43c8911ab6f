/*
 * Holds the password policy and the checks that enforce it. GetPasswordParam loads the policy from
 * the System table into shared static properties; PasswordState reads them and calls ExistPassword
 * (password history), CheckPassChangePerDayCount (daily change cap) and ScanPassword (character
 * mix and repeats). PasswordState runs GetPasswordParam first, and PasswordStorage also reloads
 * it, because the statics keep whatever the last load wrote. SystemEncryptionType and
 * UserEncryptionType add an EncryptionType column when it is absent and read the stored mode.
 * SetPasswordBaseOnSystemEncryptionType rewrites a user's stored password when that user's mode
 * differs from the system's.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data.SqlClient;
using System.Text;
using static Briraria.WebKart.Domain.Enum;


namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Instance copy of the main policy values, filled by GetPasswordParamObject; it has no
    /// IsRepeatPassInRangeDate or LongLifePassDays.
    /// </summary>
    public class PasswordParam
    {
        public int UserPassMinLength { get; set; }
        public int UserPassCharTypeCount { get; set; }
        public int AdminPassMinLength { get; set; }
        public int AdminPassCharTypeCount { get; set; }
        public bool HasRepeatChar { get; set; }
        public int MaxRepeatPassCount { get; set; }
        public bool HasPersonalityInformation { get; set; }
        public int MaxPassChangePerDay { get; set; }

     
    }
    /// <summary>
    /// Policy values live in static properties, so every caller in the process shares one copy and
    /// each GetPasswordParam call overwrites it.
    /// </summary>
    public  class PasswordSetting
    {
        
        /// <summary>
        /// Database name prefixed to table names as DbName..Table, so queries reach that database
        /// whatever the connection's current one is.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.
                                                    CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Minimum trimmed length for users other than "Admin"; each of these statics stays 0 or
        /// false until GetPasswordParam finds a System row.
        /// </summary>
        public static int UserPassMinLength { get; set; }
        public static int UserPassCharTypeCount { get; set; }
        
        public static int AdminPassMinLength { get; set; }
        public static int AdminPassCharTypeCount { get; set; }
        public static bool HasRepeatChar { get; set; }
        public static int MaxRepeatPassCount { get; set; }
        public static bool HasPersonalityInformation { get; set; }

        public static int MaxPassChangePerDay { get; set; }
        public static bool IsRepeatPassInRangeDate { get; set; }
        public static int LongLifePassDays { get; set; }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted T-SQL literal,
        /// e.g. O'Neil becomes O''Neil; null is returned as null.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// تنظیمات مربوط به گذر واژه در جدول سیستم گرفته می شود
        /// 
        /// </summary>
        public static void GetPasswordParam()
        {
            // ISNULL supplies defaults for empty columns: length 10, four character types, five
            // remembered passwords, and 0 or false for the rest.
            var sb = new StringBuilder();
            sb.AppendLine(" SELECT ISNULL(UserPassMinLength,10) AS UserPassMinLength,  ");
            sb.AppendLine(" ISNULL(UserPassCharTypeCount,4) AS UserPassCharTypeCount, ISNULL(ManagerPassMinLength,10) AS ManagerPassMinLength,  ");
            sb.AppendLine(" ISNULL(ManagerPassCharTypeCount,4) AS ManagerPassCharTypeCount, ISNULL(HasRepeatChar,0) AS HasRepeatChar, ");
            sb.AppendLine(" ISNULL(MaxRepeatPassCount,5) AS MaxRepeatPassCount, ");
            sb.AppendLine(" ISNULL(HasPersonalityInformation,0) AS HasPersonalityInformation,  ");
            sb.AppendLine(" ISNULL(MinDayCredit,0) AS MinDayCredit,  ");
            sb.AppendLine(" ISNULL(MaxPassChangePerDay,0) AS MaxPassChangePerDay,  ");
            // These two columns have no ISNULL, so DBNull is handled in C# below.
            sb.AppendLine("  IsRepeatPassInRangeDate,");
            sb.AppendLine(" LongLifePassDays  ");
            sb.AppendLine(" FROM "+DbName+"..System  ");
            var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            // When the query yields no data set, table or row, the statics keep their previous
            // values instead of being reset.
            if (ds != null)
                if (ds.Tables.Count>0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        UserPassMinLength = Convert.ToInt32(ds.Tables[0].Rows[0]["UserPassMinLength"]);
                        UserPassCharTypeCount = Convert.ToInt32(ds.Tables[0].Rows[0]["UserPassCharTypeCount"]);
                        AdminPassMinLength = Convert.ToInt32(ds.Tables[0].Rows[0]["ManagerPassMinLength"]);
                        AdminPassCharTypeCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ManagerPassCharTypeCount"]);
                        // Flag columns count as set only when they convert to exactly 1.
                        HasRepeatChar = Convert.ToInt32(ds.Tables[0].Rows[0]["HasRepeatChar"]) == 1;
                        MaxRepeatPassCount = Convert.ToInt32(ds.Tables[0].Rows[0]["MaxRepeatPassCount"]);
                        HasPersonalityInformation = Convert.ToInt32(ds.Tables[0].Rows[0]["HasPersonalityInformation"]) == 1;
                        MaxPassChangePerDay = Convert.ToInt32(ds.Tables[0].Rows[0]["MaxPassChangePerDay"]);
                        // A NULL IsRepeatPassInRangeDate reads as false, which turns off the date
                        // window in PasswordStorage.
                        IsRepeatPassInRangeDate =  !Convert.IsDBNull(ds.Tables[0].Rows[0]["IsRepeatPassInRangeDate"]) && Convert.ToBoolean(ds.Tables[0].Rows[0]["IsRepeatPassInRangeDate"]);
                        // A NULL LongLifePassDays reads as 0 days.
                        LongLifePassDays = Convert.IsDBNull(ds.Tables[0].Rows[0]["LongLifePassDays"]) ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["LongLifePassDays"]);
                    }
        }

        /// <summary>
        /// متد دريافت مقدار دهي تنظيمات گذرواژه
        /// </summary>
        /// <returns></returns>
        public static PasswordParam GetPasswordParamObject()
        {
            // Same defaults as GetPasswordParam, but the result goes into a new object rather than
            // the shared statics.
            var sb = new StringBuilder();
            sb.Append("SELECT ISNULL(UserPassMinLength,10) AS UserPassMinLength, \n ");
            sb.Append("ISNULL(UserPassCharTypeCount,4) AS UserPassCharTypeCount, ISNULL(ManagerPassMinLength,10) AS ManagerPassMinLength, \n ");
            sb.Append("ISNULL(ManagerPassCharTypeCount,4) AS ManagerPassCharTypeCount, ISNULL(HasRepeatChar,0) AS HasRepeatChar, \n ");
            sb.Append("ISNULL(MaxRepeatPassCount,5) AS MaxRepeatPassCount, \n ");
            sb.Append("ISNULL(HasPersonalityInformation,0) AS HasPersonalityInformation, \n ");
            sb.Append("ISNULL(MinDayCredit,0) AS MinDayCredit,  \n ");
            sb.Append("ISNULL(MaxPassChangePerDay,0) AS MaxPassChangePerDay  \n ");
            sb.Append("FROM "+DbName+"..System \n ");
            var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            // With no row, the returned object keeps all zeros and false.
            var passwordParam = new PasswordParam();
            if (ds != null)
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        passwordParam.UserPassMinLength = Convert.ToInt32(ds.Tables[0].Rows[0]["UserPassMinLength"]);
                        passwordParam.UserPassCharTypeCount = Convert.ToInt32(ds.Tables[0].Rows[0]["UserPassCharTypeCount"]);
                        passwordParam.AdminPassMinLength = Convert.ToInt32(ds.Tables[0].Rows[0]["ManagerPassMinLength"]);
                        passwordParam.AdminPassCharTypeCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ManagerPassCharTypeCount"]);
                        passwordParam.HasRepeatChar = Convert.ToInt32(ds.Tables[0].Rows[0]["HasRepeatChar"]) == 1;
                        passwordParam.MaxRepeatPassCount = Convert.ToInt32(ds.Tables[0].Rows[0]["MaxRepeatPassCount"]);
                        passwordParam.HasPersonalityInformation = Convert.ToInt32(ds.Tables[0].Rows[0]["HasPersonalityInformation"]) == 1;
                        passwordParam.MaxPassChangePerDay = Convert.ToInt32(ds.Tables[0].Rows[0]["MaxPassChangePerDay"]);
                    }

            return passwordParam;
        }    

        /// <summary>
        /// تابع رمزنگاري
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string PasswordEncrypt(string password)
        {
            // Input must be Base64; the decoded bytes are read as code page 1256 text.
            var bytPassBase = Convert.FromBase64String(password);
            string strPass = Encoding.GetEncoding(1256).GetString(bytPassBase);

            var str = new StringBuilder();
            for (int i = 0; i < strPass.Length; i++)
            {
                var x = Encoding.GetEncoding(1256).GetBytes(strPass.Substring(i, 1));
                // Multiplication binds first, so each byte is XORed with 31 times its 1-based
                // position. For 'A' (65) at position 1: 65 ^ 31 = 94. From position 9 on, 31 * 9 =
                // 279 exceeds a byte, so res can exceed 255.
                int res = x[0] ^ 31 * (i + 1);
                var ch = (char)res;

                // Results equal to LF or CR are dropped, so the output can be shorter than the
                // input; PasswordStorage.GetPasswords strips the same two characters from stored
                // values.
                if (res != 0X0A && res != 0X0D)
                {
                    str.Append(ch);
                }
            }
            string strF = str.ToString();
            // Keeps only the even-indexed UTF-16 bytes, the low byte of each char, so a res of 279
            // becomes 23 before decoding through code page 1256.
            strF = Encoding.GetEncoding(1256).GetString(Encoding.Unicode.GetBytes(strF).Where((t, i) => i % 2 == 0).ToArray());

            return strF;

        }

        /// <summary>
        /// بررسی تکراری نبودن گذر واژه
        /// </summary>
        /// <param name="password"></param>
        /// <param name="perno"></param>
        /// <returns></returns>
        public static bool ExistPassword(string password, string perno)
        {
            // Encoding.ASCII turns non-ASCII characters into '?', so the legacy form and the
            // SHA-256 form both see the password that way.
            var streamPassword = Encoding.ASCII.GetBytes(password);
            var strConvertedToBase64 = Convert.ToBase64String(streamPassword);
            var oldEncoding = PasswordEncrypt(strConvertedToBase64);
            // The candidate is computed in both stored forms, the legacy XOR form and the
            // uppercase SHA-256 hex, so history rows saved under either scheme can match.
            var sha2Hash = GetHashedString(password);

            var strPasses = PasswordStorage.GetPasswords(perno);
            // Exact, case-sensitive comparison against the history that GetPasswords returns,
            // which may be limited to a date window.
            return strPasses.Any(savedPass => savedPass == oldEncoding || savedPass == sha2Hash);
        }
        /// <summary> 
        /// متد محاسبه تعداد تغییر گذر واژه در تاریخ جاری
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public static bool CheckPassChangePerDayCount(string perno,int maxPassChangePerDay)
        {
            // A cap of zero or less means no daily limit.
            if (maxPassChangePerDay <= 0)
                return true;
            bool result = false;
            try
            {
                var sb = new System.Text.StringBuilder();
                // Trimmed, case-insensitive match on "admin"; the admin counters live in
                // WebKartSetting, and the query has no row filter.
                if (perno.Trim().ToLower().Equals("Admin".ToLower()))
                {
                    sb.Append(" IF EXISTS ");
                    sb.AppendLine(" ( ");
                    sb.AppendLine("	Select AdminUserName, PwdLastChangeDate,PassChangePerDayCount ");
                    sb.AppendLine("  From WebKartSetting ");
                    // Passes when the last change is before today, or is today with fewer than
                    // maxPassChangePerDay changes. ISNULL to '' makes a never-changed account
                    // compare lower than any date. Dates are compared as strings, which orders
                    // them correctly only when both sides share one fixed-width format. Example:
                    // cap 2, last change today, count 2 gives False.
                    sb.AppendLine(" WHERE (ISNULL(PwdLastChangeDate,'') < '" + BrirariaUtility.TodayDate()[3] + "'  ");
                    sb.AppendLine(" 				   OR( ISNULL(PwdLastChangeDate,'') = '" + BrirariaUtility.TodayDate()[3] + "' AND  PassChangePerDayCount < " + maxPassChangePerDay + ") ");
                    sb.AppendLine(" 				 ) ");
                    sb.AppendLine(" ) ");
                    sb.AppendLine(" BEGIN ");
                    sb.AppendLine("      SELECT 'True' AS Result ");
                    sb.AppendLine(" END ");
                    sb.AppendLine(" ELSE BEGIN ");
                    sb.AppendLine("      SELECT 'False' AS Result ");
                    sb.AppendLine(" END  ");
                }
                else
                {
                    sb.Append(" IF EXISTS ");
                    sb.AppendLine(" ( ");
                    sb.AppendLine("	Select PerNo, PwdLastChangeDate,PassChangePerDayCount ");
                    sb.AppendLine("  From Person ");
                    sb.AppendLine("  Where PerNo ='" + EscapeSql(perno) + "' ");
                    sb.AppendLine(" 			AND (       ISNULL(PwdLastChangeDate,'') < '" + BrirariaUtility.TodayDate()[3] + "'  ");
                    sb.AppendLine(" 				   OR( ISNULL(PwdLastChangeDate,'') = '" + BrirariaUtility.TodayDate()[3] + "' AND  PassChangePerDayCount < " + maxPassChangePerDay + ") ");
                    sb.AppendLine(" 				 ) ");
                    sb.AppendLine(" ) ");
                    sb.AppendLine(" BEGIN ");
                    sb.AppendLine("      SELECT 'True' AS Result ");
                    sb.AppendLine(" END ");
                    sb.AppendLine(" ELSE BEGIN ");
                    sb.AppendLine("      SELECT 'False' AS Result ");
                    sb.AppendLine(" END  ");
                }
               
                // The script always selects the literal 'True' or 'False', which Convert.ToBoolean
                // parses.
                result = Convert.ToBoolean(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
                return result;
            }
            catch (Exception)
            {
                // Any failure returns false, which PasswordState reports as
                // ExceededMaxPassChangePerDay.
                return result;
            }
          
        }
        /// <summary>
        /// متد وضعیت کلمه گذربه حساب کاربری
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static PasswordRule PasswordState(string perno, string password)
        {
           
            // Reloads the shared policy statics so the checks below use current values.
            GetPasswordParam();
            // With the security policy inactive, every password is accepted without further
            // checks.
            if (!SecurityPolicy.IsActvieSecurity())
                return PasswordRule.Ok;
            var person = Personels.GetPersonInfo(perno);
            // The history check runs only when the policy remembers at least one password.
            if (MaxRepeatPassCount > 0 && ExistPassword(password, perno))
                return PasswordRule.RepeatPassword;

            if (!CheckPassChangePerDayCount(perno,MaxPassChangePerDay))
            {    
                return PasswordRule.ExceededMaxPassChangePerDay;
            }
            // Exact, case-sensitive comparison after trimming; any other spelling of admin goes
            // through the user rules and the personal-information checks.
            if (perno.Trim() != "Admin")
            {
                // Length is measured on the trimmed password, so surrounding spaces do not count.
                if (password.Trim().Length < UserPassMinLength)
                    return PasswordRule.MinimumLenght;
                // Personal-information checks are case-insensitive containment tests against the
                // person's ShenasNo, FatherName and BirthDate, each skipped when the field is null
                // or blank.
                if (HasPersonalityInformation)
                {
                    if (person.ShenasNo!=null)
                    { 
                        if (!string.IsNullOrEmpty(person.ShenasNo.Trim()))
                            if (password.Trim().ToLower().Contains(person.ShenasNo.Trim().ToLower()))
                                return PasswordRule.IsShomareShenasname;
                    }

                    if (person.FatherName!=null)
                        if (!string.IsNullOrEmpty(person.FatherName.Trim()))
                            if (password.Trim().ToLower().Contains(person.FatherName.Trim().ToLower()))
                                return PasswordRule.IsFatherName;
                    // Rejects a password equal to the whole birth date, containing its first four
                    // characters, or containing "13" plus those four. For a BirthDate starting
                    // "1365", passwords containing "1365" or "131365" fail. The Substring calls
                    // need a BirthDate of at least four characters.
                    if ((person.BirthDate != null && person.BirthDate.Trim() == password.Trim()) ||
                        (person.BirthDate != null && !string.IsNullOrEmpty(person.BirthDate.Trim()) &&
                            password.Trim().ToLower().Contains(person.BirthDate.Trim().Substring(0, 4))) ||
                            (person.BirthDate!=null &&  !string.IsNullOrEmpty(person.BirthDate.Trim()) &&  password.Trim()
                                .ToLower()
                                .Contains("13" + person.BirthDate.Substring(0, 4))))
                        return PasswordRule.IsBirthDate;
                }

                // Character-type and repeat checks use the user group count; admins use the admin
                // values below.
                return ScanPassword(password, UserPassCharTypeCount, HasRepeatChar);
            }
            if (password.Trim().Length < AdminPassMinLength)
                return PasswordRule.MinimumLenght;
            return ScanPassword(password, AdminPassCharTypeCount, HasRepeatChar);
        }

        
        /// <summary>
        /// متد بررسی نوع کارکتر های گذرواژه
        /// </summary>
        /// <param name="password"></param>
        /// <param name="groupCountRequired"></param>
        /// <param name="checkRepeatChar"></param>
        /// <returns></returns>
        public static PasswordRule ScanPassword(string password, int groupCountRequired, bool checkRepeatChar)
        {
            int adjacentDigitCount = 0;
            int adjacentUpperCount = 0;
            int adjacentLowerCount = 0;
            int groupCount = 0;

            int upperCount = 0;
            int lowerCount = 0;
            int digitCount = 0;
            int symbolCount = 0;

            // Starts at 1, so any value above 1 means at least one character occurred twice. "aba"
            // ends with 2. Comparison is case-sensitive, so 'a' and 'A' differ.
            int repeatedChar = 1;
            int firstCharIndex = 0;
            int oldFirstCharIndex = 0;
            int adjacentChar = 0;
            int previousState = 0;

            // Records each distinct character already seen, across digits, letters and symbols.
            var countedChar = new Hashtable();

            // A character can hit several branches; an uppercase letter counts in IsUpper and
            // again in IsLetter. Characters such as a space are neither symbol nor punctuation and
            // fall into no group.
            foreach (var t in password.ToCharArray())
            {
                if (char.IsDigit(t))
                {
                    digitCount = digitCount + 1;

                    if (previousState == 3)
                        adjacentDigitCount = adjacentDigitCount + 1;
                    previousState = 3;

                    if (countedChar.Contains(t))
                        repeatedChar = repeatedChar + 1;
                    else
                        countedChar.Add(t, 0);

                }
                // Letters with no case, such as Arabic-script letters, are neither upper nor
                // lower, so they add no group but are still checked for repeats.
                if (char.IsUpper(t))
                {
                    upperCount = upperCount + 1;

                    if (previousState == 1)
                        adjacentUpperCount = adjacentUpperCount + 1;
                    previousState = 1;

                }
                if (char.IsLower(t))
                {
                    lowerCount = lowerCount + 1;

                    if (previousState == 2)
                        adjacentLowerCount = adjacentLowerCount + 1;
                    previousState = 2;

                }
                // Letters are recorded for repetition here, whatever their case.
                if (char.IsLetter(t))
                {
                    if (countedChar.Contains(t))
                    {
                        repeatedChar = repeatedChar + 1;
                    }
                    else
                        countedChar.Add(t, 0);
                }
                // Symbols and punctuation together form one group.
                if (char.IsSymbol(t) || char.IsPunctuation(t))
                {
                    symbolCount = symbolCount + 1;

                    previousState = 0;

                    if (countedChar.Contains(t))
                    {
                        repeatedChar = repeatedChar + 1;
                    }
                    else
                        countedChar.Add(t, 0);
                }

            }

            // Checks the 3-letter alphabet runs abc through wxy, and their reverses, in the
            // lowercased password. For "xbcdx", "bcd" matches and firstCharIndex becomes 1.
            for (int i = 0; i < 23; i++)
            {
                var strSearched = "abcdefghijklmnopqrstuvwxyz".Substring(i, 3);
                var strReversSearched = StrReverse(strSearched);
                if ((password.ToLower().IndexOf(strSearched, StringComparison.Ordinal) != -1) ||
                    (password.ToLower().IndexOf(strReversSearched, StringComparison.Ordinal) != -1))
                {
                    firstCharIndex = firstCharIndex + 1;
                    oldFirstCharIndex = oldFirstCharIndex + 1;
                }
            }


            // Checks digit runs 012 through 789 and their reverses; each run found adds to
            // adjacentChar.
            for (int i = 0; i < 8; i++)
            {
                var strSearched = "01234567890".Substring(i, 3);
                var strReversSearched = StrReverse(strSearched);
                if ((password.ToLower().IndexOf(strSearched, StringComparison.Ordinal) != -1) ||
                    (password.ToLower().IndexOf(strReversSearched, StringComparison.Ordinal) != -1))
                {
                    adjacentChar = adjacentChar + 1;
                    oldFirstCharIndex = oldFirstCharIndex + 1;
                }
            }

            // groupCount is the number of classes present among digit, upper, lower and symbol,
            // from 0 to 4. "Abc1!" has all four.
            if (digitCount > 0)
                groupCount = groupCount + 1;
            if (upperCount > 0)
                groupCount = groupCount + 1;
            if (lowerCount > 0)
                groupCount = groupCount + 1;
            if (symbolCount > 0)
                groupCount = groupCount + 1;



            // Too few character classes fails before any repeat or sequence check.
            if (groupCount < groupCountRequired)
                return PasswordRule.VarietyCharacter;
            // These checks depend on the static HasRepeatChar loaded by GetPasswordParam. Order:
            // repeated character first, then a letter run, then a digit run.
            if (HasRepeatChar)
            {
                if (repeatedChar > 1)
                    return PasswordRule.HasRepeatedLetter;
                    if (firstCharIndex > 0)
                    {
                             return PasswordRule.HasSequenceLetter;
                    }
                if (adjacentChar>0)
                {
                    return PasswordRule.HasSequenceLetter;
                }
            }
            return PasswordRule.Ok;
        }

        /// <summary>
        /// Reverses by prepending each character: "abc" gives "cba".
        /// </summary>
        private static string StrReverse(string str)
        {
            return str.Aggregate("", (current, t) => t + current);
        }

        /// <summary>
        /// نحوه کاربرد سیستم رمز نگاری سیستم
        /// </summary>
        /// <returns></returns>
        public static EncryptionType SystemEncryptionType()
        {
            // First adds EncryptionType (smallint, default 0) to the SYSTEM table when absent,
            // then reads it from DbName..System.
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var strQuery = new StringBuilder();
            strQuery.AppendLine(" if NOT EXISTS(SELECT * FROM sys.columns ");
            strQuery.AppendLine("             WHERE Name = N'EncryptionType' AND Object_ID = Object_ID(N'SYSTEM')) ");
            strQuery.AppendLine(" BEGIN ");
            strQuery.AppendLine("     Execute('ALTER TABLE dbo.SYSTEM ADD ");
            strQuery.AppendLine("              EncryptionType smallint NOT NULL  DEFAULT 0') ");
            strQuery.AppendLine(" END ");
            BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
            strQuery.Clear();
            // The scalar comes back as a string and is parsed into the enum.
            strQuery.AppendLine("Select EncryptionType From  "+dbName+"..System ");
            var strResult = BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
            return (EncryptionType)int.Parse(strResult);
        }

        /// <summary>
        /// Overload for a given connection: the connection must be closed on entry because Open is
        /// called here, and both queries use that connection's current database.
        /// </summary>
        public static EncryptionType SystemEncryptionType(SqlConnection sqlConnection)
        {

            var strQuery = new StringBuilder();
            var sqlCommand = new SqlCommand();
            sqlCommand.Connection = sqlConnection;
            strQuery.AppendLine(" if NOT EXISTS(SELECT * FROM sys.columns ");
            strQuery.AppendLine("             WHERE Name = N'EncryptionType' AND Object_ID = Object_ID(N'SYSTEM')) ");
            strQuery.AppendLine(" BEGIN ");
            strQuery.AppendLine("     Execute('ALTER TABLE dbo.SYSTEM ADD ");
            strQuery.AppendLine("              EncryptionType smallint NOT NULL  DEFAULT 0') ");
            strQuery.AppendLine(" END ");

            // The connection is closed again only after both commands succeed.
            sqlConnection.Open();

            sqlCommand.CommandText = strQuery.ToString();
            sqlCommand.ExecuteScalar();

            strQuery.Clear();
            // Unqualified table name, so the connection's own database is read.
            strQuery.AppendLine("Select EncryptionType From  System ");
            sqlCommand.CommandText = strQuery.ToString();
            var strResult = sqlCommand.ExecuteScalar();

            sqlConnection.Close();

            return (EncryptionType)int.Parse(strResult.ToString());

        }

        /// <summary>
        /// نحوه رمز نگاري گذر واژه کاربر
        /// </summary>
        /// <returns></returns>
        public static EncryptionTypeResult UserEncryptionType(string userName,string connectionstring="")
        {
            // Success starts true; only the catch block can set it false.
            var enryptionResult = new EncryptionTypeResult {Success = true};
            var sqlConection = new SqlConnection();
            // An empty connection string means the shared WinKart connection; any other value
            // opens a separate connection to that target.
            if (connectionstring == "")
                sqlConection = BrirariaDbConnection.WinkartSqlConnection();
            else
                sqlConection.ConnectionString = connectionstring;
            try
            {
                StringBuilder strQuery;
                var sqlCommand = new SqlCommand();
                // Trimmed, case-insensitive choice of source table: "000" reads Users, "ADMIN"
                // reads webkartSetting, any other name reads Person.
                switch (userName.Trim().ToUpper())
                {
                    case "000":
                        strQuery = new StringBuilder("Select IsNull(EncryptionType,0) From  "+sqlConection.Database+"..Users where Code = '000'");

                        break;
                    case "ADMIN":
                        strQuery = new StringBuilder("Select IsNull(EncryptionType,0) From  " + sqlConection.Database+ "..webkartSetting ");
                        break;
                    default:
                        strQuery = new StringBuilder("Select IsNull(EncryptionType,0) From  " + sqlConection.Database + "..Person where PerNo = @perNo ");
                        // PerNo is left-padded with spaces to 10 characters, so "123" is matched
                        // as seven spaces followed by 123.
                        sqlCommand.Parameters.AddWithValue("@perNo", userName.Trim().PadLeft(10, ' '));
                        break;
                }
                sqlCommand.Connection = sqlConection;
                sqlConection.Open();

                var sqlQry = new StringBuilder();
                // Only Users gets the EncryptionType column added here; webkartSetting and Person
                // are queried as they are.
                sqlQry.AppendLine("if NOT EXISTS(SELECT * FROM sys.columns ");
                sqlQry.AppendLine("                            WHERE Name = N'EncryptionType' AND Object_ID = Object_ID(N'Users'))");
                sqlQry.AppendLine("BEGIN ");
                sqlQry.AppendLine("    Execute('ALTER TABLE dbo.Users ADD ");
                sqlQry.AppendLine("             EncryptionType smallint NOT NULL  DEFAULT 0') ");
                sqlQry.AppendLine("END ");

                sqlCommand.CommandText = sqlQry.ToString();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.CommandText = strQuery.ToString();
                // IsNull maps a NULL mode to 0 before parsing.
                object strResult = sqlCommand.ExecuteScalar();

                enryptionResult.EncryptionType = (EncryptionType)int.Parse(strResult.ToString());
                return enryptionResult;
            }
            catch (Exception ex)
            {
                // A missing EncryptionType column still counts as success, and EncryptionType
                // keeps its default, the enum's zero value.
                if (ex.Message.ToUpper() == "Invalid column name 'EncryptionType'.".ToUpper())
                {
                    enryptionResult.Success = true;
                    return enryptionResult;
                }
                enryptionResult.Success = false;
                return enryptionResult;
            }
            finally
            {
                // The connection is disposed on every path, including early returns.
                sqlConection.Dispose();
            }
        }

        /// <summary>
        /// متد رمز نگاری مقادیر با کلاس  SHA256  
        /// </summary>
        /// <param name="mainString"></param>
        /// <returns></returns>
        public static string GetHashedString(string mainString)
        {
            // SHA-256 of the ASCII bytes, written as 64 uppercase hex characters, two per hash
            // byte.
            var hashProvider = new System.Security.Cryptography.SHA256CryptoServiceProvider();
            hashProvider.ComputeHash(Encoding.ASCII.GetBytes(mainString));
            byte[] hash = hashProvider.Hash;

            var strB = new StringBuilder();
            foreach (var t in hash)
            {
                strB.Append(t.ToString("x2"));
            }

            var hashedPass = strB.ToString().ToUpper();
            return hashedPass;
        }
        
        /// <summary>
        /// متد تبدیل رمز گذر واژه کاربران برابر با نحوه انکد نمودن سیستم
        /// </summary>
        public static void SetPasswordBaseOnSystemEncryptionType(string userName,string password)
        {
            // Both modes are read first; when the user lookup fails nothing is written.
            var systemEncryption = SystemEncryptionType();
            var userEncryptionType = UserEncryptionType(userName);
            if (!userEncryptionType.Success) 
                return;
            // The password string is stored as given, together with the system mode; this method
            // does not encode it.
            if (systemEncryption != userEncryptionType.EncryptionType)
            {
                string winkartDb = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
                var strQuery = new StringBuilder();
                if (userName.Trim() == "Admin")
                {
                    // This update has no WHERE clause, so every webkartSetting row receives the
                    // password and mode. Admin is matched exactly and case-sensitively here,
                    // unlike in UserEncryptionType.
                    strQuery.Append(" Update " + winkartDb + "..webkartSetting set adminPWD= N'"+EscapeSql(password)+"'"+ ", EncryptionType="+((int)systemEncryption));
                    BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
                }
                else if (userName.Trim() == "000")
                {
                    // Updates only the Users row whose code is 000.
                    strQuery.Append(" Update " + winkartDb + "..users set Password= N'" + EscapeSql(password) + "'"+",");
                    strQuery.Append(" EncryptionType="+((int)systemEncryption));
                    strQuery.Append(" WHERE CODE ='000' ");
                    BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
                }
                else
                {
                    // Matches PerNo with both sides trimmed, unlike the left-padded value
                    // UserEncryptionType looks up.
                    strQuery.Append("Update "+winkartDb+ "..Person set PwdP=N'" + EscapeSql(password) + "'"+",");
                    strQuery.Append(" EncryptionType="+((int)systemEncryption));
                    strQuery.Append(" Where ltrim(rtrim(PerNo)) = '" + EscapeSql(userName.Trim()) + "'");
                    BrirariaDbConnection.BrirariaExecuteScalar(strQuery.ToString());
                }
            }
        }
    }
}
