/*
 * Stores and reads each person's password history in the PasswordStorage table. GetPasswords
 * returns stored values, optionally only those inside a recent date window, for
 * PasswordSetting.ExistPassword to compare. InsertPassword prunes the oldest rows once the history
 * is full and then appends the new value with the next order number. Both reload PasswordSetting's
 * static policy first, because the window depends on IsRepeatPassInRangeDate and LongLifePassDays.
 * EncryptionTypeResult carries a lookup outcome together with the mode it found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Briraria.WebKart.Domain
{

    /// <summary>
    /// Success is false only when the lookup failed; EncryptionType is meaningful only when Success
    /// is true.
    /// </summary>
    public class EncryptionTypeResult
    {
        public bool Success { get; set; }
        public Enum.EncryptionType EncryptionType { get; set; }
    }
    public class PasswordStorage
    {
        private static readonly string DbName = BrirariaDbConnection.
                                         CreatedConnectionSting().WinKartDBname;

        public string Perno { get; set; }
        public string Password { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// متد بازیابی مقادیر گذر واژه های ذخیره شده در جدول کارمند مربوطه
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public static List<string> GetPasswords(string perno)
        {
            var strPasses = new List<string>();
            // Refreshes IsRepeatPassInRangeDate and LongLifePassDays before building the window
            // filter.
            PasswordSetting.GetPasswordParam();

            var sb = new StringBuilder();
            // Trailing spaces, LF and CR are stripped from stored values, mirroring
            // PasswordEncrypt, which never emits LF or CR.
            sb.AppendLine(" SELECT perno, replace(replace(ISNULL(RTRIM(Password),''),char(10),''),char(13),'') AS [Password], ISNULL([Order],0) AS  [Order],PersistOn ");
            sb.AppendLine(" FROM "+DbName+"..PasswordStorage  ");
            sb.AppendLine(" WHERE perno = '" + PasswordSetting.EscapeSql(perno) + "' ");
            if (PasswordSetting.IsRepeatPassInRangeDate)
            {
                var now = DateTime.Now;
                var lastDateTime = now.AddDays(-1 * PasswordSetting.LongLifePassDays);
                // With LongLifePassDays 30, rows persisted more than 30 days before today are
                // skipped; the date is written zero-padded as year-month-day.
                sb.AppendLine(" And PersistOn >= '" + string.Format("{0:D4}-{1:D2}-{2:D2}", lastDateTime.Year, lastDateTime.Month, lastDateTime.Day) + "' ");
            }

            var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            if (ds != null)
                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                         strPasses.Add(ds.Tables[0].Rows[i]["Password"].ToString());
                    }
                }
            return strPasses;
        }

        /// <summary>
        /// متد ذخیره مقادیر گذر واژه در جدول تاریخچه گذر واژه
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="password"></param>
        /// <param name="maxSavedCount"></param>
        /// <param name="passwordLastChangeDate"></param>
        public static void InsertPassword(string perno, string password, int maxSavedCount, string passwordLastChangeDate)
        {
            // Elements 0 and 1 of this item decide below whether pruning may run.
            var passwordStorageItem = DataBase.GetPasswordStorageItem(perno);
            var now = DateTime.Now;
            PasswordSetting.GetPasswordParam();

            var sb = new StringBuilder();
            sb.Append("SELECT Count(*) \n ");
            sb.Append("FROM "+DbName+"..PasswordStorage \n ");
            sb.Append("WHERE perno = '" + PasswordSetting.EscapeSql(perno) + "' ");
            string dDbCount = BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString());

            if (string.IsNullOrEmpty(passwordLastChangeDate))
                passwordLastChangeDate = BrirariaUtility.TodayDate()[3].ToString();
            var todayDate= BrirariaUtility.TodayDate()[3].ToString();

            var isValidDate = true;
            // When both elements are non-blank, pruning needs at least item[0] days between today
            // and the last change date; otherwise it is allowed.
            if (!string.IsNullOrEmpty(passwordStorageItem[0].Trim()) && !string.IsNullOrEmpty(passwordStorageItem[1].Trim()))
                isValidDate = BrirariaUtility.DifferenceBetweenDays(todayDate, passwordLastChangeDate) >=
                              Convert.ToDouble(passwordStorageItem[0].Trim());

            // The & on two bools gives the same result as &&, but both operands are always
            // evaluated.
            if (int.Parse(dDbCount) >= maxSavedCount & isValidDate)
            {
                var sb1 = new StringBuilder();
                sb1.AppendLine(" DELETE  ");
                sb1.AppendLine(" FROM "+DbName+"..PasswordStorage ");
                // Keeps the newest maxSavedCount - 1 rows by order. With max order 7 and a limit
                // of 5, rows with order 3 or lower go, leaving 4 to 7; the insert below adds 8,
                // giving five. With the date window on, only rows older than the window are
                // removed.
                sb1.AppendLine(" WHERE [Order] <= (SELECT isnull(MAX([ORDER]),0) + 1  - " + maxSavedCount + " FROM "+DbName+"..PasswordStorage WHERE perno = '" + PasswordSetting.EscapeSql(perno) + "') ");
                sb1.AppendLine(" And perno = '" + PasswordSetting.EscapeSql(perno) + "' ");
                if (PasswordSetting.IsRepeatPassInRangeDate)
                {
                    var lastDateTime = now.AddDays(-1 * PasswordSetting.LongLifePassDays);
                    sb1.AppendLine(" And PersistOn < '" + lastDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' ");
                }

                BrirariaDbConnection.BrirariaExecuteNonQuery(sb1.ToString());
            }

            var sbInsert = new StringBuilder();
            sbInsert.AppendLine(" DECLARE @Count int  ");
            sbInsert.AppendLine(" SELECT @Count = MAX([ORDER]) FROM "+DbName+"..PasswordStorage WHERE perno = @perno ");
            sbInsert.AppendLine(" INSERT INTO "+DbName+"..PasswordStorage  ");
            sbInsert.AppendLine(" (PERNO,Password, [ORDER],PersistOn) VALUES  ");
            sbInsert.AppendLine(" (@perno, @password,  ");
            // A person with no history gets order 2, since ISNULL turns the missing maximum into 1
            // before adding 1.
            sbInsert.AppendLine(" ISNULL(@Count, 1) + 1 ,  ");
            sbInsert.AppendLine(" '" + now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' )");

            // The person number and the new password go in as parameters, and the password is
            // typed NVarChar.
            var sqlParameters = new[]
                                    {
                                        new System.Data.SqlClient.SqlParameter {ParameterName = "perno", Value = perno},
                                        new System.Data.SqlClient.SqlParameter
                                            {
                                                ParameterName = "password",
                                                Value = password,
                                                SqlDbType = SqlDbType.NVarChar
                                            }
                                    };

            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sbInsert.ToString(), sqlParameters);
        }



    }
}
