/*
 * Serves a person's day-work records over HTTP GET. The range actions pass perno, beginDate and
 * endDate to a new DayWorkBLL per request, and the last action passes a normalized perno and a
 * single date to DayWork. Each action wraps its result in a ResponseResultWeb envelope returned as
 * JSON. A Status of -1 in the returned data becomes CanNotLoad, with that data's Description as
 * the message. Any exception becomes Fail, with the exception text in RealMessage, and is logged
 * to ELMAH for the current HTTP context.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Http;
using Elmah;
using Briraria.WebKart.Domain;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WinKartWebService.Infrastructure.Common;

namespace WebKartApi.Controllers
{
    public class DayWorkController : BaseApiController
    {
        #region Anayi zamanlar.

        [HttpGet] // api/DayWork/GetPersonDayWorks?perno=123456&beginDate=2016.02.01&endDate=2016.04.27
        public IHttpActionResult GetPersonDayWorks(string perno, string beginDate, string endDate)
        {
            var serviceResult = new ResponseResultWeb<System.Collections.Generic.List<WebDayWorkList>>();
            var infraStruct = new DayWorkBLL();

            try
            {
                var returnValue = infraStruct.PersonDayWorks(perno, beginDate, endDate);

                // The empty check must come before returnValue[0] is read, so an empty list yields
                // NotExistAnyData instead of an index exception.
                if (returnValue.Count == 0)
                {
                    serviceResult.ResponseResultType = ResponseResultType.NotExistAnyData;
                    // The message text comes from the enum's ToName extension rather than a
                    // literal.
                    serviceResult.Message =
                        ResponseResultType.NotExistAnyData.ToName();
                    return Json(serviceResult);
                }

                // Only the first element's Status decides the outcome. For example, [{Status:-1,
                // Description:"x"}, ...] makes the whole call CanNotLoad with message "x", and the
                // remaining rows are not returned.
                if (returnValue[0].Status != -1)
                {
                    serviceResult.ResponseResultType = ResponseResultType.Ok;
                    serviceResult.Values = returnValue;
                }
                else
                {
                    serviceResult.ResponseResultType = ResponseResultType.CanNotLoad;
                    serviceResult.Message = returnValue[0].Description;

                }
            }
            catch (Exception ex)
            {
                serviceResult.ResponseResultType = ResponseResultType.Fail;
                serviceResult.RealMessage = ex.Message;

                // The logged Error wraps a new exception built from the message alone, so the
                // entry carries the text but not the original exception's stack trace or inner
                // exceptions.
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }

            return Json(serviceResult);
        }

        [HttpGet]
        // api/DayWork/TotalPersonDayWorks?perno=123456&beginDate=2016.02.01&endDate=2016.04.27
        public IHttpActionResult TotalPersonDayWorks(string perno, string beginDate, string endDate)
        {
            var serviceResult = new ResponseResultWeb<WebTotalPersonDayWorks>();
            var infraStruct = new DayWorkBLL();

            try
            {
                var returnValue = infraStruct.TotalPersonDayWorks(perno, beginDate, endDate);

                // Status is compared as the string "-1" here, not as a number. Any other value,
                // including null, is treated as success.
                if (returnValue.Status != "-1")
                {
                    serviceResult.ResponseResultType = ResponseResultType.Ok;
                    serviceResult.Values = returnValue;
                }
                else
                {
                    serviceResult.ResponseResultType = ResponseResultType.CanNotLoad;
                    serviceResult.Message = returnValue.Description;

                }
            }
            catch (Exception ex)
            {
                serviceResult.ResponseResultType = ResponseResultType.Fail;
                serviceResult.RealMessage = ex.Message;

                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }

            return Json(serviceResult);
        }


        [HttpGet] // api/DayWork/GetPersonDayWorksTotal?perno=123456&beginDate=2016.02.01&endDate=2016.04.27
        [Route("GetPersonDayWorksTotal")]
        public IHttpActionResult GetPersonDayWorksTotal(string perno, string beginDate, string endDate)
        {
            var serviceResult = new ResponseResultWeb<WebPersonDayWorksTotal>();
            var infraStruct = new DayWorkBLL();

            try
            {
                var returnValue = infraStruct.GetPersonDayWorksTotal(perno, beginDate, endDate);

                // Success depends only on the totals part's Status. The per-day list is not
                // checked before the whole object is returned as Values.
                if (returnValue.TotallPersonDayWork.Status != "-1")
                {
                    serviceResult.ResponseResultType = ResponseResultType.Ok;
                    serviceResult.Values = returnValue;
                }
                else
                {
                    serviceResult.ResponseResultType = ResponseResultType.CanNotLoad;
                    // The failure message joins the totals Description, two spaces and the first
                    // day's Description. An empty WebWorkDayList makes this indexing throw, and
                    // the catch block then turns the response into Fail.
                    serviceResult.Message = returnValue.TotallPersonDayWork.Description + "  " +
                        returnValue.WebPersonDayWorks.WebWorkDayList[0].Description;

                }
            }
            catch (Exception ex)
            {
                serviceResult.ResponseResultType = ResponseResultType.Fail;
                serviceResult.RealMessage = ex.Message;

                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }

            return Json(serviceResult);
        }

        #endregion Anayi zamanlar.

        [HttpGet] // api/DayWork/GetPersonDayWorksDetail?perno=123456&beginDate=2016.02.01&endDate=2016.04.27
        public IHttpActionResult GetPersonDayWorksDetail(string perno, string beginDate, string endDate)
        {
            var serviceResult = new ResponseResultWeb<DataSet>();
            var infraStruct = new DayWorkBLL();

            try
            {
                var returnValue = infraStruct.GetPersonDayWorksDetail(perno, beginDate, endDate);

                // There is no status or emptiness check, so any DataSet the business layer
                // returns, even one with no rows, is reported as Ok.
                serviceResult.ResponseResultType = ResponseResultType.Ok;
                serviceResult.Values = returnValue;
            }
            catch (Exception ex)
            {
                serviceResult.ResponseResultType = ResponseResultType.Fail;
                serviceResult.RealMessage = ex.Message;

                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }

            return Json(serviceResult);
        }

        [HttpGet]
        public IHttpActionResult GetPersonDayWorksDetail2(string perno, string date)
        {
            var serviceResult = new ResponseResultWeb<DataSet>();

            // Calls Utility.CreateValidPerson with false as its second argument and uses the
            // result as perno for the query. This runs before the try block, so an exception here
            // is not turned into a Fail envelope or logged by this action.
            perno = Utility.CreateValidPerson(perno, false);

            try
            {
                // Takes one date instead of a range and calls the static
                // DayWork.PersonDayWorkDetail directly rather than going through DayWorkBLL.
                var returnValue = DayWork.PersonDayWorkDetail(perno, date);
                serviceResult.ResponseResultType = ResponseResultType.Ok;
                serviceResult.Values = returnValue;
            }
            catch (Exception ex)
            {
                serviceResult.ResponseResultType = ResponseResultType.Fail;
                serviceResult.RealMessage = ex.Message;

                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }

            return Json(serviceResult);
        }
    }
}
