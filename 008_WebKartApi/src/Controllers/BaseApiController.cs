/*
 * Base class for the API controllers; its attribute runs the header token check before every
 * action.
 */
using System.Web.Http;
using WebKartApi.Filters;

namespace WebKartApi.Controllers
{
    [WebKartAuthorizationFilter]
    public class BaseApiController : ApiController
    {
    }
}
