/*
 * Reads and writes rows of the Mission table in a per-year database and records logged changes in
 * Mission_log in a fixed log database. One read overload looks a mission up by PERNO and PAGENO.
 * The others find an employee's missions whose span overlaps a given date-and-time or date-only
 * range, optionally skipping one PAGENO. The Insert and Update overloads that take a user id call
 * the private DbLog only after their own statement succeeds. They pass the new mission, and for
 * Update also the previous row, which is read through Get before the change. Most failures come
 * back as null, 0 or false rather than exceptions.
 */
namespace WinKartWebService.Infrastructure.DAL
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Data.SqlClient;
    using global::System.Text;

    using WinKartWebService.Infrastructure.Common;
    using static WinKartWebService.Infrastructure.Entities.Entities;

    /// <summary>
    /// The timming mission.
    /// </summary>
    public class TimmingMission
    {
        /// <summary>
        /// The get.
        /// </summary>
        /// <param name="perno">
        /// The perno.
        /// </param>
        /// <param name="pageno">
        /// The pageno.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get(string perno, string pageno, string year)
        {
            // This call is outside the try, so an exception from building the database name
            // reaches the caller.
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM "+ createdWinkartDbYearName +"..Mission ");
                // PERNO is trimmed on both sides, so stored values padded with spaces still match
                // a trimmed argument. PAGENO is compared as a quoted string, and a null pageno
                // becomes an empty string. A null perno throws on Trim, and the catch turns that
                // into null.
                sb.Append("WHERE Ltrim(Rtrim(PERNO)) = '" + perno.Trim().Replace("'", "''") + "' AND PAGENO = '" + (pageno ?? string.Empty).Replace("'", "''") + "' ");

                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                // Any failure gives null. Update indexes Tables[0] of this result, so there a null
                // leads to its own catch and a false result.
                return null;
            }
        }

        /// <summary>
        /// The get.
        /// </summary>
        /// <param name="perno">
        /// The perno.
        /// </param>
        /// <param name="bDate">
        /// The b date.
        /// </param>
        /// <param name="bTime">
        /// The b time.
        /// </param>
        /// <param name="eDate">
        /// The e date.
        /// </param>
        /// <param name="eTime">
        /// The e time.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get(string perno, string bDate, string bTime, string eDate, string eTime, string year)
        {
            try
            {
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                // Date and time are joined with no separator to match BEGINDATE + BEGINTIME in
                // SQL. The comparison below is therefore a plain string comparison, which orders
                // correctly only when both parts are fixed-width and written in a sortable form.
                var begin = string.Format("{0}{1}", bDate, bTime);
                var end = string.Format("{0}{1}", eDate, eTime);
                sb.Append("SELECT * FROM "+ createdWinkartDbYearName +"..Mission ");
                sb.Append("WHERE Ltrim(Rtrim(PERNO)) = '" + perno.Trim().Replace("'", "''") + "' AND ");
                // A row is returned unless it starts at or after the requested end or finishes at
                // or before the requested begin. So an existing mission finishing exactly at the
                // requested begin is not returned, while one finishing any later is.
                sb.Append("NOT ( BEGINDATE + BEGINTIME >= '" + end.Replace("'", "''") + "' OR ");
                sb.Append("ENDDATE + ENDTIME <= '" + begin.Replace("'", "''") + "' )");

                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch (SqlException)
            {
                // Only SqlException is caught here. A null perno therefore throws
                // NullReferenceException out of this method instead of returning null.
                return null;
            }
        }

        /// <summary>
        /// The get.
        /// </summary>
        /// <param name="perno">
        /// The perno.
        /// </param>
        /// <param name="bDate">
        /// The b date.
        /// </param>
        /// <param name="eDate">
        /// The e date.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            // This call is outside the try, so an exception from building the database name
            // reaches the caller.
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM " + createdWinkartDbYearName + "..Mission ");

                // A blank or whitespace perno drops the employee filter, so missions of every
                // employee are searched.
                if (!string.IsNullOrWhiteSpace(perno))
                {
                    sb.Append("Where Ltrim(Rtrim(PERNO)) ='" + perno.Trim().Replace("'", "''") + "' AND ");
                }
                else
                {
                    // A bare "Where " lets the overlap clause below begin the condition in both
                    // branches.
                    sb.Append("Where ");
                }

                // This is a date-only overlap with inclusive ends: a row is left out only if it
                // starts after eDate or ends before bDate. A mission ending on bDate itself is
                // therefore returned, unlike the strict date-and-time overloads. Null dates are
                // compared as empty strings.
                sb.Append(" NOT ( BEGINDATE > '" + (eDate ?? string.Empty).Replace("'", "''") + "' OR ENDDATE < '" + (bDate ?? string.Empty).Replace("'", "''") + "' ) ");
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
        /// <param name="perno">
        /// The perno.
        /// </param>
        /// <param name="pageno">
        /// The pageno.
        /// </param>
        /// <param name="bDate">
        /// The b date.
        /// </param>
        /// <param name="bTime">
        /// The b time.
        /// </param>
        /// <param name="eDate">
        /// The e date.
        /// </param>
        /// <param name="eTime">
        /// The e time.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="DataSet"/>.
        /// </returns>
        public static DataSet Get(
           string perno, decimal? pageno, string bDate, string bTime, string eDate, string eTime, string year)
        {
            // This call is outside the try, so an exception from building the database name
            // reaches the caller.
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                var begin = string.Format("{0}{1}", bDate, bTime);
                var end = string.Format("{0}{1}", eDate, eTime);
                sb.Append("SELECT * FROM " + createdWinkartDbYearName + "..Mission ");
                sb.Append("WHERE Ltrim(Rtrim(PERNO)) = '" + perno.Trim().Replace("'", "''") + "' AND ");
                // When pageno has a value, rows with that PAGENO are skipped, so a mission being
                // edited does not overlap with itself. Its decimal text goes in unquoted. A null
                // pageno adds no condition.
                sb.Append((pageno.HasValue ? "PAGENO <> " + pageno + " AND " : string.Empty) + "NOT ( ( (BEGINDATE + BEGINTIME) >= '" + end.Replace("'", "''") + "' ) OR ");
                // This uses the same strict overlap as the other date-and-time overload: spans
                // that only touch at an endpoint are not returned.
                sb.Append("( (ENDDATE + ENDTIME) <= '" + begin.Replace("'", "''") + "' ) )");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The get new page no.
        /// </summary>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public static int GetNewPageNo(string year)
        {
            var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            
            var sb = new StringBuilder();
            // The query returns the current largest PAGENO, not the next one; this method adds
            // nothing to it.
            sb.Append("SELECT Max(PAGENO) ");
            sb.Append("FROM " + createdWinkartDbYearName + "..Mission");

            try
            {
                // Any failure in the query or in converting its result yields 0. An empty table is
                // one such case when its NULL maximum comes back as DBNull.
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="mis">
        /// The mis.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool Insert(Mission mis, string year)
        {
            // This overload writes the row without any log entry.
            try
            {
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + createdWinkartDbYearName + "..Mission ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [Descript], [ISSUEDATE], [TYPE], [LOCATION], [CITY] ) ");
                sb.Append(
                    "VALUES (@pageno, @perno, @beginDate, @beginTime, @endDate, @endTime, @descript, @recDate, @type, @location, @city)");

                // Null Descript, Location and City become DBNull. City is typed Decimal
                // explicitly, so its null still has a defined SQL type.
                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = mis.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = mis.PerNo },
                        new SqlParameter { ParameterName = "beginDate", Value = mis.BeginDate },
                        new SqlParameter { ParameterName = "beginTime", Value = mis.BeginTime },
                        new SqlParameter { ParameterName = "endDate", Value = mis.EndDate },
                        new SqlParameter { ParameterName = "endTime", Value = mis.EndTime },
                        new SqlParameter { ParameterName = "descript", Value = (object)mis.Descript ?? DBNull.Value },
                        new SqlParameter { ParameterName = "recDate", Value = mis.RecDate },
                        new SqlParameter { ParameterName = "type", Value = mis.Type },
                        new SqlParameter { ParameterName = "location", Value = (object)mis.Location ?? DBNull.Value },
                        new SqlParameter { ParameterName = "city", SqlDbType = SqlDbType.Decimal, Value = (object)mis.City ?? DBNull.Value }
                    };

                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray());
            }
            catch
            {
                // Any exception, including one from a null mission, gives false.
                return false;
            }
        }

        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="mis">
        /// The mis.
        /// </param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool Insert(Mission mis, string year, string userId)
        {
            // This overload writes the row and, on success, a log entry attributed to userId.
            try
            {
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + createdWinkartDbYearName + "..Mission ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [Descript], [ISSUEDATE], [TYPE], [LOCATION], [CITY] ) ");
                sb.Append(
                    "VALUES (@pageno, @perno, @beginDate, @beginTime, @endDate, @endTime, @descript, @recDate, @type, @location, @city)");

                // Descript and Location go in as given here, without the DBNull substitution that
                // the overload without userId applies. City still maps null to DBNull.
                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = mis.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = mis.PerNo },
                        new SqlParameter { ParameterName = "beginDate", Value = mis.BeginDate },
                        new SqlParameter { ParameterName = "beginTime", Value = mis.BeginTime },
                        new SqlParameter { ParameterName = "endDate", Value = mis.EndDate },
                        new SqlParameter { ParameterName = "endTime", Value = mis.EndTime },
                        new SqlParameter { ParameterName = "descript", Value = mis.Descript },
                        new SqlParameter { ParameterName = "recDate", Value = mis.RecDate },
                        new SqlParameter { ParameterName = "type", Value = mis.Type },
                        new SqlParameter { ParameterName = "location", Value = mis.Location },
                        new SqlParameter { ParameterName = "city", SqlDbType = SqlDbType.Decimal, Value = (object)mis.City ?? DBNull.Value }
                    };

                // DbLog runs only after the helper reports success, so a failed insert writes no
                // log entry.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray()))
                {
                    // ActionType is 1 here and 2 in Update. ActionTime uses the current culture's
                    // long time pattern.
                    var paramt = new LogDbParameters
                        {
                            UserCode = userId,
                            ActionDate = Utility.TodayDate()[3].ToString(),
                            ActionTime = DateTime.Now.ToString("T"),
                            ActionType = 1,
                            RecYear = year
                        };
                    // A null old mission makes DbLog fill the old-value columns with blanks. DbLog
                    // swallows its own errors, so true is returned even when logging fails.
                    DbLog(mis, null, paramt);
                    return true;
                }
            }
            catch
            {
                return false;
            }

            // Reached when the helper reports false without throwing.
            return false;
        }

        /// <summary>
        /// The update.
        /// </summary>
        /// <param name="mis">
        /// The mis.
        /// </param>
        /// <param name="oldPerno">The old perno.</param>
        /// <param name="year">
        /// The year.
        /// </param>
        /// <param name="oldMis">
        /// The old mis.
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool Update(
            Mission mis,
            string oldPerno,
            string year,
            Mission oldMis,
            string userId)
        {
            // The update runs only after the previous row has been read, and the log entry is
            // written only after the update succeeds.
            try
            {
                var createdWinkartDbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sb = new StringBuilder();
                // The WHERE clause matches on PAGENO and the trimmed old PERNO, which lets the
                // same statement change PERNO to mis.PerNo.
                sb.Append("UPDATE " + createdWinkartDbYearName + "..Mission SET ");
                sb.Append("PERNO = @perno, BEGINDATE = @beginDate, endDate = @endDate, ");
                sb.Append("BEGINTIME = @beginTime, ENDTIME = @endTime, ");
                sb.Append("Descript = @descript, ISSUEDATE = @recDate, TYPE = @type, ");
                sb.Append("Location = @location, City = @city ");
                sb.Append("WHERE PAGENO = @pageno AND Ltrim(Rtrim(PERNO)) = @oldPerno");

                // Parameters bind by name, so their listed order does not matter. oldPerno is
                // trimmed to match Ltrim(Rtrim(PERNO)) in the WHERE clause.
                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = mis.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = mis.PerNo },
                        new SqlParameter { ParameterName = "beginDate", Value = mis.BeginDate },
                        new SqlParameter { ParameterName = "beginTime", Value = mis.BeginTime },
                        new SqlParameter { ParameterName = "endDate", Value = mis.EndDate },
                        new SqlParameter { ParameterName = "endTime", Value = mis.EndTime },
                        new SqlParameter { ParameterName = "descript", Value = mis.Descript },
                        new SqlParameter { ParameterName = "recDate", Value = mis.RecDate },
                        new SqlParameter { ParameterName = "type", Value = mis.Type },
                        new SqlParameter { ParameterName = "city", SqlDbType = SqlDbType.Decimal, Value = (object)mis.City ?? DBNull.Value },
                        new SqlParameter { ParameterName = "location", Value = mis.Location },
                        new SqlParameter { ParameterName = "oldPerno", Value = oldPerno.Trim() },
                    };

                // The previous row is read before the UPDATE so the log gets the values from
                // before the change. The lookup uses oldMis.PerNo, not the oldPerno argument. If
                // Get returns null or no rows, the indexing throws and the catch returns false
                // before any update runs.
                var ds = Get(oldMis.PerNo, oldMis.PageNo.ToString(), year);
                var dt = ds.Tables[0];
                // Empty CITY and TYPE values become 0 and an empty LOCATION becomes an empty
                // string. The other columns are taken as their string forms, so a DBNull becomes
                // an empty string.
                var oldM = new Mission
                    {
                        PerNo = oldMis.PerNo,
                        PageNo = oldMis.PageNo,
                        BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                        BeginTime = dt.Rows[0]["BEGINTIME"].ToString(),
                        City = string.IsNullOrEmpty(dt.Rows[0]["CITY"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["CITY"].ToString()),
                        EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                        EndTime = dt.Rows[0]["ENDTIME"].ToString(),
                        Descript = dt.Rows[0]["Descript"].ToString(),
                        RecDate = dt.Rows[0]["ISSUEDATE"].ToString(),
                        Location = string.IsNullOrEmpty(dt.Rows[0]["LOCATION"].ToString()) ? string.Empty : dt.Rows[0]["LOCATION"].ToString(),
                        Type = string.IsNullOrEmpty(dt.Rows[0]["TYPE"].ToString()) ? 0 : Convert.ToDecimal(dt.Rows[0]["TYPE"].ToString()),
                    };

                // DbLog runs only after the helper reports success, so a failed update writes no
                // log entry.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray()))
                {
                    var paramt = new LogDbParameters
                    {
                        UserCode = userId,
                        ActionDate = Utility.TodayDate()[3].ToString(),
                        ActionTime = DateTime.Now.ToString("T"),
                        ActionType = 2,
                        RecYear = year
                    };
                    // Both the new values and the row read before the update are logged, with
                    // ActionType 2.
                    DbLog(mis, oldM, paramt);
                    return true;
                }
            }
            catch
            {
                // Any exception, from the lookup, the row mapping or the update, gives false.
                return false;
            }

            // Reached when the helper reports false without throwing.
            return false;
        }

        /// <summary>
        /// The db log.
        /// </summary>
        /// <param name="mis">
        /// The mis.
        /// </param>
        /// <param name="oldMis">
        /// The old mis.
        /// </param>
        /// <param name="logDbParameters">
        /// The log db parameters.
        /// </param>
        private static void DbLog(Mission mis, Mission oldMis, LogDbParameters logDbParameters)
        {
            try
            {
                var sb = new StringBuilder();
                // The log table sits in a fixed database whatever the year, and the year is stored
                // in RecYear instead.
                sb.Append("INSERT INTO BRIRARIALog..Mission_log ");
                sb.Append("( [PAGENO_N], [PERNO_N], [BEGINDATE_N], [BEGINTIME_N], [CITY_N], [Descript_N], [ENDDATE_N], [ENDTIME_N], [ISSUEDATE_N], [LOCATION_N], [TYPE_N], [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [CITY], [Descript], [ENDDATE], [ENDTIME], [ISSUEDATE], [LOCATION], [TYPE], [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                sb.Append(
                    "VALUES (@pageno_N, @perno_N, @beginDate_N, @beginTime_N, @city_N, @descript_N, @endDate_N, @endTime_N,  @issueDate_N, @location_N, @type_N, @pageno, @perno, @beginDate, @beginTime, @city, @descript, @endDate, @endTime, @issueDate, @location, @type, @usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");

                // Insert passes no old mission, so the old-value columns get blanks. PageNo and
                // City are set to null so the parameters below send DBNull.
                if (oldMis == null)
                {
                    oldMis = new Mission
                        {
                            PageNo = null,
                            PerNo = string.Empty,
                            BeginDate = string.Empty,
                            BeginTime = string.Empty,
                            City = null,
                            EndDate = string.Empty,
                            EndTime = string.Empty,
                            Descript = string.Empty,
                            RecDate = string.Empty,
                            Location = string.Empty,
                            Type = 0
                        };
                }

                // Columns ending in _N take the new mission and the unsuffixed columns take the
                // old one. The sized Char parameters send at most Size characters of each string.
                var lst = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno_N", Value = (object)mis.PageNo ?? DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "perno_N", Value = mis.PerNo, SqlDbType = SqlDbType.Char, Size = 10 },
                        new SqlParameter { ParameterName = "beginDate_N", Value = mis.BeginDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "beginTime_N", Value = mis.BeginTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "city_N", Value = (object)mis.City ?? DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "endDate_N", Value = mis.EndDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endTime_N", Value = mis.EndTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "descript_N", Value = mis.Descript, SqlDbType = SqlDbType.Char, Size = 10 },
                        new SqlParameter { ParameterName = "issueDate_N", Value = mis.RecDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "location_N", Value = mis.Location, SqlDbType = SqlDbType.Char, Size = 30 },
                        new SqlParameter { ParameterName = "type_N", Value = mis.Type },
                        new SqlParameter { ParameterName = "pageno", Value = (object)oldMis.PageNo ?? DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "perno", Value = oldMis.PerNo, SqlDbType = SqlDbType.Char, Size = 10 },
                        new SqlParameter { ParameterName = "beginDate", Value = oldMis.BeginDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "beginTime", Value = oldMis.BeginTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "city", Value = (object)oldMis.City ?? DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "endDate", Value = oldMis.EndDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endTime", Value = oldMis.EndTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "descript", Value = oldMis.Descript, SqlDbType = SqlDbType.Char, Size = 10 },
                        new SqlParameter { ParameterName = "issueDate", Value = oldMis.RecDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "location", Value = oldMis.Location, SqlDbType = SqlDbType.Char, Size = 30 },
                        new SqlParameter { ParameterName = "type", Value = oldMis.Type },
                        new SqlParameter { ParameterName = "usercode", Value = logDbParameters.UserCode, SqlDbType = SqlDbType.Char, Size = 3 },
                        new SqlParameter { ParameterName = "actiondate", Value = logDbParameters.ActionDate, SqlDbType = SqlDbType.Char, Size = 8 },
                        new SqlParameter { ParameterName = "actiontime", Value = logDbParameters.ActionTime, SqlDbType = SqlDbType.Char, Size = 8 },
                        new SqlParameter { ParameterName = "actiontype", Value = logDbParameters.ActionType, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "recyear", Value = logDbParameters.RecYear, SqlDbType = SqlDbType.Char, Size = 4 },
                    };

                // The result is ignored, and the surrounding catch swallows any exception, so a
                // logging failure never changes what Insert or Update return.
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), lst.ToArray());
            }
            catch
            {
                // ignored
            }
        }
    }
}
