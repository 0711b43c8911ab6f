namespace WinKartWebService.Infrastructure.DAL
{
    using global::System;
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.Text;

    /// <summary>
    /// The system.
    /// </summary>
    public class System
    {
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// The get count data base.
        /// </summary>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet GetCountDataBase()
        {
            var sb = new StringBuilder();
            sb.Append("USE " + DbName + " SELECT Years AS dbNames, NumYears As dbCount ");
            sb.Append("FROM System");

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The get.
        /// </summary>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get()
        {
            var sb = new StringBuilder();
            sb.Append("USE " + DbName + " SELECT * ");
            sb.Append("FROM System");

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The get years and num years.
        /// </summary>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet GetYearsAndNumYears()
        {
            return BrirariaDbConnection.BrirariaExecuteReader(
                string.Format("use {0}" +
                " select Years As Years, NumYears As DatabaseCount " +
                "From System", DbName));
        }

        /// <summary>
        /// The get current year.
        /// </summary>
        /// <returns>
        /// Return string 
        /// </returns>
        public static string GetCurrentYear()
        {
            var table = Get();
            var year = table.Tables[0].Rows[0].Field<string>("Years").Trim();
            return table.Tables[0].Rows[0].Field<string>("Years").Trim().Substring(year.Length - 2);
        }

        /// <summary>
        /// The login user.
        /// </summary>
        /// <param name="userCode">
        /// The user code.
        /// </param>
        /// <param name="userPass">
        /// The user pass.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool LoginUser(string userCode, string userPass)
        {
            var sb = new StringBuilder();
            sb.AppendLine("USE " + DbName + " SELECT * ");
            sb.AppendLine("FROM Users");
            sb.AppendLine("where Code = '" + (userCode ?? string.Empty).Replace("'", "''") + "'");
            sb.AppendLine("and Password = '" + (userPass ?? string.Empty).Replace("'", "''") + "'");

            try
            {
                var ds = BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
                return ds.Tables[0].Rows.Count > 0;
            }
            catch
            {
                return false;
            }
        }
    }
}
