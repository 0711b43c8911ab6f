/*
 * Two login data shapes: NewApiLogin carries UserName, Password and an integer LoginType, and
 * UserLogin carries a UserCode and a UserPass.
 */
namespace WebKartApi.Models
{
    public class NewApiLogin
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int LoginType { get; set; }
    }
    public class UserLogin
    {
        public string UserCode { get; set; }
        public string UserPass { get; set; }
    }
}
