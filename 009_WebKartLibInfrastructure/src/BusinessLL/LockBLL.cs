using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Business wrapper over the lock data layer; every call passes the dongle address and port
    /// straight through, so lookups depend on the caller's values.
    /// </summary>
    public class LockBLL
    {
        /// <summary>
        /// The lock data access
        /// </summary>
        private readonly LockDAL _lock = new LockDAL();
        /// <summary>
        /// Gets the name of the customer.
        /// </summary>
        /// <param name="dongleIpAddress">The dongle ip address.</param>
        /// <param name="dongelPort">The dongle port.</param>
        /// <returns></returns>
        public string GetCustomerName(string dongleIpAddress, string dongelPort)
        {
            return _lock.GetCustomerName(dongleIpAddress, dongelPort);
        }

        /// <summary>
        /// Checks whether the lock grants access to Mobkart.
        /// </summary>
        /// <param name="dongleIpAddress">The dongle ip address.</param>
        /// <param name="dongelPort">The dongle port.</param>
        /// <returns>bool</returns>
        public bool CheckHaveAccessToMobkart(string dongleIpAddress, string dongelPort)
        {
            return _lock.CheckHaveAccessToMobkart(dongleIpAddress, dongelPort);
        }

        /// <summary>
        /// The dongle arguments are ignored here; the answer comes only from the web settings'
        /// directory name, so any null or empty name means no directory sign-in.
        /// </summary>
        public bool hasActiveDirectory(string dongleIpAddress, string dongelPort)
        {
            return !string.IsNullOrEmpty(WebSetting.ReadWebKartSetting().ActiveDirectoryName);
        }

        /// <summary>
        /// Gets the lock data for API.
        /// </summary>
        /// <param name="dongleIpAddress">The dongle ip address.</param>
        /// <param name="dongelPort">The dongle port.</param>
        /// <returns></returns>
        public DataTable GetLockDataForApi(string dongleIpAddress, string dongelPort)
        {
            return _lock.GetLockDataForApi(dongleIpAddress, dongelPort);
        }
    }
}
