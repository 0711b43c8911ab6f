/*
 * Exposes HTTP endpoints for extra-work requests: inserting and updating entries, listing them for
 * a person or an administrator, acting on pending requests in bulk, and reading counts and
 * details, including a special-extra-work variant. Each action creates its own ExtraWorkBLL
 * (VacationBLL in one case), calls one business method, and wraps the outcome in a
 * ResponseResultWeb envelope that Json serializes back to the client. ResponseResultType tells the
 * client Ok, Fail, CanNotLoad or NotExistAnyData, and for insert, update and bulk actions it is
 * chosen from the string Status of a ResultOfMethod. Exceptions are caught inside each action,
 * copied to RealMessage and, in most actions, logged to Elmah for the current HTTP context. The
 * controller keeps no state between actions.
 */
using Elmah;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartApi.Helpers;
using WinKartWebService.Infrastructure.DAL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartLib.Infrastructure.Model;
using ResultOfMethod = WebKartLib.Infrastructure.Model.ResultOfMethod;
using Briraria.WebKart.Domain;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// Declares no fields of its own, so every action builds its business objects per request and
    /// nothing carries over from one call to the next.
    /// </summary>
    public class ExtraWorkController : BaseApiController
    {

        /// <summary>
        /// Takes the extra-work period as separate date and time strings and hands them unchanged
        /// to the lower-case insertExtraWork business method. Status "0" returns Ok without copying
        /// the business Description; "-1" becomes CanNotLoad and any other status becomes Fail,
        /// both carrying Description as Message. For example, Status "2" yields Fail here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult InsertExtraWork(string perno, string beginDate, string beginTime, string endDate, string endtime, string description)
        {
            // Values is never filled in this action; only ResponseResultType and the message
            // fields travel back to the client.
            var result = new ResponseResultWeb<WebKartLib.Infrastructure.WebEntities.WebEntities.WebExtraWork>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            { 
                ResultOfMethod methodResult = bllExtraWork.insertExtraWork(perno, beginDate, beginTime,
                                                                           endDate, endtime, description);

                if (methodResult.Status == "0")
                {
                    result.ResponseResultType = ResponseResultType.Ok;
                    // Returning early keeps the success case out of the status mapping below.
                    return Json(result);
                }

                if (methodResult.Status != "-1")
                {
                    result.ResponseResultType = ResponseResultType.Fail;
                    result.Message = methodResult.Description;
                }
                else
                {
                    result.ResponseResultType = ResponseResultType.CanNotLoad;
                    result.Message = methodResult.Description;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the business call becomes Fail, with the raw exception text
                // in RealMessage rather than Message.
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                // The logged error wraps only ex.Message in a new Exception, so the Elmah entry
                // keeps neither the original exception type nor its stack trace; the other actions
                // log the same way.
                ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(result);
        }

        /// <summary>
        /// Body-bound overload routed as InsertExtraWork; it unpacks the WebExtraWork members,
        /// including perNos and perNames, and calls the PascalCase InsertExtraWork with a final
        /// true argument. Its mapping differs from the query overload: "-1" becomes Fail and any
        /// other non-zero status becomes CanNotLoad, so Status "2" yields CanNotLoad here.
        /// </summary>
        [HttpPost]
        [Route("InsertExtraWork")]
        public IHttpActionResult InsertExtraWork(WebExtraWork webExtraWork)
        {
            var result = new ResponseResultWeb<WebKartLib.Infrastructure.WebEntities.WebEntities.WebExtraWork>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                WebKartLib.Infrastructure.Model.ResultOfMethod methodResult = bllExtraWork.InsertExtraWork(webExtraWork.perno, webExtraWork.beginDate, webExtraWork.beginTime,
                                                                            webExtraWork.endDate, webExtraWork.endTime, webExtraWork.userDescription, webExtraWork.perNos, webExtraWork.perNames, true);
                if (methodResult.Status == "0")
                {
                    result.ResponseResultType = ResponseResultType.Ok;
                    // On success this overload also forwards the business Description as Message.
                    result.Message = methodResult.Description;
                    return Json(result);
                }

                if (methodResult.Status == "-1")
                {
                    result.ResponseResultType = ResponseResultType.Fail;
                    result.Message = methodResult.Description;
                }
                else
                {
                    result.ResponseResultType = ResponseResultType.CanNotLoad;
                    result.Message = methodResult.Description;
                }
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(result);
        }

        /// <summary>
        /// Reads through the static ExtraWorkBLL.GetExtraWork; perno defaults to null when the
        /// query omits it and is passed on as is. Only the first table of the returned DataSet is
        /// converted to WebExtraWork objects by Repository.ToCollection and serialized directly,
        /// with no ResponseResultWeb envelope.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetExtraWork(string beginDate, string endDate, string perno = null)
        {
            try
            {
                var ds = ExtraWorkBLL.GetExtraWork(beginDate, endDate, perno);
                return Json(Repository.ToCollection<WebKartLib.Infrastructure.WebEntities.WebEntities.WebExtraWork>(ds.Tables[0]));
            }
            catch (Exception ex)
            {
                // Failures return the bare exception message as a JSON string and are not logged,
                // so a client can tell an error from a list only by the shape of the payload.
                return Json(ex.Message);
            }
        }

        /// <summary>
        /// Passes the whole body object to UpdateExtraWork and maps its status like the body-bound
        /// insert: "0" gives Ok with Description, "-1" gives Fail, and anything else gives
        /// CanNotLoad.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateExtraWork(WebExtraWork webExtraWork)
        {
            var result = new ResponseResultWeb<WebKartLib.Infrastructure.WebEntities.WebEntities.WebExtraWork>();

            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                var methodResult = bllExtraWork.UpdateExtraWork(webExtraWork);

                if (methodResult.Status == "0")
                {
                    result.ResponseResultType = ResponseResultType.Ok;
                    result.Message = methodResult.Description;
                    return Json(result);
                }

                if (methodResult.Status == "-1")
                {
                    result.ResponseResultType = ResponseResultType.Fail;
                    result.Message = methodResult.Description;
                }
                else
                {
                    result.ResponseResultType = ResponseResultType.CanNotLoad;
                    result.Message = methodResult.Description;
                }
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(result);
        }

        /// <summary>
        /// Lists the extra-work entries an administrator sees over a date range, filtered by
        /// section, searchKind and the editedByMe and onlyCanApprove flags, and returns the raw
        /// DataTable as Values.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetExtraWorkListForAdmin(string beginDate, string endDate, string section, string adminPerno, bool editedByMe, bool onlyCanApprove, string searchKind)
        {
            var result = new ResponseResultWeb<DataTable>();
            try
            {
                // A null section is turned into an empty string before the business call, so a
                // missing and an empty section reach ExtraWorkListForAdmin the same way.
                section = string.IsNullOrEmpty(section) ? "" : section;

                var dt = new ExtraWorkBLL().ExtraWorkListForAdmin(adminPerno, beginDate, endDate, searchKind, editedByMe, onlyCanApprove, section);

                // A null table and a table with zero rows both give NotExistAnyData with the
                // enum's display name as Message, so Ok is never sent with an empty Values table.
                if (dt == null || dt.Rows.Count == 0)
                {
                    result.ResponseResultType = ResponseResultType.NotExistAnyData;
                    result.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(result);
                }

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = dt;
                // TotalRow is the row count of the table returned, e.g. 25 for a 25-row table.
                result.TotalRow = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(result);
        }

        /// <summary>
        /// Paged list for one person: status, sort and paging arguments go straight to
        /// GetExtraWorkListForPerson, and the null and zero-row cases, checked separately, give the
        /// same NotExistAnyData result.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetExtraWorkListForPerson(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression, int pageNumber, int pageSize)
        {
            var result = new ResponseResultWeb<DataTable>();
            try
            {
                var dt = new ExtraWorkBLL().GetExtraWorkListForPerson(perno, beginDate, endDate, status, sortType, sortExpression, pageNumber, pageSize);

                if (dt == null)
                {
                    result.ResponseResultType = ResponseResultType.NotExistAnyData;
                    result.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(result);
                }

                if (dt.Rows.Count == 0)
                {
                    result.ResponseResultType = ResponseResultType.NotExistAnyData;
                    result.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(result);
                }

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = dt;
                result.TotalRow = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                // This catch sets only Fail and RealMessage; unlike the other envelope-returning
                // actions, the exception is not written to Elmah.
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
            }

            return Json(result);
        }

        /// <summary>
        /// Applies a batch of administrator decisions and collects one ResultOfMethodRequest per
        /// input item, keyed by PageNo, so the client can match each outcome to its request. Each
        /// item's RequestState selects approve, reject, return or delete, and each business method
        /// takes a different subset of the request fields. An exception on any item stops the loop;
        /// the envelope becomes Fail while Values still holds the results gathered for the earlier
        /// items.
        /// </summary>
        [HttpPost]
        public IHttpActionResult OprationOnRequest(ApiExtraWorkRequest[] requests)
        {
            var result = new ResponseResultWeb<List<ResultOfMethodRequest>>();
            var bllExtraWork = new ExtraWorkBLL();
            List<ResultOfMethodRequest> methodResultRequests = new List<ResultOfMethodRequest>();

            ResultOfMethod methodResult = null;
            try
            {
                // A null array throws here and the catch reports Fail; an empty array never enters
                // the loop, so ResponseResultType and Values stay as the envelope was constructed.
                foreach (var requestObj in requests)
                {
                    // Items whose Status is null or empty are never sent to the business layer.
                    if (!string.IsNullOrEmpty(requestObj.Status))
                    {
                        // Copies the fields the business calls use into a fresh object;
                        // RequestState is not copied, so the switch reads it from the incoming
                        // item.
                        var request = new ApiExtraWorkRequest()
                        {
                            PageNo = requestObj.PageNo,
                            AdminPerno = requestObj.AdminPerno,
                            Year = requestObj.Year,
                            ReasonOfAdmin = requestObj.ReasonOfAdmin,
                            Status = requestObj.Status,
                            IsSpecificEw = requestObj.IsSpecificEw,
                            Perno = requestObj.Perno,
                        };

                        // Approve is the only branch that passes Perno, Reject leaves out
                        // IsSpecificEw, and Delete uses only PageNo, Year and IsSpecificEw.
                        switch (requestObj.RequestState)
                        {
                            case RequestState.Approve:
                                methodResult = bllExtraWork.ApproveExtrawork(request.PageNo, request.Perno, request.AdminPerno, request.Year, request.ReasonOfAdmin, request.Status, request.IsSpecificEw);
                                break;
                            case RequestState.Reject:
                                methodResult = bllExtraWork.RejectExtrawork(request.PageNo, request.AdminPerno, request.Year, request.ReasonOfAdmin, request.Status);
                                break;
                            case RequestState.Return:
                                methodResult = bllExtraWork.ReturnExtrawork(request.PageNo, request.AdminPerno, request.Year, request.ReasonOfAdmin, request.Status, request.IsSpecificEw);
                                break;
                            case RequestState.Delete:
                                methodResult = bllExtraWork.DeleteExtrawork(request.PageNo, request.Year, request.IsSpecificEw);
                                break;
                        }

                        // A business Description of exactly "0" is replaced by the display name of
                        // CanNotSave; any other Description passes through, and Status is copied
                        // as returned.
                        methodResultRequests.Add(new ResultOfMethodRequest { Status = methodResult.Status, PageNo = request.PageNo, Description = methodResult.Description.Equals("0") ? ResponseResultType.CanNotSave.ToName() : methodResult.Description });
                    }
                    else
                    {
                        // Rejected items get Status "-1" and the text stored under the resource
                        // key InsuficentPerivilageForApproveDenyReturnRequest.
                        methodResultRequests.Add(new ResultOfMethodRequest { Status = "-1", PageNo = requestObj.PageNo, Description = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest") });
                    }

                    // Ok and Values are reassigned on every pass, so after a completed loop the
                    // envelope is Ok with the full list even when individual items carry "-1"
                    // statuses.
                    result.ResponseResultType = ResponseResultType.Ok;
                    result.Values = methodResultRequests;
                }

            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(result);
        }

        /// <summary>
        /// adminPerno and isSpecificEw default to null and false when the query omits them.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetApproveDegree(string perno, string section, string status, string adminPerno = null, bool isSpecificEw = false)
        {
            ResponseResultWeb<string> result = new ResponseResultWeb<string>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                WebKartLib.Infrastructure.Model.ResultOfMethod methodResult = bllExtraWork.GetApproveDegree(perno, section, status, adminPerno, isSpecificEw);

                // Only "-1" counts as failure here; every other status, including "0", returns Ok
                // with the business Description placed in Values rather than Message, so clients
                // read the answer from Values.
                if (methodResult.Status != "-1")
                {
                    result.ResponseResultType = ResponseResultType.Ok;
                    result.Values = methodResult.Description;
                }
                else
                {
                    result.ResponseResultType = ResponseResultType.CanNotLoad;
                    result.Message = methodResult.Description;
                }
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Returns the integer from GetSpecificExtraWorkForSection as Values; there is no
        /// empty-data case, so a count of 0 is still Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetSpecificExtraWorkAmountForSection(string year, string section, int period)
        {
            ResponseResultWeb<int> result = new ResponseResultWeb<int>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                int extraWorkcount = bllExtraWork.GetSpecificExtraWorkForSection(year, section, period);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = extraWorkcount;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Returns the business DataTable as Values with Ok and no null or row-count check, so an
        /// empty table is reported as Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonByExtraWorkBySection(string perno, string section, int period)
        {
            ResponseResultWeb<DataTable> result = new ResponseResultWeb<DataTable>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                DataTable personList = bllExtraWork.GetPersonByExtraWorkBySection(perno, section, period);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = personList;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult InsertOrUpdateSpecialEW(WebSpecialEW webSpecialEW)
        {
            ResponseResultWeb<string> result = new ResponseResultWeb<string>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                string methodResult = bllExtraWork.InsertOrUpdateSpecialEW(webSpecialEW);
                // Only the exact string "1" counts as success; any other return, such as "0",
                // gives Fail, but Values carries the raw string either way so the client can
                // inspect it.
                result.ResponseResultType = methodResult == "1" ? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Values = methodResult;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Count of extra-work requests for the given administrator, returned as Values; unlike the
        /// list endpoints, zero is reported as Ok rather than NotExistAnyData.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetCountOfEWReqs(string adminPerno)
        {
            ResponseResultWeb<int> result = new ResponseResultWeb<int>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                int count = bllExtraWork.GetCountOfEWReqs(adminPerno);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = count;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Same envelope as GetCountOfEWReqs, but the count comes from GetCountOfSpecialEWReqs.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetCountOfSpecialEWReqs(string adminPerno)
        {
            var result = new ResponseResultWeb<int>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                int count = bllExtraWork.GetCountOfSpecialEWReqs(adminPerno);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = count;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Returns the whole DataSet from GetExtraWorkDetail as Values, so every table it contains
        /// is serialized; isGetForEdit is forwarded unchanged.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetExtraWorkDetail(string pageNo, string year, string dbKind, string perno, bool isGetForEdit)
        {
            var result = new ResponseResultWeb<DataSet>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                var ds = bllExtraWork.GetExtraWorkDetail(pageNo, year, dbKind, perno, isGetForEdit);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = ds;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Paged list of one person's special extra work, filtered by status and periodItem and
        /// sorted by sortType and sortExpression.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonSpecificEw(string perno, string status, string sortType, string sortExpression,
                                                     int pageNumber, int pageSize, string periodItem)
        {
            var result = new ResponseResultWeb<DataTable>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                var ds = bllExtraWork.GetPersonSpecificEw(perno, status, sortType, sortExpression,
                                                    pageNumber, pageSize, periodItem);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = ds;
                // TotalRow reads ds.Rows.Count directly, so a null table from the business layer
                // raises NullReferenceException, which the catch turns into Fail.
                result.TotalRow = ds.Rows.Count;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Same envelope as GetExtraWorkDetail, but for special extra work looked up only by page
        /// number, year and dbkind.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetSpecificEwDetailForPerson(string pageNo, string year, string dbkind)
        {
            var result = new ResponseResultWeb<DataSet>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                var ds = bllExtraWork.GetSpecificEwDetailForPerson(pageNo, year, dbkind);
                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = ds;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        /// <summary>
        /// Paged admin list for special extra work; unlike GetExtraWorkListForAdmin it neither
        /// normalises section nor checks for an empty table, and it sets no TotalRow.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetSpecificEWListForAdmins(string beginDate, string endDate,
                                                            string status, string section, string adminPerno,
                                                            bool editedByMe, bool onlyCanApprove, string sortType,
                                                            string sortExpression, int pageNumber, int pageSize)
        {
            var result = new ResponseResultWeb<DataTable>();
            var bllExtraWork = new ExtraWorkBLL();
            try
            {
                var dt = bllExtraWork.GetSpecificEWListForAdmins(beginDate, endDate, status, section, adminPerno, editedByMe, onlyCanApprove, sortType, sortExpression, pageNumber, pageSize);

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = dt;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult GetExtraWorkDetailForAdmin(string pagePerno, string section, string status, string adminPerno)
        {
            var result = new ResponseResultWeb<WebVacationPageStateForAdmin>();
            var bllVac = new VacationBLL();
            try
            {
                // The detail comes from VacationBLL.GetVacationDetailForAdmin with a fixed "1" as
                // the third argument and true as the last, so this endpoint returns that method's
                // WebVacationPageStateForAdmin shape.
                var state = bllVac.GetVacationDetailForAdmin(pagePerno, section, "1", status, adminPerno, true);

                // Status is numeric here: -1 gives CanNotLoad with UserDescription as Message, and
                // any other value returns the whole state object as Ok.
                if (state.Status != -1)
                {
                    result.ResponseResultType = ResponseResultType.Ok;
                    result.Values = state;
                }
                else
                {
                    result.ResponseResultType = ResponseResultType.CanNotLoad;
                    result.Message = state.UserDescription;
                }
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(result);
        }
    }
}
