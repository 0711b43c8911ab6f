/*
 * Two result shapes carrying a status and a description as strings. ResultOfMethodRequest adds a
 * PageNo string, and every member starts null.
 */
namespace WebKartLib.Infrastructure.Model
{
    public class ResultOfMethod
    {
        public string Status { get; set; }
        public string Description { get; set; }
    }

    public class ResultOfMethodRequest
    {
        public string Status { get; set; }
        public string Description { get; set; }
        public string PageNo { get; set; }
    }
}
