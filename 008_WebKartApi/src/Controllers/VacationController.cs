/*
 * Serves HTTP endpoints for vacation requests, balances and approvals by passing query or body
 * values to the business layer (VacationBLL) or to static members of the domain Vacation type, and
 * wrapping each outcome in a ResponseResultWeb envelope returned as JSON. Most list actions map
 * their result the same way: an empty list becomes NotExistAnyData, a first item whose Status is
 * -1 becomes CanNotLoad with that item's message, and anything else becomes Ok with the data.
 * Exceptions are caught inside each action and turned into Fail with the exception text in
 * RealMessage, and most actions also log them through the Elmah ErrorLog. No shown action reads
 * shared controller state; each builds its own business-layer object per call. The batch actions
 * loop over an array of ApiRequest items and choose approve, reject, return or delete per item.
 * The last action computes a remaining balance itself, querying the database directly and summing
 * request lengths.
 */
namespace WebKartApi.Controllers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Web;
    using System.Web.Http;
    using Briraria.WebKart.Domain;
    using Elmah;
    using Helpers;
    using Models;
    using static Models.Enum;
    using WebKartApi.WinKartService;
    using Vacation = Briraria.WebKart.Domain.Vacation;
    using WebKartLib.Infrastructure;
    using WebKartLib.Infrastructure.BusinessLL;
    using static WebKartLib.Infrastructure.WebEntities.WebEntities;
    using WinKartWebService.Infrastructure.Common;

    /// <summary>
    /// Web API controller whose actions never throw to the caller: every path ends in
    /// Json(response), so callers must read ResponseResultType rather than rely on HTTP status
    /// codes.
    /// </summary>
    public class VacationController : BaseApiController
    {
        private WinKartService _winSrvKartService = new WinKartService();
        #region Admin

        #region Methods

        /// <summary>
        /// Returns the business layer's count as-is with Ok, with no empty or status check; on
        /// failure only RealMessage is set and nothing is written to the error log.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetVacationCountForOneDay(string employeeId, string date)
        {
            var response = new ResponseResultWeb<int>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetVacationCountForOneDay(employeeId, date);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        /// <summary>
        /// Passes all filter and sort arguments unchanged to the business layer. Only the first
        /// list item's Status is inspected, so a list whose first row carries -1 is reported wholly
        /// as CanNotLoad with that row's StatusType as the message.
        /// </summary>
        [HttpGet]
        public IHttpActionResult PersonVacationList(string perno, string beginDate, string endDate, string searchKind, string sortType, string sortExpression)
        {
            var response = new ResponseResultWeb<List<WebVacationList>>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.PersonVacationList(perno, beginDate, endDate, searchKind, sortType, sortExpression);
                // The early return leaves Values unset, so the client receives the NotExistAnyData
                // type and its display name only.
                if (value.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                else if (value[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value[0].StatusType;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                // The logged error wraps only the message text in a new Exception, so the log
                // entry carries no stack trace from the original failure.
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// Single-date overload: Web API chooses between the two PersonVacationList actions by
        /// which query-string parameters the request supplies. The same date is used as both begin
        /// and end.
        /// </summary>
        [HttpGet]
        public IHttpActionResult PersonVacationList(string perno, string date)
        {
            var response = new ResponseResultWeb<List<WebVacationList>>();
            var bll = new VacationBLL();
            try
            {
                // The literal text " status = 10 " goes in as the searchKind argument, with an
                // empty sort type and false for the last argument.
                var value = bll.PersonVacationList(perno, date, date, " status = 10 ", string.Empty, false);
                if (value.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                else if (value[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value[0].StatusType;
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
        /// Administrative list with the same empty / -1 / Ok mapping as PersonVacationList.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetVacationListForAdmins(string adminPerno, string beginDate, string endDate, string searchKind, string section, bool editedByMe, bool onlyCanApprove)
        {
            var response = new ResponseResultWeb<List<WebVacationMissionListForAdmin>>();
            try
            {
                // A null section is replaced by an empty string before the call, so the business
                // layer never sees null here.
                section = string.IsNullOrEmpty(section) ? "" : section;
                // The business method takes editedByMe and onlyCanApprove before section, an order
                // that differs from this action's parameter list.
                var value = new VacationBLL().GetVacationListForAdmins(adminPerno, beginDate, endDate, searchKind, editedByMe,
                    onlyCanApprove, section);
                if (value.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                else if (value[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value[0].StatusType;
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
        /// Paged detail for one person, chosen by page number, year and dbkind. Unlike the other
        /// list actions, a successful result also copies the first item's UserDescription into
        /// Message, and exceptions are not written to the error log.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetVacationDetailForPerson(string pageNo, string year, string dbkind, string perno)
        {
            var response = new ResponseResultWeb<List<WebVacation>>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetVacationDetailForPerson(pageNo, year, dbkind, perno);
                if (value.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                else if (value[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                    response.Message = value[0].UserDescription;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value[0].UserDescription;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        /// <summary>
        /// Returns a single page-state object, so there is no empty-list case; only its Status
        /// field is checked against -1. The trailing false passed to the business layer is fixed
        /// for every caller.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetVacationDetailForAdmin(string pagePerno, string section, string vacationType,string status, string adminPerno)
        {
            var response = new ResponseResultWeb<WebVacationPageStateForAdmin>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetVacationDetailForAdmin(pagePerno, section, vacationType, status, adminPerno, false);
                if (value.Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value.UserDescription;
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
        #endregion


        #endregion

        #region Request

        /// <summary>
        /// Returns the type list with Ok even when it is empty, since no count or status check is
        /// made.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetWebVacationTypeList()
        {
            var response = new ResponseResultWeb<List<VacationType>>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetWebVacationTypeList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Bypasses the business layer and calls the static domain method directly. The DataSet it
        /// returns is serialized straight into Values.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAllVacationTypeList()
        {
            var response = new ResponseResultWeb<DataSet>();
            try
            {
                var value = Vacation.AllVacationTypeList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// The remaining-vacation model holds Status as a string, so the -1 check here is a string
        /// comparison. On CanNotLoad no message is attached, leaving the client with the result
        /// type only.
        /// </summary>
        [HttpGet]
        public IHttpActionResult VacationRemain(string perno)
        {
            var response = new ResponseResultWeb<List<WebKartLib.Infrastructure.Model.RemainVacation>>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.VacationRemain(perno);
                if (value.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                else if (value[0].Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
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
        /// Returns the business layer's boolean flag.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DisableShowingMorLeft()
        {
            var response = new ResponseResultWeb<bool>();
            var bll = new VacationBLL();
            try
            {
                // Ok is set before the call, but if the call throws, the catch block overwrites it
                // with Fail, so the order does not leak a false Ok.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = bll.DisableShowingMorLeft();
            }
            catch (Exception e)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = e.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(e.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// adminPerNo is optional and defaults to null when the query omits it. On success the
        /// result's Description goes into Values; on a -1 status the same field goes into Message
        /// instead.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetApproveDegree(string perno, string section, string pageType, string status,string adminPerNo = null)
        {
            var response = new ResponseResultWeb<string>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetApproveDegree(perno, section, pageType, status, adminPerNo);
                if (value.Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = value.Description;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value.Description;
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
        #endregion

        #region Methods

        /// <summary>
        /// Batch action for pending requests: each item gets its own entry in the result list, and
        /// the overall response is Ok even if individual items fail. The per-item Status and
        /// Description carry each outcome. An exception on any item makes the whole call Fail and
        /// drops the entries gathered so far, although the business calls for earlier items have
        /// already run.
        /// </summary>
        [HttpPost]
        [Route("OprationOnRequest")]
        public IHttpActionResult OprationOnRequest(ApiRequest[] requests)
        {
            var response = new ResponseResultWeb<List<WebKartLib.Infrastructure.Model.ResultOfMethodRequest>>();
            var bll = new VacationBLL();
            var resultList = new List<WebKartLib.Infrastructure.Model.ResultOfMethodRequest>();
            WebKartLib.Infrastructure.Model.ResultOfMethod result = null;
            try
            {
                foreach (var req in requests)
                {
                    // An item with an empty Status never reaches the business layer. It gets an
                    // entry with Status "-1" and a localized text looked up by resource key.
                    if (!string.IsNullOrEmpty(req.Status))
                    {
                        // Only five fields are copied into the new ApiRequest; the switch below
                        // still reads RequestState from the original item.
                        var apiReq = new ApiRequest
                        {
                            PageNo = req.PageNo,
                            AdminPerno = req.AdminPerno,
                            Year = req.Year,
                            ReasonOfAdmin = req.ReasonOfAdmin,
                            Status = req.Status
                        };
                        switch (req.RequestState)
                        {
                            case RequestState.Approve:
                                result = bll.ApproveVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                                break;
                            case RequestState.Reject:
                                result = bll.RejectVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                                break;
                            case RequestState.Return:
                                result = bll.ReturnVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                                break;
                            // Delete needs only the page number and year; the admin number, reason
                            // and status are not passed.
                            case RequestState.Delete:
                                result = bll.DeleteVacation(apiReq.PageNo, apiReq.Year);
                                break;
                        }
                        // A Description of exactly "0" is replaced by the display name of
                        // CanNotSave, so the client sees a message instead of a bare zero.
                        resultList.Add(new WebKartLib.Infrastructure.Model.ResultOfMethodRequest
                        {
                            Status = result.Status,
                            PageNo = apiReq.PageNo,
                            Description = result.Description.Equals("0") ? ResponseResultType.CanNotSave.ToName() : result.Description
                        });
                    }
                    else
                    {
                        resultList.Add(new WebKartLib.Infrastructure.Model.ResultOfMethodRequest
                        {
                            Status = "-1",
                            PageNo = req.PageNo,
                            Description =
                                new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest")
                        });
                    }

                }
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = resultList;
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
        /// Same dispatch and per-item result list as OprationOnRequest, except that there is no
        /// Status check here: every item goes to the business layer, including items whose Status
        /// is empty.
        /// </summary>
        [HttpPost]
        [Route("OprationOnArchive")]
        public IHttpActionResult OprationOnArchive(ApiRequest[] requests)
        {
            var response = new ResponseResultWeb<List<WebKartLib.Infrastructure.Model.ResultOfMethodRequest>>();
            var bll = new VacationBLL();
            var resultList = new List<WebKartLib.Infrastructure.Model.ResultOfMethodRequest>();
            WebKartLib.Infrastructure.Model.ResultOfMethod result = null;
            try
            {
                foreach (var req in requests)
                {
                    var apiReq = new ApiRequest
                    {
                        PageNo = req.PageNo,
                        AdminPerno = req.AdminPerno,
                        Year = req.Year,
                        ReasonOfAdmin = req.ReasonOfAdmin,
                        Status = req.Status
                    };
                    switch (req.RequestState)
                    {
                        case RequestState.Approve:
                            result = bll.ApproveVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                            break;
                        case RequestState.Reject:
                            result = bll.RejectVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                            break;
                        case RequestState.Return:
                            result = bll.ReturnVacation(apiReq.PageNo, apiReq.AdminPerno, apiReq.Year, apiReq.ReasonOfAdmin, apiReq.Status);
                            break;
                        case RequestState.Delete:
                            result = bll.DeleteVacation(apiReq.PageNo, apiReq.Year);
                            break;
                    }
                    // A Description of exactly "0" is mapped to the CanNotSave display name, as in
                    // the request batch.
                    resultList.Add(new WebKartLib.Infrastructure.Model.ResultOfMethodRequest
                    {
                        Status = result.Status,
                        PageNo = apiReq.PageNo,
                        Description = result.Description.Equals("0") ? ResponseResultType.CanNotSave.ToName() : result.Description
                    });
                }
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = resultList;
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
        /// GET variant of adding a vacation, taking every field from the query string. The status
        /// is read three ways: "0" gives Ok with no message and returns at once; any other value
        /// except "-1" gives Ok with the business layer's Description as the message; "-1" gives
        /// CanNotLoad with that Description.
        /// </summary>
        [HttpGet]
        public IHttpActionResult AddVacation(string beginDate, string endDate, string beginTime, string endTime, string perno, string description, int vacationType, string pageNo)
        {
            var response = new ResponseResultWeb<WebVacation>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.AddVacation(beginDate, endDate, beginTime, endTime, perno, description, vacationType, pageNo);
                if (value.Status == "0")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    return Json(response);
                }
                else if (value.Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Message = value.Description;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = value.Description;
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
        /// POST variant that reads the same fields from the body, mapping PersonnelNo to the person
        /// number argument. Unlike the GET form, a -1 status is reported as CanNotSave, and the
        /// only status check is against -1. Only Message carries the outcome; Values is never
        /// filled.
        /// </summary>
        [HttpPost]
        [Route("AddVacation")]
        public IHttpActionResult AddVacation(ApiAddVacation reqVac)
        {
            var response = new ResponseResultWeb<WebVacationMissionListForAdmin>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.AddVacation(reqVac.BeginDate, reqVac.EndDate, reqVac.BeginTime, reqVac.EndTime, reqVac.PersonnelNo,
                    reqVac.Description, reqVac.VacationType, reqVac.PageNo);
                if (value.Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Message = value.Description;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Message = value.Description;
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
        /// Returns the business layer's count of vacation requests for the given admin.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetCountOfVacationReqs(string adminPerno)
        {
            var response = new ResponseResultWeb<int>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.CountVacationListForAdmins(adminPerno);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Pass-through to the business layer; the resulting DataSet is returned unchecked with Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetTotalVacationRemainDetail(string perno, string period, string year)
        {
            var response = new ResponseResultWeb<DataSet>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetTotalVacationRemainDetail(perno, period, year);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Pass-through that returns the business layer's string-to-string dictionary with Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetVacationRemainDetail(string perno, string period, string year)
        {
            var response = new ResponseResultWeb<Dictionary<string, string>>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetVacationRemainDetail(perno, period, year);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Pass-through; isPeriod is handed to the business layer unchanged.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPeriodVacationDetail(string perno, string period, string year, bool isPeriod)
        {
            var response = new ResponseResultWeb<DataSet>();
            var bll = new VacationBLL();
            try
            {
                var value = bll.GetPeriodVacationDetail(perno, period, year, isPeriod);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Returns the domain method's ArrayList directly, with true as the final flag; the balance
        /// action below calls the same method with false.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetRemainMorakhasiUntilNow(string date, string perno, string year)
        {
            var response = new ResponseResultWeb<ArrayList>();
            try
            {
                // The person number is normalized before use, so callers may pass it in a form
                // that CreateValidPerson accepts.
                perno = Utility.CreateValidPerson(perno, false);
                var value = Vacation.RemainMorakhasiUntilNow(date, perno, year, true);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Returns the domain method's dictionary directly.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetHourlyVacationCountAndLength(string date, string perno, string year)
        {
            var response = new ResponseResultWeb<Dictionary<string, string>>();
            try
            {
                perno = Utility.CreateValidPerson(perno, false);
                // The domain method takes the person number first and the date second, the reverse
                // of this action's parameter order.
                var value = Vacation.GetHourlyVacationCountAndLength(perno, date, year);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = value;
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
        /// Computes a remaining balance as a long: the base remainder from RemainMorakhasiUntilNow,
        /// plus the MAH_ABS_OK column of the person's rule row, plus the amounts summed in
        /// vacationHoliNow, minus the total length of the listed ordinary vacations with status
        /// "10" in the period. If no rule row covers the date, the result is 0.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetRealTimeCurrentVacationRemainUntilNow(string perno, string year, string date, bool holiDaysCounted = false)
        {
            var response = new ResponseResultWeb<long>();
            // Stays 0 when the rule query returns no row.
            long vacationRemainUntilNow = 0;
            try
            {

                perno = Utility.CreateValidPerson(perno, false);
                int yearNumber;
                // NumberStyles.None accepts digits only, so inputs such as "+12", "-5" or a value
                // with surrounding spaces raise ArgumentException, which the catch block reports
                // as Fail.
                if (!int.TryParse(year, NumberStyles.None, CultureInfo.InvariantCulture, out yearNumber))
                {
                    throw new ArgumentException("Invalid year.", nameof(year));
                }
                // Builds the per-year database name used as a prefix in the query below.
                var tmpWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                // period is used later as a column suffix (period 3 reads M_PARAM3) and is tested
                // against 1 to detect a period that spans two years.
                var period = BrirariaUtility.GetPeriodOrMonth(date);
                var endDate = date;
                // The helper receives the year and date joined by a single backslash, so year "Y"
                // and date "D" are passed as "Y\D".
                var dates = BrirariaUtility.FindPeriodBeginAndEndDateByDate(perno,
                                                                    year + @"\" +
                                                                    endDate);
                //اگر داره دوره داده میشه که جزو دو سال مالی است فقط سال بعدیش رو بدهد باید سال بعد را در نظر بگیرد
                if (
                    period == 1 && dates != null && dates.Count == 2)
                {
                    // Both bounds are compared by their first four characters parsed as numbers.
                    // When the begin year is smaller than the end year, the database name and year
                    // switch to the end year, so the query and the base remainder both use the
                    // later year.
                    var iBeginNumber = 0;
                    var iEndNumber = 0;
                    // A failed parse leaves 0, so if both prefixes are non-numeric then 0 < 0 is
                    // false and no switch happens.
                    int.TryParse(dates[0].Substring(0, 4), out iBeginNumber);
                    int.TryParse(dates[1].Substring(0, 4), out iEndNumber);

                    if (iBeginNumber < iEndNumber)
                    {
                        tmpWinkart = BrirariaDbConnection.CreatedWinkartDbYearName(dates[1].Substring(0, 4));
                        year = dates[1].Substring(0, 4);
                    }
                }
                var vacationHoliNow = 0;
                // The two period bounds become the range of the vacation list read below.
                var beginDate = dates[0];
                var tmpEndDate = dates[1];
                var vacationRemainUntilNowResult = Vacation.RemainMorakhasiUntilNow(endDate, perno, year, false);
                // Element 2 of the ArrayList is the base remainder; long.Parse throws if it is not
                // an integer, which turns the whole call into Fail.
                var vacationRemainUntilNowLong = long.Parse(vacationRemainUntilNowResult[2].ToString());

                // Single quotes are doubled (O'Neil becomes O''Neil) so each value stays inside
                // its quoted literal in the concatenated query; null becomes an empty string.
                var sqlPerno = (perno ?? string.Empty).Replace("'", "''");
                var sqlEndDate = (endDate ?? string.Empty).Replace("'", "''");
                // Joins the year database's PrjRule to WorkGrp on the work group code and keeps
                // rows whose BeginDate to EndDate range contains the date; only the first returned
                // row is read.
                var periodDataSet = BrirariaDbConnection.BrirariaExecuteReader(@" Select * From " + tmpWinkart + @"..PrjRule As P , WorkGrp As W " +
                                                  " Where PerNo = '" + sqlPerno + @"' " +
                                                  " And BeginDate <= '" + sqlEndDate +
                                                  @"' " +
                                                  " And EndDate >= '" + sqlEndDate + @"' " +
                                                  @" And W.Code = P.WORKGROUP ");
                if (periodDataSet != null && periodDataSet.Tables.Count > 0 && periodDataSet.Tables[0].Rows.Count > 0)
                {
                    var vacationOK = periodDataSet.Tables[0].Rows[0]["MAH_ABS_OK"];
                    // A DBNull cell's ToString() is empty, so a missing MAH_ABS_OK counts as 0;
                    // non-numeric text makes Convert.ToInt32 throw.
                    var vacationOKInt = Convert.ToInt32((vacationOK == null || vacationOK.ToString() == string.Empty ? "0" : vacationOK.ToString()));
                    // A non-empty CalCode selects the calendar-based length calculations below;
                    // when it is empty, the shift code in gShCode is used instead.
                    var dailyMasterCode = (periodDataSet.Tables[0].Rows[0]["CalCode"] == null
                                           ? string.Empty
                                           : periodDataSet.Tables[0].Rows[0]["CalCode"].ToString());
                    var shiftOfWork = (periodDataSet.Tables[0].Rows[0]["gShCode"] == null
                                       ? string.Empty
                                       : periodDataSet.Tables[0].Rows[0]["gShCode"].ToString());
                    var mParam = periodDataSet.Tables[0].Rows[0]["M_PARAM" + period];
                    var mParamInt = Convert.ToInt32((mParam == null || mParam.ToString() == string.Empty ? "0" : mParam.ToString()));
                    // Reads only the first table of the domain list, covering the period bounds
                    // found above.
                    var dtVacationList = Vacation.PersonVacationList(perno, beginDate, tmpEndDate, "", string.Empty, false).Tables[0];
                    long vacationTotalLenghtUntilNow = 0;
                    for (var i = 0; i < dtVacationList.Rows.Count; ++i)
                    {
                        var dataRow = dtVacationList.Rows[i];
                        var tmpHourlyVacationLeghtUntilNow = 0;
                        // An empty or DBNull isOrdinary is not equal to "0", so such rows are
                        // still counted; only an explicit "0" is skipped.
                        var isOridinary = (dataRow["isOrdinary"] == null || dataRow["isOrdinary"].ToString() == string.Empty ?
                                                string.Empty : dataRow["isOrdinary"].ToString());
                        if (isOridinary != "0")
                        {
                            var statusVar = (dataRow["Status"] == null || dataRow["Status"].ToString() == string.Empty ?
                                              string.Empty : dataRow["Status"].ToString());
                            // Only rows whose Status text is exactly "10" add to the totals; rows
                            // with any other value are ignored.
                            if (statusVar == "10")
                            {

                                var isDailyStr = (dataRow["IsDaily"] == null || dataRow["IsDaily"].ToString() == string.Empty ?
                                              string.Empty : dataRow["IsDaily"].ToString());
                                var tmpBeginDate = (dataRow["BEGINDATE"] == null || dataRow["BEGINDATE"].ToString() == string.Empty ?
                                              string.Empty : dataRow["BEGINDATE"].ToString());
                                var tmpEndDateVar = (dataRow["ENDDATE"] == null || dataRow["ENDDATE"].ToString() == string.Empty ?
                                              string.Empty : dataRow["ENDDATE"].ToString());
                                var beginTime = string.Empty;
                                var endTime = string.Empty;
                                #region Daily
                                // IsDaily "1" selects the day-based calculation; any other value,
                                // empty included, is treated as hourly.
                                if (isDailyStr.Equals("1"))
                                {
                                    if (!string.IsNullOrEmpty(dailyMasterCode))
                                    {
                                        // Substring(5, 2) takes the month digits of a yyyy/mm/dd
                                        // string; both this and the request end date are assumed
                                        // to use that layout.
                                        var endDateMonth = dates[1].Substring(5, 2);
                                        var tmpVarEndDate = tmpEndDateVar.Substring(5, 2);
                                        int endDateMonthInt;
                                        // An unparseable month becomes -1; the request month below
                                        // gets the same treatment after its digits are converted
                                        // to Latin.
                                        endDateMonthInt = int.TryParse(endDateMonth, out endDateMonthInt) ? endDateMonthInt : -1;

                                        int tmpVarEndDateInt;
                                        tmpVarEndDateInt = int.TryParse(BrirariaUtility.ConevertFarsiNumberToLatin(tmpVarEndDate).Trim(), out tmpVarEndDateInt) ? tmpVarEndDateInt : -1;

                                        //If requestDate is from previous month
                                        if (tmpVarEndDateInt > endDateMonthInt)
                                        {
                                            // Month numbers 7 to 11 give 30 days, 12 gives 29, and
                                            // every other value, including -1, gives 31; the day
                                            // count follows the request's own month number.
                                            var daysInMonth = 0;
                                            if (tmpVarEndDateInt == 7 || tmpVarEndDateInt == 8 || tmpVarEndDateInt == 9 || tmpVarEndDateInt == 10 || tmpVarEndDateInt == 11)
                                            {
                                                daysInMonth = 30;
                                            }
                                            else if (tmpVarEndDateInt == 12)
                                            {
                                                daysInMonth = 29;
                                            }
                                            else
                                            {
                                                daysInMonth = 31;
                                            }
                                            tmpEndDateVar = BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDateVar).Trim();
                                            // Replaces the request's month with the period end
                                            // month, cuts the string after "yyyy/mm/" and appends
                                            // the day count. For example, "YYYY/09/15" with period
                                            // month 08 becomes "YYYY/08/30", since month 9 gives
                                            // 30.
                                            tmpEndDateVar = tmpEndDateVar.Remove(5, 2).Insert(5, endDateMonth);
                                            tmpEndDateVar = tmpEndDateVar.Remove(8);
                                            tmpEndDateVar = tmpEndDateVar.Insert(8, daysInMonth.ToString());
                                        }

                                        // The day-based length uses the calendar code and the
                                        // period's M_PARAM value; a second amount for the same
                                        // range is added to vacationHoliNow, which later raises
                                        // the balance.
                                        vacationTotalLenghtUntilNow += Briraria.WebKart.Domain.Request.CalDailyRequestLenght(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate),
                                                                                BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDateVar), dailyMasterCode, mParamInt);
                                        vacationHoliNow += Briraria.WebKart.Domain.Request.GetInteropForDailyRequest(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate),
                                                                                BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDateVar), dailyMasterCode, BrirariaUtility.ConevertFarsiNumberToLatin(perno));
                                    }
                                    else
                                    {
                                        // Without a calendar code, the shift-based length is used;
                                        // holiDaysCounted is passed through, and this branch adds
                                        // nothing to vacationHoliNow.
                                        vacationTotalLenghtUntilNow += Vacation.GetLenghtOfDayVacationForShiftWork(tmpWinkart,
                                            year, tmpBeginDate, tmpEndDateVar, perno, shiftOfWork, mParamInt, holiDaysCounted);
                                    }
                                }
                                else
                                //Hourly
                                {
                                    // Start and end times are read only for hourly rows; DBNull
                                    // values become empty strings.
                                    beginTime = (dataRow["BEGINTIME"] == null || dataRow["BEGINTIME"].ToString() == string.Empty ?
                                          string.Empty : dataRow["BEGINTIME"].ToString());
                                    endTime = (dataRow["ENDTIME"] == null || dataRow["ENDTIME"].ToString() == string.Empty ?
                                         string.Empty : dataRow["ENDTIME"].ToString());
                                    if (!string.IsNullOrEmpty(dailyMasterCode))
                                    {
                                        // Substring(5, 5) passes the "mm/dd" part of each date,
                                        // with digits converted to Latin first.
                                        tmpHourlyVacationLeghtUntilNow = Briraria.WebKart.Domain.Request.CalcHourlyRequestLenght(
                                            BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDateVar.Substring(5, 5)),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(beginTime),
                                            BrirariaUtility.ConevertFarsiNumberToLatin(endTime), year, false, perno);
                                        vacationTotalLenghtUntilNow += tmpHourlyVacationLeghtUntilNow;
                                        // This call takes the row's own Year column rather than
                                        // the method's year argument, together with the IsDaily
                                        // text.
                                        vacationHoliNow += Briraria.WebKart.Domain.Request.GetInteropInRequest(BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(beginTime),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(tmpEndDateVar.Substring(5, 5)),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(endTime),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(dataRow["Year"].ToString()),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(perno), isDailyStr);
                                    }
                                    else if (!string.IsNullOrEmpty(shiftOfWork))
                                    {
                                        vacationTotalLenghtUntilNow += Vacation.GetHourlyVacationLengthForShiftWorkEmployee(tmpWinkart,
                                                                                    perno, shiftOfWork, BrirariaUtility.ConevertFarsiNumberToLatin(tmpBeginDate.Substring(5, 5)),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(beginTime),
                                                                                    BrirariaUtility.ConevertFarsiNumberToLatin(endTime));
                                    }
                                }
                                #endregion
                            }
                        }

                    }
                    // For example, a base remainder of 100, MAH_ABS_OK of 5, vacationHoliNow of 3
                    // and a total length of 20 give 100 + 5 + 3 - 20 = 88.
                    vacationRemainUntilNow = vacationRemainUntilNowLong + vacationOKInt + vacationHoliNow - vacationTotalLenghtUntilNow;
                }
                else
                    vacationRemainUntilNow = 0;
                // Ok is returned even when the balance is 0 only because no rule row matched the
                // date.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = vacationRemainUntilNow;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return Json(response);
        }
        #endregion
    }
}
