/*
 * Keeps login sessions in memory as username/token pairs with a sliding expiry. The authorization
 * filter checks each request through IsAuthorization. A successful check renews the entry's
 * timestamp, and an expired entry is dropped. AddUser stores a new user's token or replaces an
 * existing one. Durations are milliseconds, fixed per entry from the list's Duration when the
 * entry is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebKartApi.Models
{

    public class WebKartAuthorization
    {
        private readonly int _duration;
        private DateTime _lastEnterDateTime;

        public string Username { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// True once more than _duration ms have passed since creation or the last RefreshDate.
        /// With 1,800,000 ms, an entry used at 10:00 is still valid at exactly 10:30 and expired at
        /// 10:30:01.
        /// </summary>
        public bool IsExpired => DateTime.Now.Subtract(_lastEnterDateTime).TotalMilliseconds > _duration;

        public WebKartAuthorization(string username,string token,int duration)
        {
            Username = username;
            Token = token;
            _lastEnterDateTime = DateTime.Now;
            _duration = duration;
        }

        public void RefreshDate()
        {
            _lastEnterDateTime = DateTime.Now;
        }
    }

    /// <summary>
    /// In-memory session list. Its methods lock a shared object, so concurrent requests
    /// access it one at a time.
    /// </summary>
    public class WebKartAuthorizations : List<WebKartAuthorization>
    {
        private readonly object _sync = new object();

        public int Duration { get; set; }

        public void RemoveAllExpiredUser()
        {
            lock (_sync)
            {
                foreach (var item in this.Where(item => item.IsExpired).ToList())
                {
                    Remove(item);
                }
            }
        }

        /// <summary>
        /// Matches on both username and token, so a replaced token for a known user just fails. An
        /// expired match is removed here instead of waiting for RemoveAllExpiredUser.
        /// </summary>
        public bool IsAuthorization(string username, string token)
        {
            lock (_sync)
            {
                var user = this.FirstOrDefault(o => o.Username == username && o.Token == token);
                if (user == null) return false;

                if (user.IsExpired)
                {
                    Remove(user);
                    return false;
                }

                user.RefreshDate();
                return true;
            }
        }

        /// <summary>
        /// Keeps one entry per username. A second login replaces the token, so the earlier token
        /// stops matching, and the timer restarts. The entry keeps its original duration even if
        /// Duration has since changed.
        /// </summary>
        public void AddUser(string username, string token)
        {
            lock (_sync)
            {
                var  user = this.FirstOrDefault(o => o.Username == username);
                if(user==null)
                    Add(new WebKartAuthorization(username,token,Duration));
                else
                {
                    user.Token = token;
                    user.RefreshDate();
                }
            }
        }

        /// <summary>
        /// Purges expired entries before counting. Calling RemoveAllExpiredUser inside this lock
        /// works because C# locks are re-entrant on the same thread.
        /// </summary>
        public int GetActiveCurrentCount()
        {
            lock (_sync)
            {
                RemoveAllExpiredUser();
                return Count;
            }
        }
    }
}
