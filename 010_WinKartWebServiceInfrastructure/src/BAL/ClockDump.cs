/*
 * Loads clock entry and exit records for one person over a date range and maps each result row
 * into a ClockDump entity. GetClockDumpInfo takes the year from the start date and asks the data
 * layer for one page of rows plus a total count. It passes the first table to AddClockDump, which
 * copies the named columns and puts the same total on every item. getKardNo runs its own
 * parameterized query, joining the person table with the rule table, to read a card number whose
 * rule covers today.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.BAL
{
    #region ClockDump
    public class ClockDump
    {
        public List<Entities.Entities.ClockDump> GetClockDumpInfo(string perno, string fromDate, string toDate,
                                                                  Utility.Paging paging)
        {
            try
            {
                // The year is the first four characters of fromDate, so dates must start with the
                // year. A null or shorter string throws here and ends in the null return below.
                var year = fromDate.Substring(0, 4);
                int totalRow;
                DataSet ds = DAL.ClockDmp.GetClockDumpInfo(perno, fromDate, toDate, year, paging,
                                                             out totalRow);
                var clockDmpList = new List<Entities.Entities.ClockDump>();
                // With no dataset, no table or zero rows the caller gets an empty list, not null.
                // Null is kept for failures.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    AddClockDump(ref clockDmpList, ds.Tables[0].AsEnumerable(), totalRow);
                }
                return clockDmpList;
            }
            catch (Exception)
            {
                // Any failure, including a missing column inside AddClockDump, comes back only as
                // null, and the exception detail is dropped.
                return null;
            }
        }

        private string getKardNo(string perno)
        {
            try
            {
                var sql = new global::System.Text.StringBuilder();
                sql.Append("SELECT Person.PERNO,prjrule.KARTNO ");
                sql.Append("FROM " + BrirariaDbConnection.NewConnectionObject.WinKartDBname + "..Person ");
                sql.Append("LEFT OUTER JOIN " + BrirariaDbConnection.CreatedWinkartDbYearName("0") +
                           "..PrjRule prjrule ON prjrule.PERNO = Person.PERNO ");
                // Only rule rows whose begin and end dates enclose today are kept. The person
                // number is compared after trimming both sides.
                sql.Append("WHERE     (ltrim(rtrim(Person.PERNO)) = @perno) AND (prjrule.BEGINDATE <= @today) AND (prjrule.ENDDATE >= @today) ");

                var parms = new global::System.Data.SqlClient.SqlParameter[2];
                parms[0] = new global::System.Data.SqlClient.SqlParameter("@perno", perno.Trim());
                parms[1] = new global::System.Data.SqlClient.SqlParameter("@today", Briraria.WebKart.Domain.BrirariaUtility.TodayDate()[6]);

                DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(sql.ToString(), parms);
                // Takes only the first matching row. When no row matches, the indexer throws and
                // the method returns an empty string.
                return ds.Tables[0].Rows[0]["KARTNO"].ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void AddClockDump(ref List<Entities.Entities.ClockDump> clockDmpList, EnumerableRowCollection<DataRow> rows, int totalRow)
        {
            // Uses the rows directly when they already form a list, and otherwise materializes
            // them once before projecting.
            IList<DataRow> myList = rows as IList<DataRow> ?? rows.ToList();
            // Every column is read by name and converted with ToString, so DBNull values become
            // empty strings. TotalRow repeats the same overall count on each item for paging.
            clockDmpList.AddRange(myList.Select(row => new Entities.Entities.ClockDump
                                                           {
                                                               PerNo = row["perno"].ToString(),
                                                               FirstName = row["FirstName"].ToString(),
                                                               LastName = row["LastName"].ToString(),
                                                               KartNo = row["KartNo"].ToString(),
                                                               DeviceIDEnter = row["DeviceIDEnter"].ToString(),
                                                               DeviceNameEnter = row["DeviceNameEnter"].ToString(),
                                                               ClockTimeEnter = row["ClockTimeEnter"].ToString(),
                                                               ClockDateEnter = row["ClockDateEnter"].ToString(),
                                                               DeviceIDExit = row["DeviceIDExit"].ToString(),
                                                               DeviceNameExit = row["DeviceNameExit"].ToString(),
                                                               ClockTimeExit = row["ClockTimeExit"].ToString(),
                                                               ClockDateExit = row["ClockDateExit"].ToString(),
                                                               TotalRow = totalRow.ToString()
                                                           })
                              );
        }
    }
    #endregion
}
