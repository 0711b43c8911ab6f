using System.Web.Mvc;
using System.Web.Routing;

namespace WebKartApi
{
    public static class RouteConfig
    {
        /// <summary>
        /// MVC's route: the site root answers with HomeController.Index (the version).
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}",
                defaults: new { controller = "Home", action = "Index" }
            );
        }
    }
}
