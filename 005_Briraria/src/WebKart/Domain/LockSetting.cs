/*
 * Reads lock data from a device reached over a given IP address and port, through
 * ApplicationLockManager. Two factory methods verify the lock and return an adaptor, or null when
 * verification fails. One returns the WebKartLockAdaptor. The other builds the manager with an
 * extra true argument and returns the WinKartNewLockAdaptor used by the API helpers. The remaining
 * helpers parse the port text, fetch an adaptor and project one or more of its values.
 */
using System;
using System.Text;
using Briraria.LockAdaptor;
using Briraria.WebKart;
using Briraria.WebKart.Domain;
using System.Data;
using Briraria.WebKart.Domain.LockControl;

namespace Briraria.WebKart.Domain
{
    public class LockSetting
    {
        /// <summary>
        /// Returns the verified WebKartLockAdaptor, or null when VerifyAndGetLockData reports
        /// failure, so callers must check for null before reading it.
        /// </summary>
        public static WebKartLockAdaptor GetLockAdaptor(string dongleIpAddress, int dongelPort)
        {
            ApplicationLockManager webKartLockManager = new ApplicationLockManager(dongleIpAddress, dongelPort);
            WebKartLockAdaptor webKartLock;
            bool res = webKartLockManager.VerifyAndGetLockData(out webKartLock);
            return res ? webKartLock : null;

        }
        /// <summary>
        /// Same pattern as GetLockAdaptor, but the manager is built with a third argument of true
        /// and verified through VerifyAndGetLockDataForApi, yielding the API adaptor type; null on
        /// failed verification.
        /// </summary>
        public static WinKartNewLockAdaptor GetLockAdaptorForApi(string dongleIpAddress, int dongelPort)
        {
            ApplicationLockManager ApplicationLockManager = new ApplicationLockManager(dongleIpAddress, dongelPort,true);
            WinKartNewLockAdaptor webKartLock;
            bool res = ApplicationLockManager.VerifyAndGetLockDataForApi(out webKartLock);
            return res ? webKartLock : null;

        }
        public static bool hasActiveDirectory(string dongleIpAddress, string dongelPort)
        {
            // The port arrives as text and is parsed with int.Parse, so a non-numeric value throws
            // a FormatException to the caller.
            var adaptor = GetLockAdaptorForApi(dongleIpAddress, int.Parse(dongelPort));
            return adaptor.HasActiveDirectoryLogin;
        }
        public static string GetCustomerName(string dongleIpAddress, string dongelPort)
        {
            var adaptor = GetLockAdaptor(dongleIpAddress, int.Parse(dongelPort));

            // A failed verification yields an empty name rather than null.
            return (adaptor != null ? adaptor.CustomerName : string.Empty);
        }

        public static bool CheckHaveAccessToMobkart(string dongleIpAddress, string dongelPort)
        {
            // Every failure here is swallowed by the catch and reported as false: a bad port, an
            // unverified lock, a missing second field, or text that is not a boolean.
            try
            {
                WebKartLockAdaptor adaptor = GetLockAdaptor(dongleIpAddress, int.Parse(dongelPort));
                // The reserved bytes are decoded as UTF-16 big-endian text and split on '^'; the
                // second field is read as a boolean, so "x^True" gives true.
                string resrved = System.Text.Encoding.BigEndianUnicode.GetString(adaptor.ReservedItemsByte);
                if (string.IsNullOrEmpty(resrved) == false)
                {
                    string[] tmp = resrved.Split('^');
                    if (tmp.Length > 0)
                        return System.Convert.ToBoolean(tmp[1].ToString());
                }
                return false;
            }
            catch { return false; }
        }

        public static DataTable GetLockDataForApi(string dongleIpAddress, string dongelPort)
        {
            var adaptor = GetLockAdaptorForApi(dongleIpAddress, int.Parse(dongelPort));
            // Columns are added without a type, so each defaults to string and the adaptor values
            // are stored as their text form; the single row follows the column order below.
            DataTable dtLocksData = new DataTable();
            dtLocksData.Columns.Add("HasWebRequest");
            dtLocksData.Columns.Add("HasWebRequestDesktop");
            dtLocksData.Columns.Add("HasWebRequestMobile");
            dtLocksData.Columns.Add("HasMorkhasiMamooriat");
            dtLocksData.Columns.Add("HasActiveDirectoryLogin");
            dtLocksData.Columns.Add("GeoFenceCount");
            dtLocksData.Columns.Add("RepGenTypeOrdered");


            var HasWebRequest = adaptor.HasWebRequest;
            var HasWebRequestDesktop = adaptor.HasWebRequestDesktop;
            var HasWebRequestMobile = adaptor.HasWebRequestMobile;
            var HasMorkhasiMamooriat = adaptor.HasMorkhasiMamooriat;
            var HasActiveDirectoryLogin = adaptor.HasActiveDirectoryLogin;
            var GeoFenceCount = adaptor.GeoFenceCount;
            var RepGenTypeOrdered = adaptor.RepGenTypeOrdered;

            dtLocksData.Rows.Add(HasWebRequest, HasWebRequestDesktop, HasWebRequestMobile, HasMorkhasiMamooriat, HasActiveDirectoryLogin, GeoFenceCount, RepGenTypeOrdered);
            return dtLocksData;

        }
    }
}
