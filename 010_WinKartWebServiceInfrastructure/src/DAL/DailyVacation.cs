/*
 * Reads, writes and deletes leave rows in the DayMor table of a per-year database whose name
 * CreatedWinkartDbYearName builds from the year argument. The methods that take a userId also
 * write each insert or delete to BRIRARIALog..DayMor_Log. Lookups of MorType and WorkGrp go to the
 * database named by WinKartDBname instead. Dates are fixed-width text such as "03/12" and ranges
 * are matched by plain string comparison, so every date argument has to use the same zero-padded
 * form as the stored columns. The write methods that log call DbLog only after the database helper
 * reports success, and the delete methods read the affected rows first, because those rows are
 * gone afterwards. Most methods catch any exception from their query and return false, 0 or null
 * instead of throwing, so callers have to check for these values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// All members are static and share no mutable state; each call builds its own SQL text and
    /// parameter list and passes them to a BrirariaDbConnection helper.
    /// </summary>
    public class DailyVacation
    {
        /// <summary>
        /// Read once when the class is first used and then reused by Get, GetByType and the
        /// four-argument Get for their MorType and WorkGrp joins; GetDailyOrdinaryVac and
        /// TotalDailyFromDayCalc read WinKartDBname again on each call.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// مرخصی روزانه را ثبت می کند
        /// </summary>
        /// <param name="vac"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static bool Insert(Vacation vac, string year)
        {
            try
            {
                // The database name is spliced into the SQL text because identifiers cannot be
                // sent as parameters; only the column values below travel as SqlParameters.
                string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + dbWinkart + "..DayMor ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [ENDDATE], [Descript], [RECDATE], [TYPE] ) ");
                // The Char sizes follow the column widths: 10 for PERNO and Descript, 5 for the
                // three date columns. A null Descript is sent as DBNull so the column receives
                // NULL, and TYPE has no SqlDbType, so its type is inferred from the runtime type
                // of vac.Type.
                sb.Append("VALUES (@pageno, @perno, @beginDate, @endDate, @descript, @recDate, @type)");

                //Insert Sql
                var param = new List<SqlParameter>
                               {
                                   new SqlParameter {ParameterName = "pageno", Value = vac.PageNo, SqlDbType = SqlDbType.Decimal},
                                   new SqlParameter {ParameterName = "perno", Value = vac.PerNo, SqlDbType = SqlDbType.Char, Size = 10},
                                   new SqlParameter {ParameterName = "beginDate", Value = vac.BeginDate, SqlDbType = SqlDbType.Char, Size = 5},
                                   new SqlParameter {ParameterName = "endDate", Value = vac.EndDate, SqlDbType = SqlDbType.Char, Size = 5},
                                   new SqlParameter {ParameterName = "descript", Value = (object)vac.Descript ?? DBNull.Value, SqlDbType = SqlDbType.Char, Size = 10},
                                   new SqlParameter {ParameterName = "recDate", Value = vac.RecDate, SqlDbType = SqlDbType.Char, Size = 5},
                                   new SqlParameter {ParameterName = "type", Value = vac.Type}
                               };

                // This overload writes no log row; it returns whatever success flag the helper
                // reports.
                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), param.ToArray());
            }
            catch (Exception)
            {
                // Any failure, including one while building the database name, becomes false, so a
                // connection error and a rejected row look the same to the caller.
                return false;
            }
        }

        /// <summary>
        /// مرخصی روزانه را ثبت می کند
        /// </summary>
        /// <param name="vac"></param>
        /// <param name="year"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool Insert(Vacation vac, string year, string userId)
        {
            try
            {
                // Same INSERT as the two-argument overload, followed by a DayMor_Log row that
                // records userId when the insert succeeds.
                string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("INSERT INTO " + dbWinkart + "..DayMor ");
                sb.Append("( [PAGENO], [PERNO], [BEGINDATE], [ENDDATE], [Descript], [RECDATE], [TYPE] ) ");
                // Unlike the two-argument overload, Descript below is passed as it is, without
                // turning null into DBNull.
                sb.Append("VALUES (@pageno, @perno, @beginDate, @endDate, @descript, @recDate, @type)");

                //Insert Sql
                var param = new List<SqlParameter>
                                {
                                    new SqlParameter {ParameterName = "pageno", Value = vac.PageNo, SqlDbType = SqlDbType.Decimal},
                                    new SqlParameter {ParameterName = "perno", Value = vac.PerNo, SqlDbType = SqlDbType.Char, Size = 10},
                                    new SqlParameter
                                        {ParameterName = "beginDate", Value = vac.BeginDate, SqlDbType = SqlDbType.Char, Size = 5},
                                    new SqlParameter {ParameterName = "endDate", Value = vac.EndDate, SqlDbType = SqlDbType.Char, Size = 5},
                                    new SqlParameter {ParameterName = "descript", Value = vac.Descript, SqlDbType = SqlDbType.Char, Size = 10},
                                    new SqlParameter {ParameterName = "recDate", Value = vac.RecDate, SqlDbType = SqlDbType.Char, Size = 5},
                                    new SqlParameter {ParameterName = "type", Value = vac.Type}
                                };

                // The log row is written only when the insert reports success; if the helper
                // returns false, control falls through to the final return false.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), param.ToArray()))
                {
                    // ActionDate is element 3 of Utility.TodayDate() converted to text. ActionTime
                    // uses the "T" long-time pattern of the current culture, for example
                    // "14:05:09" under the invariant culture, which fits the Char(8) log column.
                    // ActionType 1 is the code this class writes for inserts; both delete methods
                    // write 3.
                    var logDbParameters = new LogDbParameters
                                              {
                                                  UserCode = userId,
                                                  ActionDate = Utility.TodayDate()[3].ToString(),
                                                  ActionTime = DateTime.Now.ToString("T"),
                                                  ActionType = 1,
                                                  RecYear = year
                                              };
                    // Passing null as the old record makes DbLog fill every old-value log column
                    // with blanks, so an insert shows up as a change from empty to the new values.
                    // DbLog swallows its own errors, so a failed log write still ends in true.
                    DbLog(vac, null, logDbParameters);
                    return true;
                }
            }
            catch
            {
                return false;
            }
            // Reached when the insert helper reports failure without throwing.
            return false;
        }

        /// <summary>
        /// بالاترین شماره گروه در جدول مرخصی روزانه را باز می گرداند
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static int GetNewPageNo(string year)
        {
            // Returns the largest PAGENO already stored in the year's DayMor, without adding
            // anything to it; callers that need an unused number have to step past it themselves.
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var sb = new StringBuilder();
            sb.Append("SELECT Max(PAGENO) ");
            sb.Append("FROM " + dbWinkart + "..DayMor ");

            try
            {
                // If the scalar text cannot be turned into an int, for example because it carries
                // a fractional part, the exception is caught and 0 comes back, which callers
                // cannot tell apart from a stored maximum of 0.
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Where list of Selected DateTime
        /// تمامی مرخصی های روزانه بدون رعایت وجود شماره گروه را باز می گرداند
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DataSet GetWithOutPageNo(string perno, string bDate, string eDate, string year)
        {
            // Neither perno nor the PERNO column is trimmed here, unlike GetAll and the other Get
            // overloads, which wrap the column in Ltrim(Rtrim()) and trim the argument.
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + dbWinkart + "..DayMor ");
                sb.Append("WHERE PERNO = '" + SqlText(perno) + "' AND ");
                // NOT (begin > eDate OR end < bDate) equals begin <= eDate AND end >= bDate, so
                // any touching day counts: a leave from "03/10" to "03/12" is returned for the
                // range "03/12" to "03/20" because "03/10" <= "03/20" and "03/12" >= "03/12".
                sb.Append("NOT ( BEGINDATE > '" + SqlText(eDate) + "' OR ENDDATE < '" + SqlText(bDate) + "' ) ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// همه مرخصی روزانه که تاریخ آنها با دوره آمار انتخاب شده همپوشانی داشته باشد را باز می گرداند
        /// رکوردهای بدون شماره گروه را بازمی گرداند
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DataSet GetAll(string perno, string bDate, string eDate, string year)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + dbWinkart + "..DayMor ");
                // perno.Trim() runs inside the try, so a null perno raises NullReferenceException
                // and the method returns null rather than throwing.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlText(perno.Trim()) + "' AND ");

                //2013/12/02 هرگاه تاریخ های ابتدا و انتهای بازه یکی باشد
                //با همان تاریخ مرخصی روزانه مقایسه می شود و در صورت تساوی برابر آن باز گردانده می شود برای رفع باگ 6074
                if (eDate == bDate)
                {
                    // For a single-day range the start bound is inclusive: with bDate = eDate =
                    // "03/12", a leave from "03/12" to "03/12" passes "03/12" <= "03/12" and is
                    // returned.
                    sb.Append("BEGINDATE <= '" + SqlText(eDate) + "' ");
                }
                else
                {
                    // For a longer range the start bound is strict, so a leave that begins exactly
                    // on eDate is left out: with bDate "03/01" and eDate "03/12", a leave
                    // beginning "03/12" fails "03/12" < "03/12".
                    sb.Append("BEGINDATE < '" + SqlText(eDate) + "' ");
                }
                // The end bound is inclusive in both branches, so a leave ending exactly on bDate
                // is still returned.
                sb.Append("AND ENDDATE >= '" + SqlText(bDate) + "'");

                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Where list of Selected DateTime بدون گروه
        /// همه مرخصی روزانه که تاریخ آنها با دوره آمار انتخاب شده همپوشانی داشته باشد را بدون رکوردهای گروه فعلی باز می گرداند
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="pageno"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DataSet Get(string perno, string pageno, string bDate, string eDate, string year)
        {
            // Same overlap test as GetWithOutPageNo, but it also drops every row whose PAGENO
            // equals pageno, so a group's own rows are never matched against themselves.
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + dbWinkart + "..DayMor ");
                // pageno is compared as quoted text against the numeric PAGENO column, so SQL
                // Server converts the text before comparing it.
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlText(perno.Trim()) + "' AND PAGENO != '" + SqlText(pageno) + "' AND ");
                sb.Append("NOT ( BEGINDATE > '" + SqlText(eDate) + "' OR ENDDATE < '" + SqlText(bDate) + "' ) ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// این رویه به منظور گزارش مرخصی های روزانه توسعه داده شده است
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DataSet GetDailyVac(string perno, string bDate, string eDate, string year)
        {
            // Report query: when perno is null, empty or whitespace the WHERE clause holds only
            // the date overlap and rows for every person are returned.
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM " + dbWinkart + "..DayMor ");
                if (!string.IsNullOrWhiteSpace(perno))
                    sb.Append("Where Ltrim(Rtrim(PERNO)) ='" + SqlText(perno.Trim()) + "' AND ");
                else
                    sb.Append("Where ");

                // The leading space keeps the clause valid after both "AND " and "Where ".
                sb.Append(" NOT ( BEGINDATE > '" + SqlText(eDate) + "' OR ENDDATE < '" + SqlText(bDate) + "' ) ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// این رویه به منظور گزارش مرخصی های روزانه معمولی توسعه داده شده است
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DataSet GetDailyOrdinaryVac(string perno, string bDate, string eDate, string year)
        {
            // Like GetDailyVac, but only leave rows whose TYPE matches a MorType row with
            // ISORDINARY = 1 are kept, and only the DayMor columns (d.*) are returned.
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT d.* FROM " + dbWinkart + "..DayMor d ");
                // Although the join is a LEFT OUTER JOIN, the m.ISORDINARY = 1 test in the WHERE
                // clause drops rows whose TYPE has no MorType match, because their ISORDINARY is
                // NULL.
                sb.Append("Left Outer Join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType m on d.TYPE = m.CODE ");
                // A blank perno again widens the query to every person.
                if (!string.IsNullOrWhiteSpace(perno))
                    sb.Append("Where Ltrim(Rtrim(PERNO)) ='" + SqlText(perno.Trim()) + "' AND ");
                else
                    sb.Append("Where ");

                sb.Append(" NOT ( BEGINDATE > '" + SqlText(eDate) + "' OR ENDDATE < '" + SqlText(bDate) + "' ) and m.ISORDINARY = 1");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the person's DayMor rows that sit right at the edges of the range: a row whose
        /// ENDDATE is the last non-holiday calendar day before bDate, or whose BEGINDATE is the
        /// first non-holiday calendar day after eDate. In both cases the calendar comes from the
        /// work group of the PrjRule that covers that boundary date. Rows are returned with the
        /// MorType NAME; null comes back on any failure.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                // Only these five columns are returned, not the full DayMor row; NAME is NULL when
                // TYPE has no MorType match.
                sb.Append("SELECT dm.PAGENO, dm.PERNO, dm.BEGINDATE, dm.ENDDATE, mt.NAME ");
                sb.Append("FROM " + dbWinkart + "..DayMor dm ");
                sb.Append("LEFT OUTER JOIN " + DbName + "..MorType mt ON mt.Code = dm.Type ");
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlText(perno.Trim()) + "' AND ( ");
                // First subquery: among the PrjRule rows for this person whose BEGINDATE to
                // ENDDATE span includes bDate, follow WorkGroup to WorkGrp.CalCode and take the
                // latest CalItem.DBeginDate that is before bDate and has Holiday = 0.
                sb.Append("dm.ENDDATE IN ( SELECT MAX(ci.DBeginDate) FROM " + dbWinkart + "..PrjRule pj ");
                sb.Append("LEFT OUTER JOIN " + DbName + "..WorkGrp wg ON pj.WorkGroup = wg.Code ");
                sb.Append("LEFT OUTER JOIN " + dbWinkart + "..CalItem ci ON wg.CalCode = ci.CalCode ");
                sb.Append("WHERE Ltrim(Rtrim(pj.PERNO)) = '" + SqlText(perno.Trim()) +
                          "' AND pj.BEGINDATE <= '" + SqlText(bDate) + "' AND ");
                sb.Append("pj.ENDDATE >= '" + SqlText(bDate) + "' AND ci.DBeginDate < '" + SqlText(bDate) + "' AND ci.Holiday = 0 ) OR ");
                // Second subquery: the same path for the rule covering eDate, but taking the
                // earliest non-holiday DBeginDate after eDate.
                sb.Append("dm.BeginDate IN ( SELECT MIN(c.DBeginDate) FROM " + dbWinkart + "..PrjRule pr ");
                sb.Append("LEFT OUTER JOIN " + DbName + "..WorkGrp wp ON pr.WorkGroup = wp.Code ");
                sb.Append("LEFT OUTER JOIN " + dbWinkart + "..CalItem c ON wp.CalCode = c.CalCode ");
                sb.Append("WHERE Ltrim(Rtrim(pr.PerNo)) = '" + SqlText(perno.Trim()) + "' AND pr.BeginDate <= '" + SqlText(eDate) +
                          "' AND ");
                sb.Append("pr.EndDate >= '" + SqlText(eDate) + "' AND c.DBeginDate > '" + SqlText(eDate) + "' AND ");
                sb.Append("c.Holiday = 0 ) )");
                // Applied after the parenthesised OR, these two tests drop rows whose BEGINDATE
                // equals DbName.dbo.incDate(bDate) or whose ENDDATE equals
                // DbName.dbo.decDate(eDate), which are functions in the base database.
                sb.Append("And dm.BEGINDATE <> " + DbName + ".dbo.incDate('" + SqlText(bDate) + "') ");
                sb.Append("And dm.ENDDATE <> " + DbName + ".dbo.decDate('" + SqlText(eDate) + "') ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the rows of one person within one group. Delete uses it to capture the row
        /// before removing it.
        /// </summary>
        public static DataSet Get(string perno, string pageno, string year)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + dbWinkart + "..DayMor ");
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlText(perno.Trim()) + "' AND PAGENO = '" + SqlText(pageno) + "' ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every row of a group across all persons. DeleteGroup uses it to snapshot the
        /// rows before the DELETE.
        /// </summary>
        public static DataSet GetByPageNo(string pageno, string year)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * ");
                sb.Append("FROM " + dbWinkart + "..DayMor ");
                sb.Append("WHERE PAGENO = '" + SqlText(pageno) + "' ");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same overlap test as the NOT (...) form, written directly as BEGINDATE &lt;= eDate AND
        /// ENDDATE &gt;= bDate, and limited to TYPE codes that MorType marks as ISORDINARY = 1.
        /// </summary>
        public static DataSet GetByType(string perno, string bDate, string eDate, string year)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sb = new StringBuilder();
                sb.Append("SELECT * FROM " + dbWinkart + "..DayMor ");
                sb.Append("Where Ltrim(Rtrim(PERNO)) = '" + SqlText(perno.Trim()) + "' AND ");
                sb.Append("BEGINDATE <= '" + SqlText(eDate) + "' AND ENDDATE >= '" + SqlText(bDate) + "'  AND ");
                // The subquery form keeps rows only when their TYPE appears in the ordinary code
                // list, so a TYPE missing from MorType is excluded.
                sb.Append("Type In (SELECT Code FROM " + DbName + "..MorType WHERE ISORDINARY = 1)");
                return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts the rows in the year's DayMor that carry pageno, across every person; a result
        /// above 0 means the group number is already in use. Any failure of the scalar call yields
        /// 0.
        /// </summary>
        public static int IsPageInGroup(decimal pageno, string year, string userId)
        {
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            var sb = new StringBuilder();
            sb.Append("SELECT Count(*) ");
            sb.Append("FROM " + dbWinkart + "..DayMor m ");
            // pageno is a decimal and is formatted with ToString(), so no quote doubling is
            // applied to it.
            sb.Append("WHERE PAGENO = '" + pageno.ToString() + "'");

            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// رکوردهای مورد نظر را با شماره گروه و شماره پرسنلی حذف می کند
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="personId"></param>
        /// <param name="year"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool Delete(decimal? pageNo, string personId, string year, string userId)
        {
            try
            {
                string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("DELETE FROM " + dbWinkart + "..DayMor ");
                // Both the column and personId are trimmed, so padding in the Char(10) PERNO does
                // not stop the match.
                sb.Append("Where  Ltrim(Rtrim(PERNO)) = @perno AND PAGENO = @pageno");
                var param = new List<SqlParameter>
                                {
                                    new SqlParameter {ParameterName = "perno", Value = personId.Trim()},
                                    new SqlParameter {ParameterName = "pageno", Value = pageNo}
                                };

                // The old row has to be read before the DELETE runs, because afterwards there is
                // nothing left to log. If Get returns null or no rows, the exception from
                // Tables[0] or Rows[0] is caught and the method returns false before anything is
                // deleted.
                DataTable dt = Get(personId, pageNo.ToString(), year).Tables[0];

                // Only the first matching row is captured, so when several rows share this person
                // and group number, the log keeps one old record even though the DELETE removes
                // them all.
                var oldVac = new Vacation
                {
                    PerNo = personId,
                    PageNo = pageNo,
                    BeginDate = dt.Rows[0]["BEGINDATE"].ToString(),
                    EndDate = dt.Rows[0]["ENDDATE"].ToString(),
                    Descript = dt.Rows[0]["Descript"].ToString(),
                    RecDate = dt.Rows[0]["RECDATE"].ToString(),
                    Type = Convert.ToDecimal(dt.Rows[0]["TYPE"].ToString())
                };

                // The log row is written only after the DELETE reports success.
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), param.ToArray()))
                {
                    var logDbParameters = new LogDbParameters
                                              {
                                                  UserCode = userId,
                                                  ActionDate = Utility.TodayDate()[3].ToString(),
                                                  ActionTime = DateTime.Now.ToString("T"),
                                                  ActionType = 3,
                                                  RecYear = year
                                              };
                    // For a delete the new-value columns are blank and the old-value columns hold
                    // the removed row, the mirror image of what Insert logs.
                    var emptyVac = new Vacation
                                       {
                                           PageNo = null,
                                           PerNo = string.Empty,
                                           BeginDate = string.Empty,
                                           EndDate = string.Empty,
                                           Descript = string.Empty,
                                           RecDate = string.Empty,
                                           Type = 0
                                       };
                    // DbLog swallows its own errors, so the result depends only on the DELETE.
                    DbLog(emptyVac, oldVac, logDbParameters);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // Reached when the DELETE helper reports failure without throwing.
            return false;
        }

        /// <summary>
        /// رکوردها و تمامی آیتم های مروبط به یک گروه را حذف می کند
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="userId"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static bool DeleteGroup(decimal? pageNo, string userId, string year)
        {
            try
            {
                string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sb = new StringBuilder();
                sb.Append("DELETE FROM " + dbWinkart + "..DayMor ");
                // The WHERE clause has no person filter, so every row in the group is removed,
                // whoever it belongs to.
                sb.Append("WHERE PAGENO = @pageno");
                var param = new List<SqlParameter>
                                {
                                    new SqlParameter {ParameterName = "pageno", Value = pageNo}
                                };

                // The snapshot is taken before the DELETE so each removed row can be logged; a
                // null result from GetByPageNo raises NullReferenceException and the method
                // returns false before deleting.
                DataTable dt = GetByPageNo(pageNo.ToString(), year).Tables[0];

                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), param.ToArray()))
                {
                    var logDbParameters = new LogDbParameters
                                              {
                                                  UserCode = userId,
                                                  ActionDate = Utility.TodayDate()[3].ToString(),
                                                  ActionTime = DateTime.Now.ToString("T"),
                                                  ActionType = 3,
                                                  RecYear = year
                                              };
                    // One log row per deleted row, all sharing the same user, date, time and
                    // ActionType 3.
                    foreach (DataRow item in dt.Rows)
                    {
                        var oldVac = new Vacation
                                        {
                                            PerNo = item["PERNO"].ToString(),
                                            PageNo = Convert.ToDecimal(item["PAGENO"].ToString()),
                                            BeginDate = item["BEGINDATE"].ToString(),
                                            EndDate = item["ENDDATE"].ToString(),
                                            Descript = item["Descript"].ToString(),
                                            RecDate = item["RECDATE"].ToString(),
                                            Type = Convert.ToDecimal(item["TYPE"].ToString())
                                        };
                        var emptyVac = new Vacation
                                           {
                                               PageNo = null,
                                               PerNo = string.Empty,
                                               BeginDate = string.Empty,
                                               EndDate = string.Empty,
                                               Descript = string.Empty,
                                               RecDate = string.Empty,
                                               Type = 0
                                           };
                        DbLog(emptyVac, oldVac, logDbParameters);
                    }
                    // Returns true once the DELETE has succeeded and the loop has finished; DbLog
                    // does not report its own failures.
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// ثبت لاگ های جدول مرخصی روزانه
        /// هر زمان که عملیاتی بر روی داده ها اعمال شود
        /// </summary>
        /// <param name="vac"></param>
        /// <param name="oldVac"></param>
        /// <param name="logDbParameters"></param>
        private static void DbLog(Vacation vac, Vacation oldVac, LogDbParameters logDbParameters)
        {
            // Each log row holds the record after the action in the _N columns and the record
            // before it in the plain columns, together with user, date, time, action type and
            // year.
            try
            {
                var sb = new StringBuilder();
                // The log database name is fixed and does not depend on the year, so every year's
                // actions go to the same DayMor_Log table.
                sb.Append("INSERT INTO BRIRARIALog..DayMor_Log ");
                sb.Append("( [PAGENO_N], [PERNO_N], [BEGINDATE_N], [ENDDATE_N], [Descript_N], [RECDATE_N], [TYPE_N],[PAGENO], [PERNO], [BEGINDATE], [ENDDATE], [Descript], [RECDATE], [TYPE] , [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                sb.Append("VALUES (@pageno_N, @perno_N, @beginDate_N, @endDate_N, @descript_N, @recDate_N, @type_N,@pageno, @perno, @beginDate, @endDate, @descript, @recDate, @type,@usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");

                // Insert passes null here; swapping in a blank record gives the old-value columns
                // empty strings, a 0 type and a NULL page number instead of a
                // NullReferenceException.
                if (oldVac == null)
                {
                    oldVac = new Vacation
                                 {
                                     PageNo = null,
                                     PerNo = string.Empty,
                                     BeginDate = string.Empty,
                                     EndDate = string.Empty,
                                     Descript = string.Empty,
                                     RecDate = string.Empty,
                                     Type = 0
                                 };
                }

                //Insert Sql
                var param = new List<SqlParameter>
                                {
                                    new SqlParameter 
                                    {
                                        // PAGENO is the only field sent as DBNull when null; the
                                        // blank records built by Insert and the delete methods
                                        // rely on this, because their PageNo is null.
                                        ParameterName = "pageno_N",
                                        Value = (object)vac.PageNo ?? DBNull.Value,
                                        SqlDbType = SqlDbType.Decimal
                                    },

                                    new SqlParameter 
                                    {
                                        ParameterName = "perno_N",
                                        Value = vac.PerNo,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 10
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "beginDate_N",
                                        Value = vac.BeginDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter {
                                        ParameterName = "endDate_N",
                                        Value = vac.EndDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter {
                                        ParameterName = "descript_N",
                                        Value = vac.Descript,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 10
                                    },

                                    new SqlParameter {
                                        ParameterName = "recDate_N",
                                        Value = vac.RecDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter {
                                        ParameterName = "type_N",
                                        Value = vac.Type
                                    },           

                                    new SqlParameter 
                                    {
                                        ParameterName = "pageno",
                                        Value = (object)oldVac.PageNo ?? DBNull.Value,
                                        SqlDbType = SqlDbType.Decimal
                                    },

                                    new SqlParameter 
                                    {
                                        ParameterName = "perno",
                                        Value = oldVac.PerNo,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 10
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "beginDate",
                                        Value = oldVac.BeginDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter {
                                        ParameterName = "endDate",
                                        Value = oldVac.EndDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter {
                                        ParameterName = "descript",
                                        Value = oldVac.Descript,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 10
                                    },

                                    new SqlParameter {
                                        ParameterName = "recDate",
                                        Value = oldVac.RecDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 5
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "type",
                                        Value = oldVac.Type
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "usercode",
                                        Value = logDbParameters.UserCode,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 3
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "actiondate",
                                        Value = logDbParameters.ActionDate,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 8
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "actiontime",
                                        Value = logDbParameters.ActionTime,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 8
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "actiontype",
                                        Value = logDbParameters.ActionType,
                                        SqlDbType = SqlDbType.Decimal
                                    },

                                    new SqlParameter
                                    {
                                        ParameterName = "recyear",
                                        Value = logDbParameters.RecYear,
                                        SqlDbType = SqlDbType.Char,
                                        Size = 4
                                    },
                                };

                // The success flag is ignored and the empty catch discards any exception, so a
                // failed log write never reaches the callers.
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), param.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts how many distinct page numbers of this person cover the given date across
        /// askAbsence, DayMor and Morkhasi. Unlike the other methods it does not catch exceptions,
        /// so a database error or a non-numeric result reaches the caller.
        /// </summary>
        public static int GetVacationCountForOneDay(string perno, string date)
        {
            // An empty year argument is passed, so the database is whatever
            // CreatedWinkartDbYearName returns for "".
            string dbWinkart = BrirariaDbConnection.CreatedWinkartDbYearName("");

            var sb = new StringBuilder();
            // UNION removes duplicates, so the count is of distinct pageNo values, not of rows:
            // pageNo 7 in both DayMor and Morkhasi for the date counts once.
            sb.Append(" select count(*) as countVacation from ( ");
            // Each branch uses the same inclusive test BeginDate <= date <= EndDate, so leave
            // starting or ending on the date counts.
            sb.Append(" (select pageNo from " + dbWinkart + "..askAbsence where perno ='" + SqlText(perno) + "' and BeginDate <= '" + SqlText(date) + "' and EndDate >= '" + SqlText(date) + "') ");
            sb.Append(" union (select pageNo from " + dbWinkart + "..DayMor where perno = '" + SqlText(perno) + "' and BeginDate <= '" + SqlText(date) + "' and EndDate >= '" + SqlText(date) + "') ");
            sb.Append(" union (select pageNo from " + dbWinkart + "..Morkhasi where perno = '" + SqlText(perno) + "' and BeginDate <=  '" + SqlText(date) + "' and EndDate >=  '" + SqlText(date) + "') ) as result");

            // int.Parse throws on a null or non-numeric result; since the scalar is a COUNT, it
            // normally comes back as digit text.
            return int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString()));
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal: "A'B" becomes
        /// "A''B". A null input stays null, and concatenating it adds nothing to the SQL text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region Totals

        /// <summary>
        /// جمع مرخصی روزانه معمولی به ساعت را جهت نمایش در گزارش آماری باز می گرداند
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="year"></param>
        /// <param name="fromMonth"></param>
        /// <param name="fromDay"></param>
        /// <param name="toMonth"></param>
        /// <param name="toDay"></param>
        /// <returns></returns>
        public static string TotalDailyFromDayCalc(string perno, string year, string fromMonth, string fromDay, string toMonth, string toDay)
        {
            // Sums ordmor from the year's DayWork for one person across a day range, counting only
            // days whose DAILYMORKHASI code is a MorType with ISDAILY = 1 and ISORDINARY = 1, then
            // formats the total for display.
            var sb = new StringBuilder();
            sb.Append("SELECT     SUM(dw.ordmor) AS AmountDay ");
            sb.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..DayWork dw ");
            // INNER JOIN drops DayWork rows whose DAILYMORKHASI has no MorType match, so those
            // days never add to the sum.
            sb.Append("INNER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType AS m ON dw.DAILYMORKHASI = m.CODE ");
            // Month and day are padded to two digits so the "MM/DD" strings compare in calendar
            // order: month "3" and day "7" become "03/07", whereas unpadded "3/7" would sort after
            // "12/01". BETWEEN is inclusive at both ends, and a null argument throws because
            // PadLeft is called on it.
            sb.Append("WHERE (dw.DDATE between '" + SqlText(fromMonth.PadLeft(2, '0')) + "/" + SqlText(fromDay.PadLeft(2, '0')) + "' and '" + SqlText(toMonth.PadLeft(2, '0')) + "/" + SqlText(toDay.PadLeft(2, '0')) + "') AND (ltrim(rtrim(dw.PERNO)) = '" + SqlText(perno.Trim()) + "' ) AND (m.ISDAILY = 1) AND (m.ISORDINARY = 1) ");
            // The scalar sum goes through ConvertMinuteToHour and then ConevertLatinNumberToFarsi,
            // and the resulting string is returned; no exception is caught here.
            return Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour((BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString())
                )));
        }

        #endregion
    }
}
