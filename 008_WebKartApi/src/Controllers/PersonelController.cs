/*
 * Exposes personnel operations as Web API actions that share one pattern: build a
 * ResponseResultWeb envelope, call PersonelBLL, PersonelDAL or a static Personels method, then
 * fill in ResponseResultType and Values. Exceptions raised inside each try block are caught by
 * that action. Their message is copied into RealMessage and logged to Elmah, and the envelope
 * still goes back through Json, so callers read success or failure from ResponseResultType rather
 * than the HTTP status. Several actions first pass person numbers through
 * Utility.CreateValidPerson. The two password-change actions add a validation stage driven by
 * SecurityPolicy and PasswordSetting, whose settings are loaded before any of its limits are read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Http;
using WebKartLib.Infrastructure;
using WebKartLib.Infrastructure.BusinessLL;
using WebKartLib.Infrastructure.DataAL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartApi.Models;
using static WebKartApi.Models.Enum;
using WinKartWebService.Infrastructure.DAL;
using Briraria.WebKart.Domain;
using Elmah;
using static Briraria.WebKart.Domain.Enum;
using WinKartWebService.Infrastructure.Common;

namespace WebKartApi.Controllers
{
    /// <summary>
    /// Declares no fields of its own. Each action creates its own PersonelBLL or PersonelDAL
    /// instance, so nothing declared here is shared between actions or requests.
    /// </summary>
    public class PersonelController : BaseApiController
    {
        /// <summary>
        /// Returns PersonelBLL.GetPresentPersonel for a section and admin as a typed list. Unlike
        /// the DataSet actions further down, it has no null check, so a null list is still reported
        /// as Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPresentPersonel(string sectionCode, string adminPerno)
        {
            // The envelope starts with default field values, and only the try or catch path below
            // sets ResponseResultType. This decides which status the caller sees.
            ResponseResultWeb<List<WebPersonels>> respons = new ResponseResultWeb<List<WebPersonels>>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                List<WebPersonels> result = obj.GetPresentPersonel(sectionCode, adminPerno);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                // Only the message is wrapped in a new Exception for Elmah. The logged entry
                // therefore carries that text, but not the original exception type, inner
                // exception or stack trace.
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            // Json serializes the envelope with an HTTP 200 on both the Ok path and the Fail path.
            // The real outcome lives only in ResponseResultType and RealMessage.
            return Json(respons);
        }
        /// <summary>
        /// Returns PersonelBLL.GetAccessPersonList for perno and permissionNumber as a typed list.
        /// Another action further down has the same name but takes only adminPerno and returns a
        /// DataSet. Web API chooses between the two by the query parameters present in the request.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAccessPersonList(string perno, int permissionNumber)
        {
            ResponseResultWeb<List<WebAccessPersonList>> respons = new ResponseResultWeb<List<WebAccessPersonList>>();
            PersonelBLL obj = new PersonelBLL();
            try
            {
                List<WebAccessPersonList> result = obj.GetAccessPersonList(perno, permissionNumber);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Unlike the previous action, this one normalizes perno before calling anything. It then
        /// calls the static Personels.AccessPersonListForView, which yields a DataSet rather than a
        /// typed list.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAccessPersonListForView(string perno, int permissionNumber)
        {
            ResponseResultWeb<List<WebAccessPersonList>> respons = new ResponseResultWeb<List<WebAccessPersonList>>();
            perno = Utility.CreateValidPerson(perno);
            try
            {
                DataSet result = Personels.AccessPersonListForView(perno, permissionNumber);
                respons.ResponseResultType = ResponseResultType.Ok;
                // Only the first table is mapped into WebAccessPersonList objects, and any further
                // tables are ignored. A DataSet with no tables, or a null result, throws here and
                // the catch reports Fail.
                respons.Values = Repository.ToList<WebAccessPersonList>(result.Tables[0]);
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// The Route attribute maps this action to the literal path GetBrirariaPersonelDetail when
        /// attribute routing is enabled. year is optional: it arrives as null when the query omits
        /// it and is passed through unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetBrirariaPersonelDetail")]
        public IHttpActionResult GetBrirariaPersonelDetail(string perno, string year = null)
        {
            ResponseResultWeb<Personels> respons = new ResponseResultWeb<Personels>();
            PersonelBLL obj = new PersonelBLL();
            try
            {
                Personels result = obj.BrirariaPersonelDetail(perno, year);
                // A null detail is not treated as an error. It becomes CanNotFindUser with Values
                // left unset, so callers can tell an unknown person from a failed query, which
                // reports Fail.
                if (result != null)
                {
                    respons.Values = result;
                    respons.ResponseResultType = ResponseResultType.Ok;
                }
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Wraps the boolean from PersonelBLL.CheckEmployementDate. Ok with a false value is a
        /// valid answer and is distinct from Fail, which only comes from an exception.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CheckEmployementDate(string perno)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                bool result = obj.CheckEmployementDate(perno);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);

        }
        /// <summary>
        /// Changes a user's password. When the security policy is active, the password must pass
        /// three gates in order: minimum length, no spaces, then PasswordSetting.PasswordState.
        /// Each rejection returns Fail at once, with its message in RealMessage and logged to
        /// Elmah. Only after all three pass does PersonelBLL.ChangePassword run and the password
        /// get recorded in PasswordStorage. When the policy is inactive, the password is changed
        /// with no checks and no history entry.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ChangePassword(string perno, string password)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelBLL obj = new PersonelBLL();


            // The web settings are read before the policy flag is checked. ChangeAdminPassword
            // does not make this call before its own policy check.
            WebSetting.ReadWebKartSetting();

            bool isActiveSecPolicy = SecurityPolicy.IsActvieSecurity();

            // Runs before any limit below is read. UserPassMinLength, MaxRepeatPassCount,
            // MaxPassChangePerDay and the others are read from PasswordSetting's static members
            // right after this call.
            PasswordSetting.GetPasswordParam();

            if (isActiveSecPolicy)
            {
                // Example: with UserPassMinLength at 8, a 6-character password stops here. The
                // message formats in 8, and PasswordState is never reached.
                if (password.Length < PasswordSetting.UserPassMinLength)
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = string.Format("رمز شما باید حداقل دارای {0} کارکتر باشد", PasswordSetting.UserPassMinLength);
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }
                // Only the ordinary space character is tested, and it rejects the password
                // wherever it appears, including leading or trailing. Tabs and other whitespace
                // characters pass this check.
                if (password.Contains(" "))
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = "رمز شما نباید شامل فاصله باشد";
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }
                string resultMessage = "";

                // PasswordState takes the person number as well as the password. Its PasswordRule
                // result is first turned into a message and then decides the branch below.
                PasswordRule IsValiPassword = PasswordSetting.PasswordState(perno, password);

                // Maps each rejecting PasswordRule to the text sent back in RealMessage. IsValid,
                // and any value not listed here, leave resultMessage empty. PassHasNationalId and
                // PassHasNationalCode share the same text. Messages that mention a limit format in
                // the current PasswordSetting value, such as UserPassMinLength,
                // UserPassCharTypeCount or MaxPassChangePerDay.
                switch (IsValiPassword)
                {
                    case PasswordRule.PassHasNationalId:
                        resultMessage = "شماره شناسنامه نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassLength:
                        resultMessage = string.Format("حداقل طول رمز عبور {0} کاراکتر می باشد", PasswordSetting.UserPassMinLength);
                        break;
                    case PasswordRule.PassCharTypeCount:
                        resultMessage = string.Format("رمزعبور باید شامل حداقل {0} گروه از حروف انگلیسی بزرگ و کوچک، حروف فارسی، اعداد و علائم باشد ", PasswordSetting.UserPassCharTypeCount);
                        break;
                    case PasswordRule.PassHasOldPass:
                        resultMessage = string.Format("رمزعبور جدید نمی تواند یکی از {0} رمزعبور قبلی شما باشد", PasswordSetting.MaxRepeatPassCount);
                        break;
                    case PasswordRule.PassHasNationalCode:
                        resultMessage = "شماره شناسنامه نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasFatherName:
                        resultMessage = "نام پدر نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasBirthYear:
                        resultMessage = "سال تولد تمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasExactlyRepeat:
                        resultMessage = "رمز عبور نمی تواند شامل کاراکترهای تکراری باشد";
                        break;
                    case PasswordRule.PassHasSerialPass:
                        resultMessage = "رمز عبور نمی تواند شامل کاراکترهای متوالی باشد";
                        break;
                    case PasswordRule.PassChangedPerDay:
                        resultMessage = string.Format(" تغییر رمز عبور در یک روز بیشتر از {0} مرتبه امکانپذیر نیست.", PasswordSetting.MaxPassChangePerDay);
                        break;
                }



                // Every rule other than IsValid falls to the else branch. A rule with no case in
                // the switch therefore produces Fail with an empty RealMessage.
                if (IsValiPassword == PasswordRule.IsValid)
                {
                    try
                    {
                        // The user path passes false as the third argument. ChangePasswordByAdmin
                        // makes the same call with true.
                        bool result = obj.ChangePassword(perno, password, false);
                        // The person detail is read after ChangePassword has run, using the
                        // overload without a year. Its PwdLastChangeDate is handed to the history
                        // insert below.
                        Personels per = obj.BrirariaPersonelDetail(perno);
                        respons.ResponseResultType = ResponseResultType.Ok;
                        respons.Values = result;
                        // Records the new password together with MaxRepeatPassCount, the same
                        // count the PassHasOldPass message reports. Ok and Values are already set
                        // above. If the detail lookup or this insert throws, the catch turns the
                        // response into Fail even though ChangePassword has already been made.
                        PasswordStorage.InsertPassword(perno, password, PasswordSetting.MaxRepeatPassCount, per.PwdLastChangeDate);
                    }
                    catch (Exception E)
                    {
                        respons.ResponseResultType = ResponseResultType.Fail;
                        respons.RealMessage = E.Message;
                        var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                        elmah.Log(new Error(new Exception(E.Message)));
                    }


                }
                else
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = resultMessage;
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }


            }
            else
            {
                // Policy off: no length, space or rule checks run, and no PasswordStorage entry is
                // written. Only the change itself is attempted.
                try
                {
                    bool result = obj.ChangePassword(perno, password, false);
                    respons.ResponseResultType = ResponseResultType.Ok;
                    respons.Values = result;
                }
                catch (Exception E)
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = E.Message;
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(E.Message)));
                }

            }
            return Json(respons);

        }
        /// <summary>
        /// Sets a person's password by calling ChangePassword with true as the third argument. It
        /// applies none of the security-policy checks that ChangePassword runs, whatever
        /// SecurityPolicy reports, and writes no password history.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ChangePasswordByAdmin(string perno, string password)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                bool result = obj.ChangePassword(perno, password, true);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Follows the same gate sequence as ChangePassword but with the admin limits:
        /// AdminPassMinLength for length and AdminPassCharTypeCount for character groups. It takes
        /// no person number, and it does not call WebSetting.ReadWebKartSetting before checking the
        /// policy.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ChangeAdminPassword(string password)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelBLL obj = new PersonelBLL();

            bool isActiveSecPolicy = SecurityPolicy.IsActvieSecurity();

            PasswordSetting.GetPasswordParam();

            if (isActiveSecPolicy)
            {
                // Example: with AdminPassMinLength at 10, a 9-character password is rejected here.
                // The message reports 10.
                if (password.Length < PasswordSetting.AdminPassMinLength)
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = string.Format("رمز شما باید حداقل دارای {0} کارکتر باشد", PasswordSetting.AdminPassMinLength);
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }
                if (password.Contains(" "))
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = "رمز شما نباید شامل فاصله باشد";
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }

                string resultMessage = "";

                // ScanPassword receives only the password, the admin character-group count and the
                // HasRepeatChar setting, with no person number. A successful admin change is not
                // recorded in PasswordStorage.
                PasswordRule IsValiPassword = PasswordSetting.ScanPassword(password, PasswordSetting.AdminPassCharTypeCount, PasswordSetting.HasRepeatChar);

                // Same mapping as in ChangePassword, except that the length and character-group
                // messages format in the admin limits instead of the user limits.
                switch (IsValiPassword)
                {
                    case PasswordRule.PassHasNationalId:
                        resultMessage = "شماره شناسنامه نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassLength:
                        resultMessage = string.Format("حداقل طول رمز عبور {0} کاراکتر می باشد", PasswordSetting.AdminPassMinLength);
                        break;
                    case PasswordRule.PassCharTypeCount:
                        resultMessage = string.Format("رمزعبور باید شامل حداقل {0} گروه از حروف انگلیسی بزرگ و کوچک، حروف فارسی، اعداد و علائم باشد ", PasswordSetting.AdminPassCharTypeCount);
                        break;
                    case PasswordRule.PassHasOldPass:
                        resultMessage = string.Format("رمزعبور جدید نمی تواند یکی از {0} رمزعبور قبلی شما باشد", PasswordSetting.MaxRepeatPassCount);
                        break;
                    case PasswordRule.PassHasNationalCode:
                        resultMessage = "شماره شناسنامه نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasFatherName:
                        resultMessage = "نام پدر نمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasBirthYear:
                        resultMessage = "سال تولد تمی تواند به عنوان رمز عبور انتخاب شود";
                        break;
                    case PasswordRule.PassHasExactlyRepeat:
                        resultMessage = "رمز عبور نمی تواند شامل کاراکترهای تکراری باشد";
                        break;
                    case PasswordRule.PassHasSerialPass:
                        resultMessage = "رمز عبور نمی تواند شامل کاراکترهای متوالی باشد";
                        break;
                    case PasswordRule.PassChangedPerDay:
                        resultMessage = string.Format(" تغییر رمز عبور در یک روز بیشتر از {0} مرتبه امکانپذیر نیست.", PasswordSetting.MaxPassChangePerDay);
                        break;
                }



                if (IsValiPassword == PasswordRule.IsValid)
                {
                    try
                    {
                        // Runs only when ScanPassword returned IsValid. Exceptions from the change
                        // become Fail with their message.
                        bool result = obj.ChangeAdminPassword(password);
                        respons.ResponseResultType = ResponseResultType.Ok;
                        respons.Values = result;
                    }
                    catch (Exception E)
                    {
                        respons.ResponseResultType = ResponseResultType.Fail;
                        respons.RealMessage = E.Message;
                        var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                        elmah.Log(new Error(new Exception(E.Message)));
                    }


                }
                else
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = resultMessage;
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(respons.RealMessage)));
                    return Json(respons);
                }


            }
            else
            {
                try
                {
                    // Policy off: the admin password is changed directly, with no length, space or
                    // rule checks.
                    bool result = obj.ChangeAdminPassword(password);
                    respons.ResponseResultType = ResponseResultType.Ok;
                    respons.Values = result;
                }
                catch (Exception E)
                {
                    respons.ResponseResultType = ResponseResultType.Fail;
                    respons.RealMessage = E.Message;
                    var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                    elmah.Log(new Error(new Exception(E.Message)));
                }

            }
            return Json(respons);
        }
        /// <summary>
        /// Passes perno and domainUserName unchanged to PersonelBLL. Unlike the setting and domain
        /// actions further down, perno is not passed through Utility.CreateValidPerson here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateDomainUserName(string perno, string domainUserName)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                bool result = obj.UpdateDomainUserName(perno, domainUserName);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Returns a single string from PersonelBLL.FindPersonByNameORperno for one free-text
        /// input. Both a null and an empty result count as not found.
        /// </summary>
        [HttpGet]
        public IHttpActionResult FindPersonByNameORperno(string input)
        {
            ResponseResultWeb<string> respons = new ResponseResultWeb<string>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                string result = obj.FindPersonByNameORperno(input);
                // Values is assigned on both branches. A caller can therefore receive an empty
                // string together with CanNotFindUser.
                if (!string.IsNullOrEmpty(result))
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Besides the DataSet, GetPersons reports a row count through its out parameter. That
        /// count is copied into the envelope's TotalRow.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersons(string sectionCode, string adminPerno)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                int TotalRow;
                DataSet result = obj.GetPersons(sectionCode, adminPerno, out TotalRow);
                // A null DataSet means CanNotFindUser, while an empty but non-null DataSet is
                // still Ok. The same rule holds in the DataSet actions that follow.
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;
                // TotalRow is set even when the DataSet is null, carrying whatever count the BLL
                // wrote to the out parameter.
                respons.TotalRow = TotalRow;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// date and time are passed through as raw strings without parsing. Their format is
        /// whatever PersonelBLL.GetAbsentPersons accepts, and a bad value shows up only as an
        /// exception reported as Fail.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAbsentPersons(string sectionCode, string adminPerno, string date, string time)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                DataSet result = obj.GetAbsentPersons(sectionCode, adminPerno, date, time);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;

            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// adminPerno, motanavebDay and motavaliDay are forwarded unchanged to PersonelBLL. A null
        /// DataSet becomes CanNotFindUser.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAbsentPersonelInCondition(string adminPerno, string motanavebDay, string motavaliDay)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();
            try
            {
                DataSet result = obj.GetAbsentPersonelInCondition(adminPerno, motanavebDay, motavaliDay);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;

            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Shares its name with the earlier GetAccessPersonList. A request carrying only adminPerno
        /// reaches this one and gets a DataSet, where the other returns a typed list.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAccessPersonList(string adminPerno)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();
            try
            {
                DataSet result = obj.GetAccessPersonList(adminPerno);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;


                respons.Values = result;

            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Forwards sectionCode and adminPerno to PersonelBLL.GetPersonsAttendanceStatus and
        /// returns the DataSet, following the same null rule.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonsAttendanceStatus(string sectionCode, string adminPerno)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                DataSet result = obj.GetPersonsAttendanceStatus(sectionCode, adminPerno);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;

            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// pageNo, pageType and year are all passed as strings with no conversion. A null DataSet
        /// from PersonelBLL.GetPageWorkflow becomes CanNotFindUser.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPageWorkflow(string pageNo, string pageType, string year)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                DataSet result = obj.GetPageWorkflow(pageNo, pageType, year);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// The BLL returns a list of rows, but the envelope carries a DataTable. That table is the
        /// one the first row belongs to, taken through its Table property, so the row list itself
        /// is not sent.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonCalendar(string perno)
        {
            ResponseResultWeb<DataTable> respons = new ResponseResultWeb<DataTable>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                List<DataRow> result = obj.GetPersonCalendar(perno);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result[0].Table;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Unlike FindPersonByNameORperno, only null counts as not found here. An empty name is
        /// returned with Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetPersonFullName(string perno)
        {
            ResponseResultWeb<string> respons = new ResponseResultWeb<string>();
            PersonelBLL obj = new PersonelBLL();

            try
            {
                string result = obj.GetPersonFullName(perno);
                if (result != null)
                    respons.ResponseResultType = ResponseResultType.Ok;
                else
                    respons.ResponseResultType = ResponseResultType.CanNotFindUser;

                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);

        }
        /// <summary>
        /// Goes straight to PersonelDAL and bypasses PersonelBLL. perno is normalized inside the
        /// try, so an exception from Utility.CreateValidPerson is reported as Fail rather than
        /// escaping.
        /// </summary>
        [HttpGet]
        public IHttpActionResult IsFreeOfGroupManager(string perno)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelDAL obj = new PersonelDAL();
            try
            {
                perno = Utility.CreateValidPerson(perno);
                bool result = obj.IsFreeOFGroupManager(perno);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Reads the person's stored setting through the static Personels.loadSetting and reports
        /// true only when its string form is exactly True.
        /// </summary>
        [HttpGet]
        public IHttpActionResult UseActiveDirectory(string perno)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelDAL obj = new PersonelDAL();
            try
            {
                perno = Utility.CreateValidPerson(perno);
                // The comparison is ordinal and case-sensitive. A boolean true formats as True and
                // matches, while a stored text such as true or 1 yields false.
                bool result = Personels.loadSetting(perno).ToString() == "True";
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// theme and useActiveDirectory are forwarded as strings, without validation, to the static
        /// Personels.ChangeSetting. Its boolean result becomes Values.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ChangeSetting(string perno, string theme, string useActiveDirectory)
        {
            ResponseResultWeb<bool> respons = new ResponseResultWeb<bool>();
            PersonelDAL obj = new PersonelDAL();
            try
            {
                perno = Utility.CreateValidPerson(perno);
                bool result = Personels.ChangeSetting(perno, theme, useActiveDirectory);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// Returns the string from the static Personels.FinUserDomainName. Unlike
        /// FindPersonByNameORperno, a null or empty result is still reported as Ok.
        /// </summary>
        [HttpGet]
        public IHttpActionResult FindUserDomainName(string perno)
        {
            ResponseResultWeb<string> respons = new ResponseResultWeb<string>();
            try
            {
                perno = Utility.CreateValidPerson(perno);
                string result = Personels.FinUserDomainName(perno);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        /// <summary>
        /// [FromUri] binds the repeated pernos query values into the array. Each entry is
        /// normalized in place before the whole array goes to Personels.getPersonelsSection, which
        /// returns one list for all of them.
        /// </summary>
        [HttpGet]
        public IHttpActionResult getPersonelsSection([FromUri] string[] pernos)
        {
            ResponseResultWeb<List<Personels>> respons = new ResponseResultWeb<List<Personels>>();
            try
            {
                for (int i = 0; i < pernos.Length; i++)
                {
                    pernos[i] = Utility.CreateValidPerson(pernos[i]);
                }
                List<Personels> result = Personels.getPersonelsSection(pernos);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
        [HttpGet]
        public IHttpActionResult BrirariaPerson(string sectionCode, string perno)
        {
            ResponseResultWeb<DataSet> respons = new ResponseResultWeb<DataSet>();
            perno = Utility.CreateValidPerson(perno);
            // A null or empty sectionCode is replaced by an empty string, so
            // Personels.BrirariaPersons always receives a non-null section. perno is normalized
            // first, on the line above.
            sectionCode = string.IsNullOrEmpty(sectionCode) ? "" : sectionCode;
            try
            {
                DataSet result = Personels.BrirariaPersons(sectionCode,perno);
                respons.ResponseResultType = ResponseResultType.Ok;
                respons.Values = result;
            }
            catch (Exception E)
            {
                respons.ResponseResultType = ResponseResultType.Fail;
                respons.RealMessage = E.Message;
                var elmah = ErrorLog.GetDefault(System.Web.HttpContext.Current);
                elmah.Log(new Error(new Exception(E.Message)));
            }

            return Json(respons);
        }
    }
}
