/*
 * Exposes HTTP endpoints over ASP.NET Web API for mission data. Most actions create a MissionBLL,
 * pass it the query or body values unchanged, and wrap what it returns in a ResponseResultWeb that
 * is sent back as JSON. The GET actions read counts, lists, details, types, cities, page numbers
 * and approval data. The POST actions add missions or mission hours and apply approve, reject,
 * return or delete operations to batches of requests. Business-layer outcomes become a
 * ResponseResultType: an empty list gives NotExistAnyData, a Status of -1 gives CanNotLoad or
 * CanNotSave with its message, and a caught exception gives Fail with the exception text in
 * RealMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Http;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartApi.WinKartService;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Infrastructure.Model;
using ResultOfMethod = WebKartLib.Infrastructure.Model.ResultOfMethod;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// Controller whose actions share no per-request state; each action builds its own response
    /// object and business-layer instance, so actions can be changed independently.
    /// </summary>
    public class MissionController : BaseApiController
    {
        #region Fields
        /// <summary>
        /// Service client constructed together with each controller instance; none of the actions
        /// below read it.
        /// </summary>
        private readonly WinKartService.WinKartService _winSrvKartService = new WinKartService.WinKartService();
        #endregion

        #region Public
        #region Get
        [HttpGet]
        public IHttpActionResult GetMissionCountForOneDay(string employeeId, string date)
        {
            // Starts with a default response; if the business call throws, only ResponseResultType
            // and RealMessage are set, so Values keeps its default of 0.
            ResponseResultWeb<int> response = new ResponseResultWeb<int>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // The employee id and date strings go to MissionBLL unparsed; any format checking
                // happens there, and a failure surfaces through the catch block as Fail.
                int missionCountForOneDay = missionBll.GetMissionCountForOneDay(employeeId, date);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = missionCountForOneDay;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                // Logs a new exception built from the message text only, so the Elmah entry
                // carries neither the original exception type nor its stack trace.
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult PersonMissionList(string perno, string beginDate, string endDate, string searchKind, string sortType, string sortExpression)
        {
            // The same response pattern recurs in the list actions: Values is filled only on
            // success, and Message or RealMessage explains the other outcomes.
            ResponseResultWeb<List<WebMissionList>> response = new ResponseResultWeb<List<WebMissionList>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // All six filter and sort strings are forwarded unchanged; MissionBLL decides how
                // searchKind, sortType and sortExpression are interpreted.
                List<WebMissionList> missionForOnePerson = missionBll.PersonMissionList(perno, beginDate, endDate,
                    searchKind, sortType, sortExpression);
                // An empty list returns early with NotExistAnyData and its display name, so the
                // Status check below is reached only when at least one row exists.
                if (missionForOnePerson.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                // The business layer reports a load failure in-band: the first element carries
                // Status -1 and its StatusType holds the text to show. For example, a single row
                // with Status -1 yields CanNotLoad with that row's StatusType as Message. Any
                // other first-row Status returns the whole list as Ok.
                if (missionForOnePerson[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = missionForOnePerson;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = missionForOnePerson[0].StatusType;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult PersonMissionList(string perno, string date)
        {
            ResponseResultWeb<List<WebMissionList>> response = new ResponseResultWeb<List<WebMissionList>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // Passes date as both begin and end date, the literal filter fragment " status =
                // 10 " as searchKind, an empty sortType and false as the last argument, so a
                // different MissionBLL overload is called than in the six-argument action.
                List<WebMissionList> missionForOnePerson = missionBll.PersonMissionList(perno, date, date,
                    " status = 10 ", string.Empty, false);
                // No empty-list or Status -1 check is made here; whatever list comes back,
                // including an empty one, is returned as Ok.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = missionForOnePerson;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetMissionListForAdmins(string adminPerno, string beginDate, string endDate, string searchKind, string section, bool editedByMe, bool onlyCanApprove)
        {
            ResponseResultWeb<List<WebVacationMissionListForAdmin>> response = new ResponseResultWeb<List<WebVacationMissionListForAdmin>>();
            try
            {
                // A null section becomes an empty string before it reaches MissionBLL, so the
                // business layer never receives null for it; adminPerno and the dates are not
                // normalized this way.
                section = string.IsNullOrEmpty(section) ? "" : section;
                // Besides the date range, results are narrowed by editedByMe and onlyCanApprove;
                // the flags are bound from the query string.
                List<WebVacationMissionListForAdmin> missionlistForAdmins = new MissionBLL().GetMissionListForAdmins(adminPerno, beginDate, endDate, searchKind, section, editedByMe, onlyCanApprove);
                if (missionlistForAdmins.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                // Uses the same in-band failure rule as the personal list: a first element with
                // Status -1 turns the response into CanNotLoad with that element's StatusType as
                // Message.
                if (missionlistForAdmins[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = missionlistForAdmins;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = missionlistForAdmins[0].StatusType;
                }
            }

            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetMissionDetailForPerson(string pageNo, string year, string dbkind, string perno)
        {
            ResponseResultWeb<List<WebMission>> response = new ResponseResultWeb<List<WebMission>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // pageNo, year, dbkind and perno are all strings here and are passed straight
                // through to the business layer.
                List<WebMission> webMission = missionBll.GetMissionDetailForPerson(pageNo, year, dbkind, perno);
                if (webMission.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                // On success, Message is set from the first item's UserDescription as well as
                // Values, so clients may receive a text alongside the data; on Status -1 that same
                // field becomes the failure message.
                if (webMission[0].Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = webMission;
                    response.Message = webMission[0].UserDescription;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = webMission[0].UserDescription;
                }
            }
            catch (Exception ex)
            {
                // This catch block fills only the response fields; no Elmah entry is written for
                // errors in this action.
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetMissionDetailForAdmin(string pagePerno, string section, string missionType, string status, string adminPerno)
        {
            ResponseResultWeb<WebMissionPageStateForAdmin> response = new ResponseResultWeb<WebMissionPageStateForAdmin>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // Returns a single page-state object rather than a list, so there is no empty
                // check; a non-null result is assumed before Status is read.
                WebMissionPageStateForAdmin webMission = missionBll.GetMissionDetailForAdmin(pagePerno, section, missionType, status, adminPerno);
                // A Status of -1 on the object means it could not be loaded, and its
                // UserDescription becomes the Message with CanNotLoad.
                if (webMission.Status != -1)
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = webMission;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = webMission.UserDescription;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetMissionHourForMission(string pageNo, string year, int dbKind)
        {
            ResponseResultWeb<DataTable> response = new ResponseResultWeb<DataTable>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // dbKind is bound as an int for this action, whereas GetMissionDetailForPerson
                // takes dbkind as a string; a query value that cannot be converted to an int does
                // not bind to this parameter.
                DataTable missionHourForMission = missionBll.GetMissionHourForMission(pageNo, year, dbKind);
                // A DataTable with zero rows counts as no data and returns early; otherwise the
                // table is serialized as Values.
                if (missionHourForMission.Rows.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = missionHourForMission;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetWebMissionTypeList()
        {
            // The type name is fully qualified to pick the MissionType class from WebEntities,
            // since an imported namespace may contain a type with the same name.
            ResponseResultWeb<List<WebKartLib.Infrastructure.WebEntities.WebEntities.MissionType>> response = new ResponseResultWeb<List<WebKartLib.Infrastructure.WebEntities.WebEntities.MissionType>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // The list is returned as Ok whatever its length; an empty list is not turned into
                // NotExistAnyData.
                List<WebKartLib.Infrastructure.WebEntities.WebEntities.MissionType> missionTypeList = missionBll.GetWebMissionTypeList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = missionTypeList;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                // As with the detail and page-number actions, failures here are not written to the
                // Elmah log.
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetAllMissionTypeList()
        {
            ResponseResultWeb<DataSet> response = new ResponseResultWeb<DataSet>();
            try
            {
                // Calls the static domain method directly instead of going through MissionBLL, and
                // returns the resulting DataSet without inspecting its tables.
                DataSet dataSetMissionType = Briraria.WebKart.Domain.Mission.ALlMissionList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = dataSetMissionType;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetCityList()
        {
            ResponseResultWeb<List<VacationMissioTypeApprovesOrOther>> response = new ResponseResultWeb<List<VacationMissioTypeApprovesOrOther>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // City data is returned using the shared approve-or-other type, and an empty list
                // still counts as Ok.
                List<VacationMissioTypeApprovesOrOther> cityList = missionBll.GetCityList();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = cityList;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        [Route("GetDefaultCity")]
        public IHttpActionResult GetDefaultCity()
        {
            ResponseResultWeb<ResultOfMethod> response = new ResponseResultWeb<ResultOfMethod>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // The ResultOfMethod is passed through whole; its Status is not checked, so the
                // client must read Status and Description itself.
                ResultOfMethod defaultCity = missionBll.GetDefaultCity();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = defaultCity;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetCountOfMissionReqs(string adminPerno)
        {
            ResponseResultWeb<int> response = new ResponseResultWeb<int>();
            MissionBLL missionBll = new MissionBLL();
            try
            {

                // The count comes from CountMissionListForAdmins for the given admin alone, with
                // no date or section filters like those of GetMissionListForAdmins.
                int countOfmissionDtReturn = missionBll.CountMissionListForAdmins(adminPerno);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = countOfmissionDtReturn;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult GetApproveDegree(string perno, string section, string pageType, string status, string adminPerNo = null)
        {
            ResponseResultWeb<string> response = new ResponseResultWeb<string>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                ResultOfMethod resultOfApproveDegree = missionBll.GetApproveDegree(perno, section, pageType, status, adminPerNo);
                // Status on ResultOfMethod is a string, so failure is recognized by the exact text
                // "-1"; on success only Description is returned as Values.
                if (resultOfApproveDegree.Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = resultOfApproveDegree.Description;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotLoad;
                    response.Message = resultOfApproveDegree.Description;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpGet]
        [Route("GetMissionPageNo")]
        public IHttpActionResult GetMissionPageNo(string perno, string beginDate, string endDate, string missionType, string year)
        {
            ResponseResultWeb<ResultOfMethod> response = new ResponseResultWeb<ResultOfMethod>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // Wraps FindMissionPageNo; the returned ResultOfMethod is sent as Values
                // regardless of its Status, and no Elmah entry is written on failure.
                ResultOfMethod missionResult = missionBll.FindMissionPageNo(perno, beginDate, endDate, missionType, year);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = missionResult;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        #endregion

        #region Post

        [HttpPost]
        [Route("OprationOnMissionRequest")]
        public IHttpActionResult OprationOnMissionRequest(ApiRequest[] requests)
        {
            // Collects one ResultOfMethodRequest per input item so the client can match outcomes
            // to requests by PageNo.
            ResponseResultWeb<List<ResultOfMethodRequest>> response = new ResponseResultWeb<List<ResultOfMethodRequest>>();
            MissionBLL missionBll = new MissionBLL();
            List<ResultOfMethodRequest> reslutListCC = new List<ResultOfMethodRequest>();
            // Declared outside the loop and reassigned by the switch for each item.
            ResultOfMethod reslutCC = null;
            try
            {
                // Items are processed one by one and each business call happens immediately. If
                // any item throws, the loop stops and the response becomes Fail with no per-item
                // list, although operations for earlier items have already been passed to
                // MissionBLL.
                foreach (var req in requests)
                {
                    // An empty or null Status marks the item as not allowed for this operation; it
                    // is skipped without calling MissionBLL and reported in the else branch.
                    if (!string.IsNullOrEmpty(req.Status))
                    {
                        // Copies PageNo, AdminPerno, Year, ReasonOfAdmin and Status into a new
                        // request; RequestState is not copied, which is why the switch reads it
                        // from the original item.
                        ApiRequest requestCC = new ApiRequest()
                        {
                            PageNo = req.PageNo,
                            AdminPerno = req.AdminPerno,
                            Year = req.Year,
                            ReasonOfAdmin = req.ReasonOfAdmin,
                            Status = req.Status,
                        };
                        // Approve, Reject and Return each send page number, admin, year, reason
                        // and status, while Delete sends only page number and year.
                        switch (req.RequestState)
                        {
                            case RequestState.Approve:
                                reslutCC = missionBll.ApproveMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                                break;
                            case RequestState.Reject:
                                reslutCC = missionBll.RejectMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                                break;
                            case RequestState.Return:
                                reslutCC = missionBll.ReturnMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                                break;
                            case RequestState.Delete:
                                reslutCC = missionBll.DeleteMission(requestCC.PageNo, requestCC.Year);
                                break;
                        }
                        // A Description of exactly "0" is replaced with the CanNotSave display
                        // name; any other Description is reported as given. For example, an
                        // approve returning Status "1" with Description "0" is listed with Status
                        // "1" and the CanNotSave text.
                        reslutListCC.Add(new ResultOfMethodRequest
                        {
                            Status = reslutCC.Status,
                            PageNo = requestCC.PageNo,
                            Description = reslutCC.Description.Equals("0") ? ResponseResultType.CanNotSave.ToName() : reslutCC.Description
                        });
                    }
                    else
                    {
                        // Items without a Status get Status "-1" and a message looked up from the
                        // resource manager by key, so the batch continues rather than failing.
                        reslutListCC.Add(new ResultOfMethodRequest
                        {
                            Status = "-1",
                            PageNo = req.PageNo,
                            Description = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest")
                        });
                    }
                }
                // The overall response is Ok whenever the loop completes, even if some or all
                // items report Status "-1"; per-item outcomes live only in Values.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = reslutListCC;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }


        [HttpPost]
        [Route("OprationOnMissionArchive")]
        public IHttpActionResult OprationOnMissionArchive(ApiRequest[] requests)
        {
            ResponseResultWeb<List<ResultOfMethodRequest>> response = new ResponseResultWeb<List<ResultOfMethodRequest>>();
            MissionBLL missionBll = new MissionBLL();
            List<ResultOfMethodRequest> reslutListCC = new List<ResultOfMethodRequest>();
            ResultOfMethod reslutCC = null;
            try
            {
                // Unlike OprationOnMissionRequest, there is no Status check here: every item goes
                // straight to the switch, whether or not its Status is filled.
                foreach (var req in requests)
                {
                    ApiRequest requestCC = new ApiRequest()
                    {
                        PageNo = req.PageNo,
                        AdminPerno = req.AdminPerno,
                        Year = req.Year,
                        ReasonOfAdmin = req.ReasonOfAdmin,
                        Status = req.Status,
                    };
                    switch (req.RequestState)
                    {
                        case RequestState.Approve:
                            reslutCC = missionBll.ApproveMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                            break;
                        case RequestState.Reject:
                            reslutCC = missionBll.RejectMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                            break;
                        case RequestState.Return:
                            reslutCC = missionBll.ReturnMission(requestCC.PageNo, requestCC.AdminPerno, requestCC.Year, requestCC.ReasonOfAdmin, requestCC.Status);
                            break;
                        case RequestState.Delete:
                            reslutCC = missionBll.DeleteMission(requestCC.PageNo, requestCC.Year);
                            break;
                    }
                    // The same "0" Description mapping is applied, so both batch actions return
                    // results in the same shape.
                    reslutListCC.Add(new ResultOfMethodRequest
                    {
                        Status = reslutCC.Status,
                        PageNo = requestCC.PageNo,
                        Description = reslutCC.Description.Equals("0") ? ResponseResultType.CanNotSave.ToName() : reslutCC.Description
                    });
                }
                // As in the request batch, Ok only means the loop completed; each item's own
                // Status tells whether its operation succeeded.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = reslutListCC;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpPost]
        [Route("AddMission")]
        public IHttpActionResult AddMission(ApiAddMission reqmiss)
        {
            // The response is typed as a list but only Message is filled; Values keeps its default
            // in both outcomes.
            ResponseResultWeb<List<ResultOfMethod>> response = new ResponseResultWeb<List<ResultOfMethod>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // Forwards the body's fields in this order: person, begin and end dates, begin and
                // end times, place, city code, description, mission type and page number.
                ResultOfMethod missionResult = missionBll.AddMission(reqmiss.Perno, reqmiss.BeginDate, reqmiss.EndDate,
                   reqmiss.BeginTime, reqmiss.EndTime, reqmiss.Place, reqmiss.CityCode,
                   reqmiss.Description, reqmiss.MissionType, reqmiss.PageNo);
                // Success and failure both put the business Description in Message; only
                // ResponseResultType distinguishes Ok from CanNotSave.
                if (missionResult.Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Message = missionResult.Description;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Message = missionResult.Description;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        [HttpPost]
        [Route("AddMissionHour")]
        public IHttpActionResult AddMissionHour(ApiAddMission reqmiss)
        {
            ResponseResultWeb<List<ResultOfMethod>> response = new ResponseResultWeb<List<ResultOfMethod>>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // Arguments are taken in a different order than AddMission: page number first,
                // then person, then begin date with begin time and end date with end time paired
                // together.
                List<ResultOfMethod> missionResult = missionBll.AddMissionHour(reqmiss.PageNo, reqmiss.Perno, reqmiss.BeginDate, reqmiss.BeginTime, reqmiss.EndDate, reqmiss.EndTime);
                // An empty result list returns NotExistAnyData before any element is read.
                if (missionResult.Count == 0)
                {
                    response.ResponseResultType = ResponseResultType.NotExistAnyData;
                    response.Message = ResponseResultType.NotExistAnyData.ToName();
                    return Json(response);
                }

                // Only the first result's Status is checked; a -1 there turns the whole response
                // into CanNotSave with that element's Description, even if later elements
                // succeeded.
                if (missionResult[0].Status != "-1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    // On success the full result list is returned, so clients can inspect every
                    // element's Status and Description.
                    response.Values = missionResult;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.CanNotSave;
                    response.Message = missionResult[0].Description;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        #endregion
        #region Get
        [HttpGet]
        public IHttpActionResult GetPeriodMissionDetail(string perno, string period, string year, bool isPeriod)
        {
            ResponseResultWeb<DataSet> response = new ResponseResultWeb<DataSet>();
            MissionBLL missionBll = new MissionBLL();
            try
            {
                // isPeriod is passed along with period and year; MissionBLL decides how they
                // combine to pick the rows.
                DataSet mission = missionBll.GetPeriodMissionDetail(perno, period, year, isPeriod);
                // The DataSet is returned as Ok without checking whether it holds any tables or
                // rows, so clients must handle an empty set themselves.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = mission;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }
        #endregion
        #endregion

    }
}
