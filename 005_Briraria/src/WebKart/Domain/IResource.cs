/*
 * Declares one lookup that returns a string value for a property name.
 */
namespace Briraria.WebKart.Domain
{
    public  interface IResource
    {
        string GetProperty(string name);
    }
    
}
