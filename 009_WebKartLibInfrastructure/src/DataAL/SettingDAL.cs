/*
 * Reads and writes the web application's settings, mostly through the static WebSetting class and
 * in a few cases through Personels, DataBase, Mission and Vacation. Each comment check calls
 * WebSetting.ReadWebKartSetting afresh and returns one string field of the result. Each writer
 * wraps one domain call in a try block and reports true when it returns and false on any
 * exception, so the caller learns nothing about the cause. Grouped settings arrive as WebPortal,
 * WebSettingParams or WebSettingParams2 objects and are unpacked into positional arguments.
 */
using Briraria.WebKart.Domain;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;

namespace WebKartLib.Infrastructure.DataAL
{
    using System;
    using Briraria.WebKart.Domain;

    public class SettingDAL
    {
        /// <summary>
        /// Returns the flag as the string WebSetting stores, not as a bool, so callers compare its
        /// text. Each of the four checks makes its own ReadWebKartSetting call, so asking for all
        /// four loads the settings four times, and a failed read throws to the caller.
        /// </summary>
        public string CheckIsCommentRequired()
        {
            return WebSetting.ReadWebKartSetting().IsCommentRequired;
        }

        public string CheckIsCommentRequiredForExtraWork()
        {
            return WebSetting.ReadWebKartSetting().IsCommentRequiredForExtraWork;
        }

        public string CheckIsCommentRequiredForIo()
        {
            return WebSetting.ReadWebKartSetting().IsCommentRequiredForIo;
        }

        public string CheckIsCommentRequiredForVacation()
        {
            return WebSetting.ReadWebKartSetting().IsCommentRequiredForVacation;
        }

        /// <summary>
        /// Passes the whole permission value to WebSetting.UpdateDefaultPermission; true means only
        /// that no exception was raised.
        /// </summary>
        public bool UpdateDefaultPermission(string permission)
        {
            try
            {
                WebSetting.UpdateDefaultPermission(permission);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Takes no input and calls WebSetting.ResetPersonsDedicatedPermission; a thrown error is
        /// reported as false.
        /// </summary>
        public bool ResetPersonsDedicatedPermission()
        {
            try
            {
                WebSetting.ResetPersonsDedicatedPermission();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to Personels rather than WebSetting. The exception message is read into a
        /// local, but the method still returns only false, so the message never reaches the caller.
        /// </summary>
        public bool UpdateSectionsPersonPermission(string permission,string perno)
        {
            try
            {
                Personels.UpdateSectionsPersonPermission(permission, perno);
                return true;
            }
            catch (Exception msg)
            {
               var itest= msg.Message;
                return false;
            }
        }

        /// <summary>
        /// Passes both transfer values to DataBase.WriteSystemTable in one call; an exception from
        /// it gives false.
        /// </summary>
        internal bool WriteSystemTable(string misTransfer, string morTransfer)
        {
            try
            {
                DataBase.WriteSystemTable(misTransfer, morTransfer);
                return true;
        }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The default city is stored through Mission.AddDefaultCity, not through WebSetting.
        /// </summary>
        internal bool AddDefaultCity(string cityCode)
        {
            try
            {
                Mission.AddDefaultCity(cityCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// showEvent is passed as a string, not a bool; UpdateEventFlag below takes the same form.
        /// </summary>
        internal bool UpdateBirthDayFlag(string showEvent)
        {
            try
            {
                WebSetting.UpdateBirthDayFlag(showEvent);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// The approved vacation and approved mission lists each have a truncate method here, plus
        /// an add method (AddApproveVacation, AddApproveMission) that takes one code per call.
        /// </summary>
        internal bool TruncateApprovedVacation()
        {
            try
            {
                Vacation.TruncateApprovedVacation();
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        internal bool TruncateApprovedMission()
        {
            try
            {
                Mission.TruncateApproveMission();
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        internal bool AddApproveVacation(string vacationCode)
        {
            try
            {
                Vacation.AddApproveVacation(vacationCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards the bool unchanged to WebSetting.updateVacationCalendar, and returns false if
        /// it throws.
        /// </summary>
        internal bool updateVacationCalendar(bool isWorkCalendar)
        {
            try
            {
                WebSetting.updateVacationCalendar(isWorkCalendar);
                return true;
            }
            catch (Exception )
            {
                return false;
            }

        }

        /// <summary>
        /// Unlike the four comment checks, which call WebSetting.ReadWebKartSetting directly and
        /// let its exceptions through, this returns null on failure, so callers must handle null.
        /// </summary>
        internal WebSetting ReadWebKartSetting()
        {
            try
            {
                return Briraria.WebKart.Domain.WebSetting.ReadWebKartSetting();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unpacks the WebPortal into five positional arguments: user name, password, home page,
        /// error page and logout mode. Their order must match WebSetting.UpdateportalAccess.
        /// </summary>
        internal bool UpdateportalAccess(WebPortal webPortal)
        {
            try
            {
                WebSetting.UpdateportalAccess(webPortal.portalAccessUserName, webPortal.portalAccessPassword,
                                              webPortal.portalHomePage, webPortal.portalErrorPage,
                                              webPortal.logoutMode);

                return true;
            }
            catch (Exception )
            {
                return false;
            }

        }

        /// <summary>
        /// Returns true only when WebSetting.updateClock completes without throwing.
        /// </summary>
        internal bool UpdateClock(bool allowSelect)
        {
            try
            {
                WebSetting.updateClock(allowSelect);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Unpacks twenty fields of WebSettingParams2 into positional arguments. Adding or moving a
        /// setting therefore means changing this list and the WebSetting.UpdateSomeAddedField
        /// signature together, and swapping two fields of the same type would still compile but
        /// store each value under the other setting. As in UpdateSectionsPersonPermission, the
        /// exception message is read into a local but only false is returned.
        /// </summary>
        internal bool UpdateSomeAddedField(WebSettingParams2 webSetting)
        {
            try
            {
                WebSetting.UpdateSomeAddedField(webSetting.canNotAddMorInHoliday, webSetting.canNotAddMorAfterHoliday,
                                                webSetting.disableLeftMor, webSetting.lastYearMorLeft,
                                                webSetting.saveMissionTime, webSetting.commentRequired,
                                                webSetting.commentRequiredForExtraWork,
                                                webSetting.commentRequiredForVacation, webSetting.commentRequiredForIo,
                                                webSetting.inBeginTimeVacation, webSetting.inBeginTimeMission,
                                                webSetting.checkIoInVacation, webSetting.checkIoInMission,
                                                webSetting.limitForOrdinaryVacation,
                                                webSetting.maxhourlyVacationPerYear,
                                                webSetting.checkBeginTimeVacationForNextDays,
                                                webSetting.checkBeginTimeMissionForNextDays, webSetting.AutoAcceptGeoIo,
                                                webSetting.CheckBeginVacationConflict,
                                                webSetting.disableMorRemaining);

                return true;
            }
            catch (Exception ms)
            {
                var itest = ms.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends six times in fixed order: start and end for off days, then for agreement off days,
        /// then for work days.
        /// </summary>
        internal bool UpdateExtraWorkLimitation(WebSettingParams webSetting)
        {
            try
            {
                WebSetting.UpdateExtraLimitation(webSetting.extraWorkOffDaysLimitationStartTime,
                                                 webSetting.extraWorkOffDaysLimitationEndTime,
                                                 webSetting.extraWorkAgreementOffDaysLimitationStartTime,
                                                 webSetting.extraWorkAgreementOffDaysLimitationEndTime,
                                                 webSetting.extraWorkWorkDaysLimitationStartTime,
                                                 webSetting.extraWorkWorkDaysLimitationEndTime);

                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Same six-value shape as the extra-work limitation, using the missions fields.
        /// </summary>
        internal bool UpdateMissionsLimitation(WebSettingParams webSetting)
        {
            try
            {
                WebSetting.UpdateMissionsLimitation(webSetting.missionsOffDaysLimitationStartTime,
                                                    webSetting.missionsOffDaysLimitationEndTime,
                                                    webSetting.missionsAgreementOffDaysLimitationStartTime,
                                                    webSetting.missionsAgreementOffDaysLimitationEndTime,
                                                    webSetting.missionsWorkDaysLimitationStartTime,
                                                    webSetting.missionsWorkDaysLimitationEndTime);



                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Passes forty-two fields positionally. The first thirty cover day limits, counts,
        /// deadline confirmations, statuses after deadline and tolerances. They are followed by the
        /// same twelve extra-work and mission start and end times that UpdateExtraWorkLimitation
        /// and UpdateMissionsLimitation send, so this call also carries those values.
        /// </summary>
        internal bool UpdateLimitationDays(WebSettingParams webSetting)
        {
            try
            {
                WebSetting.UpdateLimitationDays(webSetting.vacationPreDay, webSetting.vacationEndDay,
                                                webSetting.ioEndDay, webSetting.enableAfterEmployee,
                                                webSetting.maxMorInDay,
                                                 webSetting.motanavebDay, webSetting.motavaliDay,
                                                webSetting.maxIoRequestInPeriod, webSetting.maxMorInPeriod,
                                                 webSetting.missionPreday, webSetting.missionNextDay,
                                                 webSetting.extraworkPreDay, webSetting.extraWorkNextDay,
                                                 webSetting.maxVacation,
                                                 webSetting.ewStatusAfterDeadLine,
                                                 webSetting.ioStatusAfterDeadLine,
                                                 webSetting.vacStatusAfterDeadLine,
                                                 webSetting.misStatusAfterDeadLine, webSetting.deadLineConfirmExtraWork,
                                                 webSetting.deadLineConfirmIo, webSetting.deadLineConfirmVacation,
                                                 webSetting.deadLineConfirmMission, webSetting.missionCount,
                                                 webSetting.vacationCount,
                                                 webSetting.teloranceForBeginTimeVacation,
                                                 webSetting.teloranceForBeginTimeMission,
                                                 webSetting.limitOnTimmingMissionLength, webSetting.maxMisInDay,
                                                 webSetting.beginTimeVacationCount, webSetting.beginTimeMissionCount,
                                                 webSetting.extraWorkOffDaysLimitationStartTime,
                                                 webSetting.extraWorkOffDaysLimitationEndTime,
                                                 webSetting.extraWorkAgreementOffDaysLimitationStartTime,
                                                 webSetting.extraWorkAgreementOffDaysLimitationEndTime,
                                                 webSetting.extraWorkWorkDaysLimitationStartTime,
                                                 webSetting.extraWorkWorkDaysLimitationEndTime,
                                                 webSetting.missionsOffDaysLimitationStartTime,
                                                 webSetting.missionsOffDaysLimitationEndTime,
                                                 webSetting.missionsAgreementOffDaysLimitationStartTime,
                                                 webSetting.missionsAgreementOffDaysLimitationEndTime,
                                                 webSetting.missionsWorkDaysLimitationStartTime, 
                                                 webSetting.missionsWorkDaysLimitationEndTime);


                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        internal bool AddApproveMission(string missionCode)
        {
            try
            {
                Mission.AddApproveMission(missionCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The string allow is forwarded unchanged to WebSetting.UpdateAllowIoInCurrentDay.
        /// </summary>
        internal bool UpdateAllowIoInCurrentDay(string allow)
        {
            try
            {
                WebSetting.UpdateAllowIoInCurrentDay(allow);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Event counterpart of UpdateBirthDayFlag, taking a string flag; failure is reported as
        /// false.
        /// </summary>
        internal bool UpdateEventFlag(string showEvent)
        {
            try
            {
                WebSetting.UpdateEventFlag(showEvent);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }
    }
}
