/*
 * Validates and stores daily mission records, and checks a requested day range for overlaps with
 * the same person's other attendance records. Insert normalizes the person number, splits both
 * dates into a year and a month-day part, and assigns the next page number for that year. It then
 * calls CheckDuplicateMission, which turns the ErrorSavePage result of CheckDuplicateDailyMission
 * into a MessageResultNumber code. CheckDuplicateDailyMission resolves the person's calendar item
 * for the begin date, then probes timing missions, service delays, timing vacations, daily
 * missions and daily vacations in that order, stopping at the first conflict. The remaining
 * methods pass their arguments, sometimes normalized, to the data layer.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Common;
using static WinKartWebService.Infrastructure.Entities.Entities;
using ErrorSavePage = WinKartWebService.Infrastructure.Enums.Enums.ErrorSavePage;
using MessageResultNumber = WinKartWebService.Infrastructure.Enums.Enums.MessageResultNumber;

namespace WinKartWebService.Infrastructure.BAL
{
    public class DailyMission
    {
        /// <summary>
        /// Normalizes the person number and converts both dates to the month-day form
        /// ReturnMdValidDate produces before querying. GetAll and the paged overload below pass
        /// their arguments on unchanged, so those arguments reach the data layer exactly as given.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            perno = Utility.CreateValidPerson(perno);
            bDate = Utility.ReturnMdValidDate(bDate);
            eDate = Utility.ReturnMdValidDate(eDate);

            return Infrastructure.DAL.DailyMission.Get(perno, bDate, eDate, year);
        }

        public static DataSet GetAll(string perno, string bDate, string eDate, string year)
        {
            return Infrastructure.DAL.DailyMission.GetAll(perno, bDate, eDate, year);
        }

        /// <summary>
        /// CheckDuplicateDailyMission calls this with the page number Insert just assigned and with
        /// month-day dates; any row it returns counts as an overlapping daily mission.
        /// </summary>
        public static DataSet Get(string perno, decimal? pageno, string bDate, string eDate, string year)
        {
            return Infrastructure.DAL.DailyMission.Get(perno, pageno, bDate, eDate, year);
        }

        /// <summary>
        /// Returns -1 when the mission is stored. Returns 1 when a date lacks three slash-separated
        /// parts or the two dates fall in different years, and 2 when the end precedes the begin.
        /// Returns a duplicate code from CheckDuplicateMission on overlap, and
        /// ErrorInternalDatabase when the insert fails or anything inside the try throws. The
        /// person number is normalized outside the try, so an exception there reaches the caller.
        /// </summary>
        public static int Insert(Mission mis)
        {
            mis.PerNo = Utility.CreateValidPerson(mis.PerNo);

            try
            {
                // This check runs on the raw input before normalization: a value shaped y/m/d
                // passes, while one written with hyphens splits into a single part and returns 1.
                if (mis.BeginDate.Split('/').Length < 3 || mis.EndDate.Split('/').Length < 3)
                {
                    return 1;
                }

                string beginDate = Utility.ReturnYmdValidDate(mis.BeginDate);
                string endDate = Utility.ReturnYmdValidDate(mis.EndDate);

                // The first four characters of each normalized date are taken as the year, so a
                // range that crosses into another year is rejected with 1.
                if (beginDate.Substring(0, 4) != endDate.Substring(0, 4))
                {
                    return 1;
                }
                else
                {
                    // Substring(5) drops the year and its separator, so a normalized value shaped
                    // yyyy/mm/dd leaves mm/dd. Both the duplicate check and the stored mission use
                    // this year-less form, with the year passed as a separate argument.
                    string year = beginDate.Substring(0, 4);
                    beginDate = beginDate.Substring(5);
                    endDate = endDate.Substring(5);

                    if (Utility.LessThan(endDate, beginDate))
                    {
                        return 2;
                    }
                    else
                    {               
                        // The page number is assigned before the duplicate check because
                        // CheckDuplicateDailyMission passes it to the paged Get query.
                        mis.PageNo = GetPageNumber(year);

                        int result = CheckDuplicateMission(mis.PerNo, mis.PageNo, beginDate, endDate, mis.Type.ToString(), year);

                        // -1 means no conflict; any other value is already a MessageResultNumber
                        // code and becomes the insert result as is.
                        if (result != -1)
                        {
                            return result;
                        }
                        else
                        {
                            // The mission's dates are replaced by their month-day form only after
                            // every check passes, so the DAL insert receives them without the
                            // year, which travels as its own argument.
                            mis.BeginDate = beginDate;
                            mis.EndDate = endDate;

                            if (Infrastructure.DAL.DailyMission.Insert(mis, year))
                            {
                                return -1;
                            }
                            else
                            {
                                return (int)MessageResultNumber.ErrorInternalDatabase;
                            }
                        }
                    }
                }
            }
            catch
            {
                return (int)MessageResultNumber.ErrorInternalDatabase;
            }
        }

        /// <summary>
        /// Reads the current page number for the year from the data layer and adds one, e.g. 40
        /// becomes 41. The number is only computed here; the row that uses it is written later by
        /// the insert.
        /// </summary>
        public static decimal GetPageNumber(string year)
        {
            return Infrastructure.DAL.DailyMission.GetNewPageNo(year) + 1;
        }

        public static int GetMissionCountForOneDay(string perno, string date)
        {
            // A null person number is passed on as null instead of being normalized; otherwise
            // normalization uses the person-number type from Utility.GetPerNoType.
            perno = perno == null ? null : Utility.CreateValidPerson(perno, Utility.GetPerNoType());

            return Infrastructure.DAL.DailyMission.GetMissionCountForOneDay(perno, date);
        }

        /// <summary>
        /// Maps the ErrorSavePage result to the matching MessageResultNumber and returns -1 for Ok
        /// or for any value not listed. The conflicting page number from the out parameter is not
        /// used here.
        /// </summary>
        private static int CheckDuplicateMission(string perno, decimal? pageNo, string beginDate, string endDate, string type, string year)
        {
            try
            {
                string pageNoo;

                ErrorSavePage checkPermission = CheckDuplicateDailyMission(perno, pageNo, beginDate, endDate, year, out pageNoo,
                    type);

                if (checkPermission == ErrorSavePage.InvalidRuleInfo)
                {
                    return (int)MessageResultNumber.InvalidRuleInfo;
                }
                else if (checkPermission == ErrorSavePage.TimingVacation)
                {
                    return (int)MessageResultNumber.DuplicateTimingVacataion;
                }
                else if (checkPermission == ErrorSavePage.TimingMission)
                {
                    return (int)MessageResultNumber.DuplicateTimingMission;
                }
                else if (checkPermission == ErrorSavePage.DailyVacation)
                {
                    return (int)MessageResultNumber.DuplicateDailyVacataion;
                }
                else if (checkPermission == ErrorSavePage.ServiceDelay)
                {
                    return (int)MessageResultNumber.DuplicateServiceException;
                }
                else if (checkPermission == ErrorSavePage.DailyMission)
                {
                    return (int)MessageResultNumber.DuplicateDailyMission;
                }

                return -1;
            }
            catch (Exception)
            {

            }

            return -1;
        }

        /// <summary>
        /// Queries the data layer's DailyVacation records rather than missions;
        /// CheckDuplicateDailyMission uses it as its last overlap check.
        /// </summary>
        public static DataSet GetWithOutPageNo(string perno, string bDate, string eDate, string year)
        {
            return Infrastructure.DAL.DailyVacation.GetWithOutPageNo(perno, bDate, eDate, year);
        }

        /// <summary>
        /// Returns the first conflict found, checking in a fixed order: timing mission, service
        /// delay, timing vacation, daily mission, daily vacation; Ok means none was found. pPageNo
        /// receives the PAGENO of the conflicting row, or an empty string for Ok and
        /// InvalidRuleInfo, and every return path assigns it. ok, ok1 and ok2 record whether the
        /// rule, work group and calendar item lookups for the begin date each returned rows, and ds
        /// keeps that calendar item.
        /// </summary>
        public static ErrorSavePage CheckDuplicateDailyMission(string perno, decimal? pageno, string beginDate, string endDate, string year, out string pPageNo, string type)
        {
            bool ok = false;
            bool ok1 = false;
            bool ok2 = false;

            DataSet ds = new DataSet();
            int count = -1;
            int count1 = -1;
            int count2 = -1;
            string additionalEnd = string.Empty;
            string rAbsEndDate = string.Empty;
            string rAbsEndTime = string.Empty;
            bool isOvTime = false;

            perno = Utility.CreateValidPerson(perno);

            //flag hayi ke dar elam-e tatil baray check tasadom estefade mishavad
            DataSet prj = PrjRule.Get(true, perno, beginDate, year);

            // The lookups form a chain: the person's rule row for the begin date names a
            // WORKGROUP, that work group names a CALCODE, and the calendar item for that code and
            // date supplies the HOLIDAY flag and the day's DBEGINDATE/DBEGINTIME to
            // DENDDATE/DENDTIME span. Only the first row of each result is used.
            if (prj != null && prj.Tables.Count > 0 && prj.Tables[0].Rows.Count > 0)
            {
                ok = true;

                DataSet wg = WorkGroup.Get(prj.Tables[0].Rows[0]["WORKGROUP"].ToString());

                if (wg != null && wg.Tables.Count > 0 && wg.Tables[0].Rows.Count > 0)
                {
                    ok1 = true;
                    string calCode = wg.Tables[0].Rows[0]["CALCODE"].ToString();

                    ds = CalItem.Get(beginDate, calCode, year);

                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        ok2 = true;
                    }
                }
            }

            //dar inja check mishe ke in bazeyi ke mezanim timing ast ya na
            //check mishe ke resie estelahati hast ya na
            DataSet Timing = TimmingMission.Get(perno, beginDate, endDate, year);

            // Without a complete calendar chain the loop body skips its check, count stays -1, and
            // timing missions cannot report a conflict.
            if (Timing != null && Timing.Tables.Count > 0)
            {
                for (int i = 0; i < Timing.Tables[0].Rows.Count; i++)
                {
                    if (ok & ok1 & ok2)
                    {
                        string rHoliday = ds.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        string beginDbeginDate = ds.Tables[0].Rows[0]["DBEGINDATE"].ToString() + ds.Tables[0].Rows[0]["DBEGINTIME"].ToString();
                        string beginDendDate = Timing.Tables[0].Rows[i]["ENDDATE"].ToString() + Timing.Tables[0].Rows[i]["ENDTIME"].ToString();
                        string endEndDate = ds.Tables[0].Rows[0]["DENDDATE"].ToString() + ds.Tables[0].Rows[0]["DENDTIME"].ToString();
                        string endDbeginDate = Timing.Tables[0].Rows[i]["BEGINDATE"].ToString() + Timing.Tables[0].Rows[i]["BEGINTIME"].ToString();

                        // A row conflicts when the day is a holiday (HOLIDAY other than "0"). It
                        // also conflicts when its end is not before the day's begin and the day's
                        // end is not before its begin, so the two date+time spans overlap or
                        // touch. Example: for a day running 08:00 to 16:00, a record from 15:00 to
                        // 18:00 on the same date makes neither LessThan true, so it is reported.
                        if (!(rHoliday == "0") || (!Utility.LessThan(beginDendDate, beginDbeginDate) && !Utility.LessThan(endEndDate, endDbeginDate)))
                        {
                            count = i;
                            break;
                        }
                    }
                }

                // count is set only inside the loop, so this range test amounts to checking that a
                // conflicting row was found.
                if (-1 < count && count < Timing.Tables[0].Rows.Count)
                {
                    pPageNo = Timing.Tables[0].Rows[count]["PAGENO"].ToString();

                    return ErrorSavePage.TimingMission;
                }
            }

            //dar inja check mishe ke in bazeyi ke mezanim ezafe kari ast ya na
            //check mishe ke resie estelahati hast ya na
            DataSet ServiceDelay = Infrastructure.BAL.ServiceDelay.Get(perno, beginDate, endDate, year);

            // Service delays use the same calendar chain and the same overlap rule as timing
            // missions.
            if (ServiceDelay != null && ServiceDelay.Tables.Count > 0)
            {
                for (int i = 0; i < ServiceDelay.Tables[0].Rows.Count; i++)
                {
                    if (ok & ok1 & ok2)
                    {
                        string rHoliday = ds.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        string beginDbeginDate = ds.Tables[0].Rows[0]["DBEGINDATE"].ToString() + ds.Tables[0].Rows[0]["DBEGINTIME"].ToString();
                        string beginDendDate = ServiceDelay.Tables[0].Rows[i]["ENDDATE"].ToString() + ServiceDelay.Tables[0].Rows[i]["ENDTIME"].ToString();
                        string endEndDate = ds.Tables[0].Rows[0]["DENDDATE"].ToString() + ds.Tables[0].Rows[0]["DENDTIME"].ToString();
                        string endDbeginDate = ServiceDelay.Tables[0].Rows[i]["BEGINDATE"].ToString() + ServiceDelay.Tables[0].Rows[i]["BEGINTIME"].ToString();

                        if (!(rHoliday == "0") || (!Utility.LessThan(beginDendDate, beginDbeginDate) && !Utility.LessThan(endEndDate, endDbeginDate)))
                        {
                            count1 = i;
                            break;
                        }
                    }
                }

                if (-1 < count1 && count1 < ServiceDelay.Tables[0].Rows.Count)
                {
                    pPageNo = ServiceDelay.Tables[0].Rows[count1]["PAGENO"].ToString();

                    return ErrorSavePage.ServiceDelay;
                }
            }

            //dar inja check mishe ke in bazeyi ke mezanim saati tatil ast ya na
            //check mishe ke resie estelahati hast ya na
            DataSet Timming = TimmingVacation.Get(perno, beginDate, endDate, year);
            
            // isOvTime decides whether timing vacations can be compared at all. It starts true
            // when the begin-date chain is complete; on a holiday it also requires a second chain
            // for the date Utility.DecDateH derives from the year and the begin date.
            if (ok & ok1 & ok2)
            {
                DataSet dsTmp = new DataSet();
                isOvTime = true;

                if (ds.Tables[0].Rows[0]["HOLIDAY"].ToString() != "0")
                {
                    bool ok3 = false;
                    bool ok4 = false;
                    bool ok5 = false;

                    additionalEnd = Utility.DecDateH(Convert.ToInt32(year), beginDate);

                    prj = PrjRule.Get(true, perno, additionalEnd, year);

                    if (prj != null && prj.Tables.Count > 0 && prj.Tables[0].Rows.Count > 0)
                    {
                        ok3 = true;

                        DataSet wg = WorkGroup.Get(prj.Tables[0].Rows[0]["WORKGROUP"].ToString());

                        if (wg != null && wg.Tables.Count > 0 && wg.Tables[0].Rows.Count > 0)
                        {
                            ok4 = true;     
                            string calCode = wg.Tables[0].Rows[0]["CALCODE"].ToString();

                            dsTmp = CalItem.Get(additionalEnd, calCode, year);

                            if (dsTmp != null && dsTmp.Tables.Count > 0 && dsTmp.Tables[0].Rows.Count > 0)
                            {
                                ok5 = true;
                            }
                        }
                    }

                    isOvTime = ok3 & ok4 & ok5;

                    if (isOvTime)
                    {
                        // rAbsEndDate and rAbsEndTime hold the end of that second calendar item,
                        // which replaces the day's begin when holiday rows are compared below.
                        rAbsEndDate = dsTmp.Tables[0].Rows[0]["EndDate"].ToString(); ;
                        rAbsEndTime = dsTmp.Tables[0].Rows[0]["EndTime"].ToString(); ;
                    }
                } 
            }

            // When the comparison data is incomplete, the first timing vacation row causes
            // InvalidRuleInfo to be returned, so that result appears only when such rows exist.
            // With no rows the method moves on to the daily records.
            if (Timming != null && Timming.Tables.Count > 0)
            {
                for (int i = 0; i < Timming.Tables[0].Rows.Count; i++)
                {
                    if (isOvTime)
                    {
                        string rHoliday = ds.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        string beginDbeginDate = ds.Tables[0].Rows[0]["DBEGINDATE"].ToString() + ds.Tables[0].Rows[0]["DBEGINTIME"].ToString();
                        string beginDendDate = Timming.Tables[0].Rows[i]["ENDDATE"].ToString() + Timming.Tables[0].Rows[i]["ENDTIME"].ToString();
                        string endEndDate = ds.Tables[0].Rows[0]["DENDDATE"].ToString() + ds.Tables[0].Rows[0]["DENDTIME"].ToString();
                        string endDbeginDate = Timming.Tables[0].Rows[i]["BEGINDATE"].ToString() + Timming.Tables[0].Rows[i]["BEGINTIME"].ToString();
                        string mEndDate = Timming.Tables[0].Rows[i]["EndDate"].ToString() + Timming.Tables[0].Rows[i]["EndTime"].ToString();

                        // On a non-holiday, rows that do not overlap the day's span are skipped,
                        // as above. On a holiday, rows are skipped if they end before the second
                        // calendar item's end or if their EndDate/EndTime precede their begin. The
                        // first row not skipped is the conflict.
                        if ((rHoliday == "0") && (Utility.LessThan(beginDendDate, beginDbeginDate) || Utility.LessThan(endEndDate, endDbeginDate)))
                        {
                            continue;
                        }
                        else if ((rHoliday != "0") && (Utility.LessThan(beginDendDate, rAbsEndDate + rAbsEndTime) || Utility.LessThan(mEndDate, endDbeginDate)))
                        {
                            continue;
                        }
                        
                        count2 = i;
                        break;
                    }
                    else
                    {
                        pPageNo = string.Empty;
                        return ErrorSavePage.InvalidRuleInfo;
                    }
                }

                if (-1 < count2 && count2 < Timming.Tables[0].Rows.Count)
                {
                    pPageNo = Timming.Tables[0].Rows[count2]["PAGENO"].ToString();

                    return ErrorSavePage.TimingVacation;
                }
            }
            
            // Uses the page number assigned by Insert and the month-day dates; any returned row is
            // a daily mission conflict.
            DataSet dailyMission = Get(perno, pageno, beginDate, endDate, year);

            if (dailyMission != null && dailyMission.Tables.Count > 0 && dailyMission.Tables[0].Rows.Count > 0)
            {
                pPageNo = dailyMission.Tables[0].Rows[0]["PAGENO"].ToString();

                return ErrorSavePage.DailyMission;
            }

            // Last check: any daily vacation row in the range is a conflict, and getting past it
            // means the range is free.
            DataSet dailyVacation = GetWithOutPageNo(perno, beginDate, endDate, year);

            if (dailyVacation != null && dailyVacation.Tables.Count > 0 && dailyVacation.Tables[0].Rows.Count > 0)
            {
                pPageNo = dailyVacation.Tables[0].Rows[0]["PAGENO"].ToString();

                return ErrorSavePage.DailyVacation;
            }

            pPageNo = string.Empty;
            return ErrorSavePage.Ok;
        }
    }
}
