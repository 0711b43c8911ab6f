/*
 * Reads, adds and audits ServLate records, each linking an employee number to begin and end dates
 * and times, stored in the database chosen by the year argument. The two Get overloads find
 * records overlapping a requested period, one by date alone and one by date plus time. Insert
 * writes a record through parameters and, when the write reports success, calls DbLog to copy the
 * new values into BRIRARIALog..ServLate_Log alongside blank old values. GetNewPageNo reads the
 * highest PAGENO in use. Failures mostly come back as null, false or 0 rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.DAL
{
    public class ServLate
    {
        /// <summary>
        /// Returns every ServLate row for the employee whose date span touches or overlaps
        /// bDate..eDate, with both ends included. NOT (BEGINDATE &gt; eDate OR ENDDATE &lt; bDate)
        /// keeps a row unless it starts after the range or ends before it, so a row ending exactly
        /// on bDate is kept. The year database name is resolved before the try, so an exception
        /// from it reaches the caller.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            try
            {
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("SELECT * FROM " + reportDbNamew + "..ServLate ");
                // PERNO is trimmed in SQL and perno in C#, so padded values on either side still
                // match. perno.Trim() runs inside the try, so a null perno falls into the bare
                // catch and the method returns null.
                sqlCommand.Append("Where Ltrim(Rtrim(PERNO)) ='" + EscapeSql(perno.Trim()) + "' AND ");               
                sqlCommand.Append(" NOT ( BEGINDATE > '" + EscapeSql(eDate) + "' OR ENDDATE < '" + EscapeSql(bDate) + "' ) ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }

        }

       // ReSharper disable IdentifierTypo
        public static DataSet Get(string perno, string bDate,string bTime, string eDate,string eTime, string year)
        //  ReSharper restore IdentifierTypo
        {
            // This overload joins each date and its time with no separator and compares the
            // results with BEGINDATE + BEGINTIME and ENDDATE + ENDTIME. The bounds are strict: a
            // row ending exactly at the requested begin, or starting exactly at the requested end,
            // is excluded, so back-to-back periods do not count as overlapping. Only SqlException
            // is caught, so other exceptions, such as the one from calling Trim on a null perno,
            // reach the caller.
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                var beginAllTime = string.Format(@"{0}{1}", bDate, bTime);
                var endAllTime =string.Format(@"{0}{1}", eDate, eTime);
                
                sqlCommand.Append("SELECT * FROM " + reportDbNamew + "..ServLate ");
                sqlCommand.Append("Where Ltrim(Rtrim(PERNO)) = '" + EscapeSql(perno.Trim()) + "' AND ");
                sqlCommand.Append("NOT ( BEGINDATE + BEGINTIME >= '" + EscapeSql(endAllTime) + "' OR ");
                sqlCommand.Append("ENDDATE + ENDTIME <= '" + EscapeSql(beginAllTime) + "' )");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch (SqlException)
            {
                return null;
            }

        }

        /// <summary>
        /// Writes one ServLate row with every value sent as a SqlParameter. ShiftType and
        /// Indecisive are nullable: they go as DBNull when null, typed Decimal and TinyInt. Returns
        /// true only when the insert reports success. The audit write after it cannot turn that
        /// into false, because DbLog swallows its own exceptions. Any exception before then,
        /// including from resolving the year database, returns false.
        /// </summary>
        public static bool Insert(Entities.Entities.ServLate servLate,string year,string userId)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("INSERT INTO " + reportDbNamew + "..ServLate ");
                sqlCommand.Append("( [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE]" +
                                  ", [ENDTIME], [Descript], [RECDATE], [SHIFTTYPE], [INDECISIVE]) ");
                sqlCommand.Append("VALUES (@pageno, @perno, @beginDate, @beginTime, @endDate" +
                                  ", @endTime, @descript, @recDate, @shiftType, @Indecisive)");

                var sqlParameter = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = servLate.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = servLate.PerNo },
                        new SqlParameter { ParameterName = "beginDate", Value = servLate.BeginDate },
                        new SqlParameter { ParameterName = "beginTime", Value = servLate.BeginTime },
                        new SqlParameter { ParameterName = "endDate", Value = servLate.EndDate },
                        new SqlParameter { ParameterName = "endTime", Value = servLate.EndTime },
                        new SqlParameter { ParameterName = "descript", Value = servLate.Descript },
                        new SqlParameter { ParameterName = "recDate", Value = servLate.RecDate },
                        new SqlParameter { ParameterName = "shiftType", SqlDbType = SqlDbType.Decimal, Value = servLate.ShiftType ?? (object)DBNull.Value },
                        new SqlParameter { ParameterName = "Indecisive", SqlDbType = SqlDbType.TinyInt, Value = servLate.Indecisive ?? (object)DBNull.Value },
                    };
                if (BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sqlCommand.ToString(), sqlParameter.ToArray()))
                {
                    // The action date is element 3 of the array from Utility.TodayDate(). The
                    // action time comes from the local clock in the current culture's long-time
                    // ("T") pattern.
                    var date = Infrastructure.Common.Utility.TodayDate()[3];
                    var logDbParameters = new LogDbParameters
                        {
                            UserCode = userId,
                            ActionDate = date.ToString(),
                            ActionTime = DateTime.Now.ToString("T"),
                            ActionType = 1,
                            RecYear = year,
                        };

                    // Passing null as the old record makes DbLog log these values against blank
                    // old ones, with ActionType 1.
                    DbLog(servLate, null, logDbParameters);
                    return true;
                }
            }
            catch
            { return false; }
            // Reached when the insert call returns false without throwing.
            return false;
        }
        /// <summary>
        /// Returns the highest PAGENO in the year's ServLate table as it stands; nothing here adds
        /// to it. On an empty table MAX yields NULL: converting a null reference gives 0, and
        /// converting DBNull throws and is caught as 0, so either way the result is 0. Any other
        /// failure also gives 0.
        /// </summary>
        public static int GetNewPageNo(string year)
        {
            var reportDbNamew =BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT Max(PAGENO) ");
            sqlCommand.Append("FROM " + reportDbNamew + "..ServLate");
            try
            {
                return Convert.ToInt32(BrirariaDbConnection.BrirariaExecuteScalar(sqlCommand.ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes one audit row to BRIRARIALog..ServLate_Log. The new values go in the _N columns,
        /// the old values in the plain ones, followed by user code, action date, time, type and
        /// year. The log database name is fixed rather than derived from year, which is stored only
        /// in RecYear. Every exception is swallowed, so logging never changes what the caller
        /// returns.
        /// </summary>
        private static void DbLog(Entities.Entities.ServLate delay,Entities.Entities.ServLate oldDelay,LogDbParameters logDbParameters)
        {
            try
            {
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("INSERT INTO BRIRARIALog..ServLate_Log ");
                sqlCommand.Append("( [PAGENO_N], [PERNO_N], [BEGINDATE_N], [BEGINTIME_N], [ENDDATE_N], [ENDTIME_N], [RECDATE_N], [SHIFTTYPE_N], [Descript_N]" +
                                  ", [PAGENO], [PERNO], [BEGINDATE], [BEGINTIME], [ENDDATE], [ENDTIME], [RECDATE], [SHIFTTYPE], [Descript]" +
                                  ", [UserCode] ,[ActionDate] ,[ActionTime] ,[ActionType] ,[RecYear]) ");
                sqlCommand.Append("VALUES (@pageno_N, @perno_N, @beginDate_N, @beginTime_N, @endDate_N, @endTime_N, @recDate_N, @shiftType_N, @descript_N" +
                                  " , @pageno, @perno, @beginDate, @beginTime, @endDate, @endTime, @recDate, @shiftType, @descript" +
                                  ", @usercode ,@actiondate ,@actiontime ,@actiontype ,@recyear)");

                // Without a previous record, the old-value columns receive empty strings and NULL
                // page and shift numbers.
                oldDelay = oldDelay ?? new Entities.Entities.ServLate
                                    {
                                        PageNo = null,
                                        PerNo = string.Empty,
                                        BeginDate = string.Empty,
                                        BeginTime = string.Empty,
                                        EndDate = string.Empty,
                                        EndTime = string.Empty,
                                        Descript = string.Empty,
                                        RecDate = string.Empty,
                                        ShiftType = null
                                    };

                // Each Char parameter declares its size: 10 for the employee number, 5 for dates
                // and times, 230 for the description, 3 for the user code, 8 for action date and
                // time and 4 for the year. The nullable page and shift numbers are sent as DBNull
                // when absent.
                var sqlParameter = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno_N", Value = delay.PageNo ?? (object)DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "perno_N", Value = delay.PerNo,SqlDbType=SqlDbType.Char,Size=10 },
                        new SqlParameter { ParameterName = "beginDate_N", Value = delay.BeginDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "beginTime_N", Value = delay.BeginTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endDate_N", Value = delay.EndDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endTime_N", Value = delay.EndTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "descript_N", Value = delay.Descript, SqlDbType = SqlDbType.Char, Size = 230 },
                        new SqlParameter { ParameterName = "recDate_N", Value = delay.RecDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "shiftType_N", Value = delay.ShiftType ?? (object)DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "pageno", Value = oldDelay.PageNo ?? (object)DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "perno", Value = oldDelay.PerNo, SqlDbType = SqlDbType.Char, Size = 10 },
                        new SqlParameter { ParameterName = "beginDate", Value = oldDelay.BeginDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "beginTime", Value = oldDelay.BeginTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endDate", Value = oldDelay.EndDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "endTime", Value = oldDelay.EndTime, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "descript", Value = oldDelay.Descript, SqlDbType = SqlDbType.Char, Size = 230 },
                        new SqlParameter { ParameterName = "recDate", Value = oldDelay.RecDate, SqlDbType = SqlDbType.Char, Size = 5 },
                        new SqlParameter { ParameterName = "shiftType", Value = oldDelay.ShiftType ?? (object)DBNull.Value, SqlDbType = SqlDbType.Decimal },
                        new SqlParameter { ParameterName = "usercode", SqlDbType=SqlDbType.Char,Size=3, Value = logDbParameters.UserCode },
                        new SqlParameter { ParameterName = "actiondate",SqlDbType=SqlDbType.Char,Size=8, Value = logDbParameters.ActionDate },
                        new SqlParameter { ParameterName = "actiontime",SqlDbType=SqlDbType.Char,Size=8, Value = logDbParameters.ActionTime},
                        new SqlParameter { ParameterName = "actiontype",SqlDbType=SqlDbType.Decimal, Value = logDbParameters.ActionType },
                        new SqlParameter { ParameterName = "recyear", SqlDbType=SqlDbType.Char,Size=4,Value = logDbParameters.RecYear },
                    };
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sqlCommand.ToString(), sqlParameter.ToArray());
            }
            catch
            {
            }

        }

        /// <summary>
        /// Doubles single quotes for the values the Get queries place inside quoted literals; null
        /// stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
