/*
 * Stores and deletes monthly overtime permissions. Insert refuses a second record for the same
 * person and month. Before inserting, it normalizes the person number, fills in a default
 * description and permitted-time text, and pads the hour part to three digits. It then takes the
 * next page number for the year and calls CheckDuplicateExtraWorkPermission, which reports a
 * conflict when the data layer returns any row for that person and month. Insert and Delete return
 * -1 on success and 20 when the data layer reports failure.
 */
using System;
using System.Web;
using System.Data;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Common;
using ErrorSavePage = WinKartWebService.Infrastructure.Enums.Enums.ErrorSavePage;
using MessageResultNumber = WinKartWebService.Infrastructure.Enums.Enums.MessageResultNumber;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MonthlyOvertime
    {
        /// <summary>
        /// Returns -1 on success, OverTimeRequestCriticalLimit when the person already has a record
        /// for the month in Mah, and 20 when the insert fails. Mah must convert to an int and
        /// Permmited must contain ':'; otherwise the conversion or the split throws, and nothing
        /// here catches it.
        /// </summary>
        public static int Insert(Infrastructure.Entities.Entities.MonthlyOvertime overtime, string year)
        {
            overtime.PerNo = Utility.CreateValidPerson(overtime.PerNo);

            if (string.IsNullOrWhiteSpace(overtime.Descript))
            {
                overtime.Descript = string.Empty;
            }
            if (string.IsNullOrWhiteSpace(overtime.Permmited))
            {
               overtime.Permmited = "000:00";
            }

            // Pads the hours to three digits, e.g. 5:30 becomes 005:30 and 12:30 becomes 012:30.
            // Three or more digits stay as given, and only the first two ':' parts are kept.
            string hour = overtime.Permmited.Split(':')[0];

            if (hour.Length == 1)
                hour = "00" + hour;
            if (hour.Length == 2)
                hour = "0" + hour;

            overtime.Permmited = hour + ":" + overtime.Permmited.Split(':')[1];

            overtime.PageNo = GetPageNumber(year);

            string pageno;

            // An empty page number makes the check cover every record the person has for that
            // month.
            ErrorSavePage checkPermission = CheckDuplicateExtraWorkPermission(overtime.PerNo, string.Empty, Convert.ToInt32(overtime.Mah), out pageno, year);

            if (checkPermission == ErrorSavePage.ExtraWorkPermission)
            {
                return (int)MessageResultNumber.OverTimeRequestCriticalLimit;
            }

            if (Infrastructure.DAL.MonthlyOvertime.Insert(overtime, year))
            {
                return -1;
            }

            return 20;
        }

        /// <summary>
        /// The next page number for the year is the data layer's current value plus one.
        /// </summary>
        public static decimal GetPageNumber(string year)
        {
            return Infrastructure.DAL.MonthlyOvertime.GetNewPageNo(year) + 1;
        }

        public static DataSet Get(string perNo, int month, string year)
        {
            perNo = Utility.CreateValidPerson(perNo);

            return Infrastructure.DAL.MonthlyOvertime.Get(perNo, month, year);
        }

        /// <summary>
        /// With an empty pageno the lookup covers the person and month; otherwise the data layer's
        /// overload also receives pageno. Any returned row is reported as ExtraWorkPermission, with
        /// the first row's PAGENO.
        /// </summary>
        public static ErrorSavePage CheckDuplicateExtraWorkPermission(string perno, string pageno, int periodOrMonth, out string pPageNo, string year)
        {
            perno = Utility.CreateValidPerson(perno);

            DataSet ds;

            if (string.IsNullOrEmpty(pageno))
            {
                ds = Infrastructure.DAL.MonthlyOvertime.Get(perno, periodOrMonth, year);
            }
            else
            {
                ds = Infrastructure.DAL.MonthlyOvertime.Get(perno, pageno, periodOrMonth, year);
            }

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                pPageNo = ds.Tables[0].Rows[0]["PAGENO"].ToString();

                return ErrorSavePage.ExtraWorkPermission;
            }

            pPageNo = string.Empty;
            return ErrorSavePage.Ok;
        }

        /// <summary>
        /// A blank employee id returns ErrorInternalDatabase without touching the data layer.
        /// Otherwise the result is -1 when the data layer deletes, and 20 when it reports failure
        /// or throws.
        /// </summary>
        public static int Delete(int pageNo, string employeeId, string year)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(employeeId))
                {
                    return (int)MessageResultNumber.ErrorInternalDatabase;
                }

                employeeId = Utility.CreateValidPerson(employeeId);

                return (Infrastructure.DAL.MonthlyOvertime.Delete(pageNo, employeeId, year)) ? -1 : 20;
            }
            catch
            {
                return 20;
            }
        }
    }
}
