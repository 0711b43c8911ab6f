/*
 * Passes each lock query, keyed by a dongle IP address and port, straight to the matching static
 * LockSetting method. The queries cover the customer name, the Mobkart access check, whether
 * Active Directory is used, and a DataTable for the API. Results are returned unchanged, and
 * exceptions are not caught here.
 */
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Properties;
namespace WebKartLib.Infrastructure.DataAL
{
    public class LockDAL
    {
        public string GetCustomerName(string dongleIpAddress, string dongelPort)
        {
            return LockSetting.GetCustomerName(dongleIpAddress, dongelPort);
        }

        public bool CheckHaveAccessToMobkart(string dongleIpAddress, string dongelPort)
        {
            return LockSetting.CheckHaveAccessToMobkart(dongleIpAddress, dongelPort);
        }

        public bool hasActiveDirectory(string dongleIpAddress, string dongelPort)
        {
            return LockSetting.hasActiveDirectory(dongleIpAddress, dongelPort);
        }

        public DataTable GetLockDataForApi(string dongleIpAddress, string dongelPort)
        {
            return LockSetting.GetLockDataForApi(dongleIpAddress, dongelPort);
        }
    }
}
