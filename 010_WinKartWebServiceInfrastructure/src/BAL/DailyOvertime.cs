/*
 * Validates, checks for overlap, saves, reads and deletes daily overtime permissions for a person
 * in a given year database, returning numeric result codes. Insert normalizes the incoming entity,
 * rejects bad date and time orderings and assigns the next page number. It then calls
 * CheckDuplicateExtraWorkPermission before handing the record to the data layer. The overlap check
 * widens the search window by a day on each side and compares each stored record, day by day, with
 * each day of the new one. An interval whose end time comes before its begin time is treated as
 * running past midnight. Results use -1 for success and positive codes for errors.
 */
using System;
using System.Data;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.Enums;

namespace WinKartWebService.Infrastructure.BAL
{
    public class DailyOvertime
    {
        /// <summary>
        /// These constants are result codes returned to callers. Insert and Delete also return the
        /// literal 20 for a failed save or delete, 21 for an overlapping permission, and -1 for
        /// success.
        /// </summary>
        private const int ErrorBeginDateEnd = 2;
        private const int ErrorTimesConflict = 4;
        private const int ErrorTimesEqual = 5;
        private const int ErrorValidationSimple = 17;

        public static int Insert(Entities.Entities.DailyOvertime overtime, string year)
        {
            overtime.PerNo = Utility.CreateValidPerson(overtime.PerNo, false);
            overtime.BeginDate = Utility.ReturnMdValidDate(overtime.BeginDate);
            overtime.EndDate = Utility.ReturnMdValidDate(overtime.EndDate);
            overtime.BeginTime = Utility.ReturnValidTime(overtime.BeginTime);
            overtime.EndTime = Utility.ReturnValidTime(overtime.EndTime);

            if (string.IsNullOrWhiteSpace(overtime.Descript))
            {
                overtime.Descript = string.Empty;
            }

            // An end date before the begin date is rejected only when the two dates are less than
            // 300 days apart. A larger gap passes this check.
            if (Utility.LessThan(overtime.EndDate.Trim(), overtime.BeginDate.Trim()) &&
                Math.Abs(Utility.DateToDay(overtime.EndDate.Trim()) - Utility.DateToDay(overtime.BeginDate.Trim())) < 300)
            {
                return ErrorBeginDateEnd;
            }
            
            #region ExtraWorkPermission Times Check

            // Hours are read from the first two characters and minutes from index 3 on, so 08:30
            // gives 8 and 30. The three checks below apply only when begin and end fall on the
            // same date.
            var hb = Convert.ToInt32(overtime.BeginTime.Substring(0, 2));
            var mb = Convert.ToInt32(overtime.BeginTime.Substring(3));
            var he = Convert.ToInt32(overtime.EndTime.Substring(0, 2));
            var me = Convert.ToInt32(overtime.EndTime.Substring(3));
            if (overtime.BeginDate == overtime.EndDate && hb > he)
            {
                return ErrorTimesConflict;
            }
            if (overtime.BeginDate == overtime.EndDate && hb == he && mb == me)
            {
                return ErrorTimesEqual;
            }
            if (overtime.BeginDate == overtime.EndDate && hb == he && mb > me)
            {
                return ErrorTimesConflict;
            }

            #endregion

            // The page number is assigned before the overlap check, as the data layer's latest
            // page number plus one, so 41 becomes 42.
            overtime.PageNo = GetPageNumber(year);

            string pPageNo;
            // An empty page number makes the check compare against all of this person's records in
            // the window.
            var result = CheckDuplicateExtraWorkPermission(overtime.PerNo, string.Empty,
                                                           overtime.BeginDate,
                                                           overtime.BeginTime,
                                                           overtime.EndDate,
                                                           overtime.EndTime,
                                                           out pPageNo, year);

            if (result == Enums.Enums.ErrorSavePage.ExtraWorkPermission)
            {
                return 21;
            }

            // Exceptions from normalization, time parsing or the data layer are not caught here
            // and reach the caller.
            return DAL.DailyOvertime.Insert(overtime, year) ? -1 : 20;
        }

        public static decimal GetPageNumber(string year)
        {
            var page = (decimal)(DAL.DailyOvertime.GetNewPageNo(year) + 1);
            return page;
        }

        public static Enums.Enums.ErrorSavePage CheckDuplicateExtraWorkPermission(string perno, string pageno,
                                                                               string beginDate, string beginTime,
                                                                               string endDate, string endTime,
                                                                               out string pPageNo, string year)
        {
            perno = Utility.CreateValidPerson(perno, false);
            var endDate2 = endDate;
            var minDate = beginTime;
            // When the end time is not after the begin time, the permission crosses midnight, so
            // the search window is extended one day past the end date.
            if (Utility.LessThanOREqual(endTime, minDate))
                endDate2 = Utility.DayToDate(Utility.DateToDay(endDate2) + 1);

            // The window also starts a day early, so records that began the previous evening and
            // run into beginDate are fetched.
            var beginDate2 = Utility.DayToDate(Utility.DateToDay(beginDate) - 1);

            DataSet ds;

            // Without a page number the first overload is used. With one, the page number is
            // passed to the data layer as an extra argument.
            if (string.IsNullOrEmpty(pageno))
                ds = DAL.DailyOvertime.Get(perno, beginDate2, endDate2, year);

            else
                ds = DAL.DailyOvertime.Get(perno, pageno, beginDate2, endDate2, year);

            if (ds != null && ds.Tables.Count > 0)
            {
                for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string beginDate3 = ds.Tables[0].Rows[i]["BeginDate"].ToString();
                    string endDate3 = ds.Tables[0].Rows[i]["EndDate"].ToString();
                    string beginTime3 = ds.Tables[0].Rows[i]["BeginTime"].ToString();
                    string endTime3 = ds.Tables[0].Rows[i]["EndTime"].ToString();
                    string beginDate4 = beginDate;
                    string endDate4 = endDate;
                    string beginTime4 = beginTime;
                    string endTime4 = endTime;

                    for (int day2 = Utility.DateToDay(beginDate3); day2 <= Utility.DateToDay(endDate3); day2++)
                    {
                        for (int day4 = Utility.DateToDay(beginDate4); day4 <= Utility.DateToDay(endDate4); day4++)
                        {
                            string bd2 = Utility.DayToDate(day2);
                            string ed2 = Utility.DayToDate(day2);
                            // A stored row whose end time is before its begin time ends on the
                            // next day. For example, 20:00 to 02:00 on day D ends on D+1.
                            if (Utility.LessThan(endTime3, beginTime3)) ed2 = Utility.DayToDate(day2 + 1);
                            // Leaves the inner loop once this day's interval would end past the
                            // record's end date.
                            if (Utility.LessThan(endDate3, ed2)) break;

                            string bd4 = Utility.DayToDate(day4);
                            string ed4 = Utility.DayToDate(day4);
                            if (Utility.LessThan(endTime4, beginTime4)) ed4 = Utility.DayToDate(day4 + 1);
                            if (Utility.LessThan(endDate4, ed4)) break;

                            string time4 = ed4 + endTime4;
                            string time2 = bd4 + beginTime4;
                            string time32 = bd2 + beginTime3;
                            string time34 = ed2 + endTime3;
                            // Two intervals overlap unless one ends strictly before the other
                            // begins, so touching end points count as a conflict. Example: a
                            // stored 20:00 to 02:00 on D ends at D+1 02:00, and a new 01:00 to
                            // 03:00 is on D+1. The new end is not before D 20:00, and D+1 02:00 is
                            // not before D+1 01:00, so the two conflict.
                            if (!Utility.LessThan(time4, time32) && !Utility.LessThan(time34, time2))
                            {
                                // The page number of the first conflicting row is returned, and
                                // the search stops there.
                                pPageNo = ds.Tables[0].Rows[i]["PAGENO"].ToString();
                                return Enums.Enums.ErrorSavePage.ExtraWorkPermission;
                            }
                        }
                    }
                }
            }

            // A null dataset, no table or no overlapping row all count as Ok, with an empty page
            // number.
            pPageNo = string.Empty;
            return Enums.Enums.ErrorSavePage.Ok;
        }

        public static DataSet Get(string perno, string beginDate, string endDate, string year)
        {
            try
            {
                // Inputs are normalized as in Insert, and any exception yields null.
                perno = Utility.CreateValidPerson(perno, false);
                beginDate = Utility.ReturnMdValidDate(beginDate);
                endDate = Utility.ReturnMdValidDate(endDate);
                return DAL.DailyOvertime.Get(perno, beginDate, endDate, year);
            }
            catch
            {
                return null;
            }
        }

        public static int GetExtraCountForOneDay(string perno, string date)
        {
            // Passes perno and date through unchanged, unlike the other methods, which normalize
            // them first.
            return DAL.DailyOvertime.GetExtraCountForOneDay(perno, date);
        }

        public static int Delete(int pageNo, string employeeId, string year)
        {
            try
            {
                // A blank employee id is rejected with the simple validation code before any
                // normalization or data access. Any later exception becomes 20.
                if (string.IsNullOrWhiteSpace(employeeId)) return ErrorValidationSimple;
                employeeId = Utility.CreateValidPerson(employeeId, false);

                return DAL.DailyOvertime.Delete(pageNo, employeeId, year) ? -1 : 20;
            }
            catch
            {
                return 20;
            }
        }
    }
}
