/*
 * Keeps a dongle lock verified from a background thread and exposes the result as DongleErrorType.
 * Start launches DoCheckLock, which wakes every minute and asks MustRecheckLock whether to act:
 * the first pass fetches the lock adaptor and its check interval, later passes only re-verify, and
 * each pass then compares personnel count with the clerk limit. Reading DongleErrorType while it
 * holds an error sets a shared flag that makes the loop recheck. The Api variants fetch
 * synchronously for the WinKartNew application type.
 */
using System;
using System.Threading;
using Briraria.LockAdaptor;

namespace Briraria.WebKart.Domain.LockControl
{
    public class ApplicationLockManager
    {
        #region Privat Fields 
        public readonly Dongle _dongle;
        /// <summary>
        /// Guards _newRequest, which the DongleErrorType getter writes from caller threads and
        /// IsThereAnyNewRequest reads from the check thread.
        /// </summary>
        private readonly object _newRequestLock = new object();
        private DongleErrorType _dongleErrorType;
        public bool ApplicationRunning;
        private DateTime _lastCheckDateTime;
        private bool _newRequest;
        /// <summary>
        /// Milliseconds between rechecks, set only when lock data is fetched without error.
        /// </summary>
        private int _lockCheckInterval;
        #endregion

        #region Ctor

        public ApplicationLockManager(string dongleIpAddress, int donglePort)
        {
            _dongle = new Dongle(ApplicationType.WebKart, dongleIpAddress, donglePort, 10 * 1000, new DateTime(2013, 9, 22), false);
            WebKartLockAdaptor = null;
            DongleErrorType = DongleErrorType.GeneralDongleNotFound;
        }

        //Fromapi
        public ApplicationLockManager(string dongleIpAddress, int donglePort, bool fromApi)
        {
            if (fromApi)
            {
                _dongle = new Dongle(ApplicationType.WinKartNew, dongleIpAddress, donglePort, 10 * 1000, new DateTime(2022, 8, 23), false);
                WinKartNewLockAdaptor = null;
                DongleErrorType = DongleErrorType.GeneralDongleNotFound;
            }
        }


        #endregion

        #region 

        public void Start()
        {
            ApplicationRunning = true;
            // Each Start call launches another checking thread; the loop ends only after Stop
            // clears ApplicationRunning and the current one-minute sleep finishes.
            new Thread(DoCheckLock).Start();
        }

        public void Stop()
        {
            ApplicationRunning = false;
        }

        public WebKartLockAdaptor WebKartLockAdaptor { get; private set; }
        public WinKartNewLockAdaptor WinKartNewLockAdaptor { get; private set; }

        public DongleErrorType DongleErrorType
        {
            get
            {
                // Any read while an error is held marks a new request, so the background loop
                // rechecks on its next tick; MustRecheckLock reads the field directly so its own
                // checks do not set the flag.
                if (_dongleErrorType != DongleErrorType.NoError)
                {
                    lock (_newRequestLock)
                    {
                        _newRequest = true;
                    }
                }
                return _dongleErrorType;
            }
            private set
            {
                _dongleErrorType = value;
            }
        }

        #endregion

        #region Private Methodes

        private void DoCheckLock()
        {
            while (ApplicationRunning)
            {
                if (MustRecheckLock())
                {
                    // Until an adaptor has been obtained the full fetch is repeated; afterwards
                    // only the lighter VerifyLock call is made.
                    if (WebKartLockAdaptor == null)
                    {
                        DoVerifyAndGetLockData();
                    }
                    else
                    {
                        DoVerifyLock();
                    }
                    // Runs after verification so a clerk-limit breach overrides a NoError result
                    // from the dongle.
                    DoCheckPersonCountOfLock();
                    _lastCheckDateTime = DateTime.Now;
                }
                Thread.Sleep(1 * 60 * 1000);       //check per min.
            }
        }

        public bool VerifyAndGetLockData(out WebKartLockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            DoVerifyAndGetLockData();
            // Read through the property, so a failure here also flags a new request for the
            // background loop.
            if (DongleErrorType == DongleErrorType.NoError)
            {
                lockAdaptor = WebKartLockAdaptor;
                return true;
            }
            return false;
        }

        //Restapi
        public bool VerifyAndGetLockDataForApi(out WinKartNewLockAdaptor lockAdaptor)
        {
            lockAdaptor = null;
            DoVerifyAndGetLockDataForApi();
            if (DongleErrorType == DongleErrorType.NoError)
            {
                lockAdaptor = WinKartNewLockAdaptor;
                return true;
            }
            return false;
        }

        private void DoVerifyAndGetLockData()
        {
            Briraria.LockAdaptor.LockAdaptor lockAdaptor;
            var errorType = _dongle.VerifyAndGetLockData(out lockAdaptor);
            var webKartLockAdaptor = (WebKartLockAdaptor)lockAdaptor;
            // On failure the previous adaptor and interval are kept and only the error type
            // changes.
            if (errorType == DongleErrorType.NoError)
            {
                WebKartLockAdaptor = webKartLockAdaptor;
                // LockCheckInterval is in minutes: 5 gives 300000 ms, while zero or negative falls
                // back to 3 minutes, 180000 ms.
                _lockCheckInterval = WebKartLockAdaptor.LockCheckInterval > 0 ? WebKartLockAdaptor.LockCheckInterval * 60 * 1000 : 3 * 60 * 1000;
            }
            DongleErrorType = errorType;
        }

        //restapi
        private void DoVerifyAndGetLockDataForApi()
        {
            Briraria.LockAdaptor.LockAdaptor lockAdaptor;
            var errorType = _dongle.VerifyAndGetLockData(out lockAdaptor);
            var webKartLockAdaptor = (WinKartNewLockAdaptor)lockAdaptor;
            if (errorType == DongleErrorType.NoError)
            {
                WinKartNewLockAdaptor = webKartLockAdaptor;
                _lockCheckInterval = WinKartNewLockAdaptor.LockCheckInterval > 0 ? WinKartNewLockAdaptor.LockCheckInterval * 60 * 1000 : 3 * 60 * 1000;
            }
            DongleErrorType = errorType;
        }

        private void DoVerifyLock()
        {
            DongleErrorType = _dongle.VerifyLock();
        }

        private void DoCheckPersonCountOfLock()
        {
            var registeredPersonelCount = int.Parse(Personels.PesonnelCount());
            // The limit applies only above ten clerks: with NumberOfClerk 20, 25 registered
            // personnel set MaximumCountOfUsersReached, while NumberOfClerk 8 is never enforced
            // here.
            if (WebKartLockAdaptor != null && WebKartLockAdaptor.NumberOfClerk > 10 && registeredPersonelCount > WebKartLockAdaptor.NumberOfClerk)
                DongleErrorType = DongleErrorType.MaximumCountOfUsersReached;
        }

        private bool MustRecheckLock()
        {
            if (WebKartLockAdaptor == null)     //at first time
                return true;
            //if application is in bad mode
            if (_dongleErrorType != DongleErrorType.NoError && IsThereAnyNewRequest())
                return true;
            // With an interval of 180000 ms, a last check two minutes ago returns false and one
            // three minutes ago returns true; since the loop sleeps a minute, rechecks land on the
            // first tick past the interval.
            if (_dongleErrorType == DongleErrorType.NoError && (DateTime.Now - _lastCheckDateTime).TotalMilliseconds >= _lockCheckInterval)
                return true;
            return false;
        }

        private bool IsThereAnyNewRequest()
        {
            bool result;
            // Uses the same lock the getter writes under, so this thread sees the flag set by
            // callers.
            lock (_newRequestLock)
            {
                result = _newRequest;
            }
            return result;
        }

        #endregion
    }
}
