/*
 * Exposes login endpoints that check credentials through LoginBLL (personnel, Active Directory and
 * user logins). On success each one gets a token from TokenHelper and registers the user-token
 * pair in WebKartAuthorizationFilterAttribute.WebKartAuthorizations. The controller also has setup
 * and maintenance endpoints for database configuration, year databases, lock status and updates.
 * Password parameters arrive as base64 text decoded through code page 1256, and all but the Active
 * Directory path then run a position-based XOR transform. Most endpoints wrap their result in
 * ResponseResultWeb with a ResponseResultType and catch exceptions as Fail with the message in
 * RealMessage. A few lookup endpoints return a bare JSON string instead.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Hosting;
using System.Linq;
using Briraria.WebKart.Domain;
using Newtonsoft.Json;
using System.Net.Http;
using WebKartApi.Models;
using WebKartApi.WinKartService;
using WebKartLib.Infrastructure.BusinessLL;
using WebKart;
using System.Net.Http.Headers;
using WebKartApi.Filters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using WebKartLib.Infrastructure.DataAL;
using WebKartApi.Helpers;
using WebKartLib.Infrastructure.Model;
using ResultOfMethod = WebKartLib.Infrastructure.Model.ResultOfMethod;
using Briraria.Security;


namespace WebKartApi.Controllers
{
    public class LoginController : ApiController
    {
        /// <summary>
        /// A new service client is built with every controller instance, and Web API creates one
        /// controller per request.
        /// </summary>
        private WebKartApi.WinKartService.WinKartService _winSrvKartService = new WebKartApi.WinKartService.WinKartService();


        /// <summary>
        /// The user name, not a personnel number, is the key used for both the token and its
        /// registration.
        /// </summary>
        [HttpPost]
        [Route("LoginPersonel")]
        public IHttpActionResult LoginPersonel(ApiLogin reqLogin)
        {
            var response = new ResponseResultWeb<string>();
            var login = new LoginBLL();

            try
            {
                var resSDK = login.LoginPersonel(reqLogin.UserName, reqLogin.Password);

                // Any status other than exactly "-1" counts as success, and Description is passed
                // through as Message in both branches.
                if (resSDK.Status != "-1")
                {
                    string token = TokenHelper.GenerateToken(reqLogin.UserName);

                    // Stores the token under the user name in the filter's shared authorization
                    // store, so the login lasts beyond this request.
                    WebKartAuthorizationFilterAttribute.WebKartAuthorizations.AddUser(reqLogin.UserName, token);
                    response.Values = token;
                    response.ResponseResultType = Models.Enum.ResponseResultType.LoginSuccess;
                    response.Message = resSDK.Description;
                }
                else
                {
                    response.ResponseResultType = Models.Enum.ResponseResultType.InvalidUserNameOrPassword;
                    response.Message = resSDK.Description;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                // Elmah receives a new exception built only from the message, so the original
                // stack trace does not reach the log.
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }





        /// <summary>
        /// Runs the full LoginPersonel flow with fixed credentials and returns its JSON result
        /// unchanged.
        /// </summary>
        [HttpGet]
        public IHttpActionResult TestPass()
        {
            ApiLogin apiLogin = new ApiLogin();
            apiLogin.UserName = "000384";
            apiLogin.Password = ".";

            return this.LoginPersonel(apiLogin);
        }

        [HttpGet]
        [Route("test")]
        public IHttpActionResult test()
        {
            return Json(true);
        }




        /// <summary>
        /// Turns base64url text into standard base64: '-' becomes '+', '_' becomes '/', and '=' is
        /// appended up to a multiple of four. For example, a length of 10 gives 10 % 4 = 2, so "=="
        /// is added. Null or empty input returns null instead of an empty array.
        /// </summary>
        public byte[] UrlDecode(string str)
        {
            if (str == null || str == "")
            {
                return null;
            }
            str = str.Replace('-', '+');
            str = str.Replace('_', '/');
            int num = str.Length % 4;
            if (num > 0)
            {
                // A length with remainder 1 gets "===", which Convert.FromBase64String rejects
                // with a FormatException.
                str += new string('=', 4 - num);
            }
            return Convert.FromBase64String(str);
        }


        /// <summary>
        /// LoginType 0 checks a personnel password after the XOR transform. Any other value
        /// authenticates against Active Directory with the decoded password as is. Both paths meet
        /// at one shared success check.
        /// </summary>
        [HttpPost]
        [Route("NewLoginPersonel")]
        public IHttpActionResult NewLoginPersonel(NewApiLogin reqLogin)
        {
            var response = new ResponseResultWeb<string>();
            var login = new LoginBLL();

            try
            {
                // Invalid base64 throws here and is reported through the catch block as Fail.
                byte[] decryptdbytes = Convert.FromBase64String(reqLogin.Password);
                // Code page 1256 maps each byte to exactly one character, so the string index
                // matches the byte position.
                string stPass = Encoding.GetEncoding(1256).GetString(decryptdbytes);

                ResultOfMethod resSDK = new ResultOfMethod();
                if (reqLogin.LoginType == 0)
                {
                    // Replaces a fixed multi-character sequence with a single character before the
                    // per-character transform, which changes the positions of every later
                    // character.
                    stPass = stPass.Replace("ربقتلسمو", "ک");
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < stPass.Length; i++)
                    {
                        // Multiplication binds tighter than ^, so the byte is XORed with 31 times
                        // its 1-based position. Only the first encoded byte of the character is
                        // used. For example, 'A' (65) gives 65 ^ 31 = 94 at index 0 and 65 ^ 62 =
                        // 127 at index 1.
                        int charValue = Encoding.GetEncoding(1256).GetBytes(stPass.Substring(i, 1))[0] ^ 31 * (i + 1);

                        char c = (char)charValue;
                        // Results equal to 10 or 13 are dropped, but i still advances, so the next
                        // mask depends on the position in the source string.
                        if (charValue == 10 ||
                            charValue == 13)
                            continue;
                        sb.Append(c);
                    }
                    var newPass = sb.ToString();
                    // UTF-16LE bytes at even indices are each character's low byte, so results
                    // above 255 lose their high byte. For example, 300 (0x12C) keeps 0x2C. The
                    // remaining bytes are then read back through code page 1256.
                    newPass = Encoding.GetEncoding(1256).GetString(Encoding.Unicode.GetBytes(newPass).Where((t, i) => i % 2 == 0).ToArray());

                    resSDK = login.LoginPersonel(reqLogin.UserName, newPass);

                }
                else
                {

                    // A password of "*" means reuse a password stored earlier for this user by
                    // AddActiveDirectoryUser.
                    bool isCachedPass = stPass == "*";
                    if (isCachedPass)
                    {
                        stPass = WebKartAuthorizationFilterAttribute.GetActiveDirectoryPass(reqLogin.UserName);
                    }
                    // An empty decoded password, or no stored one for "*", fails with Status "-1"
                    // and a fixed Description, without calling Active Directory.
                    if (string.IsNullOrEmpty(stPass))
                    {
                        resSDK = new ResultOfMethod() { Status = "-1", Description = "رمز عبور نا معتبر است" };
                    }
                    else
                    {
                        resSDK = login.AuthenticateWithAD(reqLogin.UserName, stPass);
                        // Stores the password only after a successful login with a freshly
                        // supplied password, so a later "*" request can reuse it. Logins that used
                        // the stored password do not store it again.
                        if (!isCachedPass && resSDK.Status != "-1")
                        {
                            WebKartAuthorizationFilterAttribute.AddActiveDirectoryUser(reqLogin.UserName, stPass);
                        }
                    }
                    // The trimmed Status replaces the user name, so on success the token is keyed
                    // by the value the Active Directory check returned.
                    reqLogin.UserName = resSDK.Status.Trim();

                }


                if (resSDK.Status != "-1")
                {
                    string token = TokenHelper.GenerateToken(reqLogin.UserName);
                    WebKartAuthorizationFilterAttribute.WebKartAuthorizations.AddUser(reqLogin.UserName, token);

                    response.Values = token;
                    response.ResponseResultType = Models.Enum.ResponseResultType.LoginSuccess;
                    response.Message = resSDK.Description;
                }
                else
                {
                    response.ResponseResultType = Models.Enum.ResponseResultType.InvalidUserNameOrPassword;
                    response.Message = resSDK.Description;
                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }


      


        /// <summary>
        /// Uses the same base64, code page 1256 and XOR steps as NewLoginPersonel on UserPass, then
        /// checks UserCode with LoginBLL.LoginUser2. That call returns a plain bool, and the token
        /// is keyed by UserCode.
        /// </summary>
        [HttpPost]
        [Route("LoginUser")]
        public IHttpActionResult LoginUser(UserLogin userLogin)
        {
            var response = new ResponseResultWeb<string>();

            try
            {
                byte[] decryptdbytes = Convert.FromBase64String(userLogin.UserPass);
                string stPass = Encoding.GetEncoding(1256).GetString(decryptdbytes);

                stPass = stPass.Replace("ربقتلسمو", "ک");
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < stPass.Length; i++)
                {
                    int charValue = Encoding.GetEncoding(1256).GetBytes(stPass.Substring(i, 1))[0] ^ 31 * (i + 1);

                    char c = (char)charValue;
                    if (charValue == 10 ||
                        charValue == 13)
                        continue;
                    sb.Append(c);
                }
                var newPass = sb.ToString();
                newPass = Encoding.GetEncoding(1256).GetString(Encoding.Unicode.GetBytes(newPass).Where((t, i) => i % 2 == 0).ToArray());



                bool resSDK =
                    new LoginBLL().LoginUser2(userLogin.UserCode, newPass);
                if (resSDK)
                {
                    string token = TokenHelper.GenerateToken(userLogin.UserCode);

                    WebKartAuthorizationFilterAttribute.WebKartAuthorizations.AddUser(userLogin.UserCode, token);
                    response.Values = token;
                    response.ResponseResultType = Models.Enum.ResponseResultType.LoginSuccess;
                    // Message carries only bool.ToString(), which is "True" here and "False" in
                    // the failure branch.
                    response.Message = resSDK.ToString();
                }
                else
                {
                    response.ResponseResultType = Models.Enum.ResponseResultType.InvalidUserNameOrPassword;
                    response.Message = resSDK.ToString();

                }
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
            }
            return Json(response);
        }













        /// <summary>
        /// Returns true with no other work, so a caller sees success only if the request reaches
        /// the controller.
        /// </summary>
        [HttpGet]
        public bool CheckConnection()
        {
            return true;
        }



        [HttpGet]
        [Route("EncodeContent")]
        public string EncodeContent(string content)
        {
            try
            {
                // Any exception is turned into an empty string, so a caller cannot tell a failure
                // from an empty encoding.
                return BrirariaUtility.EncodeContent(content);
            }
            catch (Exception)
            {
                return "";
            }

        }

        [HttpGet]
        [Route("DecodeContent")]
        public string DecodeContent(string content)
        {
            try
            {
                // Failures again come back as an empty string rather than an error response.
                return BrirariaUtility.DecodeContent(content);
            }
            catch (Exception)
            {
                return "";
            }
        }



        [HttpGet]
        [Route("HasActiveYearDb")]
        public IHttpActionResult HasActiveYearDb()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                // Ok is set before the call. If the call throws, the catch overwrites it with Fail
                // and Values keeps its default of false.
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                response.Values = WebSetting.HasActiveYearDb();
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }



        [HttpGet]
        [Route("NeedUpdateDB")]
        public IHttpActionResult NeedUpdateDB()
        {
            // Runs AutoUpdate when an update is needed, or when the check itself throws. Values is
            // false whenever the outer block completes, and true only when creating Config or
            // running AutoUpdate throws.
            var response = new ResponseResultWeb<bool>();
            try
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;

                bool val = false;
                try
                {
                    val = WebSetting.NeedUpdateDB();
                }
                catch (Exception)
                {

                    // A failed check is treated as needing an update, so AutoUpdate still runs.
                    val = true;
                }

                if (val)
                {
                    Config config = new Config();
                    config.AutoUpdate();

                }
                response.Values = false;
            }
            catch (Exception ex)
            {
                response.Values = true;
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }



        [HttpGet]
        [Route("IsLockActive")]
        public IHttpActionResult IsLockActive()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                // On failure the catch logs to Elmah and sets Values to false, so a failed check
                // reads the same as an inactive lock.
                response.Values = LockHelper.IsLockActive();
            }
            catch (Exception ex)
            {
                Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(new Exception(ex.Message)));
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }


        [HttpGet]
        [Route("IsWinkartUpToDate")]
        public IHttpActionResult IsWinkartUpToDate()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                // A failure reports false alongside Fail, so callers should read
                // ResponseResultType before trusting Values.
                response.Values = Briraria.WebKart.Domain.DataBase.IsWinkartUpToDate();
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }

        [HttpGet]
        [Route("LoadConfig")]
        public IHttpActionResult LoadConfig()
        {
            var response = new ResponseResultWeb<BrirariaDbConnection.ConfigValues>();
            try
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                // Reads configuration values from the application's own Web.config, resolved to a
                // physical path through MapPath. On failure Values keeps its default.
                response.Values = BrirariaDbConnection.loadConfig(HostingEnvironment.MapPath("~/Web.config"));
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }



        /// <summary>
        /// Every setting comes in as a separate parameter. The adminPass parameter goes through the
        /// same decode and XOR steps as the login passwords before being written to Web.config.
        /// </summary>
        [HttpPost]
        [Route("SaveConfig")]
        public IHttpActionResult SaveConfig(
            string ServerName,
            string DBName,
            string DBUserName,
            string DBPassWord,
            string winPrsDbName,
            string winPrsDbuser,
            string winPrsDbPass,
            string lockServer,
            string lockPort,
            string adminPass)
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                // Null or empty values for the three winPrs settings become String.Empty, so
                // saveConfig never receives null for them.
                winPrsDbName = String.IsNullOrEmpty(winPrsDbName) ? String.Empty : winPrsDbName;
                winPrsDbuser = String.IsNullOrEmpty(winPrsDbuser) ? String.Empty : winPrsDbuser;
                winPrsDbPass = String.IsNullOrEmpty(winPrsDbPass) ? String.Empty : winPrsDbPass;


                BrirariaUtilityDAL brirariaUtility = new BrirariaUtilityDAL();




                string result;

                byte[] decryptdbytes = Convert.FromBase64String(adminPass);
                string stPass = Encoding.GetEncoding(1256).GetString(decryptdbytes);

                stPass = stPass.Replace("ربقتلسمو", "ک");
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < stPass.Length; i++)
                {
                    int charValue = Encoding.GetEncoding(1256).GetBytes(stPass.Substring(i, 1))[0] ^ 31 * (i + 1);

                    char c = (char)charValue;
                    if (charValue == 10 ||
                        charValue == 13)
                        continue;
                    sb.Append(c);
                }
                var newPass = sb.ToString();
                newPass = Encoding.GetEncoding(1256).GetString(Encoding.Unicode.GetBytes(newPass).Where((t, i) => i % 2 == 0).ToArray());

                adminPass = newPass;

                // saveConfig's bool return decides Ok or Fail, and its out text becomes Message.
                // The second argument is passed as null.
                response.ResponseResultType = (BrirariaDbConnection.saveConfig(HostingEnvironment.MapPath("~/Web.config"), null, ServerName, DBName, DBUserName, DBPassWord, winPrsDbName, winPrsDbuser, winPrsDbPass, lockServer, lockPort, adminPass, out result) ? Models.Enum.ResponseResultType.Ok : Models.Enum.ResponseResultType.Fail);
                response.Message = result;
                // Values mirrors whether the save reported success.
                response.Values = response.ResponseResultType == Models.Enum.ResponseResultType.Ok;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }



        [HttpGet]
        [Route("ChangeDb")]
        public IHttpActionResult ChangeDb()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                // Values is true only when Config.changeDb finishes without throwing, and false
                // with the exception message otherwise.
                Config config = new Config();
                config.changeDb();
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                response.Values = true;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }



        [HttpGet]
        [Route("ChangeYearDb")]
        public IHttpActionResult ChangeYearDb()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                // Follows the same pattern as ChangeDb, but for Config.changeYearDb.
                Config config = new Config();
                config.changeYearDb();
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                response.Values = true;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }

        [HttpGet]
        [Route("ChangeTable")]
        public IHttpActionResult ChangeTable()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                // Follows the same pattern as ChangeDb, but for Config.ChangeTable.
                Config config = new Config();
                config.ChangeTable();
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                response.Values = true;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }


        [HttpGet]
        [Route("getYears")]
        public IHttpActionResult getYears()
        {
            var response = new ResponseResultWeb<ArrayList>();
            try
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                // Returns the ArrayList from BrirariaUtility.BrirariaYears unchanged. On failure
                // Values keeps its default.
                response.Values = BrirariaUtility.BrirariaYears();
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
            }
            return Json(response);
        }



        [HttpGet]
        [Route("GetPernoOfUsername")]
        public IHttpActionResult GetPernoOfUsername(string username)
        {
            try
            {
                // The result and any exception message are both returned as a bare JSON string, so
                // a caller cannot tell them apart by shape.
                string perno = PersonelDAL.GetPernoOfUserName(username);
                return Json(perno);
            }
            catch (Exception ex)
            {

                return Json(ex.Message);
            }
        }



        [HttpGet]
        [Route("IsValidDomainLoginName")]
        public IHttpActionResult IsValidDomainLoginName(string domainUser)
        {
            try
            {
                // Proceeds only when domainUser equals the identity from
                // brirariaLogin.GetUserIdentity, after trimming and an ordinal case-insensitive
                // comparison. If either value is empty, the check fails.
                string windowsUser = brirariaLogin.GetUserIdentity();
                if (String.IsNullOrEmpty(windowsUser) || String.IsNullOrEmpty(domainUser) ||
                    !String.Equals(windowsUser.Trim(), domainUser.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    // Returns the four-character string "null", not JSON null.
                    return Json("null");
                }

                string perno = Personels.IsValidDomainLoginName(domainUser).Trim();

                if (String.IsNullOrEmpty(perno))
                {
                    return Json("null");
                }
                else
                {
                    // The token is keyed by the personnel number found for the domain login, not
                    // by the domain user name.
                    string token = TokenHelper.GenerateToken(perno);
                    WebKartAuthorizationFilterAttribute.WebKartAuthorizations.AddUser(perno, token);



                    // On success the caller receives an object with perno and token, while
                    // failures come back as the string "null" or an exception message.
                    ActiveDirectoryResponse model = new ActiveDirectoryResponse();
                    model.perno = perno;
                    model.token = token;

                    return Json(model);
                }


            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }

        }

        [HttpGet]
        [Route("GetWindowsUsername")]
        public IHttpActionResult GetWindowsUsername()
        {
            try
            {
                // Returns the identity string as is. An exception message comes back in the same
                // form.
                string username = brirariaLogin.GetUserIdentity();
                return Json(username);
            }
            catch (Exception ex)
            {

                return Json(ex.Message);
            }
        }




        [HttpGet]
        [Route("AutoUpdate")]
        public IHttpActionResult AutoUpdate()
        {
            var response = new ResponseResultWeb<bool>();
            try
            {
                Config config = new Config();
                // Values is true only when Config.AutoUpdate completes without throwing.
                config.AutoUpdate();
                response.ResponseResultType = Models.Enum.ResponseResultType.Ok;
                response.Values = true;
            }
            catch (Exception ex)
            {
                response.ResponseResultType = Models.Enum.ResponseResultType.Fail;
                response.RealMessage = ex.Message;
                response.Values = false;
            }
            return Json(response);
        }
    }
}
