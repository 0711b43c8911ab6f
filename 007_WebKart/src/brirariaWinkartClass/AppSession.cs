/*
 * Keeps one AppSession per user session under a fixed key, created the first time Current is read,
 * holding an error message that is read once.
 */
using System.Web;

namespace WebKart.brirariaWinkartClass
{
    public sealed class AppSession
    {
        private const string SessionKey = "SessionKey";
        private string _UnhandledErrorMessage;

        public static AppSession Current
        {
            get
            {
                AppSession session = HttpContext.Current.Session[SessionKey] as AppSession;

                if (session == null)
                {
                    session = new AppSession();
                    HttpContext.Current.Session[SessionKey] = session;
                }
                return session;
            }
        }


        public AppSession()
        {

        }

        public void SetErrorMessage(string message)
        {
            _UnhandledErrorMessage = message;
        }

        public string GetErrorMessage()
        {
            // Reading clears the message: after SetErrorMessage("x"), the first call returns "x"
            // and the next returns an empty string.
            string ret = _UnhandledErrorMessage;
            _UnhandledErrorMessage = string.Empty;
            return ret;
        }

    }
}
