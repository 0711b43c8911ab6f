/*
 * Exposes time-and-attendance operations (clock-in/out records, work details, hourly and daily
 * vacations and missions, overtime permits, period dates, login) as ASMX SOAP web methods. Each
 * method checks its arguments, normalizes date strings through Utility, creates or calls a BAL or
 * DAL helper, and returns that result directly. No state is shared between calls, so methods can
 * be called in any order. Exceptions never reach the SOAP client: every method catches them and
 * returns a sentinel instead (null, 0, -1, "0", false or a ReturnedState code). The aliases below
 * bind names such as IoInfo and DailyOvertime to the BAL classes, because the static import of
 * Entities brings in nested entity types with the same names; entity versions are therefore
 * written fully qualified.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Services;
using WinKartWebService.Infrastructure.BAL;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.DAL;
using System.Text.RegularExpressions;
using WinKartWebService.Infrastructure.Entities.LogicGenerics;
using IoInfo = WinKartWebService.Infrastructure.BAL.IoInfo;
using OperationDetails = WinKartWebService.Infrastructure.BAL.OperationDetails;
using DailyOvertime = WinKartWebService.Infrastructure.BAL.DailyOvertime;
using MonthlyOvertime = WinKartWebService.Infrastructure.BAL.MonthlyOvertime;
using SpecialDailyOvertime = WinKartWebService.Infrastructure.BAL.SpecialDailyOvertime;
using SpecialMonthlyOvertime = WinKartWebService.Infrastructure.BAL.SpecialMonthlyOvertime;
using ClockDump = WinKartWebService.Infrastructure.BAL.ClockDump;
using TimmingVacation = WinKartWebService.Infrastructure.BAL.TimmingVacation;
using DailyVacation = WinKartWebService.Infrastructure.BAL.DailyVacation;
using TimmingMission = WinKartWebService.Infrastructure.BAL.TimmingMission;
using DailyMission = WinKartWebService.Infrastructure.BAL.DailyMission;
using PrdWork = WinKartWebService.Infrastructure.BAL.PrdWork;
using CollectedOperationDetails = WinKartWebService.Infrastructure.Entities.Entities.CollectedOperationDetails;

namespace WinKartWebService
{
    /// <summary>
    /// The class is an ASMX web service: every public method marked WebMethod becomes a SOAP
    /// operation under its MessageName. Overloads such as GetPeriodIoInfo and InsertTimmingVacation
    /// rely on distinct MessageName values, because SOAP operation names must be unique.
    /// ToolboxItem(false) keeps the class out of the designer toolbox.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [System.ComponentModel.ToolboxItem(false)]
    public class WinKartService : System.Web.Services.WebService
    {
        #region Get Employee IO Info
        /// <summary>
        /// Clock-in/out records for a date range without an employee filter: the BAL call receives
        /// null as the employee id, while the overload below passes a caller-supplied id to the
        /// same method.
        /// </summary>
        [WebMethod(MessageName = "Get Period IoInfo Without EmployeeId", BufferResponse = false, Description = "دریافت لیست ورود وخروج پرسنل در بازه تاریخی مشخص")]
        public List<EmployeeIO> GetPeriodIoInfo(string fromDate, string toDate)
        {
            try
            {
                // A date must split into at least three slash-separated parts. For example,
                // "1402/5/3" gives three parts and passes, but "5/3" gives two and the method
                // returns null. A null fromDate throws here, and the catch turns that into null
                // too.
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                // Both dates are normalized before comparison so that their first four characters
                // can be read as the year, whatever digit padding the caller used.
                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                // Both ends of the range must fall in the same year, because the BAL query takes a
                // single year argument. For example, normalized dates "1402/12/20" and
                // "1403/01/05" differ in their first four characters, so the method returns null.
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                // The year string passed on is taken from the normalized start date; after the
                // check above, this matches the end date's year.
                var year = fromYmdDate.Substring(0, 4);
                var monthlyIo = new IoInfo();
                return monthlyIo.GetPeriodIoInfo(null, fromYmdDate, toYmdDate, year);
            }
            catch
            {
                // Any failure, including null or malformed dates that make Substring or the BAL
                // call throw, is reported to the client as a null list.
                return null;
            }
        }

        /// <summary>
        /// Same validation as the overload above, but the records are limited to the given
        /// employee. The employeeId itself is passed on unchecked.
        /// </summary>
        [WebMethod(MessageName = "Get Period IoInfo With EmployeeId", BufferResponse = false, Description = "دریافت لیست ورود و خروج شخص خاص در بازه تاریخی مشخص")]
        public List<EmployeeIO> GetPeriodIoInfo(string employeeId, string fromDate, string toDate)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var monthlyIo = new IoInfo();
                // Only the dates are normalized; employeeId reaches the BAL exactly as the caller
                // sent it.
                return monthlyIo.GetPeriodIoInfo(employeeId, fromYmdDate, toYmdDate, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same checks and year rule as GetPeriodIoInfo; only the BAL method differs, namely
        /// GetFullPeriodIoInfo, which the description says also covers entries without a recorded
        /// exit.
        /// </summary>
        [WebMethod(MessageName = "GetFull  Period IoInfo With EmployeeId", BufferResponse = false, Description = "دریافت لیست ورود و خروج شخص خاص در بازه تاریخی مشخص حتی اگر تاریخ خروج ثبت نشده باشد")]
        public List<EmployeeIO> GetFullPeriodIoInfo(string employeeId, string fromDate, string toDate)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var monthlyIo = new IoInfo();
                return monthlyIo.GetFullPeriodIoInfo(employeeId, fromYmdDate, toYmdDate, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Month-based variant: instead of a date range it takes a period number and a numeric
        /// year, and returns per-day records together with the flags the BAL computes.
        /// </summary>
        [WebMethod(MessageName = "Get Full Period Io Info Within Flage Of Requested Pages", BufferResponse = false, Description = "دریافت لیست ورود و خروج شخص خاص در بازه تاریخی مشخص حتی اگر تاریخ خروج ثبت نشده باشد بهمراه مشخص شدن اینکه در آن روز برای شخص برگه های مرخصی، ماموریت، ورود و خروج و اضافه کار ثبت شده است یا خیر")]
        public List<EmployeeIoDetails> GetFullPeriodIoInfoWithinFlageOfRequestedPages(string employeeId, string periodNumber, int year)
        {
            try
            {
                if (Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d") == false)
                    return null;
                // The year must have exactly four digits when printed. For example, 98 and 14020
                // are both rejected with null.
                if (year.ToString(CultureInfo.InvariantCulture).Length != 4)
                    return null;
                IoInfo monthlyIo = new IoInfo();
                // Convert.ToInt16 throws for a non-numeric periodNumber such as "ab", or for one
                // out of short range such as "70000"; the catch then returns null. Numeric values
                // outside 1..12, such as "13" or "0", return null directly.
                if (Convert.ToInt16(periodNumber) < 1 || Convert.ToInt16(periodNumber) > 12)
                    return null;
                return monthlyIo.GetFullPeriodIoInfoWithinFlageOfRequestedPages(employeeId, periodNumber, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same year and period checks as the method above, then delegates to the BAL
        /// merged-report query.
        /// </summary>
        [WebMethod(MessageName = "Get Person Merge Io", BufferResponse = false, Description = "گزارش کامل ترددها در ماه")]
        public List<EmployeeMergeIo> GetPersonMergeIo(string employeeId, string periodNumber, int year)
        {
            try
            {
                if (Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d") == false)
                    return null;
                if (year.ToString(CultureInfo.InvariantCulture).Length != 4)
                    return null;
                IoInfo monthlyIo = new IoInfo();
                if (Convert.ToInt16(periodNumber) < 1 || Convert.ToInt16(periodNumber) > 12)
                    return null;
                return monthlyIo.GetPersonMergeIo(employeeId, periodNumber, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts one complete clock record. The minutes between begin and end are computed here
        /// and handed to the BAL together with the record.
        /// </summary>
        [WebMethod(MessageName = "Add a new Io for a Employee", BufferResponse = false, Description = "درج ورود و خروج برای شخص خاص")]
        public int InsertIo(Infrastructure.Entities.Entities.IoInfo employeeIoInfo, string year)
        {
            try
            {
                // Utility.SubtractDatetime combines the record's begin and end dates and times,
                // within the given year, into the minute count stored with the record.
                var minutes = Utility.SubtractDatetime(employeeIoInfo.BeginDate, employeeIoInfo.EndDate, employeeIoInfo.BeginTime, employeeIoInfo.EndTime, year);
                // The element at index 6 of Utility.TodayDate() is taken as the record date
                // string; the same expression is used by every insert method in this class.
                var today = Utility.TodayDate()[6].ToString();
                var monthlyIo = new IoInfo();
                // The BAL Insert returns an int status, which is passed straight back to the
                // client.
                return monthlyIo.Insert(employeeIoInfo, minutes, "-1", today, year);
            }
            catch
            {
                // Any exception, including a null employeeIoInfo, becomes the FailedToAddNewRecord
                // code instead of a SOAP fault.
                return (int)ReturnedState.FailedToAddNewRecord;
            }
        }

        /// <summary>
        /// Inserts a single entry or exit event. The four raw strings go to a different BAL Insert
        /// overload, with no checking or date normalization done here.
        /// </summary>
        [WebMethod(MessageName = "Add a new Input or Output for a Employee", BufferResponse = false, Description = "درج ورود یا خروج برای شخص خاص")]
        public int InsertInputOrOutput(string perno, string clockDate, string clockTime, string ioType)
        {
            try
            {
                var monthlyIo = new IoInfo();
                return monthlyIo.Insert(perno, clockDate, clockTime, ioType);
            }
            catch
            {
                return (int)ReturnedState.FailedToAddNewRecord;
            }
        }

        /// <summary>
        /// Counts the clock records one employee has on one date, using a static IoInfo method; no
        /// instance is needed.
        /// </summary>
        [WebMethod(MessageName = "Get Io Count For One Day", BufferResponse = false, Description = "دریافت تعداد برگه ورود و خروج ثبت شده برای یک پرسنل در یک روز")]
        public int GetIoCountForOneDay(string employeeId, string date)
        {
            try
            {
                return IoInfo.GetIoCountForOneDay(employeeId, date);
            }
            catch (Exception)
            {
                // Returns -1 on exception, so that a failure is told apart from any count the
                // lookup returns.
                return -1;
            }
        }

        /// <summary>
        /// Monthly work totals for a year and month, with optional employee ids and with paging and
        /// sorting left to the BAL through the paging argument.
        /// </summary>
        [WebMethod(MessageName = "Get Monthly IoInfo With Optionally EmployeesId", BufferResponse = false, Description = " دریافت کارکرد ماهانه طبق سال/ماه مشخص،وارد نمودن شماره پرسنلی اختیاری می باشد ")]
        public List<MonthlyWork> GetMonthlyWork(List<string> employeesId, int year, int month, Utility.Paging paging)
        {
            try
            {
                // Both the year and the month, printed invariantly, must contain a digit;
                // otherwise the method returns null before any query runs.
                if (!(Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d") && Regex.IsMatch(month.ToString(CultureInfo.InvariantCulture), @"\d")))
                    return null;
                var monthlyIo = new IoInfo();
                return monthlyIo.GetMonthlyWork(employeesId, year, month, paging);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Single-employee form of GetMonthlyWork that builds its own paging settings instead of
        /// taking them from the caller.
        /// </summary>
        [WebMethod(MessageName = "Get Monthly", BufferResponse = false, Description = "asd ")]
        public List<MonthlyWork> GetMonthlyWork2(string employeeId, int year, int month)
        {
            try
            {
                if (!(Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d") && Regex.IsMatch(month.ToString(CultureInfo.InvariantCulture), @"\d")))
                    return null;
                var monthlyIo = new IoInfo();
                // The single id is wrapped in a one-element list, because the BAL method only
                // accepts a list of ids.
                List<string> employessId = new List<string>();
                employessId.Add(employeeId);
                // Fixed paging: one item per page, pageNo 0, sorted by the Perno column in
                // descending order.
                return monthlyIo.GetMonthlyWork(employessId, year, month, new Utility.Paging()
                {
                    itemPerPage = 1,
                    pageNo = 0,
                    sortByColumnName = "Perno",
                    sortDirection = Utility.SortDirection.Desc
                });
            }
            catch (Exception)
            {
                return null;
            }
        } 
        #endregion

        #region Get Operation Details
        /// <summary>
        /// Per-day work details for one employee over a date range, under the same three-part date
        /// and same-year rules as the IO methods.
        /// </summary>
        [WebMethod(MessageName = "Get Operation Details", BufferResponse = false, Description = " دریافت جزئیات کارکرد  طبق بازه تاریخی مشخص برای شخص خاص ")]
        public List<Infrastructure.Entities.Entities.OperationDetails> GetOperationDetails(string employeeId, string fromDate, string toDate)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var operationDetails = new OperationDetails();
                return operationDetails.GetOperationDetails(employeeId, fromYmdDate, toYmdDate, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Custom report over a month/day range within a given year. The perno default "0" is
        /// forwarded as is when the caller omits it.
        /// </summary>
        [WebMethod(MessageName = "Get Custom Operation Details", BufferResponse = false, Description = " . دریافت کارکرد سفارشی شامل شبکاری ، تعطیل کاری ، جمعه کاری ، مرخصی استعلاجی و بدون حقوق و مانده مرخصی  . شماره پرسنلی اختیاریست")]
        public List<CustomOperationDetail> GetCustomOperationDetails(string fromdate, string untildate, string year, string perno = "0")
        {
            try
            {
                // Any value not exactly five characters long is rebuilt as two zero-padded parts.
                // For example, "3/7" becomes "03/07" and "12/5" becomes "12/05". A five-character
                // value such as "03/07" is passed on untouched, even if its shape differs.
                if (fromdate.Length != 5)
                {
                    // A value without '/' yields a single part, so split[1] throws
                    // IndexOutOfRangeException and the catch returns null.
                    var split = fromdate.Split('/');
                    split[0] = split[0].PadLeft(2, '0');
                    split[1] = split[1].PadLeft(2, '0');
                    // Only the first two parts are kept. For example, "1402/3/7" becomes
                    // "1402/03", since PadLeft never shortens "1402".
                    fromdate = split[0] + "/" + split[1];
                }

                if (untildate.Length != 5)
                {
                    var split = untildate.Split('/');
                    split[0] = split[0].PadLeft(2, '0');
                    split[1] = split[1].PadLeft(2, '0');
                    untildate = split[0] + "/" + split[1];
                }

                // The year length is checked only after both dates have been padded, so a bad date
                // is reported as null before the year is ever looked at.
                if (year.Length != 4)
                    return null;
               
                var operationDetails = new OperationDetails();
                return operationDetails.GetCustomOperationDetails(fromdate,untildate,year, perno);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Persian-language work details. The plain details are queried first and then passed,
        /// along with the same arguments, to the Persian formatter.
        /// </summary>
        [WebMethod(MessageName = "Get Persiasn Operation Details", BufferResponse = false, Description = " دریافت جزئیات کارکرد فارسی طبق بازه تاریخی مشخص برای شخص خاص ")]
        public List<PersianOperationDetails> GetPersianOperationDetails(string employeeId, string fromDate, string toDate)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var operationDetails = new OperationDetails();
                // GetOperationDetails runs first; its list is the input that
                // GetPersianOperationDetails converts.
                var persianOperationDetail= operationDetails.GetPersianOperationDetails(operationDetails.GetOperationDetails(employeeId, fromYmdDate, toYmdDate, year), employeeId, fromYmdDate, toYmdDate, year);
                return persianOperationDetail;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Aggregated work details for a range. Combines a sum taken here with the BAL's own
        /// collected figures.
        /// </summary>
        [WebMethod(MessageName = "Get Collected Operation Details", BufferResponse = false, Description = " دریافت مجموع نتایج جزئیات کارکرد  طبق بازه تاریخی مشخص برای شخص خاص ")]
        public CollectedOperationDetails GetCollectedOperationDetails(string employeeId, string fromDate, string toDate)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var operationDetails = new OperationDetails();
                // WorkAttendance is summed over every detail row as a decimal. An empty list sums
                // to 0, but a null list throws and the method returns null.
                decimal summerizedWorkAttendance = operationDetails.GetOperationDetails(employeeId, fromYmdDate, toYmdDate, year).Sum(row => row.WorkAttendance);
                CollectedOperationDetails collectedResult = operationDetails.GetCollectedOperationDetails(employeeId, fromYmdDate, toYmdDate, year);
                // The sum is cast to int, which drops any fraction: 480.75 becomes 480 and is then
                // converted to a time string by ConvertMinuteToTime. If the collected result is
                // null, this assignment throws and the catch returns null.
                collectedResult.SummerizedWorkAttendance=Utility.ConvertMinuteToTime((int)summerizedWorkAttendance);

                return collectedResult;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Vacation

        /// <summary>
        /// First of three InsertTimmingVacation overloads; this is the only one that lets the
        /// caller allow a negative remaining balance. Each overload builds a Vacation and calls the
        /// same static TimmingVacation.Insert.
        /// </summary>
        [WebMethod(MessageName = "Insert Timming Vacation Even With Negative Remain For Period Or Month", BufferResponse = false, Description = " ثبت مرخصی ساعتی برای شخص خاص حتی با مانده مرخصی منفی")]
        public int InsertTimmingVacation(string employeeId, string beginDate, string endDate, string beginTime, string endTime, int type, string descript, bool allowRegisterEvanNagative)
        {
            try
            {
                // Each of the five identifying strings must contain non-whitespace text. An empty
                // or whitespace-only value yields the NullParameter code before anything is
                // inserted. The type and the description are not checked.
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) ||
                    (String.IsNullOrWhiteSpace(endDate)) || (String.IsNullOrWhiteSpace(beginTime)) ||
                    (String.IsNullOrWhiteSpace(endTime)))
                    return (int)ReturnedState.NullParameter;
                // The record date is today's value from Utility, not a value supplied by the
                // caller.
                var date = Utility.TodayDate()[6].ToString();
                // A null description is stored as an empty string; the daily-vacation methods
                // below pass descript unchanged.
                return TimmingVacation.Insert(new Vacation
                 {
                     PerNo = employeeId,
                     BeginDate = beginDate,
                     EndDate = endDate,
                     BeginTime = beginTime,
                     EndTime = endTime,
                     Type = type,
                     RecDate = date,
                     Descript = descript ?? string.Empty,
                     AllowRegisterEvanNagative = allowRegisterEvanNagative
                 });
            }
            catch
            {
                // Any exception during insertion is reported as 0, not as a ReturnedState code.
                return 0;
            }
        }

        /// <summary>
        /// Same as the overload above, except that AllowRegisterEvanNagative is always false.
        /// </summary>
        [WebMethod(MessageName = "Insert Timming Vacation", BufferResponse = false, Description = " ثبت مرخصی ساعتی برای شخص خاص")]
        public int InsertTimmingVacation(string employeeId, string beginDate, string endDate, string beginTime, string endTime, int type, string descript)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) ||
                    (String.IsNullOrWhiteSpace(endDate)) || (String.IsNullOrWhiteSpace(beginTime)) ||
                    (String.IsNullOrWhiteSpace(endTime)))
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                return TimmingVacation.Insert(new Vacation
                 {
                     PerNo = employeeId,
                     BeginDate = beginDate,
                     EndDate = endDate,
                     BeginTime = beginTime,
                     EndTime = endTime,
                     Type = type,
                     RecDate = date,
                     Descript = descript ?? string.Empty,
                     AllowRegisterEvanNagative = false
                 });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds an explicit CalculationType, which must be 1 or 2; negative balances are not
        /// allowed.
        /// </summary>
        [WebMethod(MessageName = "Insert Timming Vacation with caclulation type", BufferResponse = false, Description = " ثبت مرخصی ساعتی برای شخص خاص با تعیین نحوه محاسبات")]
        public int InsertTimmingVacation(string employeeId, string beginDate, string endDate, string beginTime, string endTime, int type, string descript, int calculationType)
        {
            try
            {
                // A calculationType outside 1..2 is reported with the same NullParameter code as a
                // missing string, so the client cannot tell the two cases apart.
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) ||
                    (String.IsNullOrWhiteSpace(endDate)) || (String.IsNullOrWhiteSpace(beginTime)) ||
                    (String.IsNullOrWhiteSpace(endTime)) || calculationType < 1 || calculationType > 2)
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                return TimmingVacation.Insert(new Vacation
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    BeginTime = beginTime,
                    EndTime = endTime,
                    Type = type,
                    RecDate = date,
                    Descript = descript ?? string.Empty,
                    AllowRegisterEvanNagative = false,
                    CalculationType= calculationType
                });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Hourly vacations in a date range for a year, optionally for one employee. The year is
        /// converted to an invariant string for the BAL call.
        /// </summary>
        [WebMethod(MessageName = "Get Timming Vacation", BufferResponse = false, Description = "دریافت لیست مرخصی ساعتی، شماره پرسنلی اختیاری می باشد")]
        public List<Vacation> GetTimmingVacation(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = TimmingVacation.Get(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                // Null is returned when the DataSet is null, has no tables, or its first table has
                // no rows. Otherwise the rows of the first table are mapped to Vacation objects.
                // An empty result and a failure both arrive at the client as null.
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Vacation>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same shape as GetTimmingVacation, but uses TimmingVacation.GetOrdinary to list only the
        /// ordinary type.
        /// </summary>
        [WebMethod(MessageName = "Get Timming Ordinary Vacation", BufferResponse = false, Description = "دریافت لیست مرخصی استحقاقی ساعتی، شماره پرسنلی اختیاری می باشد")]
        public List<Vacation> GetTimmingOrdinaryVacation(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = TimmingVacation.GetOrdinary(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Vacation>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Used hourly vacation for an employee up to the given month, returned as the string the
        /// BAL produces.
        /// </summary>
        [WebMethod(MessageName = "Get Used Timming Vacation", BufferResponse = false, Description = "دریافت مرخصی استفاده شده ساعتی پرسنل در سال جاری")]
        public string GetUsedTimmingVacation(string employeeId, int month, string year)
        {
            try
            {
                var result = TimmingVacation.TotalHourly(month, employeeId, year);
                // Only an empty string is replaced with "0"; an exception also yields "0", so zero
                // usage and a failure look the same to the client.
                return result == string.Empty ? "0" : result;
            }
            catch (Exception)
            {
                return "0";
            }
        }
        /// <summary>
        /// Same as above but over a month/day range. All six strings reach the BAL unvalidated.
        /// </summary>
        [WebMethod(MessageName = "Get Used Timming Vacation from day calc", BufferResponse = false, Description = "دریافت مرخصی استفاده شده ساعتی پرسنل در سال انتخابی در بازه ی انتخابی")]
        public string GetUsedTimmingVacationFromDayCalc(string perno, string year, string fromMonth, string fromDay, string toMonth, string toDay)
        {
            try
            {
                var result = TimmingVacation.TotalHourlyFromDayCalc(perno, year, fromMonth, fromDay, toMonth, toDay);
                return result == string.Empty ? "0" : result;
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// First of three InsertDailyVacation overloads. This one takes both the negative-balance
        /// and the after-holiday flags from the caller; only the id and the two dates are required.
        /// </summary>
        [WebMethod(MessageName = "Insert Daily Vacation Even With Negative Remain For Period Or Month", BufferResponse = false, Description = "ثبت مرخصی روزانه برای شخص خاص حتی با مانده مرخصی منفی")]
        public int InsertDailyVacation(string employeeId, string beginDate, string endDate, int type, string descript, bool allowRegisterEvenNagative, bool allowAddVacationAfterHoliday)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) || (String.IsNullOrWhiteSpace(endDate)))
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                // Unlike the hourly inserts, descript is stored as given, null included.
                return DailyVacation.Insert(new Vacation
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    Type = type,
                    RecDate = date,
                    Descript = descript,
                    AllowRegisterEvanNagative = allowRegisterEvenNagative,
                    AllowAddVacationAfterHoliday = allowAddVacationAfterHoliday
                });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as the overload above, with negative balances always disallowed.
        /// </summary>
        [WebMethod(MessageName = "Insert Daily Vacation", BufferResponse = false, Description = "ثبت مرخصی روزانه برای شخص خاص")]
        public int InsertDailyVacation(string employeeId, string beginDate, string endDate, int type, string descript, bool allowAddVacationAfterHoliday)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) || (String.IsNullOrWhiteSpace(endDate)))
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                return DailyVacation.Insert(new Vacation
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    Type = type,
                    RecDate = date,
                    Descript = descript,
                    AllowRegisterEvanNagative = false,
                    AllowAddVacationAfterHoliday = allowAddVacationAfterHoliday
                });
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds CalculationType, which must be 1 or 2; any other value returns NullParameter, as a
        /// missing id or date does.
        /// </summary>
        [WebMethod(MessageName = "Insert Daily Vacation with calculation Type", BufferResponse = false, Description = "ثبت مرخصی روزانه برای شخص خاص با تعیین نهوه محاسبات")]
        public int InsertDailyVacation(string employeeId, string beginDate, string endDate, int type, string descript, bool allowAddVacationAfterHoliday, int calculationType)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) || (String.IsNullOrWhiteSpace(endDate)) 
                    || calculationType<1 || calculationType>2)
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                return DailyVacation.Insert(new Vacation
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    Type = type,
                    RecDate = date,
                    Descript = descript,
                    AllowRegisterEvanNagative = false,
                    AllowAddVacationAfterHoliday = allowAddVacationAfterHoliday,
                    CalculationType=calculationType
                });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Daily vacations in a range, optionally for one employee; empty or failed lookups both
        /// return null.
        /// </summary>
        [WebMethod(MessageName = "Get Daily Vacation", BufferResponse = false, Description = "دریافت لیست مرخصی روزانه ، شماره پرسنلی اختیاری می باشد")]
        public List<Vacation> GetDailyVacation(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = DailyVacation.GetDailyVac(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Vacation>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Ordinary daily vacations only; otherwise the same as GetDailyVacation.
        /// </summary>
        [WebMethod(MessageName = "Get Daily Ordinary Vacation", BufferResponse = false, Description = "دریافت لیست مرخصی استحقاقی روزانه ، شماره پرسنلی اختیاری می باشد")]
        public List<Vacation> GetDailyOrdinaryVacation(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = DailyVacation.GetDailyOrdinaryVac(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Vacation>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Used ordinary daily vacation over a month/day range as a string; an empty result and an
        /// exception both become "0".
        /// </summary>
        [WebMethod(MessageName = "Get Used Daily ordinary Vacation from day calc", BufferResponse = false, Description = "دریافت مرخصی استفاده شده روزانه استحقاقی پرسنل در سال انتخابی در بازه ی انتخابی")]
        public string GetUsedDailyOrdinaryVacationFromDayCalc(string perno, string year, string fromMonth, string fromDay, string toMonth, string toDay)
        {
            try
            {
                var result = DailyVacation.TotalDailyFromDayCalc(perno, year, fromMonth, fromDay, toMonth, toDay);
                return result == string.Empty ? "0" : result;
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// Number of vacation records for one employee on one date. Returns -1 on exception.
        /// </summary>
        [WebMethod(MessageName = "Get Vacation Count For One Day", BufferResponse = false, Description = "دریافت تعداد برگه مرخصی ثبت شده برای یک پرسنل در یک روز")]
        public int GetVacationCountForOneDay(string employeeId, string date)
        {
            try
            {
                return DailyVacation.GetVacationCountForOneDay(employeeId, date);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Remaining vacation balances. The raw values from DailyVacation are converted field by
        /// field into hour:minute display strings.
        /// </summary>
        [WebMethod(MessageName = "Get Remain Vacation", BufferResponse = false, Description = "دریافت مانده مرخصی پرسنل")]
        public ReadRemainVacation GetRemainVacation(string employeeId, string date, string year)
        {
            try
            {
                // Both inputs are normalized first: the employee id through CreateValidPerson with
                // false, and the date to month/day form, before the balance query.
                employeeId = Utility.CreateValidPerson(employeeId, false);
                date = Utility.ReturnMdValidDate(date);
                var remainVacation= DailyVacation.GetRemainTotalVacation(employeeId, date, year);
                var newRemainVacation = new ReadRemainVacation();
                // A null balance from the BAL returns null to the client; the empty object built
                // on the line above is then discarded.
                if (remainVacation == null) return null;
                // Every numeric balance field is passed through GetHourMinute; the block keeps the
                // source and target fields paired one to one.
                newRemainVacation.CurrentPeriod = Utility.GetHourMinute(remainVacation.CurrentPeriod);
                newRemainVacation.CurrentMonth = Utility.GetHourMinute(remainVacation.CurrentMonth);
                newRemainVacation.YearMonth = Utility.GetHourMinute(remainVacation.YearMonth);
                newRemainVacation.YearPeriod = Utility.GetHourMinute(remainVacation.YearPeriod);
                newRemainVacation.Month = Utility.GetHourMinute(remainVacation.Month);
                newRemainVacation.Period = Utility.GetHourMinute(remainVacation.Period);
                // The month and period names are copied without conversion.
                newRemainVacation.MonthName = remainVacation.MonthName;
                newRemainVacation.PeriodName = remainVacation.PeriodName;
                newRemainVacation.RemainUpToNowPeriod = Utility.GetHourMinute(remainVacation.RemainUpToNowPeriod);
                newRemainVacation.RemainUpToNowMonth = Utility.GetHourMinute(remainVacation.RemainUpToNowMonth);
                newRemainVacation.RemainUpToEndOfThisYearPeriodic = Utility.GetHourMinute(remainVacation.RemainUpToEndOfThisYearPeriodic);
                newRemainVacation.RemainUpToEndOfThisYearMonthly = Utility.GetHourMinute(remainVacation.RemainUpToEndOfThisYearMonthly);
                return newRemainVacation;
            }
            catch
            {
                // Any exception, including a failure while normalizing the inputs, yields null.
                return null;
            }
        }
        #endregion

        #region Mission

        /// <summary>
        /// Records an hourly mission; the same five strings are required as for an hourly vacation.
        /// </summary>
        [WebMethod(MessageName = "Insert Timming Mission", BufferResponse = false, Description = "ثبت ماموریتت ساعتی برای شخص خاص")]
        public int InsertTimmingMission(string employeeId, string beginDate, string endDate, string beginTime, string endTime, int type,int city,string location, string descript)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) || 
                    (String.IsNullOrWhiteSpace(endDate)) || (String.IsNullOrWhiteSpace(beginTime)) || 
                    (String.IsNullOrWhiteSpace(endTime)))
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                // The int city is converted to decimal because Mission.City is declared as
                // decimal. The description is stored as given.
                return TimmingMission.Insert(new Mission
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    BeginTime = beginTime,
                    EndTime = endTime,
                    Type = type,
                    RecDate = date,
                    Descript = descript,
                    City = Convert.ToDecimal(city),
                    Location = location
                });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Hourly missions in a range, optionally for one employee, with the usual null-on-empty
        /// mapping.
        /// </summary>
        [WebMethod(MessageName = "Get Timming Mission", BufferResponse = false, Description = "دریافت لیست ماموریت ساعتی، شماره پرسنلی اختیاری می باشد")]
        public List<Mission> GetTimmingMission(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = TimmingMission.Get(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Mission>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Records a daily mission; only the id and the two dates are required.
        /// </summary>
        [WebMethod(MessageName = "Insert Daily Mission", BufferResponse = false, Description = "ثبت ماموریت روزانه برای شخص خاص")]
        public int InsertDailyMission(string employeeId, string beginDate, string endDate, int type,int city,string location, string descript)
        {
            try
            {
                if ((String.IsNullOrWhiteSpace(employeeId)) || (String.IsNullOrWhiteSpace(beginDate)) || (String.IsNullOrWhiteSpace(endDate)))
                    return (int)ReturnedState.NullParameter;
                var date = Utility.TodayDate()[6].ToString();
                // Same field mapping as the hourly mission, without begin and end times.
                return DailyMission.Insert(new Mission
                {
                    PerNo = employeeId,
                    BeginDate = beginDate,
                    EndDate = endDate,
                    Type = type,
                    RecDate = date,
                    Descript = descript,
                    City = Convert.ToDecimal(city),
                    Location = location
                });
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Daily missions in a range, optionally for one employee; empty or failed lookups return
        /// null.
        /// </summary>
        [WebMethod(MessageName = "Get Daily Mission", BufferResponse = false, Description = "دریافت لیست ماموریت روزانه، شماره پرسنلی اختیاری می باشد")]
        public List<Mission> GetDailyMission(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = DailyMission.Get(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Mission>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Number of mission records for one employee on one date; -1 signals an exception.
        /// </summary>
        [WebMethod(MessageName = "Get Mission Count For One Day", BufferResponse = false, Description = "دریافت تعداد برگه ماموریت ثبت شده برای یک پرسنل در یک روز")]
        public int GetMissionCountForOneDay(string employeeId, string date)
        {
            try
            {
                return DailyMission.GetMissionCountForOneDay(employeeId, date);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Over time

        #region Daily overtime

        /// <summary>
        /// The daily overtime entity and the year go to the BAL with no checks here; the BAL's
        /// status is returned, or 0 on exception.
        /// </summary>
        [WebMethod(MessageName = "Insert Daily Overtime", BufferResponse = false, Description = "ثبت مجوز اضافه کار روزانه")]
        public int InsertDailyOvertime(Infrastructure.Entities.Entities.DailyOvertime overTime, string year)
        {
            try
            {
                return DailyOvertime.Insert(overTime, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Removes a daily overtime permit. Note the argument order: the BAL Delete takes pageNo
        /// first, then employeeId and year, which differs from this method's signature.
        /// </summary>
        [WebMethod(MessageName = "Delete Daily Overtime", BufferResponse = false, Description = "حذف مجوز اضافه کار روزانه")]
        public int DeleteDailyOvertime(string employeeId, int pageNo, string year)
        {
            try
            {
                return DailyOvertime.Delete(pageNo, employeeId, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Daily overtime permits in a range, mapped from the first table of the result, or null
        /// when empty or on failure.
        /// </summary>
        [WebMethod(MessageName = "Get Daily Overtime", BufferResponse = false, Description = "دریافت لیست مجوز اضافه کار روزانه")]
        public List<Infrastructure.Entities.Entities.DailyOvertime> GetDailyOvertime(string fromDate, string toDate, int year, string employeeId = null)
        {
            try
            {
                var records = DailyOvertime.Get(employeeId, fromDate, toDate, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Infrastructure.Entities.Entities.DailyOvertime>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Number of overtime records for one employee on one date.
        /// </summary>
        [WebMethod(MessageName = "Get Extra Count For One Day", BufferResponse = false, Description = "دریافت تعداد برگه اضافه کار ثبت شده برای یک پرسنل در یک روز")]
        public int GetExtraCountForOneDay(string employeeId, string date)
        {
            try
            {
                // Written with its full DAL name, because the DailyOvertime alias at the top of
                // the file refers to the BAL class.
                return Infrastructure.DAL.DailyOvertime.GetExtraCountForOneDay(employeeId, date);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Monthly overtime

        /// <summary>
        /// Inserts a monthly overtime permit without any checks here; 0 on exception.
        /// </summary>
        [WebMethod(MessageName = "Insert Monthly Overtime", BufferResponse = false, Description = "ثبت مجوز اضافه کار ماهانه")]
        public int InsertMonthlyOvertime(Infrastructure.Entities.Entities.MonthlyOvertime overTime, string year)
        {
            try
            {
                return MonthlyOvertime.Insert(overTime, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Deletes a monthly overtime permit; as with the daily version, the BAL takes pageNo
        /// before employeeId.
        /// </summary>
        [WebMethod(MessageName = "Delete Monthly Overtime", BufferResponse = false, Description = "حذف مجوز اضافه کار ماهانه")]
        public int DeleteMonthlyOvertime(string employeeId, int pageNo, string year)
        {
            try
            {
                return MonthlyOvertime.Delete(pageNo, employeeId, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Monthly permits for a year. month defaults to 0 and employeeId to null, and both are
        /// forwarded unchanged to the BAL.
        /// </summary>
        [WebMethod(MessageName = "Get Monthly Overtime", BufferResponse = false, Description = "دریافت لیست مجوز اضافه کار ماهانه")]
        public List<Infrastructure.Entities.Entities.MonthlyOvertime> GetMonthlyOvertime(int year, int month = 0, string employeeId = null)
        {
            try
            {
                var records = MonthlyOvertime.Get(employeeId, month, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Infrastructure.Entities.Entities.MonthlyOvertime>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Special daily overtime

        /// <summary>
        /// Inserts a special daily overtime order. The BAL Insert receives a literal 0 as its
        /// middle argument.
        /// </summary>
        [WebMethod(MessageName = "Insert Specail Daily Overtime", BufferResponse = false, Description = "ثبت حکم اضافه کار ویژه روزانه")]
        public int InsertSpecialDailyOvertime(Infrastructure.Entities.Entities.SpecialDailyOvertime specailOvertime, string year)
        {
            try
            {
                return SpecialDailyOvertime.Insert(specailOvertime, 0, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Special daily overtime orders for a date and year, with the same literal 0 as in the
        /// insert; null when the result is empty.
        /// </summary>
        [WebMethod(MessageName = "Get Special Daily Overtime", BufferResponse = false, Description = "دریافت لیست حکم اضافه کار ویژه روزانه")]
        public List<Infrastructure.Entities.Entities.SpecialDailyOvertime> GetSpecialDailyOvertime(string date, int year, string employeeId = null)
        {
            try
            {
                var records = SpecialDailyOvertime.Get(employeeId, date, 0, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Infrastructure.Entities.Entities.SpecialDailyOvertime>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Special monthly overtime

        /// <summary>
        /// Inserts a special monthly overtime order, passing 0 as the middle argument.
        /// </summary>
        [WebMethod(MessageName = "Insert Specail Monthly Overtime", BufferResponse = false, Description = "ثبت حکم اضافه کار ویژه ماهانه")]
        public int InsertSpecialMonthlyOvertime(Infrastructure.Entities.Entities.SpecialMonthlyOvertime specailOvertime, string year)
        {
            try
            {
                return SpecialMonthlyOvertime.Insert(specailOvertime, 0, year);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Special monthly orders for a year and optional month and employee; empty or failed
        /// lookups return null.
        /// </summary>
        [WebMethod(MessageName = "Get Special Monthly Overtime", BufferResponse = false, Description = "دریافت لیست حکم اضافه کار ویژه ماهانه")]
        public List<Infrastructure.Entities.Entities.SpecialMonthlyOvertime> GetSpecialMonthlyOvertime(int year, int month = 0, string employeeId = null)
        {
            try
            {
                var records = SpecialMonthlyOvertime.Get(employeeId, month, 0, year.ToString(CultureInfo.InvariantCulture));
                return (records == null || records.Tables.Count < 1 || records.Tables[0].Rows.Count < 1) ? null : Repository.ToCollection<Infrastructure.Entities.Entities.SpecialMonthlyOvertime>(records.Tables[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Start and end dates of a numbered period for an employee and year.
        /// </summary>
        [WebMethod(MessageName = "Get Period Begin Date And End Date", BufferResponse = false, Description = "دریافت تاریخ شروع و پایان دوره")]
        public List<string> GetPeriodBeginAndEndDate(string employeeId, string periodNumber, int year)
        {
            try
            {
                if (!Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d"))
                    return null;
                // Non-numeric or out-of-range period numbers return null, the same way as in the
                // IO period methods.
                if (Convert.ToInt16(periodNumber) < 1 || Convert.ToInt16(periodNumber) > 12)
                    return null;
                // employeeId is passed by ref, so the BAL may change it. The change only affects
                // this local parameter and is never sent back to the client.
                return PrdWork.GetPeriodBeginAndEndDateIo(ref employeeId, periodNumber, year);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Clock records in the newer result format, with paging. Uses the same three-part date and
        /// same-year rules, and the normalized dates go to the BAL.
        /// </summary>
        [WebMethod(MessageName = "Get Employee IoInfo", BufferResponse = false, Description = "دریافت لیست ورود و خروج شخص خاص در بازه تاریخی مشخص با فرمت جدید")]
        public List<NewIoInfo> GetEmployeeIoInfo(string perno,string fromDate, string toDate,Utility.Paging paging)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var monthlyIo = new IoInfo();
                // The caller's paging object is forwarded unchanged, so page size and sort order
                // are chosen by the client.
                return monthlyIo.GetEmployeeIoInfo(perno, fromYmdDate, toYmdDate, year,paging);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Checks a user code and password through the BAL and returns its boolean; an exception
        /// yields false.
        /// </summary>
        [WebMethod(MessageName = "LoginUser", BufferResponse = false, Description = "")]
        public bool LoginUser(string userCode, string userPass)
        {
            try
            {
                // The class is written with its full name, because inside this file the plain name
                // System would resolve to the System namespace.
                var lp = new WinKartWebService.Infrastructure.BAL.System();
                return lp.LoginUser(userCode, userPass);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Combined vacation and mission list for a range, with paging.
        /// </summary>
        [WebMethod(MessageName = "GetVacationMissionList", BufferResponse = false, Description = "")]
        public List<VacationMissionList> GetVacationMissionList(string perno,string fromDate, string toDate,Utility.Paging paging)
        {
            try
            {
                if (fromDate.Split('/').Length <= 2)
                    return null;
                if (toDate.Split('/').Length <= 2)
                    return null;

                var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                    return null;

                var year = fromYmdDate.Substring(0, 4);
                var monthlyIo = new IoInfo();
                // The normalized dates are used only for the same-year check and to obtain the
                // year; the BAL receives the caller's original fromDate and toDate strings.
                return monthlyIo.GetVacationMissionInfo(perno, fromDate, toDate, year, paging);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Raw clock dump entries for an employee and range, with paging.
        /// </summary>
        [WebMethod(MessageName = "GetClockDumpInfo", BufferResponse = false, Description = "")]
        public List<Infrastructure.Entities.Entities.ClockDump> GetClockDumpInfo(string perno,string fromDate,string toDate,Utility.Paging paging)
        {
            try
            {

                    if (fromDate.Split('/').Length <= 2)
                        return null;
                    if (toDate.Split('/').Length <= 2)
                        return null;

                    var fromYmdDate = Utility.ReturnYmdValidDate(fromDate);
                    var toYmdDate = Utility.ReturnYmdValidDate(toDate);
                    if (fromYmdDate.Substring(0, 4) != toYmdDate.Substring(0, 4))
                        return null;

                    var ds = new ClockDump();
                    // Like GetVacationMissionList, this passes the original date strings. The
                    // normalized values are computed only for the same-year check, and no year is
                    // forwarded.
                    return ds.GetClockDumpInfo(perno, fromDate, toDate, paging);

            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
