/*
 * Returns main-menu data through MainMenuBLL: an admin state summary for a personnel number, and
 * birthday and event alert strings. Each action creates a fresh MainMenuBLL and wraps the data in
 * ResponseResultWeb with Ok. On any exception it sets Fail, puts the message in RealMessage and
 * logs a message-only exception to Elmah.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Infrastructure.WebEntities;

namespace WebKartApi.Controllers
{
    public class MainMenuController : BaseApiController
    {
        /// <summary>
        /// Has no Route attribute, so its address comes from route conventions. The perno value is
        /// passed to MainMenuBLL without any check here.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAllStateForAdmin(string perno)
        {
            ResponseResultWeb<WebEntities.AllStateForAdmin> response = new ResponseResultWeb<WebEntities.AllStateForAdmin>();
            MainMenuBLL mainMenuBLL = new MainMenuBLL();

            try
            {
                var data = mainMenuBLL.GetAllStateForAdmin(perno);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = data;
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
        [Route("GetAlertBirthDay")]
        public IHttpActionResult GetAlertBirthDay()
        {
            ResponseResultWeb<string> response = new ResponseResultWeb<string>();
            MainMenuBLL mainMenuBLL = new MainMenuBLL();

            try
            {
                // The alert text is returned exactly as MainMenuBLL builds it, and a failure
                // leaves Values at its default of null.
                var data = mainMenuBLL.GetAlertBirthDay();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = data;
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
        [Route("GetAlertEventDay")]
        public IHttpActionResult GetAlertEventDay()
        {
            ResponseResultWeb<string> response = new ResponseResultWeb<string>();
            MainMenuBLL mainMenuBLL = new MainMenuBLL();

            try
            {
                // Handles results and failures the same way as GetAlertBirthDay, but uses
                // GetAlertEventDay.
                var data = mainMenuBLL.GetAlertEventDay();
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = data;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }
    }
}
