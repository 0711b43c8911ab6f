/*
 * Base web service that gives services the same static personnel-number, admin and manager checks
 * as the page and control base classes, each forwarding to Personels, so service methods can check
 * roles the same way pages do.
 */
using System.Web;
using System.Web.Services;
using Briraria.WebKart.Domain;

namespace WebKart
{
    public class BaseWebService: WebService
    {
        public static string PersonnelNo
        {
            get
            {
                return Personels.PersonnelNo;
            }
        }

        public static bool isWebKartAdmin(string perno)
        {
            return Personels.isWebKartAdmin(perno);
        }
        public static bool isWebKartAdmin()
        {
            return Personels.isWebKartAdmin();
        }
        public static bool isManager(string perno)
        {
            return Personels.isManager(perno);
        }
        public static bool isManager()
        {
            return Personels.isManager();
        }
    }
}
