/*
 * Looks up a named entry in the resource table and returns it as text, serving IResource callers.
 */
using Briraria.WebKart.Domain;
using WebKartLib.Properties;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class BrirariaResourceManagerBLL : IResource
    {
        public string GetProperty(string name)
        {
            return BrirariaResourceManager.ResourceManager.GetObject(name).ToString();
        }
    }
}
