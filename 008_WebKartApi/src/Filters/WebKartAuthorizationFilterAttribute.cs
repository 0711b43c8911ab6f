/*
 * Guards Web API actions with a username-and-token check and holds process-wide login state.
 * OnAuthorization reads the Username and Token headers through HttpHeaderHelper and asks the
 * shared WebKartAuthorizations list whether the pair is a live session. On failure it sets a 401
 * response, and Web API then skips the action. The timeout is read once, when the class's statics
 * initialize, and every session the list creates gets that duration. A separate locked list keeps
 * one password per username for the two static Active Directory methods.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using WebKartApi.Helpers;
using WebKartApi.Models;

namespace WebKartApi.Filters
{
   public class WebKartAuthorizationFilterAttribute: AuthorizationFilterAttribute
    {
        /// <summary>
        /// Must stay above WebKartAuthorizations: static field initializers run in text order, so
        /// moving it below would hand Duration a zero.
        /// </summary>
        private static readonly int TokenExpiration = GetTokenTimeOut();
        public static readonly WebKartAuthorizations WebKartAuthorizations = new WebKartAuthorizations { Duration = TokenExpiration };
        /// <summary>
        /// Returns milliseconds. The setting is read as minutes, so 30 gives 30*60*1000 =
        /// 1,800,000. A missing or non-integer value falls back to 24 hours, which is 86,400,000.
        /// </summary>
        private static int GetTokenTimeOut()
        {
            if (ConfigurationManager.AppSettings["TokenTimeout"] == null)
            {
                return 1000 * 60 * 60 * 24;
            }
            try
            {
                return int.Parse(ConfigurationManager.AppSettings["TokenTimeOut"].ToString()) * 60 * 1000;
            }
            catch
            {
                return 1000 * 60 * 60 * 24;

            }
        }


        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (IsAuthorization(actionContext))
            {
                base.OnAuthorization(actionContext);
            }
            else
            {
                actionContext.Response = new HttpResponseMessage { StatusCode = HttpStatusCode.Unauthorized };
            }
        }

        private static bool IsAuthorization(HttpActionContext filterContext)
        {
            var username = HttpHeaderHelper.GetUsername(filterContext.Request);
            if (string.IsNullOrWhiteSpace(username)) return false;
            var token = HttpHeaderHelper.GetToken(filterContext.Request);
            if (string.IsNullOrWhiteSpace(token)) return false;
            // A matching, unexpired entry also has its last-use time reset, so each accepted
            // request pushes the expiry forward.
            var isAuthorization = WebKartAuthorizations.IsAuthorization(username, token);
            if (!isAuthorization)
            {
                filterContext.Response = new HttpResponseMessage { StatusCode = HttpStatusCode.Unauthorized };
            }
            return isAuthorization;
        }


        /// <summary>
        /// Static; access is guarded by _ActiveDirectoryUsersLock. Entries live for the process lifetime and never expire.
        /// </summary>
        private static List<ActiveDirectoryUsers> _ActiveDirectoryUsers = new List<ActiveDirectoryUsers>();
        private static readonly object _ActiveDirectoryUsersLock = new object();

        private class ActiveDirectoryUsers
        {
           public string Username { get; set; }
           public string Password { get; set; }
        }

        /// <summary>
        /// An unknown username falls back to a new, empty entry, so the method returns null instead
        /// of throwing.
        /// </summary>
        public static string GetActiveDirectoryPass(string username)
        {
            lock (_ActiveDirectoryUsersLock)
            {
                var _ActiveDirectoryUsers1 = _ActiveDirectoryUsers.FirstOrDefault(user => user.Username == username)??new ActiveDirectoryUsers();
                return _ActiveDirectoryUsers1.Password;
            }
        }

        /// <summary>
        /// Removes any existing entry for the name before adding, so this list holds at most one
        /// password per username.
        /// </summary>
        public static void AddActiveDirectoryUser(string username, string password)
        {
            lock (_ActiveDirectoryUsersLock)
            {
                var _ActiveDirectoryUsers1 = _ActiveDirectoryUsers.FirstOrDefault(u => u.Username == username);
                if (_ActiveDirectoryUsers1 != null)
                {
                    _ActiveDirectoryUsers.Remove(_ActiveDirectoryUsers1);
                }
                _ActiveDirectoryUsers.Add(new ActiveDirectoryUsers { Username = username, Password = password });
            }
        }
    }
}
