/*
 * Answers lock-related GET requests: whether the configured lock server grants access, whether
 * Active Directory is present, the lock data table and the customer name. Each action builds its
 * own ResponseResultWeb envelope and either a fresh LockBLL or a call to the static LockHelper, so
 * no state is shared between calls. On success the action sets Ok and fills Values. Any exception
 * becomes Fail, with the message in RealMessage and an Elmah log entry. The envelope always goes
 * back through Json, so callers read the outcome from ResponseResultType.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Http;
using WebKartApi.Helpers;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using Briraria.WebKart.Domain;

namespace WebKartApi.Controllers
{
    public class LockController : ApiController
    {
        [HttpGet]
        public IHttpActionResult CheckHaveAccessToMobkart()
        {
            var responseResult = new ResponseResultWeb<bool>();
            var lockBLL = new LockBLL();
            try
            {
                // Server name and port are read from the lockServerName and lockServerPort app
                // settings on each call and passed through DecodeContent before they reach
                // LockBLL. An exception from any of these steps lands in the catch and yields
                // Fail.
                string lockServerName = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerName"]);
                string lockServerPort = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerPort"]);


                bool haveAccess = lockBLL.CheckHaveAccessToMobkart(lockServerName, lockServerPort);
                // Only a true result fills Values. On false, Values keeps its default false, the
                // type becomes LockOfMobkartHaveError, and Message is set to that enum value's
                // ToName text.
                if (haveAccess)
                {
                    responseResult.Values = haveAccess;
                    responseResult.ResponseResultType = ResponseResultType.Ok;
                }
                else
                {
                    responseResult.ResponseResultType = ResponseResultType.LockOfMobkartHaveError;
                    responseResult.Message = responseResult.Message = ((ResponseResultType.LockOfMobkartHaveError).ToName()); ;
                }


            }
            catch (Exception ex)
            {
                responseResult.ResponseResultType = ResponseResultType.Fail;
                responseResult.RealMessage = ex.Message;
                // Only the original message is wrapped in a new Exception for Elmah, so the logged
                // entry carries that text rather than the original exception object.
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error((new Exception(ex.Message))));
            }

            return Json(responseResult);
        }

        [HttpGet]
        public IHttpActionResult hasActiveDirectory()
        {
            var responseResult = new ResponseResultWeb<bool>();
            var lockBLL = new LockBLL();
            try
            {
                // No settings are read here: both arguments are empty strings, and the boolean is
                // returned with Ok whether it is true or false.
                bool haveAD = lockBLL.hasActiveDirectory("", "");
                responseResult.Values = haveAD;
                responseResult.ResponseResultType = ResponseResultType.Ok;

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
        [System.Web.Http.Route("GetLockData")]
        public IHttpActionResult GetLockData()
        {
            var responseResult = new ResponseResultWeb<DataTable>();
            try
            {

                // The DataTable from LockHelper goes back whole inside the envelope, so its
                // columns reach the client as they are in the table.
                DataTable LockData = LockHelper.GetLockData();
                responseResult.Values = LockData;
                responseResult.ResponseResultType = ResponseResultType.Ok;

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
        [System.Web.Http.Route("GetCustomerName")]
        public IHttpActionResult GetCustomerName()
        {
            var responseResult = new ResponseResultWeb<string>();
            try
            {

                string CustomerName = LockHelper.GetCustomerName();
                responseResult.Values = CustomerName;
                responseResult.ResponseResultType = ResponseResultType.Ok;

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
