/*
 * Exposes section, section-admin and permission-pattern operations over HTTP. Each action forwards
 * its query values to one business-layer or data-layer call and wraps the outcome in a
 * ResponseResultWeb envelope. Most actions follow one shape: make the call, set ResponseResultType
 * to Ok, CanNotLoad or Fail, put the data in Values, and return the envelope through Json, so the
 * outcome travels in the body rather than in the HTTP status. No action keeps state: each builds
 * its own SectionBLL or calls static members, so calls can arrive in any order. Most actions catch
 * their own exceptions; the version and permission checks let them reach the Web API pipeline
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Http;
using Briraria.WebKart.Domain;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using ResultOfMethod = WebKartLib.Infrastructure.Model.ResultOfMethod;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// Declares no fields, so nothing carries over from one request to the next and no call depends
    /// on an earlier one.
    /// </summary>
    public class SectionsController : ApiController
    {
        [HttpGet]
        public IHttpActionResult GetAllSections()
        {
            // The envelope starts with default values and only the branches below fill it in, so a
            // client must read ResponseResultType before trusting Values.
            var ret = new ResponseResultWeb<List<SectionType>>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // There is no sentinel check here. Whatever the layer returns, including an empty
                // list or null, is reported as Ok.
                var t = sectionBll.GetAllSections();
               
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                // RealMessage above sends the raw exception text back to the client. The Elmah
                // entry wraps a new Exception built from the message alone, so the log keeps the
                // text but not the original exception type or stack trace. Every action that logs
                // to Elmah does it this way.
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            // Json produces a 200 response whatever happened, so success or failure is told only
            // by ResponseResultType in the body.
            return Json(ret);
        }

        [HttpGet]
        [Route("GetSectionsList")]
        public IHttpActionResult GetSectionsList(string adminPerno , int accessTo)
        {
            var ret = new ResponseResultWeb<List<SectionType>>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // The layer reports failure inside the list itself. If the first element's Code is
                // "0" or "-1", the load failed and that element's Name holds the text that goes
                // into Message.
                List<SectionType> t = sectionBll.GetSectionsList(adminPerno, accessTo);
                // An empty list makes t[0] throw ArgumentOutOfRangeException, and a null list
                // throws NullReferenceException. The catch turns both into Fail rather than
                // CanNotLoad.
                if (t[0].Code != "0" && t[0].Code != "-1")
                {
                    ret.ResponseResultType = ResponseResultType.Ok;
                    ret.Values = t;
                }
                else
                {
                    // CanNotLoad marks a failure the layer reported itself, as opposed to a thrown
                    // error. Values stays unset and only Message is filled.
                    ret.ResponseResultType = ResponseResultType.CanNotLoad;
                    ret.Message = t[0].Name;
                }
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        /// <summary>
        /// Returns a bare bool instead of the envelope used elsewhere, so the caller gets true or
        /// false directly.
        /// </summary>
        [HttpGet]
        [Route("GetLastVersionFile")]
        public bool GetLastVersionFile(string version)
        {
            var versionHelper = new VersionHelper();
            // System.Version compares each dot-separated part as a number. A server version of
            // "1.2.10" against a client's "1.2.9" compares 10 with 9 and returns true, where a
            // string comparison would not. Parts that are left out count as -1, so "1.2.0" is
            // newer than "1.2".
            var serverVersion = new Version(versionHelper.GetLastVersion());
            // Null, empty or malformed input makes the Version constructor throw, and so does a
            // bad value from GetLastVersion. With no try here, the exception reaches the Web API
            // pipeline instead of being wrapped in an envelope.
            var hardVersion1 = new Version(version);
            // The result is true only when the server is strictly newer; equal versions give
            // false.
            return serverVersion > hardVersion1;
        }

        /// <summary>
        /// Returns the layer's ResultOfMethod as it is, with no envelope and no try/catch. A thrown
        /// exception becomes a Web API error response and nothing is logged to Elmah.
        /// </summary>
        [HttpGet]
        public ResultOfMethod CheckAdminHasPermissionToSection(string perno,string adminPerno,int accessTo)
        {
            SectionBLL sectionBll = new SectionBLL();
          
          
            return sectionBll.CheckAdminHasPermissionToSection(perno,adminPerno,accessTo);
        }

        [HttpGet]
       public IHttpActionResult GetSectionsForManager(string perno)
        {
            var ret = new ResponseResultWeb<SectionType>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                var t = sectionBll.GetSectionsForManager(perno);
                // Only Code "-1" counts as failure here, while the list actions also reject "0". A
                // null result makes t.Code throw, which ends in Fail.
                if (t.Code != "-1")
                {
                    ret.ResponseResultType = ResponseResultType.Ok;
                    ret.Values = t;
                }
                else
                {
                    ret.ResponseResultType = ResponseResultType.CanNotLoad;
                    ret.Message = t.Name;
                }
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult GetAllSectionsForManager(string perno)
        {
            // The DataSet itself becomes Values, so the client gets whatever JSON shape the
            // serializer gives a DataSet.
            var ret = new ResponseResultWeb<DataSet>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                DataSet t = sectionBll.GetAllSectionsForManager(perno);
	           
                // A null DataSet is the only failure signal. An empty DataSet with no rows still
                // counts as Ok. CanNotLoad is set with no Message.
                if (t != null)
                {
                    ret.ResponseResultType = ResponseResultType.Ok;
                    ret.Values = t;
                }
                else
                {
                    ret.ResponseResultType = ResponseResultType.CanNotLoad;
                }
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }


        [HttpGet]
        public IHttpActionResult GetDefaultPeriod(string theDate)
        {
            var ret = new ResponseResultWeb<int>();
            try
            {
                // theDate reaches the data layer as the raw query string; this action does not
                // parse it.
                int t = new BrirariaUtilityDAL().GetCurrentPeriod(theDate);
                // -1 is the one value treated as failure and answered with CanNotLoad. Any other
                // number, including 0, is returned as the period.
                if (t != -1)
                {
                    ret.ResponseResultType = ResponseResultType.Ok;
                    ret.Values = t;
                }
                else
                {
                    ret.ResponseResultType = ResponseResultType.CanNotLoad;
                  
                }
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult GetDedicatedSectionForPersentPessonel(string perno)
        {
            var ret = new ResponseResultWeb<List<SectionType>>();
            try
            {
              // This action needs no later member of the layer, so the instance is created inline
              // and not kept in a local.
              List<SectionType> t = new SectionBLL().DedicatedSectionForPersentPessonel(perno);
                // Same first-element rule as GetSectionsList: Code "0" or "-1" means the load
                // failed and Name carries the text. An empty or null list throws and is reported
                // as Fail.
                if (t[0].Code != "0" && t[0].Code != "-1")
                {
                    ret.ResponseResultType = ResponseResultType.Ok;
                    ret.Values = t;
                }
                else
                {
                    ret.ResponseResultType = ResponseResultType.CanNotLoad;
                    ret.Message = t[0].Name;
                }
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }
        [HttpPost]
        public IHttpActionResult AddSectionAdmin(string sectionCode, string perno)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // sectionCode and perno pass to the layer unchecked; an empty or null value is
                // left for the layer to handle.
                bool t = sectionBll.AddSectionAdmin(sectionCode, perno);
                // A false result becomes Fail with no RealMessage, so a client can tell a refused
                // insert (no RealMessage) from a thrown error (RealMessage set). Values is never
                // set, so it stays false either way.
                ret.ResponseResultType = t?ResponseResultType.Ok:ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult IsDublicatedAdmin(string perno, string sectionCode)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // Here Ok only means the check ran; the answer itself is in Values.
                bool t = sectionBll.IsDublicatedAdmin(perno,sectionCode);
                ret.ResponseResultType = ResponseResultType.Ok;
                // After an exception Values keeps its default false. A client that reads Values
                // without checking ResponseResultType would take a failed check for "not
                // duplicated".
                ret.Values = t;
               
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }


        [HttpPost]
        public IHttpActionResult DeleteSection(string sectionCode)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // The layer's bool alone decides Ok or Fail, the same mapping as AddSectionAdmin;
                // Values stays false in both cases.
                bool t = sectionBll.DeleteSection(sectionCode);
                ret.ResponseResultType = t ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }


        [HttpGet]
        public IHttpActionResult IsExistInAdminList(string perno,string sectionCode)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // As in IsDublicatedAdmin, Values holds the answer and Ok only says the lookup
                // finished.
                bool t = sectionBll.IsExistInAdminList(perno,sectionCode);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }
        [HttpPost]
        public IHttpActionResult UpdateSectionAdmin(string id , string perno,string sectionCode)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // id, perno and sectionCode are forwarded unchecked, and the layer's bool alone
                // decides Ok or Fail.
                bool t = sectionBll.UpdateSectionAdmin(id,perno,sectionCode);
                ret.ResponseResultType = t ? ResponseResultType.Ok : ResponseResultType.Fail;
               
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }


        [HttpGet]
        public IHttpActionResult GetAdmins()
        {
            var ret = new ResponseResultWeb<DataSet>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // The DataSet is passed through with no null or row check, so a null result is
                // also reported as Ok.
                DataSet t = sectionBll.GetAdmins();
               
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult GetAdminSectionDegree(string perno, string sectionCode , string pageKind)
        {
            var ret = new ResponseResultWeb<DataSet>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // pageKind is forwarded here as a string, while DeletePatternDetailPermission
                // takes it as an int.
                DataSet t = sectionBll.GetAdminSectionDegree(perno, sectionCode , pageKind);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult CanAccessPersonProfile(string perno, string section)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // The three Can* actions each make one layer call for the given person and section
                // and return its bool in Values. On Fail, Values is false only by default and is
                // not an answer.
                bool t = sectionBll.CanAccessPersonProfile(perno, section);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult CanChangePersonPermission(string perno, string section)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // Follows the CanAccessPersonProfile pattern: ResponseResultType tells whether the
                // check completed, and Values gives its result.
                bool t = sectionBll.CanChangePersonPermission(perno, section);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }
        [HttpGet]
        public IHttpActionResult CanResetPersonPassword(string perno, string section)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // Follows the same pattern. A false Values with Ok is a real refusal; a false
                // Values with Fail only means the check did not complete.
                bool t = sectionBll.CanResetPersonPassword(perno, section);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;

            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult IsOutOfGroup(string perno)
        {
            var ret = new ResponseResultWeb<bool>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // Takes only the person number, with no section. As in the other bool checks, Ok
                // with false and Fail both leave Values false, so ResponseResultType decides which
                // case it was.
                bool t = sectionBll.IsOutOfGroup(perno);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult GetAdminSectionCode(string perno)
        {
            var ret = new ResponseResultWeb<DataSet>();
            SectionBLL sectionBll = new SectionBLL();
            try
            {
                // var takes the return type of GetAdminSectionCode, which must be assignable to
                // DataSet for the assignment to Values to compile.
                var t = sectionBll.GetAdminSectionCode(perno);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult GetWebSectionsAdmins(string SectionId)
        {
            var ret = new ResponseResultWeb<DataSet>();
           
            try
            {
                // The section-detail actions from here on call static members of Sections instead
                // of a SectionBLL, so no instance is created per request.
                var t = Sections.WebSectionsAdmins(SectionId);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }
        [HttpGet]
        public IHttpActionResult GetWebSectionDetail(string SectionId)
        {
            var ret = new ResponseResultWeb<DataSet>();
          
            try
            {
                // SectionId is forwarded as given. A null DataSet is still reported as Ok because
                // nothing checks it.
                var t = Sections.WebSectionDetail(SectionId);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = t;
            }
            catch (Exception ex)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }

        [HttpPost]
        public IHttpActionResult UpdateWebSectionProperties(string isMAnager, string adminPermission, string sectionId)
        {
            var ret = new ResponseResultWeb<bool>();
           
            try
            {
                // This call returns nothing to test, so success is inferred only from the absence
                // of an exception. isMAnager and adminPermission are forwarded as strings without
                // parsing.
                Sections.UpdateWebSectionProperties(isMAnager, adminPermission, sectionId);

                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = true;
            }
            catch (Exception ex)
            {
                // Sets Values to false explicitly, so a client that reads only Values sees false
                // when the update threw.
                ret.Values = false;
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.RealMessage = ex.Message;
                var fail = new Elmah.Error(new Exception(ex.Message));
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(fail);
            }

            return Json(ret);
        }
        [HttpGet]
        public IHttpActionResult findVacationPermission(string sectionId, string code)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The permission actions from here on report errors differently. The catch puts
                // e.ToString(), which includes the exception type and stack trace, into Message
                // rather than RealMessage, and nothing is written to Elmah.
                var res = Vacation.FindStatusBywebSectionCodeAndVacationCode(sectionId, code);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res;
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult findMissionPermission(string sectionId, string code)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The status comes back as a string and is returned unchanged, so a null status is
                // still reported as Ok.
                var res = Mission.FindStatusBywebSectionCodeAndMissionCode(sectionId, code);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res;
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }


        [HttpGet]
        public IHttpActionResult findIOPermission(string sectionId)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The IO and extra-work lookups take only the section id and pass no code.
                var res = IoInfo.FindStatusBywebSectionCodeAndIoCode(sectionId);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res;
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult findExtraPermission(string sectionId)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // Like the IO lookup, this reads one status per section, returned as a string.
                var res = ExtraWork.FindStatusBywebSectionCodeAndExtraWorkCode(sectionId);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res;
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult FindSpecificExtraworkPermission(string sectionId)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // A separate ExtraWork lookup from findExtraPermission, used for the specific
                // extra-work status; it follows the same error handling.
                var res = ExtraWork.FindStatusBywebSectionCodeAndSpecificExtraWorkCode(sectionId);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res;
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpPost]
        public IHttpActionResult AddPatternDetailvacationPermission(string sectionId, string vacationCode, string statusCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The layer's bool drives both ResponseResultType and a fixed "success" or "fail"
                // Message. Values is never set in these add actions, so it stays null.
                var res = Vacation.AddWebSectionDetailvacationPermission(sectionId, vacationCode, statusCode);
                ret.ResponseResultType = res ? ResponseResultType.Ok : ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }


        [HttpPost]
        public IHttpActionResult AddPatternDetailMissionPermission(string sectionId, string MissionCode, string statusCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // Same mapping as the vacation add, keyed by MissionCode; an exception replaces
                // Message with the exception text.
                var res = Mission.AddWebSectionDetailMissionPermission(sectionId, MissionCode, statusCode);
                ret.ResponseResultType = res ? ResponseResultType.Ok : ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }


        [HttpPost]
        public IHttpActionResult AddPatternDetailIoPermission(string sectionId, string statusCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The code argument is fixed to "-1" instead of being taken from the caller, so
                // this endpoint needs only section and status. The extra-work adds below do the
                // same.
                var res = IoInfo.AddWebSectionDetailIoPermission(sectionId, "-1", statusCode);
                ret.ResponseResultType = res?ResponseResultType.Ok:ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }
        [HttpPost]
        public IHttpActionResult AddPatternDetailExtraWorkPermission(string sectionId, string statusCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // The same fixed "-1" code is passed, so each section gets one status.
                var res = ExtraWork.AddWebSectionDetailExtraWorkPermission(sectionId, "-1", statusCode);
                ret.ResponseResultType = res ? ResponseResultType.Ok : ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpPost]
        public IHttpActionResult AddWebSectionDetailSpecificExtraWorkPermission(string sectionId, string statusCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // Passes the fixed "-1" code to the specific extra-work add; the result is mapped
                // as in the other adds.
                var res = ExtraWork.AddWebSectionDetailSpecificExtraWorkPermission(sectionId, "-1", statusCode);
                ret.ResponseResultType = res ? ResponseResultType.Ok : ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }


        [HttpPost]
        public IHttpActionResult DeletePatternDetailPermission(string sectionId, string code , int pageKind)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // One endpoint serves every permission kind: pageKind is forwarded as given and
                // the layer decides how to use it along with the section and code.
                var res = Pattern.DeleteDetailPermission(sectionId, code, pageKind);
                ret.ResponseResultType = res ? ResponseResultType.Ok : ResponseResultType.Fail;
                ret.Message = res ? "success" : "fail";
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

        [HttpGet]
        public IHttpActionResult findSectionName(string sectionCode)
        {
            var ret = new ResponseResultWeb<string>();
            try
            {
                // Trim strips surrounding whitespace from the stored name before it is returned. A
                // null name makes Trim throw, and the catch reports that as Fail with the
                // exception text in Message.
                var res = Sections.FindSectionName(sectionCode);
                ret.ResponseResultType = ResponseResultType.Ok;
                ret.Values = res.Trim();
            }
            catch (Exception e)
            {
                ret.ResponseResultType = ResponseResultType.Fail;
                ret.Message = e.ToString();
            }
            return Json(ret);
        }

    }
}
