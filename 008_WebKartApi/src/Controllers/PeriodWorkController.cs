/*
 * Exposes HTTP GET endpoints that each build a new PeriodWorkBLL, call its method of the same name
 * with the query arguments, and return the result as JSON inside a ResponseResultWeb. The
 * ResponseResultType field on that response tells the caller how the call ended. If an exception
 * is thrown, the response carries Fail and the exception text in RealMessage, and the message is
 * logged through Elmah. No state is kept between requests.
 */
using Elmah;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;

using System;
using System.Collections.Generic;
using System.Data;
using WebKartLib.Infrastructure.BusinessLL;
using System.Net.Http;
using System.Web;
using System.Web.Http; using static WebKartLib.Infrastructure.WebEntities.WebEntities;


namespace WebKartApi.Controllers
{
    public class PeriodWorkController : BaseApiController
    {
        /// <summary>
        /// Returns the period list for the given year unchanged, as Values, with Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetBrirariaPeriodList(string year) {
            ResponseResultWeb<List<WebPeriodList>> response = new ResponseResultWeb<List<WebPeriodList>>();
            PeriodWorkBLL ptBll = new PeriodWorkBLL();
            try
            {
                List<WebPeriodList> Personel = ptBll.GetBrirariaPeriodList(year);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = Personel;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                // The logged Error wraps a new Exception built from the message alone, so the
                // Elmah entry shows only that text, not the original exception type or stack
                // trace.
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// Unlike the other endpoints, this one reads a status code from the first row of the
        /// result to choose the response type.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonPeriodWork(string perno, string period, string year) {
            ResponseResultWeb<List<WebTotalPersonPeriodWork>> response = new ResponseResultWeb<List<WebTotalPersonPeriodWork>>();
            PeriodWorkBLL ptBll = new PeriodWorkBLL();
            try
            {
                List<WebTotalPersonPeriodWork> PersonelPeriodWork = ptBll.GetPersonPeriodWork(perno, period, year);

                // A Status of "0" gives NotExistAnyData and a Status of "-1" gives CanNotLoad;
                // each copies that row's Description into Message and leaves Values unset. An
                // empty list makes the [0] index throw, and a null list throws too, so both end in
                // the catch block with Fail.
                if (PersonelPeriodWork[0].Status == "0")
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = PersonelPeriodWork[0].Description;
                    return Json(response);
                }
                else if(PersonelPeriodWork[0].Status == "-1")
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = PersonelPeriodWork[0].Description;
                }
                else
                {
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = PersonelPeriodWork;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            
            return Json(response);
        }

        /// <summary>
        /// isPeriod is passed straight to the business layer. The DataSet is returned as it comes
        /// back, with Ok, and it is never checked for null or for empty tables.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonPeriodWorkDetail(string perno, string period, string year, bool isPeriod)
        {
            ResponseResultWeb<DataSet> response = new ResponseResultWeb<DataSet>();
            PeriodWorkBLL ptBll = new PeriodWorkBLL();
            try
            {
                DataSet PersonelPeriodWork = ptBll.GetPersonPeriodWorkDetail(perno, period, year, isPeriod);
                
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = PersonelPeriodWork;
               
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// Takes no arguments, and each item of the returned list is a
        /// VacationMissioTypeApprovesOrOther.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetBrirariaYearsList()
        {
            ResponseResultWeb<List<VacationMissioTypeApprovesOrOther>> response = new ResponseResultWeb<List<VacationMissioTypeApprovesOrOther>>();
            PeriodWorkBLL ptBll = new PeriodWorkBLL();
            try
            {
                List<VacationMissioTypeApprovesOrOther> years = ptBll.GetBrirariaYearsList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = years;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return Json(response);
        }


    }
}
