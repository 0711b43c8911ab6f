namespace WinKartWebService.Infrastructure.DAL
{
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.Text;

    using WinKartWebService.Infrastructure.Common;
    using static WinKartWebService.Infrastructure.Entities.Entities;

    /// <summary>
    /// مدیریت اضافه کار روزانه
    /// </summary>
    public class DailyOvertime
    {
        /// <summary>
        /// Data Base Name
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// درج اضافه کار جدید
        /// </summary>
        /// <param name="extWork">
        /// ساختار کار اضافی
        /// </param>
        /// <param name="year">
        /// سال
        /// </param>
        /// <returns>
        /// نوع بولی حاصل عملیات درج
        /// </returns>
        public static bool Insert(Entities.Entities.DailyOvertime extWork, string year)
        {
            // Any exception here, including the SqlException that the executor rethrows, becomes
            // false. A caller cannot tell a failed insert from one that inserted no rows.
            try
            {
                // An empty year or "0" selects the database named from element 4 of
                // Utility.TodayDate(). For example, base name "WK" and year "1399" give "WK_1399".
                string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var query = new StringBuilder();
                // A database name cannot be passed as a SQL parameter, so it is bracket-quoted
                // into the text. "..DayExPrm" resolves against the default schema of that
                // database.
                query.Append("INSERT INTO " + QuoteDbName(dbName) + "..DayExPrm ");
                query.Append("([PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [DESCRIPT], [ENDDATE], [ENDTIME], [RECDATE]) ");
                query.Append("VALUES (@pageno, @perno, @beginDate, @beginTime, @descript, @endDate, @endTime, @recDate)");
                // RECDATE always comes from element 6 of Utility.TodayDate() at insert time, never
                // from extWork.
                var parameters = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = extWork.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = extWork.PerNo },
                        new SqlParameter { ParameterName = "beginDate", Value = extWork.BeginDate },
                        new SqlParameter { ParameterName = "beginTime", Value = extWork.BeginTime },
                        new SqlParameter { ParameterName = "descript", Value = extWork.Descript },
                        new SqlParameter { ParameterName = "endDate", Value = extWork.EndDate },
                        new SqlParameter { ParameterName = "endTime", Value = extWork.EndTime },
                        new SqlParameter { ParameterName = "recDate", Value = Utility.TodayDate()[6].ToString() }
                    };
                // True only when at least one row was affected.
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), parameters.ToArray());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// تولید شماره صفحه جدید
        /// </summary>
        /// <param name="year">
        /// سال
        /// </param>
        /// <returns>
        /// شماره صفحه جدید
        /// </returns>
        public static int GetNewPageNo(string year)
        {
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var query = new StringBuilder();
            // This returns the current highest PAGENO. No increment is applied here.
            query.Append("SELECT Max(PAGENO) ");
            query.Append("FROM " + QuoteDbName(dbName) + "..DayExPrm");
            try
            {
                // An empty table yields NULL, which becomes an empty string; Convert.ToInt32 then
                // throws and the result is 0. A failed query also ends as 0, so 0 does not prove
                // the table is empty.
                return global::System.Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(query.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// بازیابی اضافه کار ثبت شده
        /// </summary>
        /// <param name="perno">
        /// کد فردی پرسنل
        /// </param>
        /// <param name="pageno">
        /// شماره صفحه اضافه کار
        /// </param>
        /// <param name="beginDate">
        /// تاریخ شروع اضافه کار
        /// </param>
        /// <param name="endDate">
        /// تاریخ پایان اضافه کار
        /// </param>
        /// <param name="year">
        /// سال
        /// </param>
        /// <returns>
        /// نتیجه بازیابی
        /// </returns>
        public static DataSet Get(string perno, string pageno, string beginDate, string endDate, string year)
        {
            var query = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            query.Append("SELECT * FROM " + QuoteDbName(dbName) + "..DayExPrm ");
            // PAGENO <> @pageno leaves the caller's own page out of the result, so an entry being
            // edited is not reported as overlapping itself.
            query.Append("WHERE PERNO = @perno AND PAGENO <> @pageno AND ");
            // Two ranges overlap unless one begins after the other ends. The bounds are inclusive,
            // so ranges sharing a single date overlap: 05/01-05/03 against 05/03-05/04 matches.
            // Dates compare as strings, so only a fixed-width format orders them correctly.
            query.Append("NOT ( ( BEGINDATE > @endDate ) OR ( ENDDATE < @beginDate ) )");
            // Null perno or dates become empty strings; pageno is passed as given.
            var parameters = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "perno", Value = perno ?? string.Empty },
                    new SqlParameter { ParameterName = "pageno", Value = pageno },
                    new SqlParameter { ParameterName = "endDate", Value = endDate ?? string.Empty },
                    new SqlParameter { ParameterName = "beginDate", Value = beginDate ?? string.Empty }
                };

            // The executor already swallows query errors and returns an empty DataSet. Null comes
            // back only if an exception escapes it.
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), parameters.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// بازیابی اضافه کار ثبت شده
        /// </summary>
        /// <param name="perno">
        /// کد فردی پرسنل
        /// </param>
        /// <param name="beginDate">
        /// تاریخ شروع اضافه کار
        /// </param>
        /// <param name="endDate">
        /// تاریخ پایان اضافه کار
        /// </param>
        /// <param name="year">
        /// سال
        /// </param>
        /// <returns>
        /// نتیجه بازیابی
        /// </returns>
        public static DataSet Get(string perno, string beginDate, string endDate, string year)
        {
            var query = new StringBuilder();
            var parameters = new List<SqlParameter>();
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            query.Append("SELECT * FROM " + QuoteDbName(dbName) + "..DayExPrm ");
            // A null or whitespace perno drops the person filter, and overlaps for all staff are
            // returned.
            if (!string.IsNullOrWhiteSpace(perno))
            {
                // Both sides are trimmed so that padded PERNO values still match.
                query.Append("Where Ltrim(Rtrim(PERNO)) = @perno AND ");
                parameters.Add(new SqlParameter { ParameterName = "perno", Value = perno.Trim() });
            }
            else
            {
                // This keeps the WHERE keyword in place for the date condition appended next.
                query.Append("Where ");
            }

            query.Append("NOT ( ( BEGINDATE > @endDate ) OR ( ENDDATE < @beginDate ) )");
            parameters.Add(new SqlParameter { ParameterName = "endDate", Value = endDate ?? string.Empty });
            parameters.Add(new SqlParameter { ParameterName = "beginDate", Value = beginDate ?? string.Empty });

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReaderWithParams(query.ToString(), parameters.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// بازیابی تعداد اضافه کار روزانه برای یک پرسنل در سیستم اضافه کار و روزانه
        /// Request reading for one personal in extra work and daily system
        /// </summary>
        /// <param name="perno">
        /// The driver number.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <returns>
        /// Return number of Daily Overtime.
        /// </returns>
        public static int GetExtraCountForOneDay(string perno, string date)
        {
            // The empty year always targets the current-year database, from element 4 of
            // Utility.TodayDate().
            string year = BrirariaDbConnection.CreatedWinkartDbYearName(string.Empty);
            var query = new StringBuilder();

            // A null perno throws NullReferenceException here; nothing in this method catches it.
            perno = perno.Trim();
         
            query.Append(" select count(*) as countExtraWork from ( ");
            // A row matches if it begins on or before @date and ends on or after it, so entries
            // spanning several days that include @date are counted.
            query.Append(" (select pageNo from " + QuoteDbName(year) + "..webExtraWorkRequest where ltrim(rtrim(perno)) = @perno and BeginDate <= @date and EndDate >= @date) ");
            // UNION removes duplicates, so a pageNo found in both tables, or twice in one, counts
            // once.
            query.Append(" union (select pageNo from " + QuoteDbName(year) + "..DayExPrm where ltrim(rtrim(perno)) = @perno and BeginDate <= @date and EndDate >= @date) ");
            query.Append("  ) as result");
            var parameters = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "perno", Value = perno },
                    new SqlParameter { ParameterName = "date", Value = date ?? string.Empty }
                };
            // On a SqlException the executor returns an empty string, and int.Parse then throws
            // FormatException to the caller.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalarWithParameters(query.ToString(), parameters.ToArray()));
        }

        /// <summary>
        /// حذف اضافه کار
        /// </summary>
        /// <param name="pageNo">
        /// The page no.
        /// </param>
        /// <param name="employeeId">
        /// The employee id.
        /// </param>
        /// <param name="year">
        /// سال
        /// </param>
        /// <returns>
        /// نتیجه عملیات حذف
        /// </returns>
        public static bool Delete(int pageNo, string employeeId, string year)
        {
            try
            {
                string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var query = new StringBuilder();
                query.Append("DELETE FROM " + QuoteDbName(dbName) + "..DayExPrm ");
                // A row is removed only when both the person and the page match.
                query.Append("WHERE PERNO = @perno AND PAGENO = @pageno");
                var parameters = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "perno", Value = employeeId },
                        new SqlParameter { ParameterName = "pageno", Value = pageNo }
                    };
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(query.ToString(), parameters.ToArray());
            }
            catch
            {
                // Any failure, including a rethrown SqlException, is reported as false.
                return false;
            }
        }

        /// <summary>
        /// قرار دادن نام پایگاه داده در کروشه
        /// </summary>
        /// <param name="name">نام پایگاه داده</param>
        /// <returns>نام پایگاه داده به صورت شناسه</returns>
        private static string QuoteDbName(string name)
        {
            // "]" is doubled so the name cannot end the bracketed identifier early. A null name
            // gives "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
