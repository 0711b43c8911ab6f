/*
 * Exposes attendance in/out (IO) records over ASP.NET Web API: the read actions pass query
 * parameters to the IOBLL business layer, and the write actions add IO entries or approve, reject,
 * return or delete pending IO requests. Each action builds a ResponseResultWeb envelope, sets its
 * ResponseResultType and either Values or Message, and returns it through Json. Exceptions thrown
 * inside the try blocks are turned into a Fail envelope whose RealMessage holds the exception
 * text, and are also logged with Elmah. Several date-range and period actions first validate their
 * inputs outside that envelope and return null when a check fails. Actions hold no state between
 * calls beyond the per-instance service field, and most create a fresh IOBLL for each request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Management;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using ResultOfMethod = WebKartLib.Infrastructure.Model.ResultOfMethod;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.Enums;
using Utility = WinKartWebService.Infrastructure.Common.Utility;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// The controller derives from BaseApiController. Most actions return their envelope through
    /// Json; a few return null directly when their input checks fail.
    /// </summary>
    public class IoInfoController : BaseApiController
    {
        /// <summary>
        /// Created along with each controller instance, which Web API builds per request by
        /// default, so it is not shared across requests.
        /// </summary>
        private WinKartService.WinKartService _winSrvKartService = new WinKartService.WinKartService();

        /// <summary>
        /// Returns the IO records of one employee between two slash-separated dates. Both dates
        /// must fall in the same year, because that year is passed to the query as its own
        /// argument.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPeriodIoInfo(string employeeId, string fromDate, string toDate)
        {
            var responseResultWeb = new ResponseResultWeb<List<EmployeeIO>>();

            // A date needs at least two slashes to pass: "x/y/z" splits into three parts and is
            // accepted, while "x/y" splits into two and the action returns null. A null fromDate
            // or toDate throws here, before the try block.
            if (fromDate.Split('/').Length <= 2 || toDate.Split('/').Length <= 2)
                return null;

            // The converted strings are expected to start with a four-character year, which the
            // next checks read with Substring(0, 4).
            var monthDayFrom = Utility.ReturnYmdValidDate(fromDate);
            var monthDayTo = Utility.ReturnYmdValidDate(toDate);

            // A range whose two converted dates start with different four-character prefixes
            // returns null rather than an envelope, so this action only handles ranges within a
            // single year.
            if (monthDayFrom.Substring(0, 4) != monthDayTo.Substring(0, 4))
                return null;

            // The year taken from the start date is passed as its own argument alongside the two
            // converted dates.
            var year = monthDayFrom.Substring(0, 4);

            var ioBll = new IOBLL();
            try
            {
                // Unlike GetFullPeriodIoInfo, this call receives the converted dates, not the raw
                // query strings.
                var periodIoInfo = ioBll.GetPeriodIoInfo(employeeId, monthDayFrom, monthDayTo,
                    year);
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = periodIoInfo;
            }
            catch (Exception ex)
            {
                // Any exception from the business call ends up here. The caller gets Fail together
                // with the raw exception message in RealMessage, not a translated text.
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                // Only the message is wrapped in a new Exception before logging, so the Elmah
                // entry does not carry the original exception's type or stack trace.
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            // Json serializes the envelope with the controller's configured formatter, whatever
            // ResponseResultType was set above.
            return Json(responseResultWeb);
        }
        /// <summary>
        /// Runs the same input checks as GetPeriodIoInfo but calls the "full" variant of the period
        /// query on IOBLL.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetFullPeriodIoInfo(string employeeId, string fromDate, string toDate)
        {
            var responseResultWeb = new ResponseResultWeb<List<EmployeeIO>>();

            if (fromDate.Split('/').Length <= 2 || toDate.Split('/').Length <= 2)
                return null;

            var monthDayFrom = Utility.ReturnYmdValidDate(fromDate);
            var monthDayTo = Utility.ReturnYmdValidDate(toDate);

            if (monthDayFrom.Substring(0, 4) != monthDayTo.Substring(0, 4))
                return null;

            var year = monthDayFrom.Substring(0, 4);

            var ioBll = new IOBLL();
            try
            {
                // The original fromDate and toDate strings are passed here, not the converted
                // values. The converted values are used only for the same-year check and to derive
                // the year.
                var periodIoInfo = ioBll.GetFullPeriodIoInfo(employeeId, fromDate, toDate,
                    year);
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = periodIoInfo;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns detailed IO rows for an employee's numbered period within a year. The period
        /// number and the year are checked before any query runs.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetFullPeriodIoInfoWithinFlageOfRequestedPages(string employeeId, string periodNumber, int year)
        {
            var responseResultWeb = new ResponseResultWeb<List<EmployeeIoDetails>>();

            // The year is an int, so its invariant-culture text is checked with the pattern "\d",
            // which matches if it contains any digit.
            var checkYear = Regex.IsMatch(year.ToString((CultureInfo.InvariantCulture)), @"\d");

            if (!checkYear)
                return null;

            // Only years whose text is exactly four characters long pass: 99 and 10000 are
            // rejected with a null result.
            if (year.ToString((CultureInfo.InvariantCulture)).Length != 4)
                return null;

            // Accepts periods 1 through 12. This check runs outside the try block, so a
            // periodNumber that Convert.ToInt16 cannot parse throws without producing a Fail
            // envelope.
            if (Convert.ToInt16(periodNumber) < 1 || Convert.ToInt16(periodNumber) > 12)
                return null;

            // The employee id is reassigned with the result of Utility.CreateValidPerson before it
            // reaches the business layer.
            employeeId = Utility.CreateValidPerson(employeeId);
            var ioBll = new IOBLL();
            try
            {
                var periodIoInfo = ioBll.GetFullPeriodIoInfoWithinFlageOfRequestedPages(employeeId,
                    periodNumber, year);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = periodIoInfo;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the begin date, end date and type of an employee's period as a single-item list.
        /// Neither periodNumber nor year is range-checked here.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPeriodBeginAndEndDate(string employeeId, string periodNumber, int year)
        {
            var responseResultWeb = new ResponseResultWeb<List<PeriodDateInfo>>();
            var ioBll = new IOBLL();
            try
            {
                // The id conversion sits inside the try block in this action, so an exception from
                // CreateValidPerson becomes a Fail envelope.
                employeeId = Utility.CreateValidPerson(employeeId);
                var periodBeginAndEndDate = ioBll.GetPeriodBeginAndEndDate(employeeId, periodNumber,
                    year);

                // A null result from the business layer means the period could not be resolved. It
                // is reported as CanNotLoad instead of an empty list.
                if (periodBeginAndEndDate != null)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = new List<PeriodDateInfo>()
                {
                    new PeriodDateInfo()
                    {
                        // The result is read by position: index 0 is the begin date, 1 the end
                        // date and 2 the type. An array with fewer than three entries throws and
                        // is reported as Fail.
                        BeginDate = periodBeginAndEndDate[0],EndDate = periodBeginAndEndDate[1],
                        Type = periodBeginAndEndDate[2]
                    }
                };

                }
                else
                {
                    // Message carries the display name of CanNotLoad, and Values stays unset.
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = ResponseResultType.CanNotLoad.ToName();
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the merged IO rows for an employee's period. It applies the same year and period
        /// checks as GetFullPeriodIoInfoWithinFlageOfRequestedPages, and returns null when any of
        /// them fails.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonMergeIo(string employeeId, string periodNumber, int year)
        {
            var responseResultWeb = new ResponseResultWeb<List<EmployeeMergeIo>>();

            var checkYear = Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d");

            if (!checkYear)
                return null;

            if (year.ToString(CultureInfo.InvariantCulture).Length != 4)
                return null;

            if (Convert.ToInt16(periodNumber) < 1 || Convert.ToInt16(periodNumber) > 12)
                return null;

            employeeId = Utility.CreateValidPerson(employeeId);
            var ioBll = new IOBLL();
            try
            {
                var periodIoInfo = ioBll.GetPersonMergeIo(employeeId,
                    periodNumber, year);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = periodIoInfo;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the number of IO records an employee has on a single date. The date string goes
        /// to IOBLL unchecked, and whatever count comes back is reported as Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoCountForOneDay(string employeeId, string date)
        {
            var responseResultWeb = new ResponseResultWeb<int>();

            var ioBll = new IOBLL();
            try
            {
                var personMergeIo = ioBll.GetIoCountForOneDay(employeeId, date);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = personMergeIo;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Attribute-routed paged query of an employee's IO records. The total row count for the
        /// pager is returned in TotalRow next to the current page of rows.
        /// </summary>
        [HttpGet]
        [Route("GetEmployeeIoInfo")]
        public IHttpActionResult GetEmployeeIoInfo(string employeeId, string fromDate, string toDate,
            int itemPerPage, int pageNo, string sortColumnName, int sortDirection)
        {
            var responseResultWeb = new ResponseResultWeb<List<NewIoInfo>>();

            try
            {
                // The sort direction arrives as an int and is cast straight to
                // Utility.SortDirection. A number with no named member is still cast and passed
                // on.
                var paging = new Utility.Paging()
                {
                    itemPerPage = itemPerPage,
                    pageNo = pageNo,
                    sortDirection = (Utility.SortDirection)sortDirection,
                    sortByColumnName = sortColumnName
                };

                // These checks sit inside the try block here, but a failed check still returns
                // null rather than a Fail envelope.
                if (fromDate.Split('/').Length <= 2 || toDate.Split('/').Length <= 2)
                    return null;
                var iDayOfMonthFrom = Utility.ReturnYmdValidDate(fromDate);
                var iDayOfMonthTo = Utility.ReturnYmdValidDate(toDate);

                if (iDayOfMonthFrom.Substring(0, 4) != iDayOfMonthTo.Substring(0, 4))
                    return null;

                var year = iDayOfMonthFrom.Substring(0, 4);

                var ioBll = new IOBLL();
                var result = ioBll.GetEmployeeIoInfo(employeeId, iDayOfMonthFrom, iDayOfMonthTo,
                    year, paging);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = result;
                // The total for the whole query is read from the TotalRowNumber string of the
                // first returned row. An empty page reports 0, and a non-numeric value throws
                // inside the try block, which yields Fail.
                responseResultWeb.TotalRow = result.Count > 0 ? int.Parse(result[0].TotalRowNumber) : 0;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Attribute-routed paged list of an employee's vacation and mission entries between two
        /// dates in the same year.
        /// </summary>
        [HttpGet]
        [Route("GetVacationMissionList")]
        public IHttpActionResult GetVacationMissionList(string employeeId, string fromDate, string toDate,
            int itemPerPage, int pageNo, string sortColumnName, int sortDirection)
        {
            var responseResultWeb = new ResponseResultWeb<List<VacationMissionList>>();
            var paging = new Utility.Paging()
            {
                itemPerPage = itemPerPage,
                pageNo = pageNo,
                sortDirection = (Utility.SortDirection)sortDirection,
                sortByColumnName = sortColumnName
            };
            if (fromDate.Split('/').Length <= 2 || toDate.Split('/').Length <= 2)
                return null;

            var iDayOfMonthFrom = Utility.ReturnYmdValidDate(fromDate);
            var iDayOfMonthTo = Utility.ReturnYmdValidDate(toDate);

            if (iDayOfMonthFrom.Substring(0, 4) != iDayOfMonthTo.Substring(0, 4))
                return null;

            var year = iDayOfMonthFrom.Substring(0, 4);
            var iobll = new IOBLL();
            try
            {
                // The raw fromDate and toDate are passed on, while the year comes from the
                // converted start date.
                var result = iobll.GetVacationMissionInfo(employeeId, fromDate, toDate, year, paging);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = result;
                // The total is read from the TotalRow property of the first item; the employee IO
                // list above uses TotalRowNumber instead.
                responseResultWeb.TotalRow = result.Count > 0 ? int.Parse(result[0].TotalRow) : 0;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);

        }
        /// <summary>
        /// Attribute-routed paged list of raw clock-device records for an employee.
        /// </summary>
        [HttpGet]
        [Route("GetDeviceIoInfo")]
        public IHttpActionResult GetDeviceIoInfo(string employeeId, string fromDate, string toDate,
       int itemPerPage, int pageNo, string sortColumnName, int sortDirection)
        {
            var responseResultWeb = new ResponseResultWeb<List<ClockDump>>();
            var paging = new Utility.Paging()
            {
                itemPerPage = itemPerPage,
                pageNo = pageNo,
                sortDirection = (Utility.SortDirection)sortDirection,
                sortByColumnName = sortColumnName
            };
            if (fromDate.Split('/').Length <= 2 || toDate.Split('/').Length <= 2)
                return null;

            var iDayOfMonthFrom = Utility.ReturnYmdValidDate(fromDate);
            var iDayOfMonthTo = Utility.ReturnYmdValidDate(toDate);

            // The converted dates are used only for this same-year check. No year value is derived
            // or passed on in this action.
            if (iDayOfMonthFrom.Substring(0, 4) != iDayOfMonthTo.Substring(0, 4))
                return null;


            var iobll = new IOBLL();
            try
            {
                // Receives the raw date strings and the paging settings, without a year argument.
                var result = iobll.GetClockDumpInfo(employeeId, fromDate, toDate, paging);

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = result;
                responseResultWeb.TotalRow = result.Count > 0 ? int.Parse(result[0].TotalRow) : 0;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);

        }
        /// <summary>
        /// Returns an employee's IO list for the archive view. isPaging defaults to false when the
        /// query string omits it.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoListForArchive(string perno, string beginDate, string endDate,
            string searchKind, string sortType, string sortExpression, bool isPaging = false)
        {
            var responseResultWeb = new ResponseResultWeb<List<WebIoList>>();

            var ioBLL = new IOBLL();
            try
            {
                var data = ioBLL.GetIoListForArchive(perno, beginDate, endDate,
                 searchKind, sortType, sortExpression, isPaging);

                // An empty list is reported as NotExistAnyData with that value's display name as
                // the message, and the method returns early.
                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }

                // Only the first item's Status is examined. A value of -1 there means the business
                // layer reported an error instead of data.
                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    // For this list the error text comes from the first item's StatusType field.
                    responseResultWeb.Message = data[0].StatusType;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the detail rows for one IO entry, selected by id and year.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoDetail(string id, string year)
        {
            var responseResultWeb = new ResponseResultWeb<List<WebIoDetailList>>();

            var ioBLL = new IOBLL();
            try
            {
                var data = ioBLL.GetIoDetail(id, year);

                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }
                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    // On a -1 status the message is taken from the first item's UserDescription.
                    responseResultWeb.Message = data[0].UserDescription;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns an employee's IO summary rows between two dates. The single-date overload
        /// further down calls the same business method, and Web API picks between the two by which
        /// query parameters a request supplies.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonIoInfo(string perno, string beginDate, string endDate)
        {
            var responseResultWeb = new ResponseResultWeb<List<WePersonIoInfo>>();

            var ioBLL = new IOBLL();
            try
            {
                var data = ioBLL.GetPersonIoInfo(perno, beginDate, endDate);

                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }
                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    // On a -1 status the first item's Description becomes the message.
                    responseResultWeb.Message = data[0].Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns raw clock-dump rows for an employee as a DataTable rather than as a typed list.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonIoInfoClockDump(string perno, string beginDate, string endDate)
        {
            var responseResultWeb = new ResponseResultWeb<DataTable>();

            var ioBLL = new IOBLL();
            try
            {
                var result = ioBLL.GetPersonIoInfoClockDump(perno, beginDate, endDate);

                // Both a null DataSet and an empty first table are reported as NotExistAnyData. A
                // DataSet that has no tables at all throws here and is reported as Fail.
                if (result == null || result.Tables[0].Rows.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                // Only the first table of the DataSet is returned, and any further tables are
                // dropped.
                responseResultWeb.Values = result.Tables[0];
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// The single-day form of GetPersonIoInfo, told apart from the range form by its "date"
        /// parameter.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonIoInfo(string perno, string date)
        {

            var responseResultWeb = new ResponseResultWeb<List<WePersonIoInfo>>();

            var ioBLL = new IOBLL();
            try
            {
                // The same date is passed as both the begin and the end of the range, so it reuses
                // the range query for one day.
                var data = ioBLL.GetPersonIoInfo(perno, date, date);
                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }
                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = data[0].Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns the IO page state an admin sees for one request page, as a single object instead
        /// of a list.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoInfoDetailForAdmin(string pagePerno, string section, string status,
            string adminPerno)
        {
            var responseResultWeb = new ResponseResultWeb<WebIoInfoPageStateForAdmin>();

            var ioBLL = new IOBLL();
            try
            {
                var data = ioBLL.GetIoInfoDetailForAdmin(pagePerno, section, status, adminPerno);

                // With a single object there is no empty case to check, so only its Status decides
                // between Ok and CanNotLoad.
                if (data.Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = data.UserDescription;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns the IO records of a section on one date, filtered by the admin who is asking.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoInfoInDate(string iDate, string sectionCode, string adminPerno)
        {
            var responseResultWeb = new ResponseResultWeb<List<WeIoInfoInSpecifctDate>>();

            var ioBLL = new IOBLL();
            try
            {
                var data = ioBLL.GetIoInfoInDate(iDate, sectionCode, adminPerno);
                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }

                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    // Unlike the other list actions, a -1 status here yields the generic
                    // CanNotLoad name, not a message taken from the returned item.
                    responseResultWeb.Message = ResponseResultType.CanNotLoad.ToName();
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the IO requests an admin can see in a date range. The two flags narrow the list
        /// to entries the admin edited or entries the admin can approve.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetIoListForAdmin(string adminPerno, string beginDate, string endDate, string searchKind,
            string section, bool editedByMe, bool onlyCanApprove)
        {
            var responseResultWeb = new ResponseResultWeb<List<WebIoListForAdmin>>();

            try
            {
                // A null or empty section is normalized to an empty string before it reaches the
                // business layer, so both arrive as "".
                section = string.IsNullOrEmpty(section) ? "" : section;
                // The IOBLL instance is created inline, inside the try block.
                var data = new IOBLL().GetIoListForAdmin(adminPerno, beginDate, endDate,
                    searchKind, section, editedByMe, onlyCanApprove);

                if (data.Count == 0)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResultWeb.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(responseResultWeb);
                }
                if (data[0].Status != -1)
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = data;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = data[0].StatusType;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns the clock settings. Success is signaled by the first item's Status being the
        /// exact string "True".
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetClockSetting()
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethod>>();

            var ioBLL = new IOBLL();
            try
            {
                var clockSetting = ioBLL.GetClockSetting();

                // The comparison is ordinal and case-sensitive, so "true" counts as a failure. An
                // empty list throws on index 0 and is reported as Fail.
                if (clockSetting[0].Status == "True")
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = clockSetting;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = clockSetting[0].Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns the list of clocks with no status or emptiness check: any list that comes back,
        /// including an empty one, is reported as Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetClocksList()
        {
            var responseResultWeb = new ResponseResultWeb<List<ClockList>>();

            var ioBLL = new IOBLL();
            try
            {
                var clockSetting = ioBLL.GetClocksList();

                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = clockSetting;

            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Checks whether the given employee and date range are valid for the person IO report.
        /// personSelectedValue defaults to an empty string.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CheckValidInfoForPersonIoInfo(string perno, string beginDate, string endDate,
            string personSelectedValue = "")
        {
            var responseResultWeb = new ResponseResultWeb<ResultOfMethod>();

            var ioBll = new IOBLL();
            try
            {
                var validInfoForPersonIoInfo = ioBll.CheckValidInfoForPersonIoInfo(perno, beginDate,
                    endDate, personSelectedValue);
                // Status is a string in ResultOfMethod, so the failure marker is compared as the
                // text "-1".
                if (validInfoForPersonIoInfo.Status != "-1")
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Values = validInfoForPersonIoInfo;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = validInfoForPersonIoInfo.Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns an approval degree as a plain string, taken from the Description of the business
        /// result.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetApproveDegree(string perno, string section, string pageType,
            string status, string adminPerNo = null)
        {
            var responseResultWeb = new ResponseResultWeb<string>();

            var ioBll = new IOBLL();
            try
            {
                // The pageType argument is not forwarded; the literal "-1" is passed in its place,
                // next to the other arguments.
                var validInfoForPersonIoInfo = ioBll.GetApproveDegree(perno, section, "-1",
                    status, adminPerNo);
                if (validInfoForPersonIoInfo.Status != "-1")
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    // On success the envelope's Values holds the Description text itself, not the
                    // whole result object.
                    responseResultWeb.Values = validInfoForPersonIoInfo.Description;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResultWeb.Message = validInfoForPersonIoInfo.Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Attribute-routed batch operation on pending IO requests. Each item is approved,
        /// rejected, returned or deleted according to its RequestState, and a per-item result list
        /// is returned.
        /// </summary>
        [HttpPost]
        [Route("OprationOnInOutRequest")]
        public IHttpActionResult OprationOnInOutRequest(ApiInOutRequest[] requests)
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethodRequest>>();
            var ioBLL = new IOBLL();
            // Collects one ResultOfMethodRequest per input item, in input order, tagged with that
            // item's PageNo.
            var newListOfResult = new List<ResultOfMethodRequest>();
            // Declared once outside the loop and assigned only by the four switch cases. It
            // therefore keeps its last value between items, and starts out null.
            ResultOfMethod resultOfMethod = null;

            try
            {
                // Any exception thrown by an item stops the loop and turns the whole response into
                // Fail. The collected results are dropped, even though the business calls for
                // earlier items have already run.
                foreach (var request in requests)
                {
                    // An item with an empty or null Status is not sent to the business layer. It
                    // gets a "-1" result with a localized message instead.
                    if (!string.IsNullOrEmpty(request.Status))
                    {
                        // Copies the incoming item field by field. The switch below reads the
                        // copy's values, except RequestState, which it takes from the original.
                        var reqIo = new ApiInOutRequest()
                        {
                            PageNo = request.PageNo,
                            AdminPerno = request.AdminPerno,
                            Year = request.Year,
                            ReasonOfAdmin = request.ReasonOfAdmin,
                            Status = request.Status,
                            Date = request.Date,
                            Time = request.Time,
                            InOutType = request.InOutType,
                            RequestState = request.RequestState
                        };
                        // After the switch, the result's Description "0" is replaced by the
                        // display name of CanNotSave, and any other description is passed through
                        // unchanged.
                        switch (request.RequestState)
                        {
                            case RequestState.Approve:
                                // Approval is the only operation that needs the IO type, date,
                                // time and year, which the business layer receives along with the
                                // admin's reason and the status.
                                resultOfMethod = ioBLL.ApproveInOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin, reqIo.Status,
                                    reqIo.InOutType, reqIo.Date, reqIo.Time, reqIo.Year);
                                break;
                            case RequestState.Reject:
                                // Reject and Return take the same four arguments: page number,
                                // admin number, reason and status.
                                resultOfMethod = ioBLL.RejectinOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin,
                                    reqIo.Status);
                                break;
                            case RequestState.Return:
                                resultOfMethod = ioBLL.ReturnInOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin,
                                    reqIo.Status);
                                break;
                            case RequestState.Delete:
                                // Deletion is keyed by the page number alone; the admin number,
                                // reason and status are not sent.
                                resultOfMethod = ioBLL.DeleteInOut(reqIo.PageNo);
                                break;
                        }

                        // ReSharper disable once PossibleNullReferenceException
                        newListOfResult.Add(new ResultOfMethodRequest()
                        {
                            Status = resultOfMethod.Status,
                            PageNo = reqIo.PageNo,
                            Description = resultOfMethod.Description.Equals("0")
                                ? ResponseResultType.CanNotSave.ToName()
                                : resultOfMethod.Description
                        });
                    }
                    else
                    {
                        // The message is looked up by key through BrirariaResourceManagerBLL, so
                        // its text depends on the resource store.
                        newListOfResult.Add(new ResultOfMethodRequest()
                        {
                            Status = "-1",
                            PageNo = request.PageNo,
                            Description = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest")
                        });
                    }
                }
                // The envelope is Ok whenever the loop finishes, even when individual items report
                // "-1". Callers must check each item's Status.
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = newListOfResult;
            }
            catch (Exception ex)
            {
                // A null requests array throws on the foreach and lands here as Fail.
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Attribute-routed batch operation for archived IO entries. It dispatches the same four
        /// operations but without the Status gate of OprationOnInOutRequest, so every item reaches
        /// the business layer.
        /// </summary>
        [HttpPost]
        [Route("OprationOnInOutArchive")]
        public IHttpActionResult OprationOnInOutArchive(ApiInOutRequest[] requests)
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethodRequest>>();
            var ioBLL = new IOBLL();
            var newListOfResult = new List<ResultOfMethodRequest>();
            ResultOfMethod resultOfMethod = null;

            try
            {
                foreach (var request in requests)
                {
                      // The copy is built for every item, including those with an empty Status.
                      var  reqIo = new ApiInOutRequest()
                        {
                            PageNo = request.PageNo,
                            AdminPerno = request.AdminPerno,
                            Year = request.Year,
                            ReasonOfAdmin = request.ReasonOfAdmin,
                            Status = request.Status,
                            Date = request.Date,
                            Time = request.Time,
                            InOutType = request.InOutType,
                            RequestState = request.RequestState
                        };
                        // The same dispatch as in OprationOnInOutRequest, and the same reuse of
                        // resultOfMethod when an item's RequestState matches none of the cases.
                        switch (request.RequestState)
                        {
                            case RequestState.Approve:
                                resultOfMethod = ioBLL.ApproveInOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin, reqIo.Status,
                                    reqIo.InOutType, reqIo.Date, reqIo.Time, reqIo.Year);
                                break;
                            case RequestState.Reject:
                                resultOfMethod = ioBLL.RejectinOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin,
                                    reqIo.Status);
                                break;
                            case RequestState.Return:
                                resultOfMethod = ioBLL.ReturnInOut(reqIo.PageNo, reqIo.AdminPerno,
                                    reqIo.ReasonOfAdmin,
                                    reqIo.Status);
                                break;
                            case RequestState.Delete:
                                resultOfMethod = ioBLL.DeleteInOut(reqIo.PageNo);
                                break;
                        }

                        // ReSharper disable once PossibleNullReferenceException
                        newListOfResult.Add(new ResultOfMethodRequest()
                        {
                            Status = resultOfMethod.Status,
                            PageNo = reqIo.PageNo,
                            Description = resultOfMethod.Description.Equals("0")
                                ? ResponseResultType.CanNotSave.ToName()
                                : resultOfMethod.Description
                        });
                   
                }
                // Ok means only that every item was processed without an exception; per-item
                // outcomes live in the Status values.
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = newListOfResult;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Attribute-routed creation of a single IO entry for an employee from the posted fields.
        /// The outcome text is returned in Message.
        /// </summary>
        [HttpPost]
        [Route("AddIo")]
        public IHttpActionResult AddIo(ApiAddInOut reqIo)
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethod>>();
            var ioBLL = new IOBLL();

            try
            {
                // The Id field of the posted object is forwarded as the last argument, after the
                // IO kind.
                var resultOfMethod = ioBLL.AddIo(reqIo.Perno, reqIo.InDate, reqIo.InTime, reqIo.ClockValue,
                    reqIo.Description, reqIo.IoKind, reqIo.Id);
                // Any status other than "-1" counts as success, and both outcomes pass the
                // business layer's Description through as Message.
                if (resultOfMethod.Status != "-1")
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    // Values is never set in this action, even though the envelope is typed as a
                    // list of ResultOfMethod.
                    responseResultWeb.Message = resultOfMethod.Description;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotSave;
                    responseResultWeb.Message = resultOfMethod.Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Attribute-routed creation of an IO entry that also carries a geographic position and an
        /// image.
        /// </summary>
        [HttpPost]
        [Route("AddIoWithLocation")]
        public IHttpActionResult AddIoWithLocation(ApiAddInOut reqIo)
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethod>>();
            var ioBLL = new IOBLL();

            try
            {
                // Longitude, latitude and image are passed between the IO kind and the Id, in that
                // order. Success and failure are mapped the same way as in AddIo.
                var resultOfMethod = ioBLL.AddIoWithLocation(reqIo.Perno, reqIo.InDate, reqIo.InTime, reqIo.ClockValue,
                    reqIo.Description, reqIo.IoKind, reqIo.lon, reqIo.lat, reqIo.Image, reqIo.Id);
                if (resultOfMethod.Status != "-1")
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                    responseResultWeb.Message = resultOfMethod.Description;
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotSave;
                    responseResultWeb.Message = resultOfMethod.Description;
                }
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Attribute-routed insert of an IO interval with begin and end date and time. The posted
        /// dates are expected in a four-digit-year, slash-separated form.
        /// </summary>
        [HttpPost]
        [Route("AddIoInfo")]
        public IHttpActionResult AddIoInfo(ApiAddIoInfo reqIo)
        {
            var responseResultWeb = new ResponseResultWeb<List<ResultOfMethod>>();

            try
            {
                var ioinfo = new IoInfo();
                // Substring(5, 5) keeps the five characters after the year and its separator: for
                // "abcd/ef/gh" it yields "ef/gh". A shorter string throws and the result is Fail.
                ioinfo.BeginDate = reqIo.BeginDate.Substring(5, 5);
                ioinfo.BeginTime = reqIo.BeginTime;
                ioinfo.EndTime = reqIo.EndTime;
                ioinfo.EndDate = reqIo.EndDate.Substring(5, 5);
                ioinfo.Descript = reqIo.Descript;
                // The description and the personnel number are copied unchanged from the posted
                // object.
                ioinfo.PerNo = reqIo.Perno;

                var personelBll = new PersonelBLL();
                var ioBLL = new IOBLL();
                // The insert only runs when PersonelBLL.CheckHokm accepts the personnel number.
                // Otherwise the action returns CanNotSave with a fixed "not found" message.
                if (personelBll.CheckHokm(ioinfo.PerNo))
                {
                    // The year comes from the first four characters of the raw begin date, because
                    // the trimmed value above no longer contains it.
                    var year = reqIo.BeginDate.Substring(0, 4);
                    var result1 = ioBLL.InsertIo(ioinfo, year);
                    // InsertIo reports success with -1. Any other value is treated as an error
                    // code.
                    if (result1 == -1)
                    {

                        responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                        responseResultWeb.Message = "Insert Operation SuccessFull";

                    }
                    else
                    {
                        responseResultWeb.ResponseResultType = ResponseResultType.CanNotSave;
                        // The code is cast to Enums.ErrorType and concatenated, so the message
                        // shows the member name, or the bare number if no member matches.
                        responseResultWeb.Message = "Insert Operation Fail With code = " + (Enums.ErrorType)result1;


                    }
                }
                else
                {
                    responseResultWeb.ResponseResultType = ResponseResultType.CanNotSave;
                    // The message is a fixed English string and is not looked up in the resource
                    // store.
                    responseResultWeb.Message = "Insert Operation Fail With code = " + "Personel Not Found";
                }

            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns an employee's conflicting IO records between two dates as a whole DataSet.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonConflict(string perno, string begindate, string enddate)
        {
            var responseResultWeb = new ResponseResultWeb<DataSet>();

            var ioBll = new IOBLL();
            try
            {
                var ds = ioBll.GetPersonConflict(perno, begindate, enddate);
                // Only null counts as no data here. A DataSet with empty tables is still Ok, and
                // Values is assigned in both cases.
                responseResultWeb.ResponseResultType = ds != null ? ResponseResultType.Ok : ResponseResultType.NotExistAnyData;
                responseResultWeb.Values = ds;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns incomplete IO entries for a section and date range as a DataSet. Null maps to
        /// NotExistAnyData, just as in GetPersonConflict.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetUnCompleteIo(string begindate, string enddate, string adminperno, string sectionCode)
        {
            var responseResultWeb = new ResponseResultWeb<DataSet>();

            var ioBll = new IOBLL();
            try
            {
                var ds = ioBll.GetUnCompleteIo(begindate, enddate, adminperno, sectionCode);
                responseResultWeb.ResponseResultType = ds != null ? ResponseResultType.Ok : ResponseResultType.NotExistAnyData;
                responseResultWeb.Values = ds;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// Returns completed IO entries for a section on a single date, using the same
        /// null-to-NotExistAnyData mapping.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetCompleteIo(string date,  string adminperno, string sectionCode)
        {
            var responseResultWeb = new ResponseResultWeb<DataSet>();

            var ioBll = new IOBLL();
            try
            {
                var ds = ioBll.GetCompleteIo(date, adminperno, sectionCode);
                responseResultWeb.ResponseResultType = ds != null ? ResponseResultType.Ok : ResponseResultType.NotExistAnyData;
                responseResultWeb.Values = ds;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }
        /// <summary>
        /// The DataSet form of GetPersonMergeIo. Web API tells it apart from the period-based
        /// overload by its perno, begindate and enddate query parameters.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonMergeIo(string perno, string begindate, string enddate)
        {
            var responseResultWeb = new ResponseResultWeb<DataSet>();

            var ioBll = new IOBLL();
            try
            {
                var dataSet = ioBll.GetPersonMergeIo( perno, begindate, enddate);
                responseResultWeb.ResponseResultType = dataSet != null ? ResponseResultType.Ok : ResponseResultType.NotExistAnyData;
                responseResultWeb.Values = dataSet;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

        /// <summary>
        /// Returns the count of IO requests waiting for the given admin. No emptiness or status
        /// check is applied to the count.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetCountOfIoReqs(string adminPerno)
        {
            var responseResultWeb = new ResponseResultWeb<int>();

            var ioBLL = new IOBLL();
            try
            {
                var result = ioBLL.GetCountOfIoReqs(adminPerno);
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = result;
            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);


        }

        /// <summary>
        /// No HTTP attribute is present, so Web API's convention treats this action as GET because
        /// its name starts with "Get". It is the only action here that calls the domain layer
        /// directly instead of IOBLL.
        /// </summary>
        public IHttpActionResult GetIoDetailForArchive(string perno, string date, string time, string ioType, string dbKind, string status, string year)
        {
            var responseResultWeb = new ResponseResultWeb<DataTable>();

            try
            {
                // The personnel number goes through CreateValidPerson inside the try block, so a
                // failure there yields Fail.
                perno = Utility.CreateValidPerson(perno);

                // Only the first table of the returned DataSet is kept. A null DataSet or one with
                // no tables throws and is reported as Fail.
                var result = Briraria.WebKart.Domain.IoInfo.IoDetailForArchive(perno, date, time, ioType, dbKind, status,
                    year).Tables[0];
                responseResultWeb.ResponseResultType = ResponseResultType.Ok;
                responseResultWeb.Values = result;

            }
            catch (Exception ex)
            {
                responseResultWeb.ResponseResultType = ResponseResultType.Fail;
                responseResultWeb.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(responseResultWeb);
        }

    }
}
