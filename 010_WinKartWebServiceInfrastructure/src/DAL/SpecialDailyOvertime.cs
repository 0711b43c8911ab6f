/*
 * Adds, finds and deletes DSExtDef rows in the database named for the year, each holding a page
 * number, employee number, date, description, kind and amount. Insert and Delete send their values
 * as SqlParameters, while Get builds its filter as text. GetNewPageNo reads the highest page
 * number in use. Failures come back as false, 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace WinKartWebService.Infrastructure.DAL
{
    public class SpecialDailyOvertime
    {
        /// <summary>
        /// The kind comes from the argument rather than the entity, so the caller decides which
        /// kind the row is stored under. Returns the wrapper's success flag, or false on any
        /// exception.
        /// </summary>
        public static bool Insert(Entities.Entities.SpecialDailyOvertime specialDailyOvertime,int kind, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Insert Into  " + reportDbNamew + "..DSExtDef ");
                sqlCommand.Append("([PAGENO], [PERNO], [DDATE], [Descript], [KIND], [AMOUNT]) ");
                sqlCommand.Append("VALUES (@pageno, @perno, @date, @descript, @kind, @amount)");

                var sqlParameter = new List<SqlParameter>
                    {
                        new SqlParameter { ParameterName = "pageno", Value = specialDailyOvertime.PageNo },
                        new SqlParameter { ParameterName = "perno", Value = specialDailyOvertime.PerNo },
                        new SqlParameter { ParameterName = "date", Value = specialDailyOvertime.Date },
                        new SqlParameter { ParameterName = "descript", Value = specialDailyOvertime.Descript},
                        new SqlParameter { ParameterName = "kind", Value = kind},
                        new SqlParameter { ParameterName = "amount", Value = specialDailyOvertime.Amount },
                    };

                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sqlCommand.ToString(), sqlParameter.ToArray());
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the highest PAGENO in DSExtDef as it stands. An empty table or any failure gives
        /// 0, as in ServLate.GetNewPageNo.
        /// </summary>
        public static int GetNewPageNo(string year)
        {
            var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT Max(PAGENO) ");
            sqlCommand.Append("FROM " + reportDbNamew + "..DSExtDef");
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
        /// Always filters by kind. It filters by trimmed employee number only when perno has
        /// non-whitespace text, so a blank perno returns every employee's rows for that kind and
        /// date.
        /// </summary>
        public static DataSet Get(string perno,string date,int kind,string year)
        {
            var sqlCommand = new StringBuilder();
            var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            sqlCommand.Append("SELECT * FROM " + reportDbNamew + "..DSExtDef Where Kind =" + kind + " ");
            if (!string.IsNullOrWhiteSpace(perno))
            {
                sqlCommand.Append(" AND Ltrim(Rtrim(PERNO)) ='" + EscapeSql(perno.Trim()) + "' ");
            }
            // NOT (DDate > date OR DDate < date) keeps only rows whose DDate equals date exactly.
            sqlCommand.Append(" AND NOT ((DDate > '" + EscapeSql(date) + "') OR (DDate < '" + EscapeSql(date) + "' ))");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes rows matching both employee number and page number. PERNO is compared with
        /// employeeId as given, without the trimming Get applies. Returns the wrapper's success
        /// flag, or false on any exception.
        /// </summary>
        public static bool Delete(int pageNo,string employeeId, string year)
        {
            try
            {
                const string deleteSql = "DELETE FROM {0}..DSExtDef WHERE PERNO = @perno AND PAGENO = @pageno";
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);

                var sqlCommand = new StringBuilder();
                sqlCommand.Append(string.Format(deleteSql, reportDbNamew));

                var sqlParameter = new List<SqlParameter>
                    {
                        new SqlParameter{ParameterName = "perno",Value = employeeId},
                        new SqlParameter{ParameterName = "pageno",Value = pageNo}
                    };


                return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sqlCommand.ToString(), sqlParameter.ToArray());

            }
            catch { return false; }

        }

        /// <summary>
        /// Doubles single quotes for the text filter built in Get; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
