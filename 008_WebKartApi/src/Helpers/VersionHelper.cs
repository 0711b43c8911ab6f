/*
 * Returns the whole text of ApkFiles/mobkart.version.dat under the site root. It relies on
 * HttpContext.Current, so it needs a live request.
 */
using System.IO;
using System.Web;

namespace WebKartApi.Helpers
{
    public class VersionHelper
    {
        public string GetLastVersion()
        {
            return File.ReadAllText(HttpContext.Current.Server.MapPath($"~/ApkFiles/mobkart.version.dat"));
        }
    }
}
