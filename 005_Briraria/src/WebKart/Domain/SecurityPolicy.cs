/*
 * Applies the password and account-lock policy at login, using Personels records, database
 * settings and the Shamsi date helpers in BrirariaUtility. IsActiveUser decides whether a locked
 * account may log in, reactivating it once its wait has passed. DeActiveUser records a failed
 * attempt, either counting it or locking the account. ExpiredPassword and GetAlarmExpire compare
 * the last password change with a validity period, to force a change or to warn ahead of it.
 * activeUserParam is read by position: [0] is a "1" switch, [1] the lock period, [2] the failure
 * limit and [3] the period DeActiveUser counts failures in.
 */
using System;

namespace Briraria.WebKart.Domain
{
    public class SecurityPolicy
    {
        public static bool IsActvieSecurity()
        {
            return BrirariaDbConnection.IsActivePolicy();
        }
        public static bool IsFirstLogin(string perno)
        {
            // Reports a first login only while the security policy is active.
            if (BrirariaDbConnection.IsActivePolicy() && Personels.IsFirstLogin(perno))
                return true;
            else
                return false;
        }
        public static bool IsActiveUser(string perno, DateTime dateTime, out string resultMessage, string[] activeUserParam)
        {
            // Seconds and milliseconds are dropped, e.g. 10:15:42.500 becomes 10:15:00, so the
            // comparison below starts from a whole minute.
            dateTime = dateTime.AddSeconds(-1 * dateTime.Second);
            dateTime = dateTime.AddMilliseconds(-1 * dateTime.Millisecond);
            var lastPasswordChangeDate = string.Empty;
            var lastLogin = string.Empty;

            // lastPasswordChangeDate and lastLogin are filled by Personels.IsActive; an active
            // person passes at once.
            var isActive = Personels.IsActive(perno, out lastPasswordChangeDate, out lastLogin);
            if (isActive)
            {
                resultMessage = string.Empty;
                return true;
            }

            // Unless the switch in activeUserParam[0] is "1", locked accounts are not held back.
            if (string.IsNullOrEmpty(activeUserParam[0]) || activeUserParam[0] != "1")
            {
                resultMessage = string.Empty;
                return true;
            }

            // A lock period that is empty or "0", or a lastLogin of "-2", is refused outright with
            // a message that gives no waiting time.
            if (string.IsNullOrEmpty(activeUserParam[1]) || activeUserParam[1].Equals("0") || lastLogin == "-2")
            {
                resultMessage = "نام کاربری شما غیر فعال شده است، به مدیر سیستم اطلاع دهید";
                return false;
            }

            // Without a stored date there is nothing to time the lock from, so the user is let in.
            if (string.IsNullOrEmpty(lastPasswordChangeDate))
            {
                resultMessage = string.Empty;
                return true;
            }

            // The stored date is converted from Shamsi to Gregorian, and its gap to the truncated
            // login time is compared with activeUserParam[1]. With "15", a gap of 20 reactivates
            // the account through ActivePerson and lets the user in. A gap of 10 is refused with a
            // message quoting 15 minutes.
            if (BrirariaUtility.GetDifferenceBetweenTwoDate(dateTime, BrirariaUtility.ConvertShamsiToMildiDateTime(lastPasswordChangeDate)) > Convert.ToDouble(activeUserParam[1]))
            {
                Personels.ActivePerson(perno);
                resultMessage = string.Empty;
                return true;
            }
            if (BrirariaUtility.GetDifferenceBetweenTwoDate(dateTime, BrirariaUtility.ConvertShamsiToMildiDateTime(lastPasswordChangeDate)) <= Convert.ToDouble(activeUserParam[1]))
            {
                resultMessage = string.Format("نام کاربری شما به مدت {0} دقیقه غیر فعال شده است", activeUserParam[1]);
                return false;
            }

            resultMessage = string.Empty;
            return true;
        }
        /// <summary>
        /// Runs only when the switch activeUserParam[0] is "1". The lastLogin text serves as the
        /// stored failure count. Timestamps are built by concatenating TodayDate(dateTime)[5] with
        /// TimeNow(dateTime)[2].
        /// </summary>
        public static void DeActiveUser(string perno, DateTime dateTime, string[] activeUserParam)
        {
            if (activeUserParam[0] == "1")
            {
                var cntFailed = 0;
                var lastPasswordChangeDate = string.Empty;
                var lastLogin = string.Empty;
                int CountFailed = 0;
                var dateNow = BrirariaUtility.TodayDate(dateTime)[5];
                var isActive = Personels.IsActive(perno, out lastPasswordChangeDate, out lastLogin);
                if (!string.IsNullOrEmpty(lastLogin))
                    CountFailed = Convert.ToInt32(lastLogin);

                // For an already inactive person, the timestamp is refreshed and the closing
                // DeActive call writes a count of -1.
                if (!isActive)
                {
                    cntFailed = -1;
                    Personels.UpdateLoginLastDateTimeForPerson(perno, string.Format("{0}{1}", dateNow, BrirariaUtility.TimeNow(dateTime)[2]));
                }
                else
                {
                    // With no stored date, the timestamp is set and the count becomes 1; the block
                    // below is then skipped.
                    if (string.IsNullOrEmpty(lastPasswordChangeDate))
                    {
                        Personels.UpdateLoginLastDateTimeForPerson(perno, string.Format("{0}{1}", dateNow, BrirariaUtility.TimeNow(dateTime)[2]));
                        cntFailed = cntFailed + 1;
                    }

                    if (!string.IsNullOrEmpty(lastPasswordChangeDate) && cntFailed != -1)
                    {

                        // Inside the activeUserParam[3] period, failures accumulate. With a limit
                        // of "3", a stored count of 3 locks the account with the current
                        // timestamp, while a count of 1 is written back as 2. Outside the period,
                        // a count at or below the limit goes to FailedAfterDedline; a higher one
                        // falls through and the count is reset to 0.
                        if (BrirariaUtility.GetDifferenceBetweenTwoDate(dateTime, BrirariaUtility.ConvertShamsiToMildiDateTime(lastPasswordChangeDate)) <= Convert.ToDouble(activeUserParam[3]))
                        {
                            if (CountFailed >= Convert.ToInt32(activeUserParam[2]))
                            {
                                Personels.DeActive(perno, string.Format("{0}{1}", dateNow, BrirariaUtility.TimeNow(dateTime)[2]));
                                return;
                            }
                            else
                                cntFailed = CountFailed + 1;
                        }
                        else
                        {
                            if (CountFailed <= Convert.ToInt32(activeUserParam[2]))
                            {
                                Personels.FailedAfterDedline(perno, string.Format("{0}{1}", dateNow, BrirariaUtility.TimeNow(dateTime)[2]));
                                return;
                            }
                        }
                    }

                }
                // Writes the count chosen above through the integer overload of DeActive.
                Personels.DeActive(perno, cntFailed);
            }
        }
        /// <summary>
        /// Admins read the change date from WebSetting, others from their Personels record. The
        /// password counts as expired only when all of these hold: flag [0] from
        /// GetSecurityExpirePasswordParams is "1", security is active, and the stored date is
        /// either in the future or at least [1] days old (e.g. 95 days against 90).
        /// </summary>
        public static bool ExpiredPassword(string perno)
        {
            var lastPasswordChangeDate = string.Empty;
            if (!Personels.isWebKartAdmin(perno))
                lastPasswordChangeDate = Personels.GetPasswordLastChangeDate(perno);
            else
                lastPasswordChangeDate = WebSetting.GetPasswordLastChangeDate();

            var activeUserPassowrd = DataBase.GetSecurityExpirePasswordParams(perno);

            if (activeUserPassowrd[0] == "1")
            {
                var today = BrirariaUtility.TodayDate()[3].ToString();

                var lastPasswordChangeDateMild = BrirariaUtility.ConvertShamsiToMiladi(lastPasswordChangeDate.Trim());
                if (IsActvieSecurity() && (DateTime.Today < lastPasswordChangeDateMild || BrirariaUtility.DifferenceBetweenDays(today, lastPasswordChangeDate) >= Convert.ToDouble(activeUserPassowrd[1])))
                    return true;
            }
            return false;
        }
        public static bool GetAlarmExpire(string perno, out string resultMessage)
        {
            // Unlike ExpiredPassword, a missing change date is taken as today, so the countdown
            // starts now.
            if (IsActvieSecurity())
            {
                var lastPasswordChangeDate = string.Empty;
                if (!Personels.isWebKartAdmin(perno))
                    lastPasswordChangeDate = Personels.GetPasswordLastChangeDate(perno);
                else
                    lastPasswordChangeDate = WebSetting.GetPasswordLastChangeDate();
                if (string.IsNullOrEmpty(lastPasswordChangeDate))
                    lastPasswordChangeDate = BrirariaUtility.TodayDate()[3].ToString();
                var activeUserPassowrd = DataBase.GetSecurityExpirePasswordParams(perno);

                if (activeUserPassowrd[0] == "1")
                {
                    var today = BrirariaUtility.TodayDate()[3].ToString();
                    // activeUserPassowrd[1] is passed to AddToTarikhShamsi as the last offset to
                    // get the expiry date. pr is DifferenceBetweenDays between that date and
                    // today. A warning is issued while today is still before expiry and pr is
                    // within activeUserPassowrd[2].
                    var expireDate = BrirariaUtility.AddToTarikhShamsi(lastPasswordChangeDate.Trim(), 0, 0, Convert.ToInt32(activeUserPassowrd[1]));

                    var expireDateMild = BrirariaUtility.ConvertShamsiToMiladi(expireDate);
                    var pr = BrirariaUtility.DifferenceBetweenDays(expireDate, today);

                    if (DateTime.Today < expireDateMild && pr <= Convert.ToDouble(activeUserPassowrd[2]))
                    {
                        resultMessage = string.Format("مدت زمان اعتبار گذرواژه شما تا {0}  روز آینده به پایان میرسد ", pr);
                        return true;
                    }
                }
            }
            resultMessage = string.Empty;
            return false;
        }
    }
}
