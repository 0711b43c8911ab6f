/*
 * Exposes system settings over HTTP as thin Web API actions. Each action builds a
 * ResponseResultWeb envelope, delegates to a new SettingBLL or a static domain call, and returns
 * the envelope as JSON. Read actions map a stored flag or object into Values. Write actions turn
 * the business layer's bool into Ok or Fail, and a thrown exception becomes Fail with its message
 * in RealMessage. The two batch actions clear an approved list first and then add each code, and
 * that order must be kept. The only state shared between requests is a static date string that
 * limits the deadline check to one run per day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using WinKartWebService.Infrastructure.Common;
using WebKart;
using System.Web.Http;
using static WebKartApi.Models.Enum;
using WebKartApi.Models;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// Each action either creates its own SettingBLL or calls static domain methods, so no instance
    /// state carries over between requests. The static field further down is the one value that
    /// every request in the application sees.
    /// </summary>
    public class SettingController : BaseApiController
    {
        /// <summary>
        /// آیا مجوزهای ثبت بطور روزانه با شرح همراه باشد؟
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult CheckIsCommentRequired()
        {
            // The envelope starts fresh on each call. On the Ok path Values carries the flag; on
            // the Fail path Values is never assigned, so a client must check ResponseResultType
            // before reading Values.
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            // The SettingBLL is created outside the try, so an exception from its constructor is
            // not turned into a Fail envelope by the catch below.
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Any exception thrown while the business layer reads the setting skips both
                // branches and goes straight to the catch.
                string result = settingBLL.CheckIsCommentRequired();
                // The setting arrives as a string, and only the exact text "1" counts as enabled.
                // "1" gives true, while "0", "", " 1", "true" or null all give false, because
                // string == compares ordinally and accepts null without throwing.
                if (result == "1")
                {
                    // Both branches report Ok, so a missing or non-"1" setting is treated as a
                    // valid false answer and not as an error.
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = true;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = false;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                // Logs to the ELMAH error log of the current HTTP context. Only ex.Message is
                // wrapped in a new Exception, so the log entry keeps the text but loses the
                // original exception type, stack trace and inner exceptions.
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            // Json returns the envelope with a success status whether the call worked or failed,
            // so failure is visible only through ResponseResultType and RealMessage.
            return Json(response);
        }

        /// <summary>
        /// آیا کارکرد اضافه کاری بطور روزانه با شرح همراه باشد؟
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult CheckIsCommentRequiredForExtraWork()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                string result = settingBLL.CheckIsCommentRequiredForExtraWork();
                // The same rule as the first check applies here: only the exact string "1" yields
                // true, and anything else, including null, yields false with an Ok result.
                if (result == "1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = true;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = false;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// آیا ترددهای روزانه با شرح همراه باشد؟
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult CheckIsCommentRequiredForIo()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                string result = settingBLL.CheckIsCommentRequiredForIo();
                // The exact text "1" maps to true; every other value maps to false and is still
                // reported as Ok.
                if (result == "1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = true;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = false;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// آیا مرخصی های روزانه با شرح همراه باشد؟
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult CheckIsCommentRequiredForVacation()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                string result = settingBLL.CheckIsCommentRequiredForVacation();
                // This check uses the same "1"-only mapping as the three checks above it.
                if (result == "1")
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = true;
                }
                else
                {
                    response.ResponseResultType = ResponseResultType.Ok;
                    response.Values = false;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// نوشتن تنظیمات در جدول سیستم
        /// </summary>
        /// <param name="misTransfer"></param>
        /// <param name="morTransfer"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult WriteSystemTable(string misTransfer, string morTransfer)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // The business layer reports success as a bool. False becomes Fail with
                // RealMessage left unset, which is how a refused write differs from a thrown
                // exception, where RealMessage carries the message.
                bool result = settingBLL.WriteSystemTable(misTransfer, morTransfer);
                // Values is not set on this path, so callers of this and the similar write actions
                // should judge the outcome by ResponseResultType alone.
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// افزودن کد شهر به تنظیمات
        /// </summary>
        /// <param name="cityCode"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddDefaultCity(string cityCode)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // cityCode is passed through unchanged, and this layer makes no check for null or
                // empty text.
                bool result = settingBLL.AddDefaultCity(cityCode);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// نمایش نوبت ها بر روی گردنه های ترددها
        /// </summary>
        /// <param name="showEvent"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateEventFlag(string showEvent)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // showEvent is forwarded as the raw string the client sent, and the business layer
                // decides which values it accepts.
                bool result = settingBLL.UpdateEventFlag(showEvent);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// نمایش تاریخ تولد فرد در روز تولدش بر روی گردنه های ترددها
        /// </summary>
        /// <param name="showEvent"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateBirthDayFlag(string showEvent)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // The birthday flag is also sent as a string and reaches UpdateBirthDayFlag
                // exactly as received.
                bool result = settingBLL.UpdateBirthDayFlag(showEvent);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// فعال یا غیر فعال سازی تنظیم اجازه ترددگیری خارج از بازه فعال سال مالی در تاریخ جاری
        /// </summary>
        /// <param name="allow"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateAllowIoInCurrentDay(string allow)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // allow is typed as a string rather than a bool, so whatever text the client sends
                // reaches UpdateAllowIoInCurrentDay unchanged.
                bool result = settingBLL.UpdateAllowIoInCurrentDay(allow);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// پاک کردن مرخصی در لیست مرخصی موافقت شده
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TruncateApprovedVacation()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Clears the approved-vacation list through SettingBLL. SetWebVacations below
                // clears the same kind of list through a static domain call before refilling it.
                bool result = settingBLL.TruncateApprovedVacation();
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// افزودن مرخصی به لیست مرخصی های موافقت شده
        /// </summary>
        /// <param name="vacationCode"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddApproveVacation(string vacationCode)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Adds one code per call. Sending the same code twice makes two separate calls,
                // and this layer does not filter duplicates.
                bool result = settingBLL.AddApproveVacation(vacationCode);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// قرار دادن مرخصی های وب جهت تایید شدن
        /// </summary>
        /// <param name="vacationCodes"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SetWebVacations(List<int> vacationCodes)
        {
            // There is no SettingBLL here: both steps go through static domain calls, and the
            // posted list replaces the approved set rather than being added to it.
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                //1- Truncate table Approved_Vacation
                Briraria.WebKart.Domain.Vacation.TruncateApprovedVacation();

                //2- Seted Wev vacations in approved vacations
                if (vacationCodes != null && vacationCodes.Count > 0)
                {
                    // The loop runs only after the truncate has returned. With a null or empty
                    // list the approved table is simply left empty and the action still reports
                    // Ok. For example, [12, 7] clears the list and then adds "12" and "7", in that
                    // order.
                    foreach (int vacationCode in vacationCodes)
                    {
                        // The domain call takes the code as a string, so each int is converted
                        // with ToString() before it is added.
                        Briraria.WebKart.Domain.Vacation.AddApproveVacation(vacationCode.ToString());
                    }
                }

                // Ok and true are set only after every code has been added. An exception from the
                // truncate or from any add jumps to the catch, and adds that already ran stay in
                // place.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = true;

            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                // Unlike the single-call write actions, the batch actions explicitly set Values to
                // false on failure.
                response.Values = false;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// پاک کردن ماموریت در لیست ماموریت های تایید داده شده 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TruncateApprovedMission()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Clears the approved-mission list through SettingBLL and maps the returned bool
                // to Ok or Fail.
                bool result = settingBLL.TruncateApprovedMission();
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// اضافه کردن ماموریت به لیست ماموریت های تایید داده شده 
        /// </summary>
        /// <param name="missionCode"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddApproveMission(string missionCode)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // missionCode is forwarded as the raw string from the request. A false result
                // becomes Fail with no RealMessage.
                bool result = settingBLL.AddApproveMission(missionCode);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// درج ماموریت های وب در جدول ماموریت های موافقت شده 
        /// </summary>
        /// <param name="missionCodes"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SetWebMissions(List<int> missionCodes)
        {
            // This action mirrors SetWebVacations for missions. It clears the list and then adds
            // each code, all through static domain calls rather than SettingBLL.
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                //1- Truncate table Approve_Mission
                Briraria.WebKart.Domain.Mission.TruncateApproveMission();

                //2- Accept web missions
                if (missionCodes != null && missionCodes.Count > 0)
                {
                    // For example, [3, 3] clears the list and then calls AddApproveMission("3")
                    // twice, because repeated codes are not filtered here.
                    foreach (int missionCode in missionCodes)
                    {
                        Briraria.WebKart.Domain.Mission.AddApproveMission(missionCode.ToString());
                    }
                }

                // This point is reached only when the truncate and every add have returned without
                // throwing.
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = true;

            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.Values = false;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }

        /// <summary>
        /// ذخیره تنظیمات محدودیت برای روزهای گذشته، حال و آینده
        /// </summary>
        /// <param name="webSetting"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateLimitationDays(WebKartLib.Infrastructure.WebEntities.WebEntities.WebSettingParams webSetting)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // The whole WebSettingParams object bound from the request goes to the business
                // layer, and this action reads none of its fields. If binding yields null, that
                // null is passed on as is.
                bool result = settingBLL.UpdateLimitationDays(webSetting);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }


        /// <summary>
        /// ذخیره تنظیم محدود سازی اضافه کاری ها بر اساس سال و ماه جاری
        /// </summary>
        /// <param name="webSetting"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateExtraWorkLimitation(WebKartLib.Infrastructure.WebEntities.WebEntities.WebSettingParams webSetting)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // This action takes the same WebSettingParams type as UpdateLimitationDays.
                // UpdateExtraWorkLimitation decides which of its fields are used.
                bool result = settingBLL.UpdateExtraWorkLimitation(webSetting);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// ذخیره تنظیم محدود سازی بدهکاری ماموریت ها بر اساس سال و ماه جاری
        /// </summary>
        /// <param name="webSetting"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateMissionsLimitation(WebKartLib.Infrastructure.WebEntities.WebEntities.WebSettingParams webSetting)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Again the full WebSettingParams object is forwarded without inspection, and the
                // bool result becomes Ok or Fail.
                bool result = settingBLL.UpdateMissionsLimitation(webSetting);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// ذخیره تنظیمات فیلدهای افزوده فرد
        /// </summary>
        /// <param name="webSetting"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateSomeAddedField(WebKartLib.Infrastructure.WebEntities.WebEntities.WebSettingParams2 webSetting)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // This action uses WebSettingParams2, a different parameter type from the three
                // limitation actions above.
                bool result = settingBLL.UpdateSomeAddedField(webSetting);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
                // This is the only SettingBLL write action here that also copies the bool into
                // Values. When no exception occurs, Values and ResponseResultType therefore agree.
                response.Values = result;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// آیا ساعت مجازی نمایش داده شود؟
        /// </summary>
        /// <param name="allowSelect"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateClock(bool allowSelect)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // Unlike the string flags above, the clock setting arrives already typed as a bool
                // and is forwarded without change.
                bool result = settingBLL.UpdateClock(allowSelect);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// نوع تقویم در مرخصی ساعتی
        /// </summary>
        /// <param name="isWorkCalendar"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult updateVacationCalendar(bool isWorkCalendar)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // isWorkCalendar is forwarded to the business method of the same lower-case name,
                // and its bool result becomes Ok or Fail.
                bool result = settingBLL.updateVacationCalendar(isWorkCalendar);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// خواندن تنظیمات وب را برگرداند
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult ReadWebKartSetting()
        {
            // Values here is the domain WebSetting object itself, so the client receives whatever
            // members the JSON serializer writes for that type.
            ResponseResultWeb<Briraria.WebKart.Domain.WebSetting> response = new ResponseResultWeb<Briraria.WebKart.Domain.WebSetting>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // There is no Fail path other than an exception. A null returned by
                // ReadWebKartSetting is still reported as Ok, with null Values.
                var webSetting = settingBLL.ReadWebKartSetting();

                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = webSetting;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);

        }

        /// <summary>
        /// ذخیره تنظیمات دسترسی پرتال
        /// </summary>
        /// <param name="webPortal"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateportalAccess(WebKartLib.Infrastructure.WebEntities.WebEntities.WebPortal webPortal)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            WebKartLib.Infrastructure.BusinessLL.SettingBLL settingBLL = new WebKartLib.Infrastructure.BusinessLL.SettingBLL();
            try
            {
                // The bound WebPortal object is handed to the business layer whole, and the result
                // maps to Ok or Fail like the other writes.
                bool result = settingBLL.UpdateportalAccess(webPortal);
                response.ResponseResultType = result ? ResponseResultType.Ok : ResponseResultType.Fail;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }

            return Json(response);
        }

        /// <summary>
        /// Runs the request deadline check at most once per calendar day for this application. The
        /// last run date is kept in memory, starting from the CheckConfiremReqestDeadLine app setting.
        /// </summary>
        private static string lastDeadLineCheck;

        /// <summary>
        /// If the remembered date is today, the action returns early without running the check.
        /// Otherwise it records today first and then runs
        /// AutomaticUpdate.CheckConfiremReqestDeadLine.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CheckConfiremReqestDeadLine()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                // Once the static field is set, it takes precedence. Until then the app setting
                // supplies the starting date, and if both are null or empty the check runs at
                // once.
                var checkDate = lastDeadLineCheck ?? System.Configuration.ConfigurationManager.AppSettings["CheckConfiremReqestDeadLine"];
                if (!string.IsNullOrEmpty(checkDate))
                {
                    DateTime addofCheckDate;
                    // The bool result of TryParse is ignored. On failure addofCheckDate stays
                    // DateTime.MinValue, which never equals today, so unparseable text lets the
                    // check run.
                    DateTime.TryParse(checkDate, out addofCheckDate);

                    // For example, if the stored text parses to today's date, the method returns
                    // an envelope in which neither ResponseResultType nor Values has been assigned
                    // here. This is how a skipped run differs from one that ran and set Ok and
                    // true.
                    if (DateTime.Today.Date == addofCheckDate.Date)
                        return Json(response);
                }
                // Today is recorded before the check runs, so if the check throws, later calls on
                // the same day still skip it. DateTime.Today.ToString() formats with the current
                // culture, and the TryParse above reads the text back with that same culture.
                lastDeadLineCheck = DateTime.Today.ToString();

                // The check is started with true, and what that argument controls is decided
                // inside AutomaticUpdate.
                WebKart.brirariaWinkartClass.AutomaticUpdate.CheckConfiremReqestDeadLine(true);
                response.ResponseResultType = ResponseResultType.Ok;
                response.Values = true;
            }
            catch (Exception ex)
            {
                // From this action down, failures go into RealMessage but are not written to the
                // ELMAH log, unlike the actions above.
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult IsActvieSecurity()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                // Ok is set before the call. If IsActvieSecurity throws, the catch overwrites it
                // with Fail, so a failed call never reports Ok.
                response.ResponseResultType = ResponseResultType.Ok;
                var result = Briraria.WebKart.Domain.SecurityPolicy.IsActvieSecurity();
                response.Values = result;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        /// <summary>
        /// The response type is a string here because the action returns a message rather than a
        /// flag.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAlarmExpire(string perno)
        {
            ResponseResultWeb<string> response = new ResponseResultWeb<string>();
            try
            {
                // perno is normalized by CreateValidPerson, with false as its second argument,
                // before the lookup. The domain layer therefore receives the adjusted value, and
                // an exception from the normalization also ends in Fail.
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                response.ResponseResultType = ResponseResultType.Ok;
                string alarmMessage;
                // Only the out message goes back to the client, and a null or empty message is
                // sent as is.
                Briraria.WebKart.Domain.SecurityPolicy.GetAlarmExpire(perno, out alarmMessage);
                response.Values = alarmMessage;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult ReadSystemTable()
        {
            // The DataSet from the domain layer is placed in Values whole, so the JSON serializer
            // writes out all of its tables.
            ResponseResultWeb<System.Data.DataSet> response = new ResponseResultWeb<DataSet>();
            try
            {
                // Ok is assigned first and replaced with Fail by the catch if ReadSystemtable
                // throws.
                response.ResponseResultType = ResponseResultType.Ok;
                var result = Briraria.WebKart.Domain.DataBase.ReadSystemtable();
                response.Values = result;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpGet]
        public IHttpActionResult VacationUseWorkCalendar()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                response.ResponseResultType = ResponseResultType.Ok;
                // The bool from the domain utility is returned directly, with no mapping from
                // stored text as in the comment checks above.
                var result = Briraria.WebKart.Domain.BrirariaUtility.vacationUseWorkCalendar();
                response.Values = result;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }
        [HttpGet]
        public IHttpActionResult getClockSelection()
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            try
            {
                response.ResponseResultType = ResponseResultType.Ok;
                // The clock setting is read through the domain utility, and its bool goes into
                // Values unchanged.
                var result = Briraria.WebKart.Domain.BrirariaUtility.getClockSelection();
                response.Values = result;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }

        [HttpPost]
        public IHttpActionResult SetActiveDirectory(string activeDirectoryName)
        {
            ResponseResultWeb<bool> response = new ResponseResultWeb<bool>();
            // Null is normalized to string.Empty before the try, so SetActiveDirectory never
            // receives null. An empty name from the client is passed on the same way.
            activeDirectoryName = string.IsNullOrEmpty(activeDirectoryName) ? string.Empty : activeDirectoryName;
            try
            {
                response.ResponseResultType = ResponseResultType.Ok;
                // SetActiveDirectory has no result to check, so Values becomes true whenever the
                // call returns without throwing.
                Briraria.WebKart.Domain.WebSetting.SetActiveDirectory(activeDirectoryName);
                response.Values = true;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }
    }
}
