/*
 * Business layer for leave requests. Personnel numbers are first normalized with
 * CommonUtility.CreateValidPerson. The layer then validates input and hands storage and queries to
 * VacationDAL, PersonelDAL and BrirariaUtilityDAL. Outcomes come back as ResultOfMethod objects or
 * one-element lists whose Status is "1" (or 1) on success and "-1" (or -1) on failure. AddVacation
 * calls IsValidVacationInfo and inserts or updates only when that returns "0".
 * GetVacationDetailForAdmin works out which approve, reject, return, delete and edit actions an
 * administrator gets, using the request status, the approval degree and the administrator's roles.
 * Many public methods catch every exception and return Resources.error text instead of throwing,
 * so callers must inspect Status rather than rely on exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using WebKartLib.Infrastructure.WebEntities;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartLib.Properties;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using Setting = Briraria.WebKart.Domain.WebSetting;
using Utility = Briraria.WebKart.Domain.BrirariaUtility;
using CommonUtility = WinKartWebService.Infrastructure.Common.Utility;
using Resources = WebKartLib.Properties.BrirariaResourceManager;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Each instance creates its own data-access helpers and PersonelBLL in its field initializers.
    /// No method receives them as parameters, so every call on one VacationBLL goes through these
    /// same objects.
    /// </summary>
    public class VacationBLL
    {

        #region Fields

        /// <summary>
        /// Used for date and time format checks, calendar conversion, the allowed-range check,
        /// CheckDate for list ranges and changing the isDaily column type.
        /// </summary>
        private readonly BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        /// <summary>
        /// Data-access object behind nearly every vacation read, write, approval step and
        /// approval-degree lookup here.
        /// </summary>
        private readonly VacationDAL _vacation = new VacationDAL();
        /// <summary>
        /// Supplies the AbleToDeleteRejectedPage flag for list and detail results and the
        /// IsFreeOFGroupManager role check in the admin page state.
        /// </summary>
        private readonly PersonelDAL _personel = new PersonelDAL();
        /// <summary>
        /// Supplies IsWebKartAdmin and HasHierarchy, which decide the administrator action flags.
        /// </summary>
        private PersonelBLL _personelBLL = new PersonelBLL();

        #endregion

        #region Method

        /// <summary>
        /// Returns either the unchanged failure from IsValidVacationInfo or a result built from the
        /// DAL reply. The try also covers validation, so an exception thrown by any check becomes
        /// the generic error result.
        /// </summary>
        public ResultOfMethod AddVacation(string beginDate, string endDate, string beginTime, string endTime,
                                                          string personnelNo, string description, int vacationType,
                                                          string pageNo = null)
        {
            try
            {
                // Whether the request is daily or hourly comes from the vacation type via the DAL,
                // not from whether times were supplied. Validation and storage both branch on this
                // flag.
                var isDaily = _vacation.IsDailyVacation(vacationType);
                // Normalized before validation so the range check, the hourly quota check and the
                // insert or update all see the same personnel number form.
                personnelNo = CommonUtility.CreateValidPerson(personnelNo);

                var result = IsValidVacationInfo(beginDate, endDate, beginTime, endTime, personnelNo, description,
                                                                    vacationType, isDaily, pageNo);
                // IsValidVacationInfo signals success with "0", not "1", so any other status is a
                // failure that is passed back to the caller as is.
                if (result.Status != "0") //it's not valid
                {
                    return result;
                }

                // The year is the first four characters of beginDate. Validation has already
                // required the end date to share this prefix, so one year value covers the whole
                // request.
                var currYear = beginDate.Substring(0, 4);

                var insertResult = "";
                // A null or empty pageNo registers a new request; any other value updates the page
                // with that number. Both paths receive the same isDaily flag and year prefix.
                if (string.IsNullOrEmpty(pageNo))
                {
                    insertResult = _vacation.RegisterVacation(beginDate, endDate, beginTime, endTime, personnelNo, description,
                                                        vacationType, isDaily, currYear);
                }
                else
                {
                    insertResult = _vacation.UpdateVacation(beginDate, endDate, beginTime, endTime, personnelNo, description,
                                                        vacationType, pageNo, isDaily, currYear);
                }
                // The DAL may answer with the requestRegister text itself or with "1" (surrounding
                // spaces ignored). Both count as success and are reported with the requestRegister
                // text, while any other reply becomes the failure description with Status "-1".
                return new ResultOfMethod
                {
                    Status = (insertResult == Resources.requestRegister || insertResult.Trim().Equals("1")) ? "1" : "-1",
                    Description = (insertResult == Resources.requestRegister || insertResult.Trim().Equals("1"))
                                      ? Resources.requestRegister
                                      : insertResult
                };
            }
            catch (Exception e)
            {
                // The caught exception is not logged or rethrown; the caller only sees the generic
                // error text.
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// Runs checks in a fixed order and stops at the first failure, returning Status "-1" and a
        /// message. Success is Status "0" with an empty Description. The date format check runs
        /// first so the year-prefix comparison, CompareDates and the calendar conversions below
        /// only see dates CheckInputDate accepted.
        /// </summary>
        public ResultOfMethod IsValidVacationInfo(string beginDate, string endDate, string beginTime, string endTime,
                                                         string personnelNo, string description, int vacationType, bool isDailyVacation,
                                                         string pageNo = null)
        {
            ResultOfMethod result = new ResultOfMethod()
            {
                Status = "0",
                Description = ""
            };

            if (!_brirariaUtility.CheckInputDate(beginDate) || !_brirariaUtility.CheckInputDate(endDate))
            {
                result.Status = "-1";
                result.Description = Resources.wrongDate;
                return result;
            }

            // Requests that span two years are rejected. AddVacation relies on this when it takes
            // a single year from beginDate.
            if (!string.Equals(beginDate.Substring(0, 4), endDate.Substring(0, 4)))
            {
                result.Status = "-1";
                result.Description = Resources.dateMustbeinSameYear;
                return result;
            }

            // Only a CompareDates result of exactly 1 lets the pair through; every other return
            // value rejects it with the CompareDates message.
            if (_brirariaUtility.CompareDates(beginDate, endDate) != 1)
            {
                result.Status = "-1";
                result.Description = Resources.CompareDates;
                return result;
            }

            // Settings are read again on each call and passed with the personnel number and range,
            // typed as a Vacation request, to the utility's range check.
            if (!_brirariaUtility.checkInvalidRange(Setting.ReadWebKartSetting(), personnelNo, beginDate, endDate, BrirariaUtilityDAL.requestTypeEnum.Vacation))//check invalid time range
            {
                result.Status = "-1";
                result.Description = Resources.vacationNotinRange;
                return result;
            }

            // Hourly requests: each date is converted with ConvertShamsiToMiladi, formatted as a
            // short date string, joined with the trimmed time and parsed back to a DateTime so
            // begin and end can be compared as instants.
            if (!isDailyVacation)//Vacation time is set
            {
                // ToShortDateString and DateTime.Parse both follow the current culture, so this
                // round trip from date to text and back depends on that culture on the executing
                // thread.
                DateTime beginDateTime = DateTime.Parse(_brirariaUtility.ConvertShamsiToMiladi(beginDate.Trim()).ToShortDateString() +
                                         " " + beginTime.Trim());
                DateTime endDateTime = DateTime.Parse(_brirariaUtility.ConvertShamsiToMiladi(endDate.Trim()).ToShortDateString() +
                                                      " " + endTime.Trim());
                // The span is used only by the 24-hour limit below, which applies when begin and
                // end dates differ.
                TimeSpan spanTime = endDateTime.Subtract(beginDateTime);

                // Both times must pass CheckInputTime, otherwise the wrongTime message is
                // returned.
                if (!_brirariaUtility.CheckInputTime(beginTime) || !_brirariaUtility.CheckInputTime(endTime))
                {
                    result.Status = "-1";
                    result.Description = Resources.wrongTime;
                    return result;
                }

                // End must be strictly after begin; equal instants fail. For example, 08:00 to
                // 08:00 on the same day is rejected with the CompareTimes message.
                if (DateTime.Parse(_brirariaUtility.ConvertShamsiToMiladi(beginDate.Trim()).ToShortDateString() + " " + beginTime.Trim()) >=
                    DateTime.Parse(_brirariaUtility.ConvertShamsiToMiladi(endDate.Trim()).ToShortDateString() + " " + endTime.Trim()))
                {
                    result.Status = "-1";
                    result.Description = Resources.CompareTimes;
                    return result;
                }

                if (endDate.Trim() == beginDate.Trim() && beginDateTime >= endDateTime) //if dates(begin date and end date) are the same
                {
                    result.Status = "-1";
                    result.Description = Resources.CompareTimes;
                    return result;
                }

                // Worked example: 22:00 one day to 23:30 the next is 25.5 hours and fails with the
                // fixed Persian message below; 22:00 to 21:00 the next day is 23 hours and passes.
                if (endDate.Trim() != beginDate.Trim() && spanTime.TotalHours > 24) //if beg and end date are different, total hour should not be more than 24 hours
                {
                    result.Status = "-1";
                    result.Description = "مدت زمان مرخصی ساعتی بیش از 24 ساعت است";
                    return result;
                }

                // The yearly hourly quota is checked only for types IsOrdinaryVacation accepts,
                // and only after every format and ordering check has passed. pageNo is forwarded
                // as received from AddVacation.
                if (_vacation.IsOrdinaryVacation(vacationType) &&
                    _vacation.HourlyVacationsOverflowed(personnelNo, beginDate.Trim(), beginDate.Trim(),
                                                       beginTime.Trim(), endDate.Trim(), endTime.Trim(), pageNo))
                {
                    result.Status = "-1";
                    result.Description = Resources.IsMorThanHourlyVacationPerYearLimitation;
                    return result;
                }
            }
            else
                if (_brirariaUtility.ConvertShamsiToMiladi(beginDate.Trim()).ToShortDateString() ==
                    _brirariaUtility.ConvertShamsiToMiladi(endDate.Trim()).ToShortDateString())//Vacation time is not set & for daily vacation should start time equals to end
                {
                    // Daily request whose begin and end convert to the same day: if a begin time
                    // is given and equals the end time, a fixed Persian message rejects it. Daily
                    // requests on different days, or without times, skip this and pass.
                    if (!string.IsNullOrEmpty(beginTime.Trim()) && !string.IsNullOrEmpty(beginTime.Trim()))
                        if (beginTime.Trim() == endTime.Trim())
                        {
                            result.Status = "-1";
                            result.Description = "ساعت شروع و پایان مرخصی در یک روز، یکسان درج شده است";
                            return result;
                        }
                }
            // Reached only when no check failed, so Status is still "0" and Description is empty.
            return result;
        }

        /// <summary>
        /// Returns a one-element list holding the remaining leave for the current month or period
        /// and for the year, as text. Status is "-1" when the settings disable showing it or when
        /// anything throws.
        /// </summary>
        public List<RemainVacation> VacationRemain(string perno)
        {
            try
            {
                perno = CommonUtility.CreateValidPerson(perno);
                // When DisableShowingMorLeft is "1" in settings, no DAL query runs and both fields
                // hold the literal text "Null".
                if (Setting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
                {
                    return new List<RemainVacation>
                                                {
                                                    new RemainVacation()
                                                    {
                                                        Status = "-1",
                                                        RemainUptoMonthOrPeriod = "Null",
                                                        RemainUptoYearbyMonthOrPeriod = "Null"
                                                    }
                                                };
                }
                string remainMonth;
                string remainYear;
                int remainmonthleft;
                int remainyearleft;
                // Elements 6 and 4 of Utility.TodayDate() and true are passed to the DAL. Element
                // 2 of the returned list is read as the month figure and element 3 as the year
                // figure, each parsed with int.Parse, so a non-numeric value throws and yields the
                // error list.
                var list = _vacation.VacationRemain(Utility.TodayDate()[6].ToString(), perno, Utility.TodayDate()[4].ToString(), true);
                // Both IsMonth branches format the figures the same way. The absolute value goes
                // through ConvertMinuteToHour and then ConevertLatinNumberToFarsi, and a "-" is
                // prefixed when the figure was negative; for example -90 becomes "-" followed by
                // the conversion of 90.
                if (Utility.IsMonth(perno))
                {
                    //calcuate how many hour remains in current month
                    remainmonthleft = int.Parse(list[2].ToString());
                    if (remainmonthleft < 0)
                    {
                        remainMonth = string.Format("-{0}",
                                                    Utility.ConevertLatinNumberToFarsi(
                                                        Utility.ConvertMinuteToHour(
                                                            Math.Abs(remainmonthleft).ToString())));
                    }
                    else
                    {
                        remainMonth = Utility.ConevertLatinNumberToFarsi(
                            Utility.ConvertMinuteToHour(remainmonthleft.ToString()));
                    }
                    //calcuate how many hour remains in current year
                    remainyearleft = int.Parse(list[3].ToString());
                    if (remainyearleft < 0)
                    {
                        remainYear = string.Format("-{0}",
                                                   Utility.ConevertLatinNumberToFarsi(
                                                       Utility.ConvertMinuteToHour(Math.Abs(remainyearleft).ToString())));
                    }
                    else
                    {
                        remainYear = Utility.ConevertLatinNumberToFarsi(Utility.ConvertMinuteToHour(remainyearleft.ToString()));
                    }
                }
                else
                {
                    remainmonthleft = int.Parse(list[2].ToString());
                    if (remainmonthleft < 0)
                        remainMonth = "-" + Utility.ConevertLatinNumberToFarsi(Utility.ConvertMinuteToHour(Math.Abs(remainmonthleft).ToString()));
                    else
                        remainMonth = Utility.ConevertLatinNumberToFarsi(Utility.ConvertMinuteToHour(remainmonthleft.ToString()));

                    remainyearleft = int.Parse(list[3].ToString());
                    if (remainyearleft < 0)
                        remainYear = "-" + Utility.ConevertLatinNumberToFarsi((Utility.ConvertMinuteToHour(Math.Abs(remainyearleft).ToString())));
                    else
                        remainYear = Utility.ConevertLatinNumberToFarsi(Utility.ConvertMinuteToHour(remainyearleft.ToString()));
                }

                // Success carries Status "1" and the two formatted strings.
                return new List<RemainVacation>
                                                {
                                                    new RemainVacation()
                                                    {
                                                        Status = "1",
                                                        RemainUptoMonthOrPeriod = remainMonth,
                                                        RemainUptoYearbyMonthOrPeriod = remainYear
                                                    }
                                                };
            }
            catch (Exception)
            {
                // On exception the month field carries the error text and the year field is null,
                // so callers should check Status before using either.
                return new List<RemainVacation>
                                                {
                                                    new RemainVacation()
                                                    {
                                                        Status = "-1",
                                                        RemainUptoMonthOrPeriod = Resources.error,
                                                        RemainUptoYearbyMonthOrPeriod = null
                                                    }
                                                };
            }
        }

        /// <summary>
        /// Check is show the vcaction remain
        /// </summary>
        public bool DisableShowingMorLeft()
        {
            return _vacation.DisableShowingMorLeft();
        }

        public List<VacationType> GetWebVacationTypeList()
        {
            // Maps the first table of the DAL DataSet to VacationType objects through
            // Repository.ToList. Nothing here catches exceptions, so DAL or mapping errors reach
            // the caller.
            return Repository.ToList<VacationType>(_vacation.GetWebVacationTypeList().Tables[0]);
        }

        /// <summary>
        /// Normalizes both personnel numbers, including the optional admin number, and returns the
        /// DAL's approval degree string in Description with Status "1".
        /// </summary>
        public ResultOfMethod GetApproveDegree(string perno, string section, string pageType, string status, string adminPerNo = null)
        {
            try
            {
                perno = CommonUtility.CreateValidPerson(perno);
                adminPerNo = CommonUtility.CreateValidPerson(adminPerNo);
                var approveDegrre = _vacation.GetApproveDegree(perno, section, pageType, status, adminPerNo);

                return new ResultOfMethod()
                {
                    Status = "1",
                    Description = approveDegrre
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// pageNo and year go to the DAL exactly as received. A false reply maps to Status "-1"
        /// with the error text, and true maps to the deleteRequest text.
        /// </summary>
        public ResultOfMethod DeleteVacation(string pageNo, string year)
        {
            try
            {
                var isDeleted = _vacation.DeleteVacation(pageNo, year);
                return new ResultOfMethod()
                {
                    Status = isDeleted ? "1" : "-1",
                    Description = isDeleted ? Resources.deleteRequest : Resources.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// Returns the rows of one request page as WebVacation objects. On any exception the result
        /// is a single item with Status -1 and the error text.
        /// </summary>
        public List<WebVacation> GetVacationDetailForPerson(string pageNo, string year, string dbkind, string perno)
        {
            try
            {
                perno = CommonUtility.CreateValidPerson(perno);
                // pageNo, year and dbkind pass through ConevertFarsiNumberToLatin before the
                // query; the personnel number has already been normalized.
                var vacation = _vacation.GetVacationDetailForPerson(
                                                            Utility.ConevertFarsiNumberToLatin(pageNo),
                                                            Utility.ConevertFarsiNumberToLatin(year),
                                                            Utility.ConevertFarsiNumberToLatin(dbkind),
                                                            perno);

                // Rows whose RejectCommand is null get "--", and AcceptChanges commits that, so
                // mapped objects see "--" rather than a database null.
                var drSelectedRows = vacation.Tables[0].Select("RejectCommand is null");
                foreach (var drSelectedRow in drSelectedRows)
                {
                    drSelectedRow["RejectCommand"] = "--";
                }
                vacation.Tables[0].AcceptChanges();

                // The default applies only to rows added to the table later; rows already loaded
                // keep "--" or their stored value.
                vacation.Tables[0].Columns["RejectCommand"].DefaultValue = " ";

                var vacationList = Repository.ToList<WebVacation>(vacation.Tables[0]);
                // Only the first row is inspected; when its Status is 1 it gets
                // AbleToDeleteThisPage from PersonelDAL. With no rows, indexing [0] throws and the
                // catch returns the error item.
                if (vacationList[0].Status == 1)
                {
                    vacationList[0].AbleToDeleteThisPage =
                        _personel.AbleToDeleteRejectedPage(perno);
                }
                return vacationList;
            }
            catch (Exception)
            {
                return new List<WebVacation>
                                                {
                                                    new WebVacation
                                                    {
                                                        Status = -1,
                                                        UserDescription = Resources.error
                                                    }
                                                };
            }
        }

        /// <summary>
        /// Builds the action flags an administrator gets for one request. status and approveDegree
        /// are compared as integers via Convert.ToInt32, so a non-numeric status throws and the
        /// catch returns the error state. The status blocks below match disjoint values (0/4, 6-9,
        /// 2, 1/10, 11), so at most one of them sets flags.
        /// </summary>
        public WebVacationPageStateForAdmin GetVacationDetailForAdmin(string pagePerno,
                                                                    string section,
                                                                    string vacationType,
                                                                    string status,
                                                                    string adminPerno,
                                                                    bool isExtraWork = false)
        {
            try
            {
                // All five flags start false; a status that matches no block below leaves every
                // action disabled.
                var pageState = new WebVacationPageStateForAdmin();
                adminPerno = CommonUtility.CreateValidPerson(adminPerno);
                pagePerno = CommonUtility.CreateValidPerson(pagePerno);

                pageState.Approve = false;
                pageState.Reject = false;
                pageState.Return = false;
                pageState.Delete = false;
                pageState.Edit = false;

                // The vacation approval degree is fetched first and replaced by ExtraWorkBLL's
                // degree when isExtraWork is true. The resulting string is compared with status in
                // the 6-9 block.
                var approveDegree = _vacation.GetApproveDegree(pagePerno, section,
                                                                vacationType, status, adminPerno);
                if (isExtraWork)
                {
                    ExtraWorkBLL extraWorkBLL = new ExtraWorkBLL();

                    approveDegree = extraWorkBLL.GetApproveDegree(pagePerno, section,
                          status, adminPerno, false).Description;
                }
                //when the page is new , only this admin can approve this request
                if (Convert.ToInt32(status) == 0 || Convert.ToInt32(status) == 4)
                {
                    // For status 0 or 4, approve, reject and return are enabled for any caller,
                    // and delete and edit are added only for a WebKart admin.
                    pageState.Approve = true;
                    pageState.Reject = true;
                    pageState.Return = true;
                    if (_personelBLL.IsWebKartAdmin(adminPerno))
                        //when the adminpersonnelno assigned to him is admin
                    {
                        pageState.Delete = true;
                        pageState.Edit = true;
                    }
                }

                // For statuses 6 to 9 the result depends on role and on how status relates to
                // approveDegree. For example, at status 7 a HasHierarchy match for this section
                // gets the three decision actions only when the degree is 8.
                if (Convert.ToInt32(status) >= 6 && Convert.ToInt32(status) <= 9) //In process
                {

                    // Users who are neither WebKart admins nor free of group manager. Those
                    // passing HasHierarchy(adminPerno, 35, section) need an exact next-step match;
                    // everyone else needs status below the degree.
                    if (!_personelBLL.IsWebKartAdmin(adminPerno) && !_personel.IsFreeOFGroupManager(adminPerno))
                        //neither admin nor WebKart's group admin
                    {
                        //if it's assigned to him and he's Chart Administrator, he can change it
                        if (_personelBLL.HasHierarchy(adminPerno, 35, section))
                            //if he's chart administrator and assigned to him
                        {
                            // Exact next step: status + 1 must equal the degree, for example
                            // status 6 needs degree 7. Delete and edit stay false.
                            if ((Convert.ToInt32(status) + 1) == Convert.ToInt32(approveDegree))
                            {
                                pageState.Approve = true;
                                pageState.Reject = true;
                                pageState.Return = true;
                                pageState.Delete = false;
                                pageState.Edit = false;
                            }
                        }
                        else//others
                        {
                            // A non-empty degree above the current status is required; for example
                            // status 6 with degree 9 enables the three actions, while degree 6
                            // leaves everything false.
                            if (!string.IsNullOrEmpty(approveDegree))
                                if (Convert.ToInt32(status) < Convert.ToInt32(approveDegree))
                                {
                                    pageState.Approve = true;
                                    pageState.Reject = true;
                                    pageState.Return = true;
                                    pageState.Delete = false;
                                    pageState.Edit = false;
                                }
                        }
                    }
                    else //he is admin
                    {
                        // WebKart admins and users free of group manager start with all five
                        // actions enabled; the checks below can only switch delete and edit back
                        // off.
                        pageState.Approve = true;
                        pageState.Reject = true;
                        pageState.Return = true;
                        pageState.Delete = true;
                        pageState.Edit = true;

                        // A user free of group manager who passes HasHierarchy with section "-1"
                        // loses delete and edit only at the exact next step. One who does not pass
                        // it loses them when status is below the degree. In every other case all
                        // five flags stay true.
                        if (_personel.IsFreeOFGroupManager(adminPerno))//check is WebKart group adminstrator
                        {
                            if (_personelBLL.HasHierarchy(adminPerno, 35, "-1"))
                                //if he's charter administration
                            {
                                if (!string.IsNullOrEmpty(approveDegree) && (Convert.ToInt32(status) + 1) == Convert.ToInt32(approveDegree))
                                //he can decide on it timely, no condition is required
                                {
                                    pageState.Delete = false;
                                    pageState.Edit = false;
                                }
                            }
                            else if (!string.IsNullOrEmpty(approveDegree) && Convert.ToInt32(status) < Convert.ToInt32(approveDegree))
                            {
                                pageState.Approve = true;
                                pageState.Reject = true;
                                pageState.Return = true;
                                pageState.Delete = false;
                                pageState.Edit = false;
                            }
                        }
                    }
                }

                // Status 2 with a WebKart admin adds delete and edit; approve, reject and return
                // stay false.
                if (Convert.ToInt32(status) == 2 && _personelBLL.IsWebKartAdmin(adminPerno))
                //reject it stage of any request, admin can edit or modify it, if he changed it, after return it, the action can be cancled
                {
                    pageState.Delete = true;
                    pageState.Edit = true;
                }
                // Status 1 or 10 with a WebKart admin enables delete only.
                if ((Convert.ToInt32(status) == 10 || Convert.ToInt32(status) == 1) &&
                    _personelBLL.IsWebKartAdmin(adminPerno)) //if he's admin
                {
                    pageState.Delete = true;
                }
                // Status 11 with a WebKart admin enables all five actions.
                if (Convert.ToInt32(status) == 11 && _personelBLL.IsWebKartAdmin(adminPerno))//if he's admin
                {
                    pageState.Approve = true;
                    pageState.Reject = true;
                    pageState.Return = true;
                    pageState.Delete = true;
                    pageState.Edit = true;
                }
                return pageState;
            }
            catch (Exception)
            {
                // Error state: Status -1 with the error text, and the action flags left at their
                // defaults.
                return new WebVacationPageStateForAdmin
                {
                    Status = -1,
                    UserDescription = Resources.error
                };
            }
        }

        /// <summary>
        /// Lists a person's requests in a date range, filtered by searchKind through
        /// SearchKindMode. If CheckDate rejects the range, the result is a single Status -1 item
        /// whose StatusType holds CheckDate's remarks.
        /// </summary>
        public List<WebVacationList> PersonVacationList(string perno, string beginDate, string endDate
                                                        , string searchKind, string sortType, string sortExpression)
        {
            try
            {
                perno = CommonUtility.CreateValidPerson(perno);
                // An empty or null searchKind becomes "2", which SearchKindMode turns into the
                // status = 10 filter.
                if (string.IsNullOrEmpty(searchKind)) { searchKind = "2"; }
                List<WebVacationList> list = null;
                string remarks = "";
                if (_brirariaUtility.CheckDate(beginDate, endDate, out remarks))
                {
                    // The fragment from SearchKindMode is passed to the DAL as the status
                    // condition. Kind "5" and any unrecognized kind, such as "6", produce an empty
                    // fragment.
                    var status = SearchKindMode(searchKind);
                    DataTable webVacationList = _vacation.PersonVacationList(Utility.ConevertFarsiNumberToLatin(perno),
                                                           Utility.ConevertFarsiNumberToLatin(beginDate),
                                                           Utility.ConevertFarsiNumberToLatin(endDate), status,
                                                           sortType, sortExpression, false);
                    // isDaily is converted to an int column before mapping, so Repository.ToList
                    // fills the WebVacationList property from integers.
                    webVacationList = _brirariaUtility.ChangeColumnDataType(webVacationList, "isDaily", typeof(int));

                    //for getting AbleToDelete
                    var isAbleToDeleteRejectedPage = _personel.AbleToDeleteRejectedPage(perno);
                    list = webVacationList != null ? Repository.ToList<WebVacationList>(webVacationList) : null;
                    // Only items with Status 1 receive AbleToDeleteRejectedPage, which is looked
                    // up once per call for the person rather than once per item.
                    if (list.Count > 0)
                        foreach (WebVacationList webVac in list.Where(webVac => webVac.Status == 1))
                            webVac.AbleToDeleteRejectedPage = isAbleToDeleteRejectedPage;//for getting AbleToDelete
                }
                else
                    return new List<WebVacationList>
                               {
                                   new WebVacationList
                                       {
                                           // The date-check failure is reported through
                                           // StatusType, the field that elsewhere holds status
                                           // text.
                                           Status = -1,
                                           StatusType = remarks
                                       }
                               };
                return list;
            }
            catch (Exception)
            {
                return new List<WebVacationList>
                               {
                                   new WebVacationList
                                       {
                                           Status = -1,
                                           StatusType = Resources.error
                                       }
                               };
            }
        }

        /// <summary>
        /// Normalizes the personnel number and returns the DAL dictionary unchanged; no exceptions
        /// are caught.
        /// </summary>
        public Dictionary<string, string> GetVacationRemainDetail(string perno, string period, string year)
        {
            perno = CommonUtility.CreateValidPerson(perno);
            return _vacation.GetVacationRemainDetail(perno, period, year);
        }

        /// <summary>
        /// Pass-through with personnel number normalization; isPeriod is forwarded unchanged and
        /// exceptions reach the caller.
        /// </summary>
        public DataSet GetPeriodVacationDetail(string perno, string period, string year, bool isPeriod)
        {
            perno = CommonUtility.CreateValidPerson(perno);
            return _vacation.GetPeriodVacationDetail(perno, period, year, isPeriod);
        }

        /// <summary>
        /// Pass-through with personnel number normalization; the DAL DataSet is returned without
        /// mapping.
        /// </summary>
        public DataSet GetTotalVacationRemainDetail(string perno, string period, string year)
        {
            perno = CommonUtility.CreateValidPerson(perno);
            return _vacation.GetTotalVacationRemainDetail(perno, period, year);
        }

        /// <summary>
        /// Normalizes the admin number and returns the DAL count; exceptions are not caught.
        /// </summary>
        public int CountVacationListForAdmins(string adminPerno)
        {
            adminPerno = CommonUtility.CreateValidPerson(adminPerno);
            return _vacation.CountVacationListForAdmins(adminPerno);
        }


        /// <summary>
        /// Overload that takes a ready status condition instead of a searchKind, so status is
        /// passed without SearchKindMode translation. It does not set AbleToDeleteRejectedPage on
        /// the results.
        /// </summary>
        public List<WebVacationList> PersonVacationList(string perno, string beginDate,
                                             string endDate, string status, string endTime,
                                             bool maxLimit)
        {
            try
            {
                perno = CommonUtility.CreateValidPerson(perno);
                DataTable vacationList = null;
                string remarks = "";
                if (_brirariaUtility.CheckDate(beginDate, endDate, out remarks))
                {
                    // This DAL overload returns a DataSet, and its first table is used; the other
                    // overload receives a DataTable directly.
                    vacationList = _vacation.PersonVacationList(Utility.ConevertFarsiNumberToLatin(perno),
                                                            Utility.ConevertFarsiNumberToLatin(beginDate),
                                                            Utility.ConevertFarsiNumberToLatin(endDate), status,
                                                            endTime, false).Tables[0];

                    vacationList = _brirariaUtility.ChangeColumnDataType(vacationList, "isDaily", typeof(int));
                }
                else
                    return new List<WebVacationList>
                               {
                                   new WebVacationList
                                       {
                                           Status = -1,
                                           StatusType = remarks
                                       }
                               };
                // Returns null instead of a list if the table is null at this point.
                return vacationList != null ? Repository.ToList<WebVacationList>(vacationList) : null;
            }
            catch (Exception)
            {
                return new List<WebVacationList>
                               {
                                   new WebVacationList
                                       {
                                           Status = -1,
                                           StatusType = Resources.error
                                       }
                               };
            }
        }

        /// <summary>
        /// Lists requests visible to an administrator in a date range. searchKind defaults to "2",
        /// which has no case in SearchKindModeForVacationRequest and so gives an empty filter.
        /// </summary>
        public List<WebVacationMissionListForAdmin> GetVacationListForAdmins(string adminPerno, string beginDate,
                                                                             string endDate, string searchKind,
                                                                              bool editedByMe, bool onlyCanApprove, string section = "")
        {
            try
            {
                adminPerno = CommonUtility.CreateValidPerson(adminPerno);
                if (string.IsNullOrEmpty(searchKind)) { searchKind = "2"; }
                DataTable vacationList = null;

                var remarks = "";
                if (_brirariaUtility.CheckDate(beginDate, endDate, out remarks))
                {
                    var year = Utility.TodayDate()[4];
                    // A section of "-1" is sent to the DAL as an empty string.
                    if (section == "-1") section = "";
                    var status = SearchKindModeForVacationRequest(searchKind);
                    // With onlyCanApprove, any kind other than "1" is replaced by the condition
                    // status = -1, except kind "6", which is then given kind "1"'s filter. For
                    // example, kind "3" becomes status = -1, kind "6" becomes the kind "1"
                    // condition, and kind "1" keeps its own.
                    if (onlyCanApprove)
                    {
                        if (searchKind != "1") status = "status = -1";
                        if (searchKind == "6") status = SearchKindModeForVacationRequest("1");
                    }

                    // Admin number, begin and end dates go through ConevertFarsiNumberToLatin;
                    // status, section and both flags are passed as computed above.
                    vacationList = _vacation.GetVacationListForAdmins(Utility.ConevertFarsiNumberToLatin(adminPerno),
                                                                      Utility.ConevertFarsiNumberToLatin(beginDate),
                                                                      Utility.ConevertFarsiNumberToLatin(endDate),
                                                                      status, section, editedByMe, onlyCanApprove, false);
                    vacationList = _brirariaUtility.ChangeColumnDataType(vacationList, "isDaily",
                                                                          typeof(int));
                }
                else
                    return new List<WebVacationMissionListForAdmin>
                               {
                                   new WebVacationMissionListForAdmin
                                       {
                                           Status = -1,
                                           StatusType = remarks
                                       }
                               };
                // Null is returned instead of a list if the table is null.
                return vacationList != null ? Repository.ToList<WebVacationMissionListForAdmin>(vacationList) : null;

            }
            catch (Exception)
            {
                return new List<WebVacationMissionListForAdmin>
                        {
                            new WebVacationMissionListForAdmin
                            {
                                Status = -1,
                                StatusType = Resources.error
                            }
                        };
            }
        }

        /// <summary>
        /// Maps a search kind to a text condition on the status column: "1" excludes 1, 10 and 11;
        /// "2" selects 10; "3" selects 1; "4" selects 2; "7" selects 11. "5" and every other value
        /// give an empty string.
        /// </summary>
        private string SearchKindMode(string searchKind)
        {
            var status = string.Empty;
            if (searchKind == "1")// بیگانی
                status = " status <> 1  AND status <> 10 AND status <> 11 ";
            else if (searchKind == "2")// در جریان
                status = " status = 10 ";
            else if (searchKind == "3")//تایید شده
                status = " status = 1 ";
            else if (searchKind == "4")
                status = " status = 2 ";
            else if (searchKind == "5") //همه موراد
                status = "";
            else if (searchKind == "7")
                status = "status = 11";
            return status;
        }

        /// <summary>
        /// Same idea with different codes: "5" selects status 10 and "6" the always-true 1 = 1. "2"
        /// and any value without a case fall through to an empty string.
        /// </summary>
        private string SearchKindModeForVacationRequest(string searchKind)
        {
            //the last table(queue) contition status is =11 then can't count it
            var status = string.Empty;
            switch (searchKind)
            {
                case "1":// بیگانی
                    status = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) "; //retuerned or new
                    break;
                case "3":
                    status = " status = 1 "; //تایید شده
                    break;
                case "4":
                    status = " status = 2 ";
                    break;
                case "5":
                    status = " status = 10 "; //در جریان
                    break;
                case "6":// همه موارد
                    status = " 1 = 1 ";
                    break;
                case "7":// رد شده
                    status = " status = 11 ";
                    break;
            }
            return status;
        }

        /// <summary>
        /// Normalizes the rejecting person's number and maps the DAL's boolean to the rejectRequest
        /// text or the error text. adminStatus is not passed to the DAL.
        /// </summary>
        public ResultOfMethod RejectVacation(string pageNo, string rejectBy, string year, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                rejectBy = CommonUtility.CreateValidPerson(rejectBy);
                var isDeleted = _vacation.RejectVacation(pageNo, year, rejectBy, reaonOfAdmin);
                return new ResultOfMethod()
                {
                    Status = isDeleted ? "1" : "-1",
                    Description = isDeleted ? Resources.rejectRequest : Resources.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// Same shape as RejectVacation: the returner's number is normalized and the DAL boolean
        /// maps to the returnRequest text or the error text.
        /// </summary>
        public ResultOfMethod ReturnVacation(string pageNo, string returnBy, string year, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                returnBy = CommonUtility.CreateValidPerson(returnBy);
                var isDone = _vacation.ReturnVacation(pageNo, year, returnBy, reaonOfAdmin);
                return new ResultOfMethod()
                {
                    Status = isDone ? "1" : "-1",
                    Description = isDone ? Resources.returnRequest : Resources.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// Unlike reject and return, approval passes adminStatus and a resource manager to the DAL,
        /// which answers with a string rather than a boolean.
        /// </summary>
        public ResultOfMethod ApproveVacation(string pageNo, string approveBy, string year, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                approveBy = CommonUtility.CreateValidPerson(approveBy);

                // A new BrirariaResourceManagerBLL is created on each call and handed to the DAL.
                BrirariaResourceManagerBLL erm = new BrirariaResourceManagerBLL();

                var result = _vacation.ApproveVacation(pageNo, approveBy, year, reaonOfAdmin, adminStatus, erm);
                // A trimmed reply of "1" is success with the approveRequest text; any other reply
                // goes back as Description with Status "-1".
                return new ResultOfMethod()
                {
                    Status = result.Trim() == "1" ? "1" : "-1",
                    Description = result.Trim() == "1" ? Resources.approveRequest : (result.Trim() == "0 " ? Resources.error : result)
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = Resources.error
                };
            }
        }

        /// <summary>
        /// Returns an empty list when the return may proceed, otherwise a single "-1" item. The
        /// comment requirement is checked first and the adminStatus check second, so when both fail
        /// only the privilege message is reported.
        /// </summary>
        public List<ResultOfMethod> IsValidReturnInfo(string reaonOfAdmin, string adminStatus)
        {
            var result = new List<ResultOfMethod>();

            string error = "";
            // registering return log without entering returning commendation
            if (Setting.ReadWebKartSetting().IsCommentRequired == "1")
            {
                // The comment check applies only when the IsCommentRequired setting is "1"; a
                // null, empty or whitespace-only reason then fails.
                if (string.IsNullOrEmpty(reaonOfAdmin?.Trim()))
                {
                    error = "ثبت علت برگشت برگه، اجباری است";
                }
            }

            // A null or empty adminStatus is treated as lacking privilege to approve, deny or
            // return.
            if (string.IsNullOrEmpty(adminStatus))
            {
                // The message text is looked up by key through GetProperty on a new
                // BrirariaResourceManagerBLL.
                error = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }

            if (string.IsNullOrEmpty(error))
            {
                return result;
            }

            return new List<ResultOfMethod>
            {
                new ResultOfMethod()
                {
                    Status = "-1",
                    Description = error
                }
            };
        }

        /// <summary>
        /// Unlike the other methods, this one normalizes with CreateValidPerson(..., false) and
        /// reads the count from IODAL rather than VacationDAL. Exceptions reach the caller.
        /// </summary>
        public int GetVacationCountForOneDay(string employeeid, string date)
        {
            employeeid = CommonUtility.CreateValidPerson(employeeid, false);
            int result = IODAL.GetVacationCountForOneDay(employeeid, date);
            return result;
        }
        #endregion
    }
}
