/*
 * Validates and saves time-bounded vacation records, each with a begin and end date and time, and
 * works out how much vacation allowance a person has left. Insert normalizes the person number,
 * dates and times and rejects malformed or reversed ranges with numeric codes. It then assigns the
 * next page number for the year and runs CheckDuplicateVacation, which wraps
 * CheckDuplicateVacationTime and turns its enum result into the same code scheme before the data
 * layer insert. CheckDuplicateVacationTime checks, in a fixed order, for collisions with timed
 * vacations, timed missions, service delays, daily vacations and daily missions, and finally asks
 * DailyVacation whether the balance would go negative. GetRemainTotalVacation and
 * CheckRemainTotalVacation both find the current period from the system table, load rule values
 * and carried-over balances, and total the time already used; the first reports the figures and
 * the second compares them with the allowance.
 */
using System;
using System.Data;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.Enums;
using Sys = WinKartWebService.Infrastructure.DAL.System;
namespace WinKartWebService.Infrastructure.BAL
{
    /// <summary>
    /// Holds no state: every member is static and works only through its parameters and the data
    /// layer.
    /// </summary>
    public class TimmingVacation
    {
        #region Methods

        #region Insert
        /// <summary>
        /// Insert a timing vacation
        /// </summary>
        /// <param name="vac"></param>
        /// <returns>
        /// 1 :The year of selected fromdate and todate,is not same
        /// 2 :The selected fromdate must be a firstdate , and todate must be a lastdate
        /// 3 :Them selected fromtime is high 
        /// 4 :The amount of timelowhour>timehighhour
        /// 5 :The fromtime and totime is equal 
        /// 6 :Problem in rule's info
        /// 9 :There is timingvacation in the range   
        /// 8 :The Vacation collide with DailyMission
        /// 10:The Vacation collide with DailyVacation
        /// 11:The Vacation collide with ServiceDelay
        /// 12:Negative remain for period
        /// 13:Negative remain for month
        /// 15:The Vacation collide with TimingMission
        /// -1:Record is insertable
        /// 16:Time illegal
        /// 17:Insert failed
        /// </returns>
        public static int Insert(Vacation vac)
        {
            // The person number is normalized first, so the duplicate check and the stored record
            // use the same form. This call sits outside the try, so an exception here reaches the
            // caller instead of becoming code 17.
            vac.PerNo = Common.Utility.CreateValidPerson(vac.PerNo, false);
            // Any exception from parsing or from the data layer inside this block is turned into
            // code 17.
            try
            {
                // A date with fewer than three slash-separated parts cannot hold year, month and
                // day. It is rejected with the same code as a year mismatch, and a null date
                // throws and ends as 17.
                if (vac.BeginDate.Split('/').Length < 3 || vac.EndDate.Split('/').Length < 3)
                    return 1;

                // The next steps read the first four characters of each normalized date as the
                // year.
                string bdate = Common.Utility.ReturnYmdValidDate(vac.BeginDate);
                string edate = Common.Utility.ReturnYmdValidDate(vac.EndDate);


                // A range that crosses into another year is refused, because the year is passed
                // separately to the page number, the duplicate check and the insert.
                if (bdate.Substring(0, 4) != edate.Substring(0, 4))
                    return 1;
                string year = bdate.Substring(0, 4);
                // Substring(5) drops the four-character year and its separator, so from here on
                // bdate and edate carry only the rest of the date. These trimmed values are what
                // the checks and the stored record use.
                bdate = bdate.Substring(5);
                edate = edate.Substring(5);

                // A time needs at least an hour part and a minute part separated by a colon;
                // otherwise the result is code 16.
                if (vac.BeginTime.Split(':').Length < 2 || vac.EndTime.Split(':').Length < 2)
                    return 16;
                string btime = Common.Utility.ReturnValidTime(vac.BeginTime);
                string etime = Common.Utility.ReturnValidTime(vac.EndTime);


                // With the year removed, the remaining date strings are compared, and an end
                // before the start returns 2.
                if (Common.Utility.LessThan(edate, bdate))
                    return 2;

                // A shared utility validates the date and time pair, and a false answer returns 3.
                if (!Common.Utility.CheckValidTimeForTimmingPageWithoutYear(bdate, edate, btime, etime))
                    return 3;

                // The normalized times are read at fixed positions: two hour digits, then the
                // minutes after the separator, so 08:30 gives hour 8 and minute 30.
                int bhour = Convert.ToInt32(btime.Substring(0, 2));
                int bmin = Convert.ToInt32(btime.Substring(3));

                int ehour = Convert.ToInt32(etime.Substring(0, 2));
                int emin = Convert.ToInt32(etime.Substring(3));

                // These three tests apply only to a single-day request; across different days any
                // clock times pass here. For example, 10:45 to 10:15 on the same day has equal
                // hours, so it reaches the minute test and returns 4, while 10:15 to 10:15 returns
                // 5.
                if (bdate == edate && bhour > ehour)
                    return 4;
                if (bdate == edate && bhour == ehour && bmin == emin)
                    return 5;
                if (bdate == edate && bhour == ehour && bmin > emin)
                    return 4;



                // vac.PageNo is set before validation finishes, so a rejected request still leaves
                // the new number on the object the caller passed in.
                vac.PageNo = GetPageNumber(year);
                // The calculation type is optional: it is cast to the enum only when present and
                // is otherwise forwarded as null.
                Enums.Enums.CalculationType? calculationType = null;
                if (vac.CalculationType != null)
                    calculationType = (Enums.Enums.CalculationType?)vac.CalculationType;
                // Runs the collision and balance checks in insert mode, with negative-balance
                // messages for both period and month. End time comes before begin time here,
                // matching the callee's parameter order.
                int status = CheckDuplicateVacation(vac.PerNo, vac.PageNo, bdate, edate, etime, btime, vac.Type.ToString(), Enums.Enums.ShowMessageForNegVac.Both, Enums.Enums.PageMode.Insert, year, vac.AllowRegisterEvanNagative, calculationType);

                // Any code other than -1 is a rejection and goes straight back to the caller, so
                // nothing is saved.
                if (status != -1) return status;

                // The trimmed date values replace the caller's dates on vac before the insert, so
                // after the call the object holds the stored form.
                vac.BeginDate = bdate;
                vac.EndDate = edate;

                // The data layer reports success as true, which becomes -1; false becomes 17.
                if (DAL.TimmingVacation.Insert(vac, year))
                    return -1;

                return 17;
            }
            catch
            {
                return 17;
            }
        }
        #endregion

        /// <summary>
        /// The next page number is one more than the value DAL.TimmingVacation.GetNewPageNo returns
        /// for the year, so a returned 41 gives page 42.
        /// </summary>
        private static decimal GetPageNumber(string year)
        {
            return (decimal)(DAL.TimmingVacation.GetNewPageNo(year) + 1);
        }
        /// <summary>
        /// Check for TimingVacationCheckDuplicateVacationTime
        /// </summary>
        /// <param name="perno">Person's No</param>
        /// <param name="pageno">Vacation Page's No</param>
        /// <param name="beginDate">Begin Date of Post</param>
        /// <param name="endDate">End Date of Post</param>
        /// <param name="endTime">End Time of Post</param>
        /// <param name="beginTime">Begin Time of Post</param>
        /// <param name="type">Vacation Type</param>
        /// <param name="pageMode">Insert,Update,Delete</param>
        /// <param name="calculationType">Calculation Type of the VacationType(Daily or Hourly)</param>
        /// <returns>
        /// 6  : Problem in rule's info
        /// 8  : There is intersect of DailyVacation With Mission
        /// 9  : There is intersect of TimingVacation
        /// 10 : There is intersect of DailyVacation 
        /// 11 : There is intersect of ServiceDelay
        /// 12 : Amount of Your vacation greater than Amount of SysProvided
        /// 13 : The amount of timingvacation for Multiple vacations is greater than SysProvided
        /// 15 : There is intersect of TimingMission
        /// -1 : No problem found
        /// </returns>        
        private static int CheckDuplicateVacation(string perno, decimal? pageno, string beginDate, string endDate, string endTime, string beginTime, string type, Enums.Enums.ShowMessageForNegVac messageType, Enums.Enums.PageMode pageMode, string year, bool allowRegisterEvanNagative, Enums.Enums.CalculationType? calculationType)
        {
            // Any exception inside the mapping is swallowed, and the method falls through to -1,
            // the same value as "no problem found".
            try
            {
                // pPageNo receives the page of the conflicting record, but this wrapper discards
                // it and reports only the code.
                string pPageNo;
                // PageType.TimmingVacation tells the underlying checks to treat the request as a
                // timed vacation.
                Enums.Enums.ErrorSavePage err = CheckDuplicateVacationTime(perno, pageno.ToString(), beginDate, endDate, endTime, beginTime, year,out pPageNo, type, messageType, Enums.Enums.PageType.TimmingVacation, pageMode , allowRegisterEvanNagative, calculationType);
                if (err == Enums.Enums.ErrorSavePage.InvalidRuleInfo)
                    return 6;
                if (err == Enums.Enums.ErrorSavePage.TimingVacation)
                    return 9;
                // Ok is mapped to -1, so Insert goes on and saves.
                if (err == Enums.Enums.ErrorSavePage.Ok)
                    return -1;
                if (err == Enums.Enums.ErrorSavePage.DailyVacation)
                    return 10;
                if (err == Enums.Enums.ErrorSavePage.ServiceDelay)
                    return 11;
                if (err == Enums.Enums.ErrorSavePage.DailyMission)
                    return 8;
                if (err == Enums.Enums.ErrorSavePage.NegativeForPeriod)
                    return 12;
                if (err == Enums.Enums.ErrorSavePage.NegativeForMonth)
                    return 13;
                if (err == Enums.Enums.ErrorSavePage.TimingMission)
                    return 15;

                // An ErrorSavePage value with no branch above also maps to -1.
                return -1 ;
            }

            catch (Exception)
            {
            }

            return -1;

        }

        /// <summary>
        /// If duplicate occur then return pageno in which duplicate occur pPageNo
        /// </summary>
        /// <returns>
        /// Error.TimingVacation  :There is TimingVacation in this time 
        /// Error.TimingMission   :There is TimingMission in this time
        /// Error.DailyVacation   :There is DailyVacation in this time
        /// Error.InvalidRuleInfo :Problem in Rule info's
        /// Error.DailyMission    :There is DailyMission in this time
        /// Error.ServiceDelay    :There is ServiceDelay in this time
        /// Error.Ok              :There is No Vacation in this time
        ///  </returns>
        public static Enums.Enums.ErrorSavePage  CheckDuplicateVacationTime(string perno, string pageno, string beginDate, string endDate, string endTime, string beginTime, string year,out string pPageNo, string type, Enums.Enums.ShowMessageForNegVac negativeType, Enums.Enums.PageType pageType, Enums.Enums.PageMode pageMode, bool allowRegisterEvanNagative, Enums.Enums.CalculationType? calculationType)
        {

            // flag, flag1 and flag2 record whether the rule row, the work group row and the
            // calendar item row were each found. The daily vacation and daily mission passes need
            // all three unless messages are switched off.
            bool flag = false;
            bool flag1 = false;
            bool flag2 = false;
            DataSet dsRule;
            DataSet dsWG;
            // dsCItem starts as an empty DataSet, and its first row is read only when flag2 is
            // true.
            DataSet dsCItem = new DataSet();

            // These hold the index of the first daily vacation or daily mission row judged to
            // collide; -1 means none was found.
            int dailyVacationOK = -1;
            int dailyMissionOK = -1;
            perno = Common.Utility.CreateValidPerson(perno, false);
            // The rule is looked up for the begin date and year. Its WORKGROUP selects the work
            // group, and that group's CALCODE selects the calendar item for the begin date; only
            // the first row of each result is used.
            dsRule = PrjRule.Get(true, perno,  beginDate,  year);
            if (dsRule != null && dsRule.Tables.Count > 0 && dsRule.Tables[0].Rows.Count > 0)
            {
                flag = true;
                dsWG = WorkGroup.Get(dsRule.Tables[0].Rows[0]["WORKGROUP"] == null ? string.Empty : dsRule.Tables[0].Rows[0]["WORKGROUP"].ToString());
                if (dsWG != null && dsWG.Tables.Count > 0 && dsWG.Tables[0].Rows.Count > 0)
                {
                    flag1 = true;
                    string calCode = dsWG.Tables[0].Rows[0]["CALCODE"] == null ? string.Empty : dsWG.Tables[0].Rows[0]["CALCODE"].ToString();
                    dsCItem = CalItem.Get(beginDate, calCode, year);
                    if (dsCItem != null && dsCItem.Tables.Count > 0 && dsCItem.Tables[0].Rows.Count > 0)
                    {
                        flag2 = true;
                    }
                }

            }

            // An empty page number is replaced with -1 before the timed vacation lookup.
            if (string.IsNullOrEmpty(pageno))
                pageno = "-1";



            // The checks stop at the first hit. The hit's first-row PAGENO is returned through
            // pPageNo so the caller can point at the conflicting page.
            DataSet dsTimmingV = Get(perno, pageno, beginDate, beginTime, endDate, endTime, year);
            if (dsTimmingV != null && dsTimmingV.Tables.Count > 0 && dsTimmingV.Tables[0].Rows.Count > 0)
            {
                // Every exit assigns pPageNo, as an out parameter requires.
                pPageNo = dsTimmingV.Tables[0].Rows[0]["PAGENO"]==null?string.Empty:dsTimmingV.Tables[0].Rows[0]["PAGENO"].ToString();
                return Enums.Enums.ErrorSavePage.TimingVacation;
            }
            // Unlike the timed vacation lookup, this one takes no page number.
            DataSet dsTimmingM = TimmingMission.Get(perno, beginDate, beginTime, endDate, endTime, year);
            if (dsTimmingM != null && dsTimmingM.Tables.Count > 0 && dsTimmingM.Tables[0].Rows.Count > 0)
            {
                pPageNo = dsTimmingM.Tables[0].Rows[0]["PAGENO"] == null ? string.Empty : dsTimmingM.Tables[0].Rows[0]["PAGENO"].ToString();
                return Enums.Enums.ErrorSavePage.TimingMission;
            }
            // Service delays are searched with the same date and time window.
            DataSet dsServiceDelay = ServiceDelay.Get(perno, beginDate, beginTime, endDate, endTime, year);
            if (dsServiceDelay != null && dsServiceDelay.Tables.Count > 0 && dsServiceDelay.Tables[0].Rows.Count > 0)
            {
                pPageNo = dsServiceDelay.Tables[0].Rows[0]["PAGENO"] == null ? string.Empty : dsServiceDelay.Tables[0].Rows[0]["PAGENO"].ToString();
                return Enums.Enums.ErrorSavePage.ServiceDelay;
            }

            // Daily vacations are fetched by date only. Whether one collides is decided below
            // against the calendar item's day window.
            DataSet dsDailyV = DailyVacation.GetAll(perno, beginDate, endDate, year);
                    if (dsDailyV != null && dsDailyV.Tables.Count > 0)
                    {

                        for (int index = 0; index < dsDailyV.Tables[0].Rows.Count; index++)
                        {
                            // The missing-rule test sits inside the loop, so it fires only when at
                            // least one daily row exists. With DoNotShowAnything it is skipped,
                            // and the loop goes on with whatever calendar data was loaded.
                            if (!flag || !flag1 || !flag2)
                            {
                                if (negativeType != Enums.Enums.ShowMessageForNegVac.DoNotShowAnything)
                                {
                                    pPageNo = string.Empty;
                                    return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
                                }
                            }
                            string holiday = string.Empty;
                            string dbdt = string.Empty;
                            string dedt = string.Empty;
                            // The holiday flag and the calendar day's start and end come from the
                            // first calendar item row, with each date joined to its time in one
                            // string.
                            if (flag2 == true)
                            {
                                holiday = dsCItem.Tables[0].Rows[0]["HOLIDAY"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["HOLIDAY"].ToString();
                                dbdt = (dsCItem.Tables[0].Rows[0]["DBEGINDATE"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DBEGINDATE"].ToString()) + (dsCItem.Tables[0].Rows[0]["DBEGINTIME"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DBEGINTIME"].ToString());
                                dedt = (dsCItem.Tables[0].Rows[0]["DENDDATE"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DENDDATE"].ToString()) + (dsCItem.Tables[0].Rows[0]["DENDTIME"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DENDTIME"].ToString());
                            }
                            // The request's begin and end are built the same way, so LessThan
                            // compares date and time together.
                            string vedt = endDate + endTime;
                            string vbdt = beginDate + beginTime;
                            // A row counts as a collision if HOLIDAY is anything other than "0",
                            // or if the two windows overlap. They are disjoint only when the
                            // request ends before the day begins or the day ends before the
                            // request begins. The test reads no field of the current row, so it
                            // gives the same answer on every pass and, when true, stops at index
                            // 0.
                            if ((holiday != "0") || !(Common.Utility.LessThan(vedt, dbdt) || Common.Utility.LessThan(dedt, vbdt)))
                            {
                                dailyVacationOK = index;
                                break;
                            }
                        }

                        // The range test guards the row access; -1 means no collision was found.
                        if ((-1 < dailyVacationOK) && (dailyVacationOK < dsDailyV.Tables[0].Rows.Count))
                        {
                            pPageNo = dsDailyV.Tables[0].Rows[dailyVacationOK]["PAGENO"] == null ? string.Empty : dsDailyV.Tables[0].Rows[dailyVacationOK]["PAGENO"].ToString();
                            return Enums.Enums.ErrorSavePage.DailyVacation;
                        }
                    }

                    // Daily missions go through the same rule check, calendar window test and page
                    // reporting as daily vacations.
                    DataSet dsDailyM = DailyMission.Get(perno, beginDate, endDate, year);
                    if (dsDailyM != null && dsDailyM.Tables.Count > 0)
                    {

                        for (int index = 0; index < dsDailyM.Tables[0].Rows.Count; index++)
                        {
                            if (!flag || !flag1 || !flag2)
                            {
                                if (negativeType != Enums.Enums.ShowMessageForNegVac.DoNotShowAnything)
                                {
                                    pPageNo = string.Empty;
                                    return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
                                }
                            }
                            string holiday = string.Empty;
                            string dbdt = string.Empty;
                            string dedt = string.Empty;
                            if (flag2 == true)
                            {
                                holiday = dsCItem.Tables[0].Rows[0]["HOLIDAY"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["HOLIDAY"].ToString();
                                dbdt = (dsCItem.Tables[0].Rows[0]["DBEGINDATE"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DBEGINDATE"].ToString()) + (dsCItem.Tables[0].Rows[0]["DBEGINTIME"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DBEGINTIME"].ToString());
                                dedt = (dsCItem.Tables[0].Rows[0]["DENDDATE"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DENDDATE"].ToString()) + (dsCItem.Tables[0].Rows[0]["DENDTIME"] == null ? string.Empty : dsCItem.Tables[0].Rows[0]["DENDTIME"].ToString());
                            }
                            string vedt = endDate + endTime;
                            string vbdt = beginDate + beginTime;
                            // This is the same holiday-or-overlap test as for daily vacations,
                            // again using only the first calendar row.
                            if ((holiday != "0") || !(Common.Utility.LessThan(vedt, dbdt) || Common.Utility.LessThan(dedt, vbdt)))
                            {
                                dailyMissionOK = index;
                                break;
                            }
                        }

                        if ((-1 < dailyMissionOK) && (dailyMissionOK < dsDailyM.Tables[0].Rows.Count))
                        {
                            pPageNo = dsDailyM.Tables[0].Rows[dailyMissionOK]["PAGENO"] == null ? string.Empty : dsDailyM.Tables[0].Rows[dailyMissionOK]["PAGENO"].ToString();
                            return Enums.Enums.ErrorSavePage.DailyMission;
                        }
                    }
                    // The vacation type's settings decide whether the balance check runs at all.
                    DataSet ds = MorType.GetTimmingByType(type);
                // The check is skipped when the type is not found or when the caller allows saving
                // a negative balance.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && !allowRegisterEvanNagative)
                {
                    // Only types whose ISORDINARY is not "0" are charged against the allowance.
                    if ((ds.Tables[0].Rows[0]["ISORDINARY"] == null ? string.Empty : ds.Tables[0].Rows[0]["ISORDINARY"].ToString()) != "0")
                    {
                        // The balance test used here is DailyVacation.CheckRemainTotalVacation,
                        // which also takes the calculation type, not the overload in this class.
                        int flagRem = DailyVacation.CheckRemainTotalVacation(perno, negativeType, beginDate, endDate, beginTime, endTime, year, pageType, pageMode, calculationType);

                        // Negative results are reported only when messages are wanted: -1 means
                        // period, -2 means month, and -3 means missing rule data. Any other
                        // negative value, or DoNotShowAnything, ends in Ok.
                        if (flagRem < 0 && negativeType != Enums.Enums.ShowMessageForNegVac.DoNotShowAnything)
                        {

                            if (flagRem == -1)
                            {
                                pPageNo = "";
                                return Enums.Enums.ErrorSavePage.NegativeForPeriod;
                            }
                            if (flagRem == -2)
                            {
                                pPageNo = "";
                                return Enums.Enums.ErrorSavePage.NegativeForMonth;
                            }
                            if (flagRem == -3)
                            {
                                pPageNo = "";
                                return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
                            }

                        }


                    }
                }
                // Reached only when no check above found a problem.
                pPageNo = string.Empty;
                return Enums.Enums.ErrorSavePage.Ok;
        }
        #region Get

        /// <summary>
        /// Retrieve vacation records by specifying All parameters
        /// </summary>
        /// <param name="perno">perno</param>
        /// <param name="bDate">bDate</param>
        /// <param name="eDate">eDate</param>
        /// <param name="year">calcuate year</param>
        /// <returns>DataSet with all records</returns>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            // Normalizes the person number and converts both dates with ReturnMdValidDate before
            // the query. The six- and seven-argument overloads do not convert dates.
            perno = Common.Utility.CreateValidPerson(perno, false);
            bDate = Common.Utility.ReturnMdValidDate(bDate);
            eDate = Common.Utility.ReturnMdValidDate(eDate);

            return DAL.TimmingVacation.Get(perno, bDate, eDate, year);
        }
        /// <summary>
        /// Applies the same normalization as the four-argument Get, then queries
        /// DAL.TimmingVacation.GetOrdinary.
        /// </summary>
        public static DataSet GetOrdinary(string perno, string bDate, string eDate, string year)
        {
            perno = Common.Utility.CreateValidPerson(perno, false);
            bDate = Common.Utility.ReturnMdValidDate(bDate);
            eDate = Common.Utility.ReturnMdValidDate(eDate);

            return DAL.TimmingVacation.GetOrdinary(perno, bDate, eDate, year);
        }
        #endregion
        /// <summary>
        /// Return the total amount of a month
        /// </summary>
        /// <param name="Month">month</param>
        /// <param name="perno">perno</param>
        /// <returns>the total amount</returns>
        public static string TotalHourly(int Month, string perno, string year)
        {
            // Returns the data layer's string as is; the person number is not normalized here.
            return DAL.TimmingVacation.TotalHourly(Month, perno, year);
        }
        /// <summary>
        /// Return the total amount from month and day to month and day
        /// </summary>
        public static string TotalHourlyFromDayCalc(string perno, string year, string fromMonth, string fromDay, string toMonth, string toDay)
        {
            // Passes the month and day bounds to the data layer unchanged.
            return DAL.TimmingVacation.TotalHourlyFromDayCalc(perno, year, fromMonth, fromDay, toMonth, toDay);
        }
        /// <summary>
        /// Looks up records by date and time. The person number is normalized, but dates and times
        /// are passed as given.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string bTime, string eDate, string eTime, string year)
        {
            perno = Common.Utility.CreateValidPerson(perno, false);
            return DAL.TimmingVacation.Get(perno, bDate, bTime, eDate, eTime, year);
        }

        /// <summary>
        /// Passes every value unchanged. CheckDuplicateVacationTime calls it after normalizing the
        /// person number itself and replacing an empty page number with -1.
        /// </summary>
        public static DataSet Get(string perno, string pageno, string bDate, string bTime, string eDate, string eTime, string year)
        {

            return DAL.TimmingVacation.Get(perno, pageno, bDate, bTime, eDate, eTime, year);

        }
        /// <summary>
        /// Builds a RemainVacation summary for a person at a date. It holds allowance plus
        /// carry-over for the matching period and month, the same figures extended to the rest of
        /// the year, and the amounts already used. Returns null if any step throws.
        /// </summary>
        public static RemainVacation GetRemainTotalVacation(string perno, string date, string year)
        {
            try
            {
                string periodBegin = string.Empty;
                string periodEnd = string.Empty;

                // period stays 1 when no system period contains the date; periodBegin and
                // periodEnd then stay empty.
                int period = 1;
                int mahAbsOk = 0;
                int calCode = 0;
                int mParam = 0;
                int totalPeriodVacation = 0;
                int totalMonthVacation = 0;
                int additionalAmountMor = 0;
                int additionalAmountMah = 0;

                // imonth is parsed from the first four characters of date. It indexes MorLMah,
                // MahWork and the month name array, so a value outside 1 to 12 makes the name
                // lookup throw and the method return null.
                int imonth = Convert.ToInt32(date.Substring(0, 4));
                int amountPeriodStatus = 0;
                int amountMonthStatus = 0;
                int mandemorfromSysP = 0;



                perno = Common.Utility.CreateValidPerson(perno, false);

                // Twelve display names each, picked by period - 1 and imonth - 1 when the result
                // is filled.
                string[] period1 = { "دوره اول", "دوره دوم", "دوره سوم", "دوره چهارم", "دوره پنجم", "دوره ششم", "دوره هفتم", "دوره هشتم", "دوره نهم", "دوره دهم", "دوره يازدهم", "دوره دوازدهم" };
                string[] month1 = { "فروردين", "ارديبهشت", "خرداد", "تير", "مرداد", "شهريور", "مهر", "آبان", "آذر", "دي", "بهمن", "اسفند" };

                // Only the first system row is read. Without one, every total stays 0 and only the
                // names are filled.
                DataSet dsSys = Sys.Get();
                if (dsSys != null && dsSys.Tables.Count > 0 && dsSys.Tables[0].Rows.Count > 0)
                {
                    // sparam is compared with both the period number and imonth. On a match,
                    // INITIALVALUE is added to AMOUNT and the carry-over may be skipped.
                    int sparam = Convert.ToInt32(dsSys.Tables[0].Rows[0]["StartMorLeft"] == DBNull.Value ? 0 : Convert.ToInt32(dsSys.Tables[0].Rows[0]["StartMorLeft"]));

                    // Scans the pairs Period1B/Period1E through Period12B/Period12E and keeps the
                    // first whose inclusive range holds date, comparing strings with
                    // LessThanOREqual.
                    for (int i = 1; i <= 12; i++)
                    {
                        string periodBField = string.Format("Period{0}B", i);
                        string periodEField = string.Format("Period{0}E", i);
                        // A missing bound reads as an empty string.
                        string periodB = dsSys.Tables[0].Rows[0][periodBField] == DBNull.Value ? string.Empty : dsSys.Tables[0].Rows[0][periodBField].ToString();
                        string periodE = dsSys.Tables[0].Rows[0][periodEField] == DBNull.Value ? string.Empty : dsSys.Tables[0].Rows[0][periodEField].ToString();
                        if (Common.Utility.LessThanOREqual(periodB, date) && Common.Utility.LessThanOREqual(date, periodE))
                        {

                            periodBegin = periodB;
                            periodEnd = periodE;
                            period = i;
                            break;
                        }
                    }
                    // Rule values come from the first row: MAH_ABS_OK, CalCode, the M_PARAM column
                    // for the found period (M_PARAM3 for period 3) and MandeMorFromSysP. DBNull
                    // reads as 0.
                    DataSet dsrule = PrjRule.GetByWorkGroup(true, perno, date, year);
                    if (dsrule != null && dsrule.Tables.Count > 0 && dsrule.Tables[0].Rows.Count > 0)
                    {
                        mahAbsOk = dsrule.Tables[0].Rows[0]["MAH_ABS_OK"] == DBNull.Value ? 0 : Convert.ToInt32(dsrule.Tables[0].Rows[0]["MAH_ABS_OK"]);
                        calCode = dsrule.Tables[0].Rows[0]["CalCode"] == DBNull.Value ? 0 : Convert.ToInt32(dsrule.Tables[0].Rows[0]["CalCode"]);
                        string mparamField = string.Format("M_PARAM{0}", period);
                        mParam = dsrule.Tables[0].Rows[0][mparamField] == DBNull.Value ? 0 : Convert.ToInt32(dsrule.Tables[0].Rows[0][mparamField]);
                        mandemorfromSysP = dsrule.Tables[0].Rows[0]["MandeMorFromSysP"] == DBNull.Value ? 0 : Convert.ToInt32(dsrule.Tables[0].Rows[0]["MandeMorFromSysP"]);
                    }
                    DataSet dsmorLPrd = MorLPrd.Get(perno, year);
                    if (dsmorLPrd != null && dsmorLPrd.Tables.Count > 0 && dsmorLPrd.Tables[0].Rows.Count > 0)
                    {
                        // The period allowance includes INITIALVALUE only when sparam equals the
                        // period number.
                        if (sparam == period)
                        {
                            totalPeriodVacation = (dsmorLPrd.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLPrd.Tables[0].Rows[0]["AMOUNT"])) + (dsmorLPrd.Tables[0].Rows[0]["INITIALVALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLPrd.Tables[0].Rows[0]["INITIALVALUE"]));
                        }
                        else
                        {
                            totalPeriodVacation = dsmorLPrd.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLPrd.Tables[0].Rows[0]["AMOUNT"]);
                        }
                    }
                    // The previous period's MORKHASILEFT is carried forward unless
                    // MandeMorFromSysP is set and this is the sparam period. For period 1, PrdWork
                    // is asked for period 0.
                    if (mandemorfromSysP == 0 || sparam != period)
                    {
                        DataSet dsprdWork = PrdWork.Get(perno, year, period - 1);
                        if (dsprdWork != null && dsprdWork.Tables.Count > 0 && dsprdWork.Tables[0].Rows.Count > 0)
                        {
                            additionalAmountMor = dsprdWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsprdWork.Tables[0].Rows[0]["MORKHASILEFT"]);
                        }
                    }

                    DataSet dsmorLMah = MorLMah.Get(perno, year);
                    if (dsmorLMah != null && dsmorLMah.Tables.Count > 0 && dsmorLMah.Tables[0].Rows.Count > 0)
                    {
                        // The month figure follows the same rule, with imonth in place of period.
                        if (sparam == imonth)
                        {
                            totalMonthVacation = (dsmorLMah.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLMah.Tables[0].Rows[0]["AMOUNT"])) + (dsmorLMah.Tables[0].Rows[0]["INITIALVALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLMah.Tables[0].Rows[0]["INITIALVALUE"]));
                        }
                        else
                        {
                            totalMonthVacation = dsmorLMah.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsmorLMah.Tables[0].Rows[0]["AMOUNT"]);
                        }
                    }
                    if (mandemorfromSysP == 0 || sparam != imonth)
                    {
                        DataSet dsmahWork = MahWork.Get(perno, year, imonth - 1);
                        // Unlike the period branch, the month carry-over also needs imonth to be
                        // greater than sparam.
                        if (dsmahWork != null && dsmahWork.Tables.Count > 0 && dsmahWork.Tables[0].Rows.Count > 0 && imonth > sparam)
                        {
                            additionalAmountMah = dsmahWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsmahWork.Tables[0].Rows[0]["MORKHASILEFT"]);
                        }
                    }

                    // The window for used time covers both the current month and the current
                    // period. The first three characters of date plus 01 and plus 31 give the
                    // month bounds, which are widened to periodBegin or periodEnd when those lie
                    // outside.
                    string periodbeginDate = string.Format("{0}01", date.Substring(0, 3));
                    if (Common.Utility.LessThan(periodBegin, periodbeginDate))
                    {
                        periodbeginDate = periodBegin;
                    }
                    string periodendDate = string.Format("{0}31", date.Substring(0, 3));
                    if (Common.Utility.LessThan(periodendDate, periodEnd))
                    {
                        periodendDate = periodEnd;
                    }
                    // Each daily vacation in the window is clipped to the window and then priced
                    // day by day through calendar items.
                    DataSet dsdailyV = DailyVacation.GetByType(perno, periodbeginDate, periodendDate, year);
                    int resultVac = 0;
                    if (dsdailyV != null && dsdailyV.Tables.Count > 0)
                    {
                        for (int idx = 0; idx < dsdailyV.Tables[0].Rows.Count; idx++)
                        {
                            // BeginDate is raised to the window start and EndDate lowered to the
                            // window end, so days outside the window are never priced.
                            string vacbdate = dsdailyV.Tables[0].Rows[idx]["BEGINDATE"].ToString();
                            if (Common.Utility.LessThan(vacbdate, periodbeginDate))
                            {
                                vacbdate = periodbeginDate;
                            }
                            string vacedate = dsdailyV.Tables[0].Rows[idx]["EndDate"].ToString();
                            if (Common.Utility.LessThan(periodendDate, vacedate))
                            {
                                vacedate = periodendDate;
                            }

                            // For the clipped range, a holiday day (HOLIDAY 1) counts mParam and a
                            // work day (HOLIDAY 0) counts the length of its daily window through
                            // AmountDateTime; any other value counts 0.
                            DataSet dscalItem = CalItem.Get(calCode.ToString(), vacbdate, vacedate, year);
                            if (dscalItem != null && dscalItem.Tables.Count > 0 && dscalItem.Tables[0].Rows.Count > 0)
                            {
                                for (int i2 = 0; i2 < dscalItem.Tables[0].Rows.Count; i2++)
                                {
                                    {
                                        resultVac = 0;
                                        if ((dscalItem.Tables[0].Rows[i2]["HOLIDAY"] == DBNull.Value ? 0 : Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"])) == 1)
                                        {
                                            resultVac = mParam;
                                        }
                                        if ((dscalItem.Tables[0].Rows[i2]["HOLIDAY"] == DBNull.Value ? 0 : Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"])) == 0)
                                        {
                                            resultVac = Common.Utility.AmountDateTime((dscalItem.Tables[0].Rows[i2]["DBeginDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginDate"]).ToString(), (dscalItem.Tables[0].Rows[i2]["DBeginTime"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginTime"]).ToString(), (dscalItem.Tables[0].Rows[i2]["DEndDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DEndDate"]).ToString(), (dscalItem.Tables[0].Rows[i2]["DEndTime"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DEndTime"]).ToString());

                                        }
                                        // Each day's amount goes into the period total if its
                                        // DBeginDate lies in the period, and separately into the
                                        // month total if it lies in the current month, so a day in
                                        // both counts in both.
                                        if (Common.Utility.LessThanOREqual(periodBegin, dscalItem.Tables[0].Rows[i2]["DBeginDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                        {
                                            if (Common.Utility.LessThanOREqual((dscalItem.Tables[0].Rows[i2]["DBeginDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginDate"]).ToString(), periodEnd))
                                            {
                                                amountPeriodStatus = amountPeriodStatus + resultVac;
                                            }
                                        }
                                        if (Common.Utility.LessThanOREqual(string.Format("{0}01", date.Substring(0, 3)), dscalItem.Tables[0].Rows[i2]["DBeginDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                        {
                                            if (Common.Utility.LessThanOREqual((dscalItem.Tables[0].Rows[i2]["DBeginDate"] == DBNull.Value ? string.Empty : dscalItem.Tables[0].Rows[i2]["DBeginDate"]).ToString(), string.Format("{0}31", date.Substring(0, 3))))
                                                amountMonthStatus = amountMonthStatus + resultVac;

                                        }

                                    }
                                }

                            }
                        }
                    }
                    // Timed vacations in the window are read from the data layer and charged by
                    // their own begin and end date and time, with times normalized by
                    // GetValidTime.
                    DataSet dstimingV = DAL.TimmingVacation.GetByType(perno, periodbeginDate, periodendDate, year);
                    if (dstimingV != null && dstimingV.Tables.Count > 0)
                    {
                        for (int i3 = 0; i3 < dstimingV.Tables[0].Rows.Count; i3++)
                        {
                            resultVac = Common.Utility.AmountDateTime(dstimingV.Tables[0].Rows[i3]["BeginDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), Common.Utility.GetValidTime(dstimingV.Tables[0].Rows[i3]["BeginTime"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginTime"].ToString()), dstimingV.Tables[0].Rows[i3]["EndDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["EndDate"].ToString(), Common.Utility.GetValidTime(dstimingV.Tables[0].Rows[i3]["EndTime"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["EndTime"].ToString()));
                            // Membership in the period and the month depends only on BeginDate, so
                            // a record is charged in full where it starts.
                            if (Common.Utility.LessThanOREqual(periodBegin, dstimingV.Tables[0].Rows[i3]["BeginDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString()))
                            {
                                if (Common.Utility.LessThanOREqual(dstimingV.Tables[0].Rows[i3]["BeginDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), periodEnd))
                                {
                                    amountPeriodStatus = amountPeriodStatus + resultVac;
                                }
                            }
                            if (Common.Utility.LessThanOREqual(string.Format("{0}01", date.Substring(0, 3)), dstimingV.Tables[0].Rows[i3]["BeginDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString()))
                            {
                                if (Common.Utility.LessThanOREqual(dstimingV.Tables[0].Rows[i3]["BeginDate"] == DBNull.Value ? string.Empty : dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), string.Format("{0}31", date.Substring(0, 3))))
                                    amountMonthStatus = amountMonthStatus + resultVac;

                            }
                        }


                    }
                }
                // Period and Month are allowance plus carry-over. YearPeriod and YearMonth also
                // add MAH_ABS_OK for the current slot and every later slot of twelve; for example,
                // period 4 with MAH_ABS_OK 10 adds 10 * (12 - 4 + 1) = 90.
                RemainVacation remainVacation = new RemainVacation();
                remainVacation.Period = additionalAmountMor + totalPeriodVacation;
                remainVacation.Month = additionalAmountMah + totalMonthVacation;
                remainVacation.YearPeriod = additionalAmountMor + totalPeriodVacation + (mahAbsOk * (12 - period + 1));
                remainVacation.YearMonth = additionalAmountMah + totalMonthVacation + (mahAbsOk * (12 - imonth + 1));
                // These fields hold the used amounts summed above, not balances.
                remainVacation.CurrentPeriod = amountPeriodStatus;
                remainVacation.CurrentMonth = amountMonthStatus;
                remainVacation.MonthName = month1[imonth - 1];
                remainVacation.PeriodName = period1[period - 1];
                return remainVacation;
            }
            catch
            {
                // Any exception, including a month index outside 1 to 12, yields null.
                return null;
            }
        }
        /// <summary>
        /// Checks whether a pending change would overdraw the allowance. Returns 0 when it would
        /// not or when messageType is DoNotShowAnything, -3 when no rule row exists, -1 when the
        /// period balance goes negative and -2 when the month balance does. There is no try block,
        /// so data errors reach the caller.
        /// </summary>
        public static int CheckRemainTotalVacation(string perno, Enums.Enums.ShowMessageForNegVac messageType, string beginDate, string endDate, string beginTime, string endTime, string year, Enums.Enums.PageType pageType, Enums.Enums.PageMode pageMode)
        {
            string periodBegin = string.Empty;
            string periodEnd = string.Empty;
            int period = 1;
            int mahAbsOk = 0;
            int calCode = 0;
            int mParam = 0;
            int totalPeriodVacation = 0;
            int additionalAmountMor = 0;
            int additionalAmountMah = 0;
            // imonth comes from the first four characters of beginDate, as in
            // GetRemainTotalVacation.
            int imonth = Convert.ToInt32(beginDate.Substring(0, 4));
            int amountPeriodStatus = 0;
            int amountMonthStatus = 0;
            int mandemorfromSysP = 0;



            // With DoNotShowAnything no data is read and the result is 0.
            if (messageType != Enums.Enums.ShowMessageForNegVac.DoNotShowAnything)
            {
                DataSet dsSys = Sys.Get();
                if (dsSys != null && dsSys.Tables.Count > 0 && dsSys.Tables[0].Rows.Count > 0)
                {
                    // Here a null or empty value counts as 0 and is parsed from its string form.
                    int sparam = Convert.ToInt32(dsSys.Tables[0].Rows[0]["StartMorLeft"] == null || dsSys.Tables[0].Rows[0]["StartMorLeft"].ToString() == string.Empty ? "0" : dsSys.Tables[0].Rows[0]["StartMorLeft"].ToString());

                    for (int i = 1; i <= 12; i++)
                    {
                        string periodBField = string.Format("Period{0}B", i);
                        string periodEField = string.Format("Period{0}E", i);
                        string periodB = dsSys.Tables[0].Rows[0][periodBField].ToString();
                        string periodE = dsSys.Tables[0].Rows[0][periodEField].ToString();
                        if (Common.Utility.LessThanOREqual(periodB, beginDate) && Common.Utility.LessThanOREqual(beginDate, periodE))
                        {

                            periodBegin = periodB;
                            periodEnd = periodE;
                            period = i;
                            break;
                        }
                    }
                    // Unlike GetRemainTotalVacation, a missing rule row ends the check with -3.
                    DataSet dsrule = DAL.PrjRule.GetByWorkGroup(true, perno, beginDate, year);

                    mahAbsOk = 0;
                    calCode = 0;
                    if (dsrule != null && dsrule.Tables.Count > 0 && dsrule.Tables[0].Rows.Count > 0)
                    {
                        mahAbsOk = Convert.ToInt32(dsrule.Tables[0].Rows[0]["MAH_ABS_OK"] == null || dsrule.Tables[0].Rows[0]["MAH_ABS_OK"].ToString() == string.Empty ? "0" : dsrule.Tables[0].Rows[0]["MAH_ABS_OK"].ToString());
                        calCode = Convert.ToInt32(dsrule.Tables[0].Rows[0]["CalCode"] == null || dsrule.Tables[0].Rows[0]["CalCode"].ToString() == string.Empty ? "0" : dsrule.Tables[0].Rows[0]["CalCode"].ToString());
                        string mparamField = string.Format("M_PARAM{0}", period);
                        mParam = Convert.ToInt32(dsrule.Tables[0].Rows[0][mparamField] == null || dsrule.Tables[0].Rows[0][mparamField].ToString() == string.Empty ? "0" : dsrule.Tables[0].Rows[0][mparamField].ToString());

                        mandemorfromSysP = Convert.ToInt32(dsrule.Tables[0].Rows[0]["MandeMorFromSysP"] == null || dsrule.Tables[0].Rows[0]["MandeMorFromSysP"].ToString() == string.Empty ? "0" : dsrule.Tables[0].Rows[0]["MandeMorFromSysP"].ToString());
                    }
                    else
                    {
                        return -3;
                    }
                    // Period allowance and carry-over are loaded for ShowForPeriod, ShowForMonth
                    // and Both.
                    if (messageType == Enums.Enums.ShowMessageForNegVac.ShowForPeriod || messageType == Enums.Enums.ShowMessageForNegVac.ShowForMonth || messageType == Enums.Enums.ShowMessageForNegVac.Both)
                    {
                        DataSet dsmorLPrd = MorLPrd.Get(perno, year);
                        if (dsmorLPrd != null && dsmorLPrd.Tables.Count > 0 && dsmorLPrd.Tables[0].Rows.Count > 0)
                        {
                            string amount = dsmorLPrd.Tables[0].Rows[0]["AMOUNT"] == null || dsmorLPrd.Tables[0].Rows[0]["AMOUNT"].ToString() == string.Empty ? "0" : dsmorLPrd.Tables[0].Rows[0]["AMOUNT"].ToString();
                            string initialvalue = dsmorLPrd.Tables[0].Rows[0]["INITIALVALUE"] == null || dsmorLPrd.Tables[0].Rows[0]["INITIALVALUE"].ToString() == string.Empty ? "0" : dsmorLPrd.Tables[0].Rows[0]["INITIALVALUE"].ToString();
                            if (sparam == period)
                            {
                                totalPeriodVacation = Convert.ToInt32(amount) + Convert.ToInt32(initialvalue);
                            }
                            else
                            {
                                totalPeriodVacation = Convert.ToInt32(amount);
                            }
                        }

                        if (mandemorfromSysP == 0 || sparam != period)
                        {
                            DataSet dsprdWork = PrdWork.Get(perno, year, period - 1);
                            if (dsprdWork != null && dsprdWork.Tables.Count > 0 && dsprdWork.Tables[0].Rows.Count > 0)
                            {
                                additionalAmountMor = Convert.ToInt32(dsprdWork.Tables[0].Rows[0]["MORKHASILEFT"] == null || dsprdWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString() == string.Empty ? "0" : dsprdWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString());
                            }
                        }
                    }
                    // Month figures are loaded only for ShowForMonth and Both. When a MorLMah row
                    // exists, mParam, which held the rule's M_PARAM value, is overwritten with its
                    // AMOUNT, plus INITIALVALUE when imonth equals sparam.
                    if (messageType == Enums.Enums.ShowMessageForNegVac.ShowForMonth || messageType == Enums.Enums.ShowMessageForNegVac.Both)
                    {

                        DataSet dsmorLMah = MorLMah.Get(perno, year);
                        if (dsmorLMah != null && dsmorLMah.Tables.Count > 0 && dsmorLMah.Tables[0].Rows.Count > 0)
                        {
                            string amount = dsmorLMah.Tables[0].Rows[0]["AMOUNT"] == null || dsmorLMah.Tables[0].Rows[0]["AMOUNT"].ToString() == string.Empty ? "0" : dsmorLMah.Tables[0].Rows[0]["AMOUNT"].ToString();
                            string initialvalue = dsmorLMah.Tables[0].Rows[0]["INITIALVALUE"] == null || dsmorLMah.Tables[0].Rows[0]["INITIALVALUE"].ToString() == string.Empty ? "0" : dsmorLMah.Tables[0].Rows[0]["INITIALVALUE"].ToString();
                            if (imonth == sparam)
                            {
                                mParam = Convert.ToInt32(amount) + Convert.ToInt32(initialvalue);
                            }
                            else
                            {
                                mParam = Convert.ToInt32(amount);
                            }
                        }

                        // The month carry-over comes from the previous month's MahWork row,
                        // without the imonth > sparam test used in GetRemainTotalVacation.
                        if (mandemorfromSysP == 0 || imonth != sparam)
                        {
                            DataSet dsmahWork = MahWork.Get(perno, year, imonth - 1);
                            if (dsmahWork != null && dsmahWork.Tables.Count > 0 && dsmahWork.Tables[0].Rows.Count > 0)
                            {
                                additionalAmountMah = Convert.ToInt32(dsmahWork.Tables[0].Rows[0]["MORKHASILEFT"] == null || dsmahWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString() == string.Empty ? "0" : dsmahWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString());
                            }
                        }
                    }

                    // Uses the same month-plus-period window as GetRemainTotalVacation.
                    string periodbeginDate = string.Format("{0}01", beginDate.Substring(0, 3));
                    if (Common.Utility.LessThan(periodBegin, periodbeginDate))
                    {
                        periodbeginDate = periodBegin;
                    }
                    string periodendDate = string.Format("{0}31", beginDate.Substring(0, 3));
                    if (Common.Utility.LessThan(periodendDate, periodEnd))
                    {
                        periodendDate = periodEnd;
                    }
                    // Existing records in the window are read through this class's GetByType and
                    // priced through calendar items. Here a holiday day counts 0 and a work day
                    // counts its daily window.
                    DataSet dsdailyV = GetByType(perno, periodbeginDate, periodendDate, year);
                    int resultVac;
                    if (dsdailyV != null && dsdailyV.Tables.Count > 0)
                    {
                        for (int idx = 0; idx < dsdailyV.Tables[0].Rows.Count; idx++)
                        {
                            string vacbdate = dsdailyV.Tables[0].Rows[idx]["BEGINDATE"].ToString();
                            if (Common.Utility.LessThan(vacbdate, periodbeginDate))
                            {
                                vacbdate = periodbeginDate;
                            }
                            string vacedate = dsdailyV.Tables[0].Rows[idx]["EndDate"].ToString();
                            if (Common.Utility.LessThan(periodendDate, vacedate))
                            {
                                vacedate = periodendDate;
                            }

                            // CalCode from the rule selects the calendar, and the clipped dates
                            // bound the items.
                            DataSet dscalItem = CalItem.Get(calCode.ToString(), vacbdate, vacedate, year);
                            if (dscalItem != null && dscalItem.Tables.Count > 0 && dscalItem.Tables[0].Rows.Count > 0)
                            {
                                for (int i2 = 0; i2 < dscalItem.Tables[0].Rows.Count; i2++)
                                {
                                    resultVac = 0;
                                    // Convert.ToInt32 on a DBNull HOLIDAY throws
                                    // InvalidCastException, and nothing in this method catches it.
                                    if (Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"]) == 1)
                                    {
                                        resultVac = 0;
                                    }
                                    else if (Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"]) == 0)
                                    {
                                        resultVac = Common.Utility.AmountDateTime(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), dscalItem.Tables[0].Rows[i2]["DBeginTime"].ToString(), dscalItem.Tables[0].Rows[i2]["DEndDate"].ToString(), dscalItem.Tables[0].Rows[i2]["DEndTime"].ToString());

                                    }
                                    if (Common.Utility.LessThanOREqual(periodBegin, dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                    {
                                        if (Common.Utility.LessThanOREqual(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), periodEnd))
                                        {
                                            amountPeriodStatus = amountPeriodStatus + resultVac;
                                        }
                                    }
                                    if (Common.Utility.LessThanOREqual(string.Format("{0}01", beginDate.Substring(0, 3)), dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                    {
                                        if (Common.Utility.LessThanOREqual(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), string.Format("{0}31", beginDate.Substring(0, 3))))
                                            amountMonthStatus = amountMonthStatus + resultVac;

                                    }
                                }

                            }
                        }
                    }
                    // When a daily vacation is being added or edited, its own days are priced the
                    // same way and added to the used totals, starting no earlier than the window
                    // start.
                    if (pageMode != Enums.Enums.PageMode.Delete && pageType == Enums.Enums.PageType.DailyVacation)
                    {
                        string pbeginDate = beginDate;
                        if (Common.Utility.LessThan(pbeginDate, periodbeginDate))
                        {
                            pbeginDate = periodbeginDate;
                        }
                        // pendDate starts as the request's end date.
                        string pendDate = endDate;
                        if (Common.Utility.LessThan(endDate, pendDate))
                        {
                            pendDate = periodbeginDate;
                        }
                        DataSet dscalItem = CalItem.Get(calCode.ToString(), pbeginDate, pendDate, year);
                        if (dscalItem != null && dscalItem.Tables.Count > 0 && dscalItem.Tables[0].Rows.Count > 0)
                        {
                            for (int i2 = 0; i2 < dscalItem.Tables[0].Rows.Count; i2++)
                            {
                                resultVac = 0;
                                if (Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"]) == 1)
                                {
                                    resultVac = 0;
                                }
                                else if (Convert.ToInt32(dscalItem.Tables[0].Rows[i2]["HOLIDAY"]) == 0)
                                {
                                    resultVac = Common.Utility.AmountDateTime(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), dscalItem.Tables[0].Rows[i2]["DBeginTime"].ToString(), dscalItem.Tables[0].Rows[i2]["DEndDate"].ToString(), dscalItem.Tables[0].Rows[i2]["DEndTime"].ToString());

                                }
                                if (Common.Utility.LessThanOREqual(periodBegin, dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                {
                                    if (Common.Utility.LessThanOREqual(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), periodEnd))
                                    {
                                        amountPeriodStatus = amountPeriodStatus + resultVac;
                                    }
                                }
                                // The month test here starts from pbeginDate's month prefix but
                                // ends at beginDate's prefix plus 31.
                                if (Common.Utility.LessThanOREqual(string.Format("{0}01", pbeginDate.Substring(0, 3)), dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString()))
                                {
                                    if (Common.Utility.LessThanOREqual(dscalItem.Tables[0].Rows[i2]["DBeginDate"].ToString(), string.Format("{0}31", beginDate.Substring(0, 3))))
                                        amountMonthStatus = amountMonthStatus + resultVac;

                                }
                            }

                        }


                    }
                    // Timed vacations already stored in the window are charged by their begin and
                    // end date and time and counted by BeginDate.
                    DataSet dstimingV = GetByType(perno, periodbeginDate, periodendDate, year);
                    if (dstimingV != null && dstimingV.Tables.Count > 0)
                    {
                        for (int i3 = 0; i3 < dstimingV.Tables[0].Rows.Count; i3++)
                        {
                            resultVac = 0;
                            resultVac = Common.Utility.AmountDateTime(dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), dstimingV.Tables[0].Rows[i3]["BeginTime"].ToString(), dstimingV.Tables[0].Rows[i3]["EndDate"].ToString(), dstimingV.Tables[0].Rows[i3]["EndTime"].ToString());
                            if (Common.Utility.LessThanOREqual(periodBegin, dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString()))
                            {
                                if (Common.Utility.LessThanOREqual(dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), periodEnd))
                                {
                                    amountPeriodStatus = amountPeriodStatus + resultVac;
                                }
                            }
                            if (Common.Utility.LessThanOREqual(string.Format("{0}01", beginDate.Substring(0, 3)), dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString()))
                            {
                                if (Common.Utility.LessThanOREqual(dstimingV.Tables[0].Rows[i3]["BeginDate"].ToString(), string.Format("{0}31", beginDate.Substring(0, 3))))
                                    amountMonthStatus = amountMonthStatus + resultVac;

                            }
                        }


                    }
                    // A new or edited timed vacation adds its own duration; in Delete mode it is
                    // left out. The month test compares beginDate with bounds built from its own
                    // first three characters.
                    if (pageType == Enums.Enums.PageType.TimmingVacation && pageMode != Enums.Enums.PageMode.Delete)
                    {
                        resultVac = 0;
                        resultVac = Common.Utility.AmountDateTime(beginDate, beginTime, endDate, endTime);
                        if (Common.Utility.LessThanOREqual(periodBegin, beginDate))
                        {
                            if (Common.Utility.LessThanOREqual(beginDate, periodEnd))
                            {
                                amountPeriodStatus = amountPeriodStatus + resultVac;
                            }
                        }
                        if (Common.Utility.LessThanOREqual(string.Format("{0}01", beginDate.Substring(0, 3)), beginDate))
                        {
                            if (Common.Utility.LessThanOREqual(beginDate, string.Format("{0}31", beginDate.Substring(0, 3))))
                                amountMonthStatus = amountMonthStatus + resultVac;

                        }

                    }
                }
                // The period balance is carry-over plus MAH_ABS_OK plus allowance minus used. For
                // example, 0 + 8 + 20 - 30 = -2, which returns -1.
                if ((messageType == Enums.Enums.ShowMessageForNegVac.ShowForPeriod || messageType == Enums.Enums.ShowMessageForNegVac.ShowForMonth || messageType == Enums.Enums.ShowMessageForNegVac.Both) && (additionalAmountMor + mahAbsOk + totalPeriodVacation - amountPeriodStatus) < 0)
                    return -1;
                // The month balance is carry-over plus mParam plus MAH_ABS_OK minus used, and
                // below zero returns -2. It is tested only for ShowForMonth and Both, and only
                // after the period test passes.
                if ((messageType == Enums.Enums.ShowMessageForNegVac.ShowForMonth || messageType == Enums.Enums.ShowMessageForNegVac.Both) && (additionalAmountMah + mParam + mahAbsOk - amountMonthStatus) < 0)
                    return -2;
            }
            // Reached when both balances are zero or above, including when no system row exists
            // and every total stays 0.
            return 0;

        }
        /// <summary>
        /// Passes straight to DAL.TimmingVacation.GetByType with no normalization.
        /// CheckRemainTotalVacation uses it for both its existing-record passes.
        /// </summary>
        public static DataSet GetByType(string perno, string bDate, string eDate, string year)
        {
            return DAL.TimmingVacation.GetByType(perno, bDate, eDate, year);
        }
        #endregion
    }
}
