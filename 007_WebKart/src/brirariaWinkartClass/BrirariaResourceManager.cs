/*
 * Serves the domain layer's IResource lookups by name from the portal's talriVanResource strings.
 */
using Briraria.WebKart.Domain;
using WebKart.Properties;

namespace WebKart.brirariaWinkartClass
{
    public class BrirariaResourceManager : IResource
    {
        public string GetProperty(string name)
        {
            return talriVanResource.ResourceManager.GetObject(name).ToString();
        }
    }
}
