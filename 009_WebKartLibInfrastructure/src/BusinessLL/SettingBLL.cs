/*
 * Forwards reads and updates of the web application settings to one SettingDAL instance. The four
 * CheckIsCommentRequired methods catch any exception and return "-1" instead of throwing. All
 * other methods pass their arguments straight through and let exceptions reach the caller.
 * UpdateportalAccess is the only method that alters its input, encoding the portal user name and
 * password with BrirariaUtility.EncodeContent before handing them on.
 */
using System;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.WebEntities;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class SettingBLL
    {
        /// <summary>
        /// Created with the object and shared by every method, so each SettingBLL has its own data
        /// layer instance.
        /// </summary>
        private SettingDAL _settingDAL=new SettingDAL ();
        /// <summary>
        /// Returns the stored value as a string, or "-1" when the read throws.
        /// </summary>
        public string CheckIsCommentRequired()
        {
            try
            {
                return _settingDAL.CheckIsCommentRequired();
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        /// <summary>
        /// Follows the same pattern as CheckIsCommentRequired, for the extra-work setting; the IO
        /// and vacation checks below do the same.
        /// </summary>
        public string CheckIsCommentRequiredForExtraWork()
        {
            try
            {
                return _settingDAL.CheckIsCommentRequiredForExtraWork();
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        public string CheckIsCommentRequiredForIo()
        {
            try
            {
                return _settingDAL.CheckIsCommentRequiredForIo();
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        public string CheckIsCommentRequiredForVacation()
        {
            try
            {
                return _settingDAL.CheckIsCommentRequiredForVacation();
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        public bool UpdateDefaultPermission(string permission)
        {
            return _settingDAL.UpdateDefaultPermission(permission);
        }

        /// <summary>
        /// The data layer's result comes back typed as object, so the caller must know its actual
        /// type.
        /// </summary>
        public object ResetPersonsDedicatedPermission()
        {
            return _settingDAL.ResetPersonsDedicatedPermission();
        }

        public bool UpdateSectionsPersonPermission(string permission, string perno)
        {
            return _settingDAL.UpdateSectionsPersonPermission(permission, perno);
        }

        public bool WriteSystemTable(string misTransfer, string morTransfer)
        {
            return _settingDAL.WriteSystemTable(misTransfer, morTransfer);
        }
#pragma warning disable 612,618
        public bool AddDefaultCity(string cityCode)
        {
            return _settingDAL.AddDefaultCity(cityCode);
        }
#pragma warning restore 612,618

        public bool UpdateEventFlag(string showEvent)
        {
            return _settingDAL.UpdateEventFlag(showEvent);
        }

        public bool UpdateBirthDayFlag(string showEvent)
        {
            return _settingDAL.UpdateBirthDayFlag(showEvent);
        }

        public bool UpdateAllowIoInCurrentDay(string allow)
        {
            return _settingDAL.UpdateAllowIoInCurrentDay(allow);
        }

        /// <summary>
        /// Takes no arguments and passes nothing to the data layer. Unlike the comment checks, any
        /// exception reaches the caller.
        /// </summary>
        public bool TruncateApprovedVacation()
        {
            return _settingDAL.TruncateApprovedVacation();
        }

        public bool AddApproveVacation(string vacationCode)
        {
            return _settingDAL.AddApproveVacation(vacationCode);
        }

        public bool TruncateApprovedMission()
        {
            return _settingDAL.TruncateApprovedMission();
        }

        public bool AddApproveMission(string missionCode)
        {
            return _settingDAL.AddApproveMission(missionCode);
        }

        /// <summary>
        /// The three limitation updates each take a WebSettingParams and pass the whole object on
        /// unchanged.
        /// </summary>
        public bool UpdateLimitationDays(WebEntities.WebEntities.WebSettingParams webSetting)
        {
            return _settingDAL.UpdateLimitationDays(webSetting);
        }

        public bool UpdateExtraWorkLimitation(WebEntities.WebEntities.WebSettingParams webSetting)
        {
            return _settingDAL.UpdateExtraWorkLimitation(webSetting);
        }

        public bool UpdateMissionsLimitation(WebEntities.WebEntities.WebSettingParams webSetting)
        {
            return _settingDAL.UpdateMissionsLimitation(webSetting);
        }

        public bool UpdateSomeAddedField(WebEntities.WebEntities.WebSettingParams2 webSetting)
        {
            return _settingDAL.UpdateSomeAddedField(webSetting);
        }

        public bool updateVacationCalendar(bool isWorkCalendar)
        {
            return _settingDAL.updateVacationCalendar(isWorkCalendar);
        }

        public bool UpdateClock(bool allowSelect)
        {
            return _settingDAL.UpdateClock(allowSelect);
        }

        /// <summary>
        /// Reads through this instance's SettingDAL rather than through the static
        /// WebSetting.ReadWebKartSetting.
        /// </summary>
        public WebSetting ReadWebKartSetting()
        {
            return _settingDAL.ReadWebKartSetting();
        }

        
        /// <summary>
        /// Both credentials are encoded with EncodeContent and written back onto webPortal before
        /// it is passed on, so the data layer receives the encoded values. The other fields go
        /// through unchanged.
        /// </summary>
        public bool UpdateportalAccess(WebEntities.WebEntities.WebPortal webPortal)
        {
            webPortal.portalAccessUserName = BrirariaUtility.EncodeContent(webPortal.portalAccessUserName);
            webPortal.portalAccessPassword = BrirariaUtility.EncodeContent(webPortal.portalAccessPassword);
            return _settingDAL.UpdateportalAccess(webPortal);
        }
    }
}
