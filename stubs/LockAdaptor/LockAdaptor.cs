// Stand-in for the licence library Briraria.LockAdaptor (the maker's, not to be had): only the members the code
// uses. There is no licence data here; every check refuses with an error result and hands back no lock data.
using System;

namespace Briraria.LockAdaptor
{
    public enum ApplicationType { WebKart, WinKartNew }

    // Both spellings are in use: PascalCase by the lock manager, UPPER_CASE by the configuration page.
    public enum DongleErrorType
    {
        NoError, GeneralDongleNotFound, MaximumCountOfUsersReached,
        SUCCESS, REMOTE_FILE_CREATED, LICENSE_EXPIRE, CONNECTION_FAILED, WEEKLY_NORMAL_LICENSE, LICENSE_INVALID, NOT_ACTIVE
    }

    public enum VersionType { UNDEFINED, BASIC, INVALID, ACTIVE, NOt_ACTIVE, Plus, BasicProduction }

    public enum LockType { Non, Rahkar }

    public enum RepGen { Enable, EmbeddedCR, TSReportGenerator, BrirariaCrystalReport }

    public class LockAdaptor
    {
        public string CustomerName { get; set; }
        public VersionType VersionType { get; set; }
        public LockType LockType { get; set; }
        public string ComputerId { get; set; }
        public string FileSerial { get; set; }
        public string ProductId { get; set; }
        public string SupportBeginTime { get; set; }
        public string SupportEndTime { get; set; }
    }

    public class WebKartLockAdaptor : LockAdaptor
    {
        public int LockCheckInterval { get; set; }
        public int NumberOfClerk { get; set; }
        public byte[] ReservedItemsByte { get; set; }
        public bool HasActiveDirectoryLogin { get; set; }
        public bool HasMorkhasiMamooriat { get; set; }
        public RepGen RepGenTypeOrdered { get; set; }
        public RepGen RepGenType { get; set; }
    }

    public class WinKartNewLockAdaptor : LockAdaptor
    {
        public int LockCheckInterval { get; set; }
        public int GeoFenceCount { get; set; }
        public bool HasActiveDirectoryLogin { get; set; }
        public bool HasWebRequest { get; set; }
        public bool HasWebRequestDesktop { get; set; }
        public bool HasWebRequestMobile { get; set; }
        public bool HasMorkhasiMamooriat { get; set; }
        public RepGen RepGenTypeOrdered { get; set; }
        public string BackerContractDateStr { get; set; }
    }

    /// <summary>
    /// The licence key client. This stand-in holds no licence: each call refuses with
    /// GeneralDongleNotFound and gives back no lock data.
    /// </summary>
    public class Dongle
    {
        public Dongle(ApplicationType applicationType, string host, int port, int timeout, DateTime releaseDate, bool flag)
        {
        }

        public DongleErrorType VerifyAndGetLockData(out LockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            return Refuse();
        }

        public DongleErrorType VerifyLock()
        {
            return Refuse();
        }

        public DongleErrorType ActiveLicense(out LockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            return Refuse();
        }

        public DongleErrorType DeactiveLicense(out LockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            return Refuse();
        }

        public DongleErrorType SetActiveByNet(ref LockAdaptor lockAdaptor, string productCode)
        {
            lockAdaptor = null;
            return Refuse();
        }

        public DongleErrorType SetActiveByFile(ref LockAdaptor lockAdaptor, string licenceFile)
        {
            lockAdaptor = null;
            return Refuse();
        }

        public DongleErrorType SetDeactive(ref LockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            return Refuse();
        }

        private static DongleErrorType Refuse()
        {
            return DongleErrorType.GeneralDongleNotFound;
        }
    }
}
