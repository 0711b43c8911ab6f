/*
 * Authenticates people for the web front end and returns a ResultOfMethod whose Status string is
 * "1" or "-1", or a personnel number after a successful Active Directory check. LoginPersonel is
 * the main path: it requires an active year database, turns the user name into a padded personnel
 * number with GetPerno, applies the optional security policy, then checks the password by one of
 * three routes chosen by the user name. LoginUser does a simpler code and password check, and
 * AuthenticateWithAD binds to the current domain with the given credentials.
 */
using System;
using System.DirectoryServices;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using WebKartLib.Properties;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class LoginBLL
    {
        /// <summary>
        /// Supplies the security parameters and the configured personnel number length that
        /// GetPerno pads to.
        /// </summary>
        private DataBaseBLL _dataBase = new DataBaseBLL();

        /// <summary>
        /// Handles the password check for ordinary users, the rule check and marking a person
        /// active.
        /// </summary>
        private PersonelBLL _personels = new PersonelBLL();
        
        #region Login

        /// <summary>
        /// Returns Status "1" only when the password is valid and the person passes CheckHokm or is
        /// one of the built-in accounts "Admin" or "000". Every other outcome is Status "-1", with
        /// a message from the resource manager or the security policy.
        /// </summary>
        public ResultOfMethod LoginPersonel(string username, string passWord)
        {
            string description;
            int status;

            ResultOfMethod resultMethod;
            try
            {
                var loginDateTime = DateTime.Now;
                // Checked first, so no lookup or security call happens when there is no active
                // year database.
                if (!WebSetting.HasActiveYearDb())
                {
                    description = BrirariaResourceManager.WorkInYearDbNotFound;
                    status = -1;
                    resultMethod = new ResultOfMethod {Status = status.ToString(), Description = description};
                    return resultMethod;
                }
                // Runs for every user name, "Admin" and "000" included, because the security check
                // below needs it. An empty user name makes Substring throw, which the catch turns
                // into the generic error result.
                var perno = GetPerno(username, passWord);

                bool isActiveSecurity = SecurityPolicy.IsActvieSecurity();
                // Read even when security is off, but only used when isActiveSecurity is true.
                var securityConfiguration = _dataBase.GetSecurityActiveUserParameters();
                if (isActiveSecurity)
                {
                    string errorMessage;
                    // A user rejected by the security policy is stopped here, before the password
                    // is checked.
                    bool isActiveUser = SecurityPolicy.IsActiveUser(perno, loginDateTime, out errorMessage, securityConfiguration) ;
                    if (!isActiveUser)
                    {
                        description = errorMessage;
                        status = -1;
                        resultMethod = new ResultOfMethod { Status = status.ToString(), Description = description };
                        return resultMethod;
                    }
                }

                bool isValid;
                // "Admin" and "000" are matched exactly and case-sensitively and skip the
                // personnel password check. All other names are checked by personnel number, not
                // by the raw user name.
                if (username == "Admin")
                {
                    isValid = BrirariaDbConnection.BrirariaWebAdminLogin(username, passWord);
                }
                else if (username== "000")
                {
                    isValid=BrirariaDbConnection.BrirariaWinkartAdminLogin (username, passWord, "", false);
                }
                else
                {
                    isValid = _personels.Eoslogin(perno, passWord);
                }
                if (isValid)
                {
                    // Reached only after a successful check and receives the plain user name and
                    // password.
                    PasswordSetting.SetPasswordBaseOnSystemEncryptionType(username, passWord);
                    // The two built-in accounts pass even when CheckHokm fails. For anyone else, a
                    // valid password without that rule still ends in failure.
                    if (_personels.CheckHokm(perno) || username == "Admin" || username == "000")
                    {
                        if (isActiveSecurity)
                        {
                            // Only a fully successful login with the security policy active
                            // reaches this call.
                            _personels.ActivePerson(perno);
                        }
                        description = "Now call BrirariaPersonelDetail and set person information to use whole on your software, Then go to HomePage";
                        status = 1;
                    }
                    else
                    {
                        
                        description = BrirariaResourceManager.hasNoPrjRule;
                        status = -1;
                    }
                }
                else
                {
                    // Under the security policy, a wrong password counts against the user, using
                    // the same login time that was checked above.
                    if (isActiveSecurity)
                    {
                        SecurityPolicy.DeActiveUser(perno, loginDateTime, securityConfiguration);
                    }
                    description = BrirariaResourceManager.inValidUserName;
                    status = -1;
                }
                resultMethod = new ResultOfMethod { Status = status.ToString(), Description = description };
            }
            catch (Exception)
            {
                // Any exception, including one from GetPerno or from parsing the configured
                // length, ends as Status "-1" with the generic error text.
                resultMethod = new ResultOfMethod { Status = "-1", Description = BrirariaResourceManager.error };
            }
            return resultMethod;
        }

        /// <summary>
        /// Unlike LoginPersonel, no security policy or user name conversion is applied; the code
        /// and password go to BrirariaUserlogin as given.
        /// </summary>
        public ResultOfMethod LoginUser(string userCode, string userPass)
        {
            string description;
            int status;
            ResultOfMethod resultMethod;
            try
            {
                if (!WebSetting.HasActiveYearDb())
                {
                    description = BrirariaResourceManager.WorkInYearDbNotFound;
                    status = -1;
                    resultMethod = new ResultOfMethod { Status = status.ToString(), Description = description };
                    return resultMethod;
                }
                if (_personels.BrirariaUserlogin(userCode, userPass))
                {
                    description = "Now call other method With this token";
                    status = 1;
                }
                else
                {

                    description = BrirariaResourceManager.inValidUserName;
                    status = -1;
                }
                resultMethod = new ResultOfMethod { Status = status.ToString(), Description = description };
            }
            catch (Exception)
            {
                resultMethod = new ResultOfMethod { Status = "-1", Description = BrirariaResourceManager.error };
            }
            return resultMethod;
        }

        /// <summary>
        /// Strips one leading "p" or "P" and left-pads with spaces to the configured length. For
        /// example, with a length of 6, "P123" becomes "   123" and "45" becomes "    45". passWord
        /// is not used.
        /// </summary>
        private string GetPerno(string username, string passWord)
        {
            string username2;
            if (username.Substring(0, 1) == "p" || username.Substring(0, 1) == "P")
            {
                username2 = username.Substring(1, username.Trim().Length - 1);
            }
            else
            {
                username2 = username.Trim();
            }
            // int.Parse throws if the configured length is not a number. PadLeft leaves values
            // that are already longer unchanged.
            username2 = username2.PadLeft(int.Parse(_dataBase.GetPernoLenghtInWinkartForLogin()), ' ');
            return username2;
        }

        /// <summary>
        /// Any exception from the lookup is swallowed and reported as an empty string.
        /// </summary>
        public static string GetPernoOfUserName(string userName)
        {
            try
            {
                return PersonelDAL.GetPernoOfUserName(userName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Goes straight to the data layer, with no year database check and no exception handling.
        /// </summary>
        public bool LoginUser2(string userCode, string userPass)
        {
            return PersonelDAL.LoginUser(userCode, userPass);
        }

        /// <summary>
        /// Binds to RootDSE, reads defaultNamingContext and builds the LDAP path of the current
        /// domain from it.
        /// </summary>
        private string GetCurrentDomainPath()
        {
            var adSet = new DirectoryEntry("LDAP://RootDSE");//Root of Active Directory Labeled <LDAP://RootDSE>           
            return "LDAP://" + adSet.Properties["defaultNamingContext"][0];
        }

        /// <summary>
        /// On success Status holds the personnel number rather than "1", so callers read the number
        /// from Status. Any failure gives "-1".
        /// </summary>
        public ResultOfMethod AuthenticateWithAD(string userName, string password)
        {
            var resultMethod = new ResultOfMethod();
            // The personnel mapping is checked first, so no directory call is made for a Windows
            // user name with no linked person.
            var perno = Personels.IsValidDomainLoginName(userName);
            if (string.IsNullOrEmpty(perno))
            {
                return new ResultOfMethod { Status = "-1", Description = "پرسنل متصل به نام کاربری ویندوز یافت نشد یا دسترسی لازم جهت استفاده از اکتیو دایرکتوری وجود ندارد" };
            }
            try
            {
                var entry = new DirectoryEntry(GetCurrentDomainPath(), userName, password);
                var searcher = new DirectorySearcher(entry);
                // The search forces a bind with the given credentials, so a wrong password
                // surfaces as an exception whose message becomes the description.
                searcher.FindOne();
                resultMethod.Status = perno;
                resultMethod.Description = "Authorization completed";
            }
            catch (Exception e)
            {
                resultMethod.Status = "-1";
                resultMethod.Description = e.Message;
            }
            return resultMethod;
        }
        #endregion login
    }
}
