/*
 * An HTTP handler that dispatches on the query-string value methodName to one of four actions,
 * each of which writes a JSON body to the response. Init returns the password parameters and the
 * security switch. GetSystemEncryptionType returns the system encryption type as a number.
 * GetUserEncryptionType can first build and test a connection string from request fields before
 * looking up a user's encryption type. GetValidationData gathers password history, a per-day
 * change check, person details and encryption type for one padded personnel number.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;
using Briraria.WebKart.Domain;
using static Briraria.WebKart.Domain.Enum;
using System.Data.SqlClient;

namespace WebKart.Handlers
{
    public class SecurityManager : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// IsReusable is false, so each request gets its own handler instance and its own
        /// serializer.
        /// </summary>
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        
        public void ProcessRequest(HttpContext context)
        {
            var methodName = context.Request.QueryString["methodName"];
            // The content type is set before the switch, so a missing or unmatched methodName
            // still answers with an empty body typed as JSON.
            context.Response.ContentType = "application/json";
            switch (methodName)
            {
                case "Init":
                    Init(context);
                    break;

                case "GetSystemEncryptionType":
                    GetSystemEncryptionType(context);
                    break;

                case "GetUserEncryptionType":
                    GetUserEncryptionType(context);
                    break;

                case "GetValidationData":
                    GetValidationData(context);
                    break;
            } 
        }

        public void Init(HttpContext context)
        {
            var securityManagerOptions = new SecurityManagerOptions()
            {
                PasswordParam = PasswordSetting.GetPasswordParamObject(),
                IsActvieSecurity = SecurityPolicy.IsActvieSecurity()
            };
            var result = _json.Serialize(securityManagerOptions);
            context.Response.Write(result);
        }

        public void GetSystemEncryptionType(HttpContext context)
        {
            // The enum is cast to int, so the client receives a bare number rather than the
            // member's name.
            var result = (int)PasswordSetting.SystemEncryptionType();
            var jsonResult = _json.Serialize(result);
            context.Response.Write(jsonResult);
        }

        public void GetUserEncryptionType(HttpContext context)
        {
            // Success starts true and is overwritten by either the failure branch or the lookup
            // result.
            var result = new AjaxResult<EncryptionType>{Success = true};
            // When isChangingDb is false, this empty string is what reaches UserEncryptionType.
            var connectionString = "";
            var userName = context.Request["userName"];
            // bool.Parse accepts only "true" or "false" in any letter case; any other value, or a
            // missing field, throws and is not caught here.
            var isChangingDb = bool.Parse(context.Request["isChangingDb"]);

            if (isChangingDb)
            {
                // Two consecutive backslashes collapse to one, so a typed server name like
                // srv\\SQL becomes srv\SQL.
                var serverName = context.Request["serverName"].Trim().Replace(@"\\",@"\");
                var dbName = context.Request["dbName"].Trim();
                var dbUserName = context.Request["dbUserName"].Trim();
                var dbPassword = context.Request["dbPassword"].Trim();

                // The builder quotes the field values, so a password containing a semicolon cannot
                // split into extra connection keywords.
                connectionString = new SqlConnectionStringBuilder
                {
                    DataSource = serverName,
                    InitialCatalog = dbName,
                    UserID = dbUserName,
                    Password = dbPassword
                }.ConnectionString;
                // Config's rule: another database is for the signed-in 000, or for anyone while the site's own cannot be reached.
                if ((Personels.PersonnelNo != "000" && BrirariaDbConnection.BrirariaTestConnection()) || !BrirariaTestConfiguarationSetting(connectionString))
                {
                    // On failure the method returns before the lookup, so Result keeps the default
                    // value of EncryptionType.
                    result.Success = false;
                    result.Message = "اطلاعات مربوط به پایگاه داده درست نیستند.";
                    context.Response.Write(_json.Serialize(result));
                    return;
                }
                
            }
            
            var encryptionTypeResult = PasswordSetting.UserEncryptionType(userName,connectionString);
            result.Success = encryptionTypeResult.Success;
            result.Result = encryptionTypeResult.EncryptionType;
            context.Response.Write(_json.Serialize(result));
        }

        public void GetValidationData(HttpContext context)
        {
            var perno = context.Request["UserName"];
            // "admin" in any letter case is kept unchanged; any other value is left-padded with
            // spaces to 10 characters, so "123" becomes seven spaces followed by "123", and longer
            // values stay as they are.
            perno = perno.ToLower() == "admin" ? perno : perno.PadLeft(10, ' ');

            var maxPassChangePerDay = int.Parse(context.Request["MaxPassChangePerDay"]);

            var passwords = PasswordStorage.GetPasswords(perno);
            var isValidPassChangePerDayCount = PasswordSetting.CheckPassChangePerDayCount(perno, maxPassChangePerDay);
            var personel = Personels.GetPersonInfo(perno);
            var encryptionTypeResult = PasswordSetting.UserEncryptionType(perno,"");
            var personInfo = new PersonInfo();
            // This Admin label survives only if the person lookup below returns null; a found
            // record replaces the whole object.
            if (perno.ToLower() == "admin")
            {
                personInfo.PerNo = "Admin";    
            }
               
            if (personel != null)
                personInfo = new PersonInfo
                {
                    PerNo = personel.Perno,
                    FirstName = personel.FirstName,
                    LastName = personel.LastName,
                    BirthDate = personel.BirthDate,
                    FatherName = personel.FatherName,
                    ShenasNo = personel.ShenasNo,
                    PersonName = personel.PersonName
                };

            // The anonymous object is serialized with exactly these four property names, which are
            // the keys the client sees.
            var result = _json.Serialize(new
                                             {
                                                 PasswordStorage = passwords,
                                                 ValidPassChangePerDayCount = isValidPassChangePerDayCount,
                                                 PersonInfo = personInfo,
                                                 EncryptionTypeResult = encryptionTypeResult
                                             });
            context.Response.Write(result);
        }

        /// <summary>
        /// Opens and immediately closes a connection; any exception while opening counts as
        /// unreachable and yields false.
        /// </summary>
        private bool BrirariaTestConfiguarationSetting(string connectionString)
        {
            bool result;
            var conn = new SqlConnection {ConnectionString = connectionString};
            try
            {
                conn.Open();
                conn.Close();
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;

        }
        
        /// <summary>
        /// Returning false makes ASP.NET create a fresh handler for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }

    /// <summary>
    /// The shape that Init serializes for the client.
    /// </summary>
    public class SecurityManagerOptions
    {
        public bool IsActvieSecurity { get; set; }
        public PasswordParam PasswordParam { get; set; }
    }

    /// <summary>
    /// The subset of the person record that GetValidationData copies into its response.
    /// </summary>
    public class PersonInfo
    {
        public string PerNo { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BirthDate { get; set; }
        public string FatherName { get; set; }
        public string ShenasNo { get; set; }
        public string PersonName { get; set; }
    }

    
    /// <summary>
    /// Response envelope for GetUserEncryptionType: a success flag, an error message and the typed
    /// result.
    /// </summary>
    public class AjaxResult<T>
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public T Result { get; set; } 
    }

}
