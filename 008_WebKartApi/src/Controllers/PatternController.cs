/*
 * HTTP actions for managing permission patterns through PatternBll. They cover adding, renaming
 * and deleting a pattern, setting its permission value, and adding or removing its vacation,
 * mission, IO and extra-work detail permissions. Other actions assign a pattern to a section and
 * read patterns and permissions back. Each action builds its own PatternBll and calls one method
 * on it, so no state is shared between requests. Write actions map the returned bool to Ok or Fail
 * with a "success" or "fail" message, and read actions put the returned data in Values. An
 * exception inside a try becomes Fail with ex.ToString(), which includes the exception type and
 * stack trace, not only the message.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using Briraria.WebKart.Domain;

namespace WebKartApi.Controllers
{
    public class PatternController : BaseApiController
    {
        

        [HttpPost]
        public IHttpActionResult AddPattern(string name)
        {
            var result = new ResponseResultWeb<bool>();
            // PatternBll is created before the try, so an exception from its constructor escapes
            // the action instead of becoming a Fail result. The same holds for every action in
            // this class.
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.Addpattern(name);
               
                    // true maps to Ok with "success" and false to Fail with "fail". Values is
                    // never set, so it stays false in the response.
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
              
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }
        

        [HttpPost]
        public IHttpActionResult UpdatePatternName(ApiPermission apiPermission)
        {
            var result = new ResponseResultWeb<bool>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.UpdatePatternName(apiPermission.name, apiPermission.id);

                result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Message = resultDb ? "success" : "fail";
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }
       

        [HttpPost]
        public IHttpActionResult UpdatePatternPermission(ApiPermission apiPermission)
        {
            var result = new ResponseResultWeb<bool>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.UpdatePatternPermission(apiPermission.permission, apiPermission.id);

                result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Message = resultDb ? "success" : "fail";
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult DeletePattern(string patternId)
        {
            var result = new ResponseResultWeb<bool>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.DeletePattern(patternId);

                result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Message = resultDb ? "success" : "fail";
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult GetPatternList()
        {
            var result = new ResponseResultWeb<System.Data.DataSet>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.GetPatternList();

                result.ResponseResultType = resultDb != null? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Values = resultDb;
                // Values is already assigned before this point. A DataSet with no tables therefore
                // throws at Tables[0], and the catch reports Fail while Values still holds the
                // DataSet.
                if (resultDb != null)
                {
                    result.TotalRow = resultDb.Tables[0].Rows.Count;
                }
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult GetPatternCode(string perno, string section)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.GetPatternCode(perno,section);

                result.ResponseResultType = resultDb != null ? ResponseResultType.Ok : ResponseResultType.NotExistAnyData;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }


        [HttpGet]
        public IHttpActionResult GetPatternPermission(string id)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.GetPatternPermission(id);

                result.ResponseResultType = resultDb != null ? ResponseResultType.Ok : ResponseResultType.Fail;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddPatternDetailvacationPermission(string patternid, string vacationCode, string statusCode)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.AddPatternDetailvacationPermission(patternid, vacationCode, statusCode);
               
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
              
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddPatternDetailMissionPermission(string patternid, string MissionCode, string statusCode)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.AddPatternDetailMissionPermission(patternid, MissionCode, statusCode);
                
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddPatternDetailIoPermission(string patternid, string statusCode)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.AddPatternDetailIoPermission(patternid, statusCode);
                
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddPatternDetailExtraWorkPermission(string patternid, string statusCode)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.AddPatternDetailExtraWorkPermission(patternid, statusCode);
               
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddWebSectionDetailSpecificExtraWorkPermission(string patternid, string statusCode)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.AddWebSectionDetailSpecificExtraWorkPermission(patternid, statusCode);
              
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult DeletePatternDetailPermission(string patternid, string code, int pageKind)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.DeletePatternDetailPermission(patternid, code, pageKind);
               
                    result.ResponseResultType = resultDb  ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
              
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult DedicatePattern(string patternid, string sectionId)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.DedicatePattern(patternid, sectionId);
                
                    result.ResponseResultType = resultDb ? ResponseResultType.Ok : ResponseResultType.Fail;
                    result.Message = resultDb ? "success" : "fail";
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult findVacationPermission(string patternid, string code)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.findVacationPermission(patternid, code);

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult findMissionPermission(string patternid, string code)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.findMissionPermission(patternid, code);

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult findIOPermission(string patternid)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.findIOPermission(patternid);
                
                    result.ResponseResultType = ResponseResultType.Ok;
                    result.Values = resultDb;
                
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult findExtraPermission(string patternid)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.findExtraPermission(patternid);

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }

        [HttpGet]
        public IHttpActionResult FindSpecificExtraworkPermission(string patternid)
        {
            var result = new ResponseResultWeb<string>();
            PatternBll patternBll = new PatternBll();
            try
            {
                var resultDb = patternBll.FindSpecificExtraworkPermission(patternid);

                result.ResponseResultType = ResponseResultType.Ok;
                result.Values = resultDb;
            }
            catch (Exception ex)
            {
                result.ResponseResultType = ResponseResultType.Fail;
                result.Message = ex.ToString();
            }

            return Json(result);
        }


    }

}
