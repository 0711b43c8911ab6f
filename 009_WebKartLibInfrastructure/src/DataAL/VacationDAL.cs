/*
 * Turns web-form input into Vacation domain objects and forwards requests, approvals, lists and
 * remaining-leave queries to static Vacation, WebSetting, PeriodWork and MonthWork calls.
 * RegisterVacation and UpdateVacation fill a Vacation field by field, blanking times for daily
 * leave and cutting month and day out of the full dates. Those two return a message string even on
 * failure, while the other wrappers mostly pass results and exceptions straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Properties;

namespace WebKartLib.Infrastructure.DataAL
{
    public class VacationDAL
    {
        private readonly BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();

        /// <summary>
        /// Daily leave clears both times and sets IsDaily "1"; hourly leave keeps the given times
        /// with IsDaily "0". New requests start with Status 0 and IsTransfer "0". The string from
        /// Vacation.AddVacation is returned as is.
        /// </summary>
        public string RegisterVacation(string beginDate, string endDate, string beginTime, string endTime, string personnelNo, string description, int vacationType, bool isDailyVacation, string year)
        {
            try
            {
                var vacation = new Vacation();
                if (isDailyVacation)
                {
                    vacation.IsDaily = "1";
                    vacation.EndTime = string.Empty;
                    vacation.BeginTime = string.Empty;
                }
                else
                {
                    vacation.IsDaily = "0";
                    vacation.EndTime = endTime;
                    vacation.BeginTime = beginTime;
                }

                vacation.RealBegiDate = beginDate;
                vacation.RealEndDate = endDate;
                // Keeps five characters from index 5: "1402/03/15" gives "03/15", while the full
                // date stays in RealBegiDate. A date shorter than 10 characters throws and lands
                // in the catch.
                vacation.BeginDate = beginDate.Substring(5, 5);
                vacation.Description = description;
                vacation.EndDate = endDate.Substring(5, 5);
                vacation.VacationType = vacationType.ToString();
                vacation.Perno = personnelNo;

                // RequestDate and LastChangeDate come from different elements, 6 and 3, of
                // TodayDate().
                vacation.RequestDate = _brirariaUtility.TodayDate()[6].ToString();
                vacation.Status = 0;
                vacation.IsTransfer = "0";
                vacation.LastChangeDate = _brirariaUtility.TodayDate()[3].ToString();

                return Vacation.AddVacation(vacation, year, new BrirariaResourceManagerBLL());
            }
            catch (Exception ex)
            {
                // Any exception becomes the Between resource text, a colon and the exception
                // message, so callers always receive a string.
                return String.Format("{0} : {1}", BrirariaResourceManager.Between, ex.Message);
            }
        }

        /// <summary>
        /// Sets Pageno to pick the row and builds the same fields as RegisterVacation, but leaves
        /// RequestDate, Status and IsTransfer unset.
        /// </summary>
        public string UpdateVacation(string beginDate, string endDate, string beginTime, string endTime,
           string personnelNo, string description, int vacationType, string pageNo, bool isDailyVacation, string year)
        {
            try
            {
                var vacation = new Vacation();
                vacation.Pageno = pageNo;
                if (isDailyVacation)
                {
                    vacation.IsDaily = "1";
                    vacation.EndTime = string.Empty;
                    vacation.BeginTime = string.Empty;
                }
                else
                {
                    vacation.IsDaily = "0";
                    vacation.EndTime = endTime;
                    vacation.BeginTime = beginTime;
                }

                vacation.BeginDate = beginDate.Substring(5, 5);
                vacation.Description = description;
                vacation.EndDate = endDate.Substring(5, 5);
                vacation.VacationType = vacationType.ToString();
                // Only the object's Perno gets ConevertFarsiNumberToLatin; the unconverted
                // personnelNo is passed separately to Vacation.UpdateVacation.
                vacation.Perno = _brirariaUtility.ConevertFarsiNumberToLatin( personnelNo);
                vacation.LastChangeDate = _brirariaUtility.TodayDate()[3].ToString();
                vacation.RealBegiDate = beginDate;
                vacation.RealEndDate = endDate;

                return Vacation.UpdateVacation(vacation, year, personnelNo, new BrirariaResourceManagerBLL());
            }
            catch
            {
                // Unlike RegisterVacation, the exception message is dropped and only the error
                // resource text is returned.
                return BrirariaResourceManager.error;
            }
        }

        public bool IsDailyVacation(int vacationType)
        {
            return Vacation.IsDailyVacation(vacationType);
        }

        public bool IsOrdinaryVacation(int vacationType)
        {
            return Vacation.IsOrdinaryVacation(vacationType);
        }
        /// <summary>
        /// The date parameter and beginDate are passed in the first two date
        /// positions.
        /// </summary>
        public bool HourlyVacationsOverflowed(string perNo, string date, string beginDate, string beginTime, string endDate, string endTime, string pageNo = null)
        {
            // Every string argument but pageNo is trimmed, so a null one throws
            // NullReferenceException; pageNo passes unchanged and defaults to null.
            return Vacation.HourlyVacationsOverflowed(perNo, date.Trim(), beginDate.Trim(), beginTime.Trim(), endDate.Trim(), endTime.Trim(), pageNo);
        }

        public DataSet GetWebVacationTypeList()
        {
            return Vacation.WebVacationTypeList();
        }

        public ArrayList VacationRemain(string iDate, string perno, string year, bool forShow)
        {
            return Vacation.RemainMorakhasiUntilNow(iDate, perno, year, forShow);
        }

        public bool DisableShowingMorLeft()
        {
            // True only when the setting is exactly "1".
            return WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1");
        }

        public DataSet GetVacationDetailForPerson(string pageNo, string year, string dbkind, string pernoP)
        {
            return Vacation.VacationDetailForPerson(pageNo, year, dbkind, null, pernoP, true);
        }

        public DataTable PersonVacationList(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression, bool isPaging)
        {
            int totalPagesCount = 0;
            // Zeros go to the paging parameters and the out page count is discarded.
            return Vacation.PersonVacationListWithPaging(perno, beginDate, endDate, status, sortType, sortExpression, 0, 0, out totalPagesCount, isPaging);
        }

        public DataSet PersonVacationList(string perno, string beginDate, string endDate, string status, string endTime, bool maxLimit)
        {
            return Vacation.PersonVacationList(perno, beginDate, endDate, status, endTime, maxLimit);
        }

        public DataTable GetVacationListForAdmins(string adminPerno, string beginDate, string endDate, string status,
            string section, bool editedByMe, bool onlyCanApprove, bool isPaging)
        {
            int totalPagesCount = 0;
            // Sort is fixed at BEGINDATE descending, and the page count is discarded.
            return Vacation.VacationListForAdmins(beginDate, endDate, status, section, adminPerno, editedByMe,
                onlyCanApprove, "DESC", "BEGINDATE", 0, 0, out totalPagesCount, isPaging, true);
        }

        public bool DeleteVacation(string pageNo, string year)
        {
            try
            {
                // Any exception from Vacation.DeleteVacation gives false.
                return Vacation.DeleteVacation(pageNo, year);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null)
        {
            return Vacation.GetApproveDegree(pagePerno, section, pageType, status, adminPerNo);
        }

        public string ApproveVacation(string pageNo, string approveBy, string year, string reaonOfAdmin, string status, IResource myResource)
        {
            // The argument order differs from this method's own: status goes second and approveBy
            // fourth, after year.
            return Vacation.ApproveVacation(pageNo, status, year, approveBy, reaonOfAdmin, myResource, "");
        }

        public bool ReturnVacation(string pageNo, string year, string returnBy, string reasonOfAdmin)
        {
            return Vacation.ReturnVacation(pageNo, year, returnBy, reasonOfAdmin);
        }

        public bool RejectVacation(string pageNo, string year, string rejectBy, string reasonOfAdmin)
        {
            return Vacation.RejectVacation(pageNo, year, rejectBy, reasonOfAdmin);
        }

        internal int CountVacationListForAdmins(string adminPerno)
        {
            return Vacation.CountVacationListForAdmins(adminPerno);
        }

        internal DataSet GetTotalVacationRemainDetail(string perno, string period, string year)
        {
            // int.Parse throws FormatException for a non-numeric period, and year goes before
            // period in the call.
            return Vacation.TotalVacationRemainDataSet(year, int.Parse(period), perno);
        }

        internal Dictionary<string, string> GetVacationRemainDetail(string perno, string period, string year)
        {
            return Vacation.TotalVacationRemain(year, int.Parse(period), true, perno);
        }

        /// <summary>
        /// isPeriod picks PeriodWork.RizMorakhasi; otherwise MonthWork.RizMorakhasi gets the same
        /// arguments.
        /// </summary>
        internal DataSet GetPeriodVacationDetail(string perno, string period, string year, bool isPeriod)
        {
            if (isPeriod)
                return PeriodWork.RizMorakhasi(perno, year, period);
            return MonthWork.RizMorakhasi(perno, year, period);
        }
    }
}
