/*
 * Gives callers mission data and actions by forwarding to the static Mission class, and in one
 * case to PeriodWork or MonthWork. The list methods supply fixed sort and paging arguments and
 * drop the total row count. Register, update, add-hour, delete and page-number lookup catch any
 * exception and return a sentinel: BrirariaResourceManager.error for strings, false for deletion
 * and "-1" for the page number. Approval, return, rejection and the read methods let exceptions
 * reach the caller.
 */
using Briraria.WebKart.Domain;
using WebKartLib.Properties;
namespace WebKartLib.Infrastructure.DataAL
{
    using System;
    using System.Data;

    public class MissionDAL
    {
        public DataSet GetWebMissionTypeList()
        {
            return Mission.WebMissionList();
        }

        public DataSet GetCityList()
        {
            return Mission.Citylist();
        }

        /// <summary>
        /// The argument order changes here: adminPerno moves after section. Sorting is fixed to
        /// BEGINDATE with DESC, both page values are 0, the total row count is read into a local
        /// and dropped, and the last argument is always true.
        /// </summary>
        public DataTable GetMissionListForAdmins(string adminPerno, string beginDate, string endDate, string status, string section, bool editedByMe, bool onlyCanApprove, bool isPaging)
        {
            int totalRow;

            return Mission.MissionListForAdmins(beginDate, endDate, status, section, adminPerno, editedByMe, onlyCanApprove, "DESC", "BEGINDATE", 0, 0, out totalRow, isPaging, true);

        }

        /// <summary>
        /// Paged variant that returns a DataTable. Both page values are passed as 0, and totalRow
        /// is discarded, so callers never see the count.
        /// </summary>
        public DataTable PersonMissionList(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression, bool isPaging)
        {
            int totalRow;
            return Mission.PersonMissionListWithPaging(perno, beginDate, endDate, status, sortType, sortExpression, 0, 0, out totalRow, isPaging);
        }

        /// <summary>
        /// Overload returning a DataSet; it takes an end time and a maxLimit flag in place of the
        /// sort and paging values.
        /// </summary>
        public DataSet PersonMissionList(string perno, string beginDate, string endDate, string status, string endTime, bool maxLimit)
        {
            return Mission.PersonMissionList(perno, beginDate, endDate, status, endTime, maxLimit);
        }




        /// <summary>
        /// The fourth Mission argument is always null and the last is always true. Note that dbkind
        /// is a string here but an int in GetMissionHourForMission.
        /// </summary>
        public DataSet GetMissionDetailForPerson(string pageNo, string year, string dbkind, string pernoP)
        {
            return Mission.MissionDetailForPerson(pageNo, year, dbkind, null, pernoP, true);
        }

        public DataSet GetMissionHourForMission(string pageNo, string year, int dbkind)
        {
            return Mission.MissionHoutForView(pageNo, year, dbkind);
        }

        public bool IsDailyMission(int missionType)
        {
            return Mission.IsDailyMission(missionType);
        }

        public bool IsRequestTimeValid(string perno, string date, string time)
        {
            return Mission.IsRequestTimeValid(perno, date, time);
        }

        /// <summary>
        /// On any exception the caller gets BrirariaResourceManager.error rather than an exception,
        /// so success has to be judged by comparing the returned string with that value.
        /// UpdateMission and AddMissionHour follow the same rule.
        /// </summary>
        public string RegisterMission(Mission newMission, string year)

        {
            try
            {
                return Mission.AddMission(newMission, year);
            }
            catch
            {
                return BrirariaResourceManager.error;
            }
        }

        public string UpdateMission(Mission mission, string year)
        {
            try
            {
                return Mission.UpdateMission(mission, year);
            }
            catch
            {
                return BrirariaResourceManager.error;
            }
        }

        public string AddMissionHour(string pageno, string perno, string beginDate, string beginTime, string endDate,
                                     string endTime, string year)
        {
            try
            {
                return Mission.AddMissionHour(pageno, perno, beginDate, beginTime, endDate, endTime, year);
            }
            catch 
            {
               return BrirariaResourceManager.error;
            }
        }

        /// <summary>
        /// Returns false both when Mission.DeleteMission reports false and when it throws, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public bool DeleteMission(string pageNo, string year)
        {
            try
            {
                return Mission.DeleteMission(pageNo, year);
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the string "-1" when Mission.FindPageNo throws, instead of propagating the
        /// error.
        /// </summary>
        public string FindMissionPageNo(string perno, string beginDate, string endDate, string type, string year)
        {
            try
            {
                return Mission.FindPageNo(perno, beginDate, endDate, type, year);
            }
            catch (Exception )
            {
                return "-1";
            }
        }

        public string GetApproveDegree(string pagePerno, string section, string pageType, string status, string adminPerNo = null)
        {
            return Mission.GetApproveDegree(pagePerno, section, pageType, status, adminPerNo);
        }

        #region searchKind
        /// <summary>
        /// Maps a search code to a SQL condition on status. For example, "1" excludes statuses 1,
        /// 10 and 11, "2" gives " status = 10 ", and "7" gives "status = 11". Code "5", and any
        /// code not listed (such as "6" or null), gives an empty string.
        /// </summary>
        private string SearchKindMode(string searchKind)

        {
            string re = string.Empty;
            if (searchKind == "1")
                re = " status <> 1  AND status <> 10 AND status <> 11 ";
            else if (searchKind == "2")
                re = " status = 10 ";
            else if (searchKind == "3")
                re = " status = 1 ";
            else if (searchKind == "4")
                re = " status = 2 ";
            else if (searchKind == "5")
                re = "";
            else if (searchKind == "7")
                re = "status = 11";
            return re;
        }
        #endregion

        /// <summary>
        /// Mission.ApproveMission requires isVacation as an out argument, but its value is
        /// discarded here. The final argument is always an empty string, and status is passed
        /// before year, unlike this method's own parameter order.
        /// </summary>
        public string ApproveMission(string pageNo, string approveBy, string year, string reaonOfAdmin, string status, IResource myResource)
        {
            bool isVacation;
            return Mission.ApproveMission(pageNo, status, year, approveBy, reaonOfAdmin, myResource,out isVacation, "");
        }



    /// <summary>
    /// Return and reject forward straight to Mission and let exceptions propagate, unlike the
    /// register and update methods above.
    /// </summary>
    public bool ReturnMission(string pageNo, string year, string returnBy, string reasonOfAdmin)
    {
        return Mission.ReturnMission(pageNo, year, returnBy, reasonOfAdmin);
    }

    public bool RejectMission(string pageNo, string year, string rejectBy, string reasonOfAdmin)
    {
        return Mission.rejectMission( pageNo, year, rejectBy, reasonOfAdmin);
    }

    internal int CountMissionListForAdmins(string adminPerno)
    {
        return Mission.CountMissionListForAdmins(adminPerno);
    }

    private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();

    /// <summary>
    /// isPeriod picks the source: true reads PeriodWork.RizMamoriat and false reads
    /// MonthWork.RizMamoriat. Both receive perno, year and period in that order, so in the monthly
    /// case the period argument holds a month.
    /// </summary>
    internal DataSet GetPeriodMissionDetail(string perno, string period, string year,bool isPeriod)
    {
        if (isPeriod)
            return PeriodWork.RizMamoriat(perno, year, period);
        return MonthWork.RizMamoriat(perno, year, period);
    }
}
}
