/*
 * Empty controller that inherits the base class's token check and declares no actions of its own.
 */
namespace WebKartApi.Controllers
{
    public class ConfigController : BaseApiController
    {
    }
}
