using System.Data.Entity;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using WebKartApi.Helpers;

namespace WebKartApi
{
    /// <summary>
    /// The API's start: geo-fence distances through GeoSpatialServices, the Web API routes, then MVC's route for
    /// HomeController.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            DbConfiguration.SetConfiguration(new GeoDbConfiguration());
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
