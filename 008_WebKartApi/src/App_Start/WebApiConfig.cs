using System.Web.Http;

namespace WebKartApi
{
    public static class WebApiConfig
    {
        /// <summary>
        /// The actions' own [Route]s sit at the site root; the others are reached by name, with their
        /// arguments in the query string (api/DayWork/GetPersonDayWorks?perno=...). The token check is the
        /// attribute on BaseApiController, so Login, Lock and Sections stay open.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}"
            );
        }
    }
}
