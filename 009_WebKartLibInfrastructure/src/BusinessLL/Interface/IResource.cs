/*
 * Declares a lookup contract that returns a string property value for a given name.
 */
namespace WebKartLib.Infrastructure.BusinessLL.Interface
{
    public interface IResource
    {
        string GetProperty(string name);

    }
}
