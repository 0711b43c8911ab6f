/*
 * Serves monthly attendance summaries for personnel. GetPersonMonthWork returns MonthWorkBLL rows
 * and reads a status code from the first row. GetPersonMonthlyWork takes a paged list from IOBLL,
 * then for each record looks up the person's name and work group type and turns minute totals into
 * time strings through Utility.ConvertMinuteToTime. The remaining actions return month lists, year
 * lists and a DataSet from MonthWorkBLL unchanged. Each action creates its own business objects
 * and uses the same envelope pattern: Ok with Values on success, a specific type with Message for
 * empty or unloadable data, and Fail with an Elmah log on any exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure;
using WebKartLib.Infrastructure.BusinessLL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WinKartWebService.Infrastructure.Common;
using WebKartApi.Helpers;

namespace WebKartApi.Controllers
{
    public class MonthlyWorkController : BaseApiController
    {
        private WebKartApi.WinKartService.WinKartService _winSrvKartService = new WinKartService.WinKartService();

        [HttpGet]
        public IHttpActionResult GetPersonMonthWork(string perno, string month, string year)
        {
            var responseResult = new ResponseResultWeb<List<WebTotalPersonMonthWork>>();
            var personel = new MonthWorkBLL();

            try
            {
                var values = personel.GetPersonMonthWork(perno, month, year);

                // The first row's Status steers the reply. "0" gives NotExistAnyData and "-1"
                // gives CanNotLoad, both with that row's Description as Message; any other value
                // returns the whole list with Ok. An empty list makes values[0] throw, which the
                // catch reports as Fail.
                if (values[0].Status == "0")
                {
                    responseResult.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResult.Message = values[0].Description;
                    return Json(responseResult);
                }
                if (values[0].Status != "-1")
                {
                    responseResult.ResponseResultType = ResponseResultType.Ok;
                    responseResult.Values = values;
                }
                else
                {
                    responseResult.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResult.Message = values[0].Description;
                }
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("GetPersonMonthlyWork")]
        public IHttpActionResult GetPersonMonthlyWork(string perno, string month, string year, int itemPerPage, int pageNo, string sortColumnName, int sortDirection)
        {
            var responseResult = new ResponseResultWeb<List<PersonMonthlyWork>>();
            // Paging comes straight from the query string; sortDirection is cast to
            // Utility.SortDirection without a range check, so the cast accepts any integer.
            var paging = new Utility.Paging()
            {
                itemPerPage = itemPerPage,
                pageNo = pageNo,
                sortDirection = (Utility.SortDirection)sortDirection,
                sortByColumnName = sortColumnName

            };

            try
            {
                List<string> personNo = null;
                // An empty or missing perno passes null to IOBLL rather than a list holding an
                // empty string.
                if (!string.IsNullOrEmpty(perno))
                {
                    personNo = new List<string>() { perno };
                }

                // Each pattern needs only one digit anywhere, so "12" and "7a" both pass. A value
                // that fails returns null instead of an envelope. A value that passes but is not a
                // whole number makes int.Parse throw, which becomes Fail, and a null year or month
                // throws on ToString and also becomes Fail.
                if (!(Regex.IsMatch(year.ToString(CultureInfo.InvariantCulture), @"\d") &&
                   Regex.IsMatch(month.ToString(CultureInfo.InvariantCulture), @"\d")))
                {
                    return null;
                }
                var values = new IOBLL().GetMonthlyWork(personNo, int.Parse(year), int.Parse(month), paging);
                // A null result and an empty list both end as NotExistAnyData, with the enum's
                // ToName text as Message.
                if (values == null)
                {
                    responseResult.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResult.Message = ((ResponseResultType.NotExistAnyData).ToName());
                    return Json(responseResult);
                }
                if (values.Count == 0)
                {
                    responseResult.ResponseResultType = ResponseResultType.NotExistAnyData;
                    responseResult.Message = ((ResponseResultType.NotExistAnyData).ToName());
                    return Json(responseResult);
                }

                var personel = new MonthWorkBLL();
                var personelBll = new PersonelBLL();


                List<PersonMonthlyWork> personMonthlyWorks = new List<PersonMonthlyWork>();
                string[] persNameFamily = { "", "" };

                // The first record's TotalRow is read once as the count reported to the client and
                // is cast to int when the envelope is filled.
                long totalRows = values[0].TotalRow;
                foreach (var rec in values)
                {
                    var personMonthlyWork = new PersonMonthlyWork();

                    personMonthlyWork.RowNumber = rec.RowNumber.ToString();

                    // Each record costs a name lookup here and a work group lookup below, so n
                    // rows make 2n BLL calls. The returned array is read as first name at [0] and
                    // last name at [1].
                    persNameFamily = personelBll.PesonnelNameFamily(rec.PerNo);

                    personMonthlyWork.Perno = rec.PerNo;
                    personMonthlyWork.FirstName = persNameFamily[0];
                    personMonthlyWork.LastName = persNameFamily[1];

                    personMonthlyWork.Month = month;


                    // Every minute field is nullable and counts as 0 when null. TotalWork and
                    // TotalPermWork both come from TotalFunctionality.
                    personMonthlyWork.TotalWork = Utility.ConvertMinuteToTime((int)(rec.TotalFunctionality ?? 0));
                    personMonthlyWork.TotalPermWork = Utility.ConvertMinuteToTime((int)(rec.TotalFunctionality ?? 0));
                    // Permitted extra work sums the four authorized categories, and the full extra
                    // work below adds the normal and holiday unauthorized overtime. For example,
                    // normal authorized 60, holiday authorized 30 and normal unauthorized 15, with
                    // the rest null, give 90 minutes for TotalPermExtraWork and 105 for
                    // TotalExtraWork.
                    var permExtraWork = (rec.NormalAuthorizedOvertime ?? 0) + (rec.HolidayAuthorizedOvertime ?? 0)
                        + (rec.OvertimeInMission ?? 0) + (rec.SpecialOvertime ?? 0);
                    personMonthlyWork.TotalPermExtraWork = Utility.ConvertMinuteToTime((int)permExtraWork);

                    var extraWork = (rec.NormalAuthorizedOvertime ?? 0) + (rec.NormalUnauthorizedOvertime ?? 0) + (rec.HolidayAuthorizedOvertime ?? 0)
                        + (rec.HolidayUnauthorizedOvertime ?? 0) + (rec.OvertimeInMission ?? 0) + (rec.SpecialOvertime ?? 0);

                    personMonthlyWork.TotalExtraWork = Utility.ConvertMinuteToTime((int)extraWork);
                    personMonthlyWork.TotalNonWork = Utility.ConvertMinuteToTime((int)(rec.FractionOfTotalWork ?? 0));

                    // Non-permitted non-work adds absence, rush, unauthorized exit, total delay
                    // and the special work fraction. It is kept separate from TotalNonWork, which
                    // reads FractionOfTotalWork alone.
                    var totalNotPermNonWork = (rec.Absence ?? 0) + (rec.Rush ?? 0) + (rec.UnAuthorizedExit ?? 0) + (rec.TotalDelay ?? 0) + (rec.SpecialWorkFraction ?? 0);
                    personMonthlyWork.TotalNotPermNonWork = Utility.ConvertMinuteToTime((int)totalNotPermNonWork);

                    string contractType = personel.GetPersonWorkGroupType(rec.PerNo, month, year);
                    // A work group type of "2" maps to ContractType "0"; any other value, null
                    // included, maps to "1".
                    personMonthlyWork.ContractType = contractType != "2" ? "1" : "0";
                    personMonthlyWorks.Add(personMonthlyWork);

                }
                if (values.Count > 0)
                {
                    responseResult.ResponseResultType = ResponseResultType.Ok;
                    responseResult.Values = personMonthlyWorks;
                    // TotalRow carries the first record's count, while Values holds the mapped
                    // rows in the order IOBLL returned them.
                    responseResult.TotalRow = (int)totalRows;
                }
                else
                {
                    responseResult.ResponseResultType = ResponseResultType.CanNotLoad;
                    responseResult.Message = ((ResponseResultType.CanNotLoad).ToName());
                }
            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult GetBrirariaMonthList(string year)
        {
            var responseResult = new ResponseResultWeb<List<WebMonthList>>();
            var personel = new MonthWorkBLL();

            try
            {
                // The year string goes to MonthWorkBLL unchecked, and whatever list comes back is
                // returned with Ok.
                var values = personel.GetBrirariaMonthList(year);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = values;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult GetBrirariaYearsList()
        {
            var responseResult = new ResponseResultWeb<List<VacationMissioTypeApprovesOrOther>>();
            var personel = new MonthWorkBLL();

            try
            {
                var values = personel.GetBrirariaYearsList();

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = values;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult GetPersonelMonthWork(string sectionCode, string year, string month, string perno, bool isPeriod = false)
        {
            var responseResult = new ResponseResultWeb<System.Data.DataSet>();
            var personel = new MonthWorkBLL();

            try
            {
                // isPeriod falls back to false when the query string omits it, and the DataSet is
                // returned whole with Ok.
                var values = personel.GetPersonelMonthWork(sectionCode,year, month, perno, isPeriod);

                responseResult.ResponseResultType = ResponseResultType.Ok;
                responseResult.Values = values;

            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

    }
}
