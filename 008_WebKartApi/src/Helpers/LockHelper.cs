/*
 * Caches data read from a dongle lock server in static fields shared by all requests. IsLockActive
 * connects on first use through CreateLock and otherwise calls CheckLock. CheckLock re-reads the
 * dongle once more than 23 hours have passed since lockCheckTime. Both paths copy the adaptor's
 * values into the fields through FillLock. Every step logs its exceptions to the application log
 * and to ELMAH and then swallows them. Callers therefore get false, a possibly empty table or the
 * previous field values, never an exception.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using Briraria.LockAdaptor;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Elmah;

namespace WebKartApi.Helpers
{
    public static class LockHelper
    {
        /// <summary>
        /// Both are set by CreateLock, and lockAdaptor is replaced again by CheckLock; IsLockActive
        /// decides its result from lockAdaptor.
        /// </summary>
        public static Dongle dongle;
        public static LockAdaptor lockAdaptor;

        /// <summary>
        /// These stay false or zero until FillLock succeeds, so a lock that was never read reports
        /// no features.
        /// </summary>
        private static bool HasWebRequest = false;
        private static bool HasWebRequestDesktop = false;
        private static bool HasWebRequestMobile = false;
        private static bool HasMorkhasiMamooriat = false;
        private static bool HasActiveDirectoryLogin = false;
        private static int GeoFenceCount = 0;
        private static RepGen RepGenTypeOrdered = 0;
        private static string CustomrName;
        private static string SupportEndTime;

        // set receive lock data limit
        private static DateTime lockCheckTime = new DateTime();

        /// <summary>
        /// Returns true for any lock type other than Rahkar, or for Rahkar with VersionType Plus. A
        /// null adaptor gives false, for example after CreateLock failed. CreateLock is retried on
        /// each call while dongle is still null.
        /// </summary>
        public static bool IsLockActive()
        {
            try
            {
                if (dongle == null)
                    CreateLock();
                else
                    CheckLock();
                if (lockAdaptor != null)
                    if ((lockAdaptor.LockType == LockType.Rahkar && lockAdaptor.VersionType == VersionType.Plus) ||
                        (lockAdaptor.LockType != LockType.Rahkar))
                        return true;
                return false;
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex.Message, "IsLockActive");
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
                return false;
            }
        }

        public static void CreateLock()
        {
            try
            {
                string serverName = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerName"]);
                string serverPort = BrirariaUtility.DecodeContent(ConfigurationManager.AppSettings["lockServerPort"]);
                if (string.IsNullOrEmpty(serverName))
                    serverName = "127.0.0.1";
                if (string.IsNullOrEmpty(serverPort))
                    serverPort = "17590";

                ApplicationLockManager applicationLockManager = new ApplicationLockManager(serverName, Int32.Parse(serverPort), true);
                dongle = applicationLockManager._dongle;
                dongle.VerifyAndGetLockData(out lockAdaptor);
                FillLock(lockAdaptor);
                lockCheckTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex.Message, "CreateLock");
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
        }

        /// <summary>
        /// Returns a one-row table of the cached flags, GeoFenceCount and RepGenTypeOrdered after
        /// CheckLock refreshes them if they are stale. Columns are added without a type, so
        /// DataTable stores each value as a string. The customer name is not included;
        /// GetCustomerName returns it.
        /// </summary>
        public static DataTable GetLockData()
        {
            DataTable data = new DataTable();
            try
            {
                data.Columns.Add("HasWebRequest");
                data.Columns.Add("HasWebRequestDesktop");
                data.Columns.Add("HasWebRequestMobile");
                data.Columns.Add("HasMorkhasiMamooriat");
                data.Columns.Add("HasActiveDirectoryLogin");
                data.Columns.Add("GeoFenceCount");
                data.Columns.Add("RepGenTypeOrdered");

                CheckLock();
                data.Rows.Add(HasWebRequest, HasWebRequestDesktop, HasWebRequestMobile, HasMorkhasiMamooriat,
                    HasActiveDirectoryLogin, GeoFenceCount, RepGenTypeOrdered);
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex.Message, "GetLockData");
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
            return data;
        }

        public static string GetCustomerName()
        {
            return CustomrName;
        }

        /// <summary>
        /// Reads the values through a WinKartNewLockAdaptor cast. Any other adaptor type makes
        /// lock0 null, so the first read throws and the catch leaves every field unchanged.
        /// </summary>
        private static void FillLock(LockAdaptor lockAdaptor)
        {
            try
            {
                if (lockAdaptor != null)
                {
                    WinKartNewLockAdaptor lock0 = lockAdaptor as WinKartNewLockAdaptor;
                    HasWebRequest = lock0.HasWebRequest;
                    HasWebRequestDesktop = lock0.HasWebRequestDesktop;
                    HasWebRequestMobile = lock0.HasWebRequestMobile;
                    HasMorkhasiMamooriat =lock0.HasMorkhasiMamooriat;
                    HasActiveDirectoryLogin = lock0.HasActiveDirectoryLogin;
                    GeoFenceCount = lock0.GeoFenceCount;
                    RepGenTypeOrdered = lock0.RepGenTypeOrdered;
                    CustomrName = lock0.CustomerName;
                    SupportEndTime = lock0.BackerContractDateStr;
                }
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex.Message, "FillLock");
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
        }

        private static void CheckLock()
        {
            try
            {
                // Refreshes only after more than 23 hours. With a last read at 08:00, a call at
                // 07:30 the next day (23.5 h) refreshes, but one at 06:00 (22 h) does not. If
                // VerifyAndGetLockData throws, lockCheckTime is not updated, so the next call
                // retries.
                if ((DateTime.Now - lockCheckTime).TotalHours > 23)
                {
                    dongle.VerifyAndGetLockData(out lockAdaptor);
                    FillLock(lockAdaptor);
                    lockCheckTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                BrirariaLog.Log(ex.Message, "CheckLock");
                ErrorLog.GetDefault(HttpContext.Current).Log(new Error(new Exception(ex.Message)));
            }
        }
    }
}
