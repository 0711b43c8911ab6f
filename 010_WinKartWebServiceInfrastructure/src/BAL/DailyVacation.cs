/*
 * Holds static business-layer methods for daily leave records. Most are thin pass-throughs to the
 * DAL, some first normalise person numbers and dates, and one Insert overload validates dates,
 * assigns a page number and runs a conflict check before it writes. That Insert splits each date
 * into a year and a remainder, then calls CheckDuplicateVacation, which maps the ErrorSavePage
 * result of CheckDuplicateDailyVacation to integer codes. The conflict check tests existing daily
 * leave, daily mission, timed leave, timed mission, service delay, remaining balance (through
 * CheckRemainTotalVacation) and a final daily-leave lookup, in that order, and the first hit
 * decides the result. GetRemainTotalVacation builds a balance summary from similar period and
 * month lookups. Every method is static and shares no state between calls.
 */
using System;
using System.Linq;
using System.Data;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Entities;
using static WinKartWebService.Infrastructure.Entities.Entities;
using static WinKartWebService.Infrastructure.Enums.Enums;
using WinKartWebService.Infrastructure.Common;

namespace WinKartWebService.Infrastructure.BAL
{
    /// <summary>
    /// لایه منطق کسب و کار مرخصی روزانه
    /// </summary>
    public class DailyVacation
    {
        /// <summary>
        /// لیست مرخصیهای روزانه
        /// </summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="pageno">شماره سند</param>
        /// <param name="bDate">تاریخ شروع</param>
        /// <param name="eDate">تاریخ پایان جستجو</param>
        public static DataSet Get(string perno, string pageno, string bDate, string eDate, string year)
        {
            // Forwards the arguments unchanged. Unlike GetDailyVac, neither perno nor the dates
            // are normalised here, so callers must already pass the forms the DAL expects.
            // CheckDuplicateDailyVacation calls this overload with "-1" standing in for an empty
            // page number.
            return DAL.DailyVacation.Get(perno, pageno, bDate, eDate, year);
        }

        /// <summary>
        /// لیست مرخصیهای روزانه 
        /// </summary>
        public static DataSet GetByType(string perno, string bDate, string eDate, string year)
        {
            // Forwards unchanged. GetRemainTotalVacation and CheckRemainTotalVacation call it with
            // a window built from the first of the month and the period bounds. From each returned
            // row they read the BEGINDATE and EndDate columns.
            return DAL.DailyVacation.GetByType(perno, bDate, eDate, year);
        }

        /// <summary>
        /// Normalises the person number and both dates before the query, so callers may pass looser
        /// forms than the plain pass-through overloads accept.
        /// </summary>
        public static DataSet GetDailyVac(string perno, string bDate, string eDate, string year)
        {
            // The second argument is false here, while GetVacationCountForOneDay passes
            // Utility.GetPerNoType() instead. Person numbers can therefore be shaped differently
            // on the two paths.
            perno = Utility.CreateValidPerson(perno, false);

            // Both dates go through the same normaliser, so bDate and eDate reach the DAL in one
            // shared format.
            bDate = Utility.ReturnMdValidDate(bDate);
            eDate = Utility.ReturnMdValidDate(eDate);

            // The year is passed as given; only perno and the dates were reshaped.
            return DAL.DailyVacation.GetDailyVac(perno, bDate, eDate, year);
        }

        /// <summary>
        /// Does the same normalisation as GetDailyVac but queries the DAL's ordinary-leave variant.
        /// </summary>
        public static DataSet GetDailyOrdinaryVac(string perno, string bDate, string eDate, string year)
        {
            perno = Utility.CreateValidPerson(perno, false);
            bDate = Utility.ReturnMdValidDate(bDate);
            eDate = Utility.ReturnMdValidDate(eDate);

            // The reshaped perno, bDate and eDate are handed to the DAL together with the raw
            // year.
            return DAL.DailyVacation.GetDailyOrdinaryVac(perno, bDate, eDate, year);
        }

        /// <summary>
        /// All six parts are forwarded as given, and the DAL's string result is returned unchanged.
        /// </summary>
        public static string TotalDailyFromDayCalc(string perno, string year, string fromMonth, string fromDay, string toMonth, string toDay)
        {
            return DAL.DailyVacation.TotalDailyFromDayCalc(perno, year, fromMonth, fromDay, toMonth, toDay);
        }

        /// <summary>
        /// This four-argument overload takes no page number. CheckDuplicateDailyVacation uses it in
        /// its last step, where any row found for the range ends the check with BetweenHoliday.
        /// </summary>
        public static DataSet Get(string perno, string bDate, string eDate, string year)
        {
            return DAL.DailyVacation.Get(perno, bDate, eDate, year);
        }

        /// <summary>
        /// CheckDuplicateDailyVacation treats any row returned here as an existing daily leave for
        /// the range. It stops with ErrorSavePage.DailyVacation and reports that row's PAGENO.
        /// </summary>
        public static DataSet GetAll(string perno, string bDate, string eDate, string year)
        {
            return DAL.DailyVacation.GetAll(perno, bDate, eDate, year);
        }

        /// <summary>
        /// Returns the DAL's count for a single date. The person number is reshaped only when it is
        /// non-null, so a null perno reaches the DAL as null, and the date is never normalised.
        /// </summary>
        public static int GetVacationCountForOneDay(string perno, string date)
        {
            // وضعیت استخدامی موسسه
            if (perno != null)
                perno = Utility.CreateValidPerson(perno, Utility.GetPerNoType());

            // بررسی تعداد مرخصیها در یک روز خاص
            return DAL.DailyVacation.GetVacationCountForOneDay(perno, date);
        }

        /// <summary>
        /// افزودن مرخصی روزانه
        /// </summary>
        public static bool Insert(Vacation vac, string year, string userId)
        {
            // Normalises PerNo in place on the passed object, so the caller's Vacation instance
            // carries the changed value after the call returns.
            vac.PerNo = Utility.CreateValidPerson(vac.PerNo, false);
            // Unlike the one-argument overload, this one does no date validation, conflict check
            // or page-number assignment. vac, year and userId go to the DAL as given, and its bool
            // is returned.
            return DAL.DailyVacation.Insert(vac, year, userId);
        }

        /// <summary>
        /// افزودن مرخصی روزانه
        /// </summary>
        public static int Insert(Vacation vac)
        {
            // This runs before the try block, so an exception from the normaliser propagates to
            // the caller instead of becoming code 17.
            vac.PerNo = Utility.CreateValidPerson(vac.PerNo, false);
            // Return codes: -1 success, 1 malformed or cross-year dates, 2 end before begin, 6 or
            // 8 to 15 from CheckDuplicateVacation, and 17 for a failed DAL insert or any exception
            // inside the block. The Split test rejects a date with fewer than two '/' separators,
            // for example "1402/03".
            try
            {
                /// بررسی صحت تاریخ شروع و پایان
                if (vac.BeginDate.Split('/').Length < 3 || vac.EndDate.Split('/').Length < 3) return 1;

                // تعیین شماره سال
                string beginDate = Utility.ReturnYmdValidDate(vac.BeginDate);
                // For a normalised value such as "1402/03/15", Substring(0, 4) yields the year
                // "1402", which the next test compares between begin and end.
                string endDate = Utility.ReturnYmdValidDate(vac.EndDate);
                // بررسی یک بودن سالها
                if (beginDate.Substring(0, 4) != endDate.Substring(0, 4))
                {
                    // A range spanning two years is rejected, because one year string drives every
                    // later lookup and the insert itself.
                    return 1; /// خطای تاریخ نا معتبر
                }

                // Tracing "1402/03/15": year becomes "1402", and Substring(5) drops the four year
                // digits and the separator, leaving "03/15". Later code reads Substring(0, 2) of
                // this remainder as the month number, so the normalised format must keep that
                // layout.
                string year = beginDate.Substring(0, 4);
                beginDate = beginDate.Substring(5);
                endDate = endDate.Substring(5);

                // بررسی تاریخ شروع و پایان
                if (Utility.LessThan(endDate, beginDate))
                {
                    // The comparison runs on the month/day remainders, which is enough because
                    // both years were just proven equal. For example, begin "03/15" and end
                    // "03/10" return 2.
                    return 2; /// خطای تاریخ شروع و پایان
                }
                // بازیابی شماره سند
                vac.PageNo = GetPageNumber(year);
                // The page number is assigned before the conflict check so the check receives it,
                // and it stays on vac even if the check or the insert later fails. The stored
                // calculation type is converted to the enum only when present; null leaves
                // CheckRemainTotalVacation on its branch that applies both the period and the
                // month tests.
                CalculationType? calculationType = null;
                if (vac.CalculationType.HasValue)
                    calculationType = (CalculationType)vac.CalculationType.Value;
                ///بررسی تکراری بودن سند
                int res = DailyVacation.CheckDuplicateVacation(
                    vac.PerNo, vac.PageNo, beginDate, endDate, vac.Type.ToString(),
                    ShowMessageForNegVac.Both, vac.AllowAddVacationAfterHoliday, PageMode.Insert, year, vac.AllowRegisterEvanNagative, calculationType);
                // Any code other than -1 is the conflict that was found, returned as-is so the
                // caller sees 6 or 8 to 15.
                if (res != -1) return res;

                // The month/day forms are written back only after every check passes, so the DAL
                // insert receives dates without the year, with the year passed separately. Earlier
                // returns leave vac.BeginDate and vac.EndDate in their original form.
                vac.BeginDate = beginDate;
                vac.EndDate = endDate;

                // A false result from the DAL maps to 17, the same code used for an exception.
                if (DAL.DailyVacation.Insert(vac, year)) return -1;
                else return 17;
            }
            catch
            {
                // Catches everything in the block, such as Split on a null date, Substring on a
                // too-short normalised date or a DAL exception, and returns 17 for each.
                return 17; //'خطای ناشناخته'
            }

        }

        /// <summary>
        /// The next page number is the DAL's value for the year plus one; for example, 57 becomes
        /// 58. Insert assigns it before writing.
        /// </summary>
        public static decimal GetPageNumber(string year)
        {
            return DAL.DailyVacation.GetNewPageNo(year) + 1;
        }

        /// <summary>
        /// Adapts CheckDuplicateDailyVacation to integer codes. A null pageNo turns into an empty
        /// string through ToString, and the callee then replaces that with "-1". The page type is
        /// always DailyVacation here, while pageMode and the other flags are passed through.
        /// </summary>
        protected static int CheckDuplicateVacation(
            string perno, decimal? pageNo, string beginDate, string endDate, string type,
            ShowMessageForNegVac messageType, bool allowAddVacationAfterHoliday, PageMode pageMode, string year,
            bool allowRegisterEvenNagative, CalculationType? calculationType = null)
        {
            try
            {
                string tmpPageNo;
                // pageMode and PageType.DailyVacation go on to CheckRemainTotalVacation, where
                // only a non-Insert mode adds the page's own calendar days to the counted usage.
                // Insert always passes PageMode.Insert.
                ErrorSavePage errSaveType = CheckDuplicateDailyVacation(
                    perno, pageNo.ToString(), beginDate, endDate, year, out tmpPageNo, type,
                    messageType, allowAddVacationAfterHoliday, PageType.DailyVacation, pageMode, allowRegisterEvenNagative, calculationType);

                // Mapping: InvalidRuleInfo gives 6, TimingVacation 9, Ok -1, DailyVacation 10,
                // ServiceDelay 11, DailyMission 8, NegativeForPeriod 12, NegativeForMonth 13,
                // BetweenHoliday 14, and TimingMission 15.
                if (errSaveType == ErrorSavePage.InvalidRuleInfo) return 6;
                else if (errSaveType == ErrorSavePage.TimingVacation) return 9;
                else if (errSaveType == ErrorSavePage.Ok) return -1;
                else if (errSaveType == ErrorSavePage.DailyVacation) return 10;
                else if (errSaveType == ErrorSavePage.ServiceDelay) return 11;
                else if (errSaveType == ErrorSavePage.DailyMission) return 8;
                else if (errSaveType == ErrorSavePage.NegativeForPeriod) return 12;   // منفی منظور نشود برای دوره
                else if (errSaveType == ErrorSavePage.NegativeForMonth) return 13;   // منفی منظور نشود برای ماه
                else if (errSaveType == ErrorSavePage.BetweenHoliday) return 14;
                else if (errSaveType == ErrorSavePage.TimingMission) return 15;
                return -1;
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Runs the conflict checks in a fixed order and returns the first hit: existing daily
        /// leave (GetAll, then Get with the page number), daily mission, timed leave, timed
        /// mission, service delay, negative balance, then a final daily-leave lookup. Every return
        /// path assigns pPageNo, either to the conflicting record's PAGENO or to an empty string.
        /// beginDate and endDate are month/day strings, and year is supplied separately.
        /// </summary>
        public static ErrorSavePage CheckDuplicateDailyVacation(
            string perno, string pageno, string beginDate, string endDate, string year, out string pPageNo, string type,
            ShowMessageForNegVac negativeType, bool allowAddVacationAfterHoliday, PageType pageType, PageMode pageMode, bool allowRegisterEvanNagative,
            CalculationType? calculationType = null)
        {
            // These three flags record how far the rule chain resolved: a project rule, then its
            // work group, then a calendar item. hasCalItem can only become true when hasWorkGroup
            // already is. Only the first row of each lookup is used.
            bool hasProjectRule = false, hasWorkGroup = false, hasCalItem = false;
            DataSet dsCalItem = new DataSet();
            // These hold the index of the first overlapping row in the timed leave, timed mission
            // and service delay loops respectively; -1 means no overlap was found.
            int indexOfSameDVRow = -1, indexOfSameVTRow = -1, indexOfSameDCRow = -1;
            // دسترسی به قواعد

            perno = Utility.CreateValidPerson(perno, false);

            // The rule and, below it, the calendar item are looked up for beginDate alone. The
            // overlap tests further down therefore compare every record against the begin day's
            // calendar entry, even for multi-day ranges.
            DataSet dsProjRule = PrjRule.Get(true, perno, beginDate, year);
            if (dsProjRule != null && dsProjRule.Tables.Count > 0 && dsProjRule.Tables[0].Rows.Count > 0)
            {
                hasProjectRule = true;
                // A DBNull WORKGROUP becomes an empty string, which is still passed to
                // WorkGroup.Get.
                DataSet dsWorkGroup = WorkGroup.Get(dsProjRule.Tables[0].Rows[0]["WORKGROUP"] == DBNull.Value ? string.Empty : dsProjRule.Tables[0].Rows[0]["WORKGROUP"].ToString());
                if (dsWorkGroup != null && dsWorkGroup.Tables.Count > 0 && dsWorkGroup.Tables[0].Rows.Count > 0)
                {
                    hasWorkGroup = true;

                    string calCode = dsWorkGroup.Tables[0].Rows[0]["CALCODE"] == DBNull.Value ? string.Empty : dsWorkGroup.Tables[0].Rows[0]["CALCODE"].ToString();

                    // This is the three-argument CalItem.Get with the date first.
                    // GetRemainTotalVacation and CheckRemainTotalVacation instead pass the code
                    // first together with a date range.
                    dsCalItem = CalItem.Get(beginDate, calCode, year);
                    if (dsCalItem != null && dsCalItem.Tables.Count > 0 && dsCalItem.Tables[0].Rows.Count > 0)
                    {
                        hasCalItem = true;
                    }
                }
            }

            // "-1" stands in for a missing page number before it is passed to the page-aware Get
            // below.
            if (string.IsNullOrEmpty(pageno))
                pageno = "-1";


            /// بررسی آیا مرخصی روزانه تکراری می باشد
            DataSet dsResult = DailyVacation.GetAll(perno, beginDate, endDate, year);
            // Any daily leave found for the range ends the check, and that leave's page number
            // goes back through pPageNo.
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
            {
                pPageNo = dsResult.Tables[0].Rows[0]["PAGENO"] == DBNull.Value ? string.Empty : dsResult.Tables[0].Rows[0]["PAGENO"].ToString();
                return ErrorSavePage.DailyVacation;
            }

            // The second lookup includes the page number, so its DAL query can match differently
            // from the GetAll call above.
            dsResult = DailyVacation.Get(perno, pageno, beginDate, endDate, year);
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
            {
                pPageNo = dsResult.Tables[0].Rows[0]["PAGENO"] == DBNull.Value ? string.Empty : dsResult.Tables[0].Rows[0]["PAGENO"].ToString();
                return ErrorSavePage.DailyVacation;
            }

            /// بررسی مغایرت با ماموریت روزانه
            DataSet dsDailyMission = DailyMission.Get(perno, beginDate, endDate, year);
            // A daily mission found for the range blocks the leave regardless of whether the rule
            // data resolved.
            if (dsDailyMission != null && dsDailyMission.Tables.Count > 0 && dsDailyMission.Tables[0].Rows.Count > 0)
            {
                pPageNo = dsDailyMission.Tables[0].Rows[0]["PAGENO"] == DBNull.Value ? string.Empty : dsDailyMission.Tables[0].Rows[0]["PAGENO"].ToString();
                return ErrorSavePage.DailyMission;
            }

            /// بررسی مغایرت با مرخصی ساعتی
            DataSet dsTimmingVacation = TimmingVacation.Get(perno, beginDate, endDate, year);
            // Only the table count is checked. An empty table means the loop does not run, the
            // index stays -1 and the next check follows.
            if (dsTimmingVacation != null && dsTimmingVacation.Tables.Count > 0)
            {
                for (int i = 0; i < dsTimmingVacation.Tables[0].Rows.Count; i++)
                {
                    // The rule check sits inside the loop, so missing rule data blocks the insert
                    // only when at least one timed leave exists. Because hasCalItem implies
                    // hasWorkGroup, the condition amounts to "no project rule or no work group".
                    // With negativeType None, the loop continues using empty calendar strings.
                    if (!hasProjectRule || (!hasWorkGroup && !hasCalItem))
                        if (negativeType != ShowMessageForNegVac.None)
                        {
                            pPageNo = string.Empty;
                            return ErrorSavePage.InvalidRuleInfo;
                        }

                    // These are reset for every row, but they always come from row 0 of dsCalItem,
                    // so each row is compared against the same day window.
                    string holiday = string.Empty;
                    string dBeginDate = string.Empty;
                    string dEndDate = string.Empty;
                    if (hasCalItem)
                    {
                        holiday = dsCalItem.Tables[0].Rows[0]["HOLIDAY"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        // Date and time are concatenated so a single Utility.LessThan call can
                        // order both parts at once. A missing time leaves just the date.
                        dBeginDate = (dsCalItem.Tables[0].Rows[0]["DBEGINDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DBEGINDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DBEGINTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DBEGINTIME"].ToString());
                        dEndDate = (dsCalItem.Tables[0].Rows[0]["DENDDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DENDDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DENDTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DENDTIME"].ToString());
                    }

                    string vacEndDate = (dsTimmingVacation.Tables[0].Rows[i]["ENDDATE"] == DBNull.Value ? string.Empty :
                        dsTimmingVacation.Tables[0].Rows[i]["ENDDATE"].ToString()) + (dsTimmingVacation.Tables[0].Rows[i]["ENDTIME"] == DBNull.Value ? string.Empty : dsTimmingVacation.Tables[0].Rows[i]["ENDTIME"].ToString());
                    string vacBeginDate = (dsTimmingVacation.Tables[0].Rows[i]["BEGINDATE"] == DBNull.Value ? string.Empty :
                        dsTimmingVacation.Tables[0].Rows[i]["BEGINDATE"].ToString()) + (dsTimmingVacation.Tables[0].Rows[i]["BEGINTIME"] == DBNull.Value ? string.Empty : dsTimmingVacation.Tables[0].Rows[i]["BEGINTIME"].ToString());

                    // The record conflicts when the calendar's HOLIDAY value is anything other
                    // than "0", including the empty value used when no calendar item exists. It
                    // also conflicts when the two intervals overlap: the record does not end
                    // before the day window begins, and the window does not end before the record
                    // begins. For example, a window of 0800 to 1600 and a leave of 1500 to 1700
                    // overlap.
                    if (holiday != "0" || (!Utility.LessThan(vacEndDate, dBeginDate) && !Utility.LessThan(dEndDate, vacBeginDate)))
                    {
                        // The first matching row wins, and the loop stops there.
                        indexOfSameDVRow = i;
                        break;
                    }

                }
                // The index keeps its starting -1 unless a row matched, so this branch runs only
                // after an overlap was found.
                if (indexOfSameDVRow > -1 && indexOfSameDVRow < dsTimmingVacation.Tables[0].Rows.Count)
                {
                    pPageNo = dsTimmingVacation.Tables[0].Rows[indexOfSameDVRow]["PAGENO"] == DBNull.Value ? string.Empty :
                               dsTimmingVacation.Tables[0].Rows[indexOfSameDVRow]["PAGENO"].ToString();
                    return ErrorSavePage.TimingVacation;
                }
            }

            /// بررسی مغایرت با ماموریت ساعتی
            DataSet dsTimmingMission = TimmingMission.Get(perno, beginDate, endDate, year);
            // The timed-mission check repeats the timed-leave logic with the same rule gate, the
            // same calendar window and the same overlap test.
            if (dsTimmingMission != null && dsTimmingMission.Tables.Count > 0)
            {
                for (int i = 0; i < dsTimmingMission.Tables[0].Rows.Count; i++)
                {
                    // Again the gate fires only when at least one timed mission exists; with
                    // negativeType None, the loop proceeds without rule data.
                    if (!hasProjectRule || (!hasWorkGroup && !hasCalItem))
                        if (negativeType != ShowMessageForNegVac.None)
                        {
                            pPageNo = string.Empty;
                            return ErrorSavePage.InvalidRuleInfo;
                        }

                    string holiday = string.Empty;
                    string dBeginDate = string.Empty;
                    string dEndDate = string.Empty;
                    if (hasCalItem)
                    {
                        holiday = dsCalItem.Tables[0].Rows[0]["HOLIDAY"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        dBeginDate = (dsCalItem.Tables[0].Rows[0]["DBEGINDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DBEGINDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DBEGINTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DBEGINTIME"].ToString());
                        dEndDate = (dsCalItem.Tables[0].Rows[0]["DENDDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DENDDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DENDTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DENDTIME"].ToString());
                    }

                    string misEndDate = (dsTimmingMission.Tables[0].Rows[i]["ENDDATE"] == DBNull.Value ? string.Empty :
                        dsTimmingMission.Tables[0].Rows[i]["ENDDATE"].ToString()) + (dsTimmingMission.Tables[0].Rows[i]["ENDTIME"] == DBNull.Value ? string.Empty : dsTimmingMission.Tables[0].Rows[i]["ENDTIME"].ToString());
                    string misBeginDate = (dsTimmingMission.Tables[0].Rows[i]["BEGINDATE"] == DBNull.Value ? string.Empty :
                        dsTimmingMission.Tables[0].Rows[i]["BEGINDATE"].ToString()) + (dsTimmingMission.Tables[0].Rows[i]["BEGINTIME"] == DBNull.Value ? string.Empty : dsTimmingMission.Tables[0].Rows[i]["BEGINTIME"].ToString());

                    // This is the same overlap rule as for timed leave: a HOLIDAY value other than
                    // "0", or intervals that are not disjoint.
                    if (holiday != "0" || (!Utility.LessThan(misEndDate, dBeginDate) && !Utility.LessThan(dEndDate, misBeginDate)))
                    {
                        indexOfSameVTRow = i;
                        break;
                    }

                }
                // Reports the first overlapping mission's page number and stops the check.
                if (indexOfSameVTRow > -1 && indexOfSameVTRow < dsTimmingMission.Tables[0].Rows.Count)
                {
                    pPageNo = dsTimmingMission.Tables[0].Rows[indexOfSameVTRow]["PAGENO"] == DBNull.Value ? string.Empty :
                               dsTimmingMission.Tables[0].Rows[indexOfSameVTRow]["PAGENO"].ToString();
                    return ErrorSavePage.TimingMission;
                }
            }

            /// بررسی مغایرت با خدمات تاخیری
            DataSet dsServiceDelay = ServiceDelay.Get(perno, beginDate, endDate, year);
            // The service-delay check is the third copy of the same loop, and it records its match
            // in indexOfSameDCRow.
            if (dsServiceDelay != null && dsServiceDelay.Tables.Count > 0)
            {
                for (int i = 0; i < dsServiceDelay.Tables[0].Rows.Count; i++)
                {
                    if (!hasProjectRule || (!hasWorkGroup && !hasCalItem))
                        if (negativeType != ShowMessageForNegVac.None)
                        {
                            pPageNo = string.Empty;
                            return ErrorSavePage.InvalidRuleInfo;
                        }

                    string holiday = string.Empty;
                    string dBeginDate = string.Empty;
                    string dEndDate = string.Empty;
                    if (hasCalItem)
                    {
                        holiday = dsCalItem.Tables[0].Rows[0]["HOLIDAY"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["HOLIDAY"].ToString();
                        dBeginDate = (dsCalItem.Tables[0].Rows[0]["DBEGINDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DBEGINDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DBEGINTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DBEGINTIME"].ToString());
                        dEndDate = (dsCalItem.Tables[0].Rows[0]["DENDDATE"] == DBNull.Value ? string.Empty :
                            dsCalItem.Tables[0].Rows[0]["DENDDATE"].ToString()) + (dsCalItem.Tables[0].Rows[0]["DENDTIME"] == DBNull.Value ? string.Empty : dsCalItem.Tables[0].Rows[0]["DENDTIME"].ToString());
                    }

                    string servEndDate = (dsServiceDelay.Tables[0].Rows[i]["ENDDATE"] == DBNull.Value ? string.Empty :
                        dsServiceDelay.Tables[0].Rows[i]["ENDDATE"].ToString()) + (dsServiceDelay.Tables[0].Rows[i]["ENDTIME"] == DBNull.Value ? string.Empty : dsServiceDelay.Tables[0].Rows[i]["ENDTIME"].ToString());
                    string servBeginDate = (dsServiceDelay.Tables[0].Rows[i]["BEGINDATE"] == DBNull.Value ? string.Empty :
                        dsServiceDelay.Tables[0].Rows[i]["BEGINDATE"].ToString()) + (dsServiceDelay.Tables[0].Rows[i]["BEGINTIME"] == DBNull.Value ? string.Empty : dsServiceDelay.Tables[0].Rows[i]["BEGINTIME"].ToString());

                    // Uses the identical overlap rule against the begin day's calendar window.
                    if (holiday != "0" || (!Utility.LessThan(servEndDate, dBeginDate) && !Utility.LessThan(dEndDate, servBeginDate)))
                    {
                        indexOfSameDCRow = i;
                        break;
                    }

                }
                // A service delay that overlaps the window blocks the leave and reports its page
                // number.
                if (indexOfSameDCRow > -1 && indexOfSameDCRow < dsServiceDelay.Tables[0].Rows.Count)
                {
                    pPageNo = dsServiceDelay.Tables[0].Rows[indexOfSameDCRow]["PAGENO"] == DBNull.Value ? string.Empty :
                               dsServiceDelay.Tables[0].Rows[indexOfSameDCRow]["PAGENO"].ToString();
                    return ErrorSavePage.ServiceDelay;
                }
            }

            /// بررسی منفی نشدن بر روی مرخصیهای نوع روزانه

            DataSet dsType = MorType.GetDailyByType(type);
            // The balance check runs only when the leave type exists, negatives are not allowed
            // and ISORDINARY is not "0". A DBNull ISORDINARY reads as an empty string and is
            // treated as ordinary.
            if (dsType != null && dsType.Tables.Count > 0 && dsType.Tables[0].Rows.Count > 0 && !allowRegisterEvanNagative)
                if ((dsType.Tables[0].Rows[0]["ISORDINARY"] == DBNull.Value ? string.Empty : dsType.Tables[0].Rows[0]["ISORDINARY"].ToString()) != "0")/// در صورت عادی بودن نوع مرخصی
                {
                    // Begin and end times are empty, because this path concerns whole-day leave.
                    // negativeType, pageType, pageMode and calculationType decide which balances
                    // CheckRemainTotalVacation tests.
                    int retVal = CheckRemainTotalVacation(perno, negativeType, beginDate, endDate, string.Empty,
                        string.Empty, year, pageType, pageMode, calculationType);
                    // A return of 0 means the balance is fine. With negativeType None,
                    // CheckRemainTotalVacation already returns 0 without querying, and this branch
                    // cannot run.
                    if (retVal < 0 && negativeType != ShowMessageForNegVac.None)
                    {
                        if (retVal == -1)
                        {
                            pPageNo = "";
                            return ErrorSavePage.NegativeForPeriod;  // منفی منظور نشود برای دوره
                        }
                        if (retVal == -2)
                        {
                            pPageNo = "";
                            return ErrorSavePage.NegativeForMonth;  // منفی منظور نشود برای ماه
                        }
                        if (retVal == -3)
                        {
                            pPageNo = "";
                            return ErrorSavePage.InvalidRuleInfo;  // نیاز به اطلاعات قاعده
                        }
                    }
                }

            // This second ordinary-type check is independent of allowRegisterEvanNagative, so it
            // also applies when negative balances are permitted.
            if (dsType != null && dsType.Tables.Count > 0 && dsType.Tables[0].Rows.Count > 0)
            {
                string ordinary = dsType.Tables[0].Rows[0]["ISORDINARY"] == DBNull.Value ? string.Empty : dsType.Tables[0].Rows[0]["ISORDINARY"].ToString();
                if (!allowAddVacationAfterHoliday && ordinary != "0")
                {
                    // Any daily leave returned by the page-less range lookup, while adding after a
                    // holiday is not allowed, ends with BetweenHoliday.
                    DataSet dsCheck = DailyVacation.Get(perno, beginDate, endDate, year);
                    if (dsCheck != null && dsCheck.Tables.Count > 0 && dsCheck.Tables[0].Rows.Count > 0)
                    {
                        pPageNo = string.Empty;
                        return ErrorSavePage.BetweenHoliday;
                    }
                }
            }

            // All checks passed, so no page number is reported.
            pPageNo = string.Empty;
            return ErrorSavePage.Ok;
        }


        /// <summary>
        /// Builds a RemainVacation summary for date, a month/day string whose first two characters
        /// are the month number. It works out the period that contains date, opening and
        /// carried-over balances for that period and month, and the leave used so far, counted from
        /// calendar items and timed leave. Any exception, such as a short date or a month outside 1
        /// to 12, makes the method return null, so callers must handle null.
        /// </summary>
        public static RemainVacation GetRemainTotalVacation(string perno, string date, string year)
        {
            try
            {
                string pStartDate = string.Empty, pEndDate = string.Empty;
                int pInt = 1, orTotal = 0, caCode = 0, monthVac = 0, minusAmount = 0, currentPeriod = 0;
                int currentMonth = 0, remainUpToNowPeriod = 0, remainUpToNowMonth = 0;
                //----------------------
                int currMonth = Convert.ToInt32(date.Substring(0, 2));
                int mnPerLeft = 0, mnMonLeft = 0, tmpDif = 0, amountDt = 0, monthAmount = 0;

                // This holds twelve period labels, indexed with pInt - 1 in the result.
                string[] periodName = new string[] { "دوره اول", "دوره دوم", "دوره سوم", "دوره چهارم",
                    "دوره پنجم", "دوره ششم", "دوره هفتم","دوره هشتم",
                        "دوره نهم", "دوره دهم", "دوره يازدهم", "دوره دوازدهم" };

                string[] monthName = new string[] { "فروردين", "ارديبهشت", "خرداد", "تير", "مرداد", "شهريور", "مهر",
                    "آبان", "آذر", "دي", "بهمن", "اسفند" };


                /// دستیابی به اطلاعات تاریخ سال
                DataSet dsSystem = System.Get();
                if (dsSystem != null && dsSystem.Tables.Count > 0 && dsSystem.Tables[0].Rows.Count > 0)
                {
                    // StartMorLeft marks the starting point for opening balances. It is compared
                    // with the period index and, separately, with the month number.
                    int mnInitial = Convert.ToInt32(dsSystem.Tables[0].Rows[0]["StartMorLeft"] == DBNull.Value ? 0 :
                        Convert.ToInt32(dsSystem.Tables[0].Rows[0]["StartMorLeft"]));

                    /// در بر گرفتن دوره مورد نظر
                    for (int i = 1; i <= 12; i++)
                    {
                        // Column names are built per index; for example, i = 3 reads "Period3B"
                        // and "Period3E". The first period whose bounds contain date wins. If none
                        // does, pInt stays 1 and pStartDate and pEndDate stay empty.
                        string pBegin = string.Format("Period{0}B", i);
                        string pEnd = string.Format("Period{0}E", i);

                        string tmpBegin = dsSystem.Tables[0].Rows[0][pBegin] == DBNull.Value ? string.Empty : dsSystem.Tables[0].Rows[0][pBegin].ToString();
                        string tmpEnd = dsSystem.Tables[0].Rows[0][pEnd] == DBNull.Value ? string.Empty : dsSystem.Tables[0].Rows[0][pEnd].ToString();

                        // Both bounds are inclusive, so a date equal to a period's begin or end
                        // belongs to that period.
                        if (Utility.LessThanOREqual(tmpBegin, date) && Utility.LessThanOREqual(date, tmpEnd))
                        {
                            pStartDate = tmpBegin;
                            pEndDate = tmpEnd;
                            pInt = i;
                            break;
                        }
                    }

                    /// دستیابی به کد و حداکثر جمع مرخصیها
                    DataSet dsProjectRule = PrjRule.GetByWorkGroup(true, perno, date, year);
                    if (dsProjectRule != null && dsProjectRule.Tables.Count > 0 && dsProjectRule.Tables[0].Rows.Count > 0)
                    {
                        // MAH_ABS_OK becomes orTotal, the per-step allowance that the result adds
                        // for each remaining period or month of the year.
                        orTotal = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MAH_ABS_OK"] == DBNull.Value ? 0 : Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MAH_ABS_OK"]));
                        caCode = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["CalCode"] == DBNull.Value ? 0 : Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["CalCode"]));
                        // The allowance column depends on the period; for example, period 4 reads
                        // "M_PARAM4". monthVac is what a calendar row with HOLIDAY 1 contributes
                        // to usage.
                        string param = string.Format("M_PARAM{0}", pInt);
                        monthVac = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0][param] == DBNull.Value ? 0 : Convert.ToInt32(dsProjectRule.Tables[0].Rows[0][param]));
                        // A non-zero MandeMorFromSysP, together with date falling in the starting
                        // period or month, skips the lookups of the previous period's or month's
                        // leftover.
                        mnPerLeft = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MandeMorFromSysP"] == DBNull.Value ? 0 : Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MandeMorFromSysP"]));
                    }
                    /// بازیابی موجودی اولیه دوره
                    DataSet dsMorlPrd = MorLPrd.Get(perno, year);
                    if (dsMorlPrd != null && dsMorlPrd.Tables.Count > 0 && dsMorlPrd.Tables[0].Rows.Count > 0)
                    {
                        // INITIALVALUE is added to AMOUNT only when the current period is the
                        // starting one. For example, AMOUNT 5 and INITIALVALUE 3 give 8 in the
                        // starting period and 5 in any other.
                        if (mnInitial == pInt)
                        {
                            amountDt = (dsMorlPrd.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlPrd.Tables[0].Rows[0]["AMOUNT"])) +
                                  (dsMorlPrd.Tables[0].Rows[0]["INITIALVALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlPrd.Tables[0].Rows[0]["INITIALVALUE"]));
                        }
                        else
                        {
                            amountDt = dsMorlPrd.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlPrd.Tables[0].Rows[0]["AMOUNT"]);
                        }
                    }
                    
                    /// بازیابی مانده اول دوره
                    if (mnPerLeft == 0 || mnInitial != pInt)
                    {
                        // Reads the previous period's MORKHASILEFT as the carried-over balance.
                        // For period 1 this requests index 0.
                        DataSet dsPrdWork = PrdWork.Get(perno, year, (int)pInt - 1);
                        if (dsPrdWork != null && dsPrdWork.Tables.Count > 0 && dsPrdWork.Tables[0].Rows.Count > 0)
                        {
                            minusAmount = dsPrdWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsPrdWork.Tables[0].Rows[0]["MORKHASILEFT"]);
                        }
                    }
                    /// بازیابی اطلاعات مرخصی ماه

                    /// بازیابی موجودی اولیه ماه
                    DataSet dsMorlMah = MorLMah.Get(perno, year);
                    if (dsMorlMah != null && dsMorlMah.Tables.Count > 0 && dsMorlMah.Tables[0].Rows.Count > 0)
                    {
                        // This is the same rule as for periods but keyed on the month number, and
                        // it sets monthAmount.
                        if (mnInitial == currMonth)
                        {
                            monthAmount = (dsMorlMah.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlMah.Tables[0].Rows[0]["AMOUNT"])) +
                                  (dsMorlMah.Tables[0].Rows[0]["INITIALVALUE"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlMah.Tables[0].Rows[0]["INITIALVALUE"]));
                        }
                        else
                        {
                            monthAmount = dsMorlMah.Tables[0].Rows[0]["AMOUNT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMorlMah.Tables[0].Rows[0]["AMOUNT"]);
                        }
                    }
                    
                    /// بازیابی مانده اول ماه
                    if (mnPerLeft == 0 || mnInitial != currMonth)
                    {
                        DataSet dsMahWork = MahWork.Get(perno, year, (int)currMonth - 1);
                        // The previous month's leftover is taken only when currMonth is greater
                        // than mnInitial, so in the starting month or earlier mnMonLeft stays 0.
                        if (dsMahWork != null && dsMahWork.Tables.Count > 0 && dsMahWork.Tables[0].Rows.Count > 0 && Convert.ToInt32(currMonth) > Convert.ToInt32(mnInitial))
                        {
                            mnMonLeft = dsMahWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMahWork.Tables[0].Rows[0]["MORKHASILEFT"]);
                        }
                    }

                    /// بازیابی مجموع مرخصی دوره جاری
                    DataSet dsPrWork = PrdWork.Get(perno, year, pInt);
                    if (dsPrWork != null && dsPrWork.Tables.Count > 0 && dsPrWork.Tables[0].Rows.Count > 0)
                    {
                        // The current period's MORKHASILEFT plus the opening amount. With no row,
                        // remainUpToNowPeriod stays 0 even when amountDt is set.
                        remainUpToNowPeriod = (dsPrWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsPrWork.Tables[0].Rows[0]["MORKHASILEFT"])) +
                            amountDt;
                    }
                    /// بازیابی مجموع مرخصی ماه جاری
                    DataSet dsMaWork = MahWork.Get(perno, year, currMonth);
                    if (dsMaWork != null && dsMaWork.Tables.Count > 0 && dsMaWork.Tables[0].Rows.Count > 0)
                    {
                        // The current month's MORKHASILEFT plus monthAmount; it stays 0 without a
                        // row.
                        remainUpToNowMonth = (dsMaWork.Tables[0].Rows[0]["MORKHASILEFT"] == DBNull.Value ? 0 : Convert.ToInt32(dsMaWork.Tables[0].Rows[0]["MORKHASILEFT"])) +
                            monthAmount;
                    }

                    // ایام تعطیل هفته دوره جاری از دوره قبل تا ابتدای دوره جاری
                    string fromD = string.Format("{0}01", date.Substring(0, 3));
                    // The window starts at the first of date's month, so "03/15" gives "03/01". It
                    // moves back to pStartDate when the period starts earlier.
                    if (Utility.LessThan(pStartDate, fromD))
                        fromD = pStartDate;
                    // ایام تعطیل هفته ماه جاری از ابتدای ماه تا پایان مهلب ماه جاری
                    string toD = string.Format("{0}31", date.Substring(0, 3));
                    // It ends at day 31 of the month, "03/31", and moves out to pEndDate when the
                    // period ends later, so the window covers both the month and the period.
                    if (Utility.LessThan(toD, pEndDate))
                        toD = pEndDate;

                    /// دستیابی به اطلاعات 
                    DataSet dsWeekHoliday = GetByType(perno, fromD, toD, year);
                    // Each daily leave of the relevant types is clipped to the window, and then
                    // the calendar items inside the clipped range are counted.
                    if (dsWeekHoliday != null && dsWeekHoliday.Tables.Count > 0)
                    {
                        for (int k = 0; k < dsWeekHoliday.Tables[0].Rows.Count; k++)
                        {
                            // Begin and end are read here without DBNull guards and are clamped to
                            // fromD and toD.
                            string bDateV = dsWeekHoliday.Tables[0].Rows[k]["BEGINDATE"].ToString();
                            if (Utility.LessThan(bDateV, fromD)) bDateV = fromD;

                            string eDateV = dsWeekHoliday.Tables[0].Rows[k]["EndDate"].ToString();
                            if (Utility.LessThan(toD, eDateV)) eDateV = toD;

                            DataSet ds = CalItem.Get(caCode.ToString(), bDateV, eDateV, year);
                            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                {
                                    tmpDif = 0;
                                    // A HOLIDAY value of 1 contributes monthVac. tmpDif is reset
                                    // first, so any value other than 0 or 1 contributes nothing.
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["HOLIDAY"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[i]["HOLIDAY"])) == 1)
                                    {
                                        tmpDif = monthVac;
                                    }
                                    // A HOLIDAY value of 0 contributes the span from
                                    // DBeginDate/DBeginTime to DEndDate/DEndTime as measured by
                                    // Utility.AmountDateTime.
                                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["HOLIDAY"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Tables[0].Rows[i]["HOLIDAY"])) == 0)
                                    {
                                        tmpDif = Utility.AmountDateTime((ds.Tables[0].Rows[i]["DBeginDate"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DBeginDate"]).ToString(),
                                               (ds.Tables[0].Rows[i]["DBeginTime"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DBeginTime"]).ToString(),
                                            (ds.Tables[0].Rows[i]["DEndDate"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DEndDate"]).ToString(),
                                             (ds.Tables[0].Rows[i]["DEndTime"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DEndTime"]).ToString());

                                    }

                                    // An item counts toward currentPeriod when its DBeginDate lies
                                    // within the inclusive period bounds. It counts toward
                                    // currentMonth when it lies between day 01 and day 31 of
                                    // date's month, so one item can count toward both.
                                    if (Utility.LessThanOREqual(pStartDate, ds.Tables[0].Rows[i]["DBeginDate"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual((ds.Tables[0].Rows[i]["DBeginDate"] == DBNull.Value ? string.Empty :
                                                 ds.Tables[0].Rows[i]["DBeginDate"].ToString()), pEndDate))
                                            currentPeriod += tmpDif;

                                    // The month range is built from the first three characters of
                                    // date, so "03/15" tests against "03/01" and "03/31".
                                    if (Utility.LessThanOREqual(date.Substring(0, 3) + "01", ds.Tables[0].Rows[i]["DBeginDate"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual((ds.Tables[0].Rows[i]["DBeginDate"] == DBNull.Value ? string.Empty :
                                                ds.Tables[0].Rows[i]["DBeginDate"].ToString()), date.Substring(0, 3) + "31"))
                                            currentMonth += tmpDif;
                                }
                            }
                        }
                    }
                    // ایام تعطیل توسط کاربر از دوره قبل تا ابتدای دوره جاری
                    DataSet dsTmpH = TimmingVacation.GetByType(perno, fromD, toD, year);
                    if (dsTmpH != null && dsTmpH.Tables.Count > 0)
                    {
                        for (int k = 0; k < dsTmpH.Tables[0].Rows.Count; k++)
                        {
                            // Timed leave contributes its begin-to-end span, with both times first
                            // passed through Utility.GetValidTime.
                            tmpDif = Utility.AmountDateTime(dsTmpH.Tables[0].Rows[k]["BeginDate"] == DBNull.Value ? string.Empty : dsTmpH.Tables[0].Rows[k]["BeginDate"].ToString(),
                                      Utility.GetValidTime(dsTmpH.Tables[0].Rows[k]["BeginTime"] == DBNull.Value ? string.Empty : dsTmpH.Tables[0].Rows[k]["BeginTime"].ToString()),
                                      dsTmpH.Tables[0].Rows[k]["EndDate"] == DBNull.Value ? string.Empty : dsTmpH.Tables[0].Rows[k]["EndDate"].ToString(),
                                      Utility.GetValidTime(dsTmpH.Tables[0].Rows[k]["EndTime"] == DBNull.Value ? string.Empty : dsTmpH.Tables[0].Rows[k]["EndTime"].ToString()));
                            // The same inclusive period and month tests apply, keyed on each timed
                            // leave's BeginDate.
                            if (Utility.LessThanOREqual(pStartDate, dsTmpH.Tables[0].Rows[k]["BeginDate"] == DBNull.Value ? string.Empty :
                                    dsTmpH.Tables[0].Rows[k]["BeginDate"].ToString()))
                                if (Utility.LessThanOREqual(dsTmpH.Tables[0].Rows[k]["BeginDate"] == DBNull.Value ? string.Empty :
                                    dsTmpH.Tables[0].Rows[k]["BeginDate"].ToString(), pEndDate))
                                    currentPeriod += tmpDif;

                            if (Utility.LessThanOREqual(date.Substring(0, 3) + "01", dsTmpH.Tables[0].Rows[k]["BeginDate"] == DBNull.Value ? string.Empty :
                                    dsTmpH.Tables[0].Rows[k]["BeginDate"].ToString()))
                                if (Utility.LessThanOREqual(dsTmpH.Tables[0].Rows[k]["BeginDate"] == DBNull.Value ? string.Empty :
                                    dsTmpH.Tables[0].Rows[k]["BeginDate"].ToString(), date.Substring(0, 3) + "31"))
                                    currentMonth += tmpDif;
                        }
                    }
                }

                // YearPeriod adds orTotal once for each period from pInt through 12; for example,
                // pInt 4 and orTotal 2 add 2 × 9 = 18. RemainUpToEndOfThisYearPeriodic counts only
                // the periods after pInt, adding 2 × 8 = 16. The monthly fields apply the same
                // arithmetic to currMonth.
                return new RemainVacation
                {
                    Period = minusAmount + amountDt,
                    Month = mnMonLeft + monthAmount,
                    YearPeriod = minusAmount + amountDt + orTotal * ((12 - pInt) + 1),
                    YearMonth = mnMonLeft + monthAmount + orTotal * ((12 - currMonth) + 1),
                    CurrentPeriod = currentPeriod,
                    CurrentMonth = currentMonth,
                    MonthName = monthName[currMonth - 1],
                    PeriodName = periodName[pInt - 1],
                    RemainUpToNowPeriod = remainUpToNowPeriod,
                    RemainUpToNowMonth = remainUpToNowMonth,
                    RemainUpToEndOfThisYearPeriodic = remainUpToNowPeriod + (orTotal * (12 - pInt)),
                    RemainUpToEndOfThisYearMonthly = remainUpToNowMonth + (orTotal * (12 - currMonth))
                };
            }
            catch (Exception)
            {
                // Every exception becomes a null result instead of a partial summary.
                return null;
            }
        }

        /// <summary>
        /// Tests whether leave would drive the period or month balance below zero. It returns 0
        /// when the balance is fine or messageType is None, -1 when the period balance is negative,
        /// -2 when the month balance is negative, and -3 when no project rule row exists. beginDate
        /// is a month/day string. Unlike GetRemainTotalVacation, it has no try block, so exceptions
        /// reach the caller.
        /// </summary>
        public static int CheckRemainTotalVacation(
            string perno, ShowMessageForNegVac messageType, string beginDate,
            string endDate, string beginTime, string endTime, string year,
            PageType pageType, PageMode pageMode, CalculationType? calculationType = null)
        {
            string pStartDate = string.Empty, pEndDate = string.Empty;
            int pInt = 1, orTotal = 0, caCode = 0, monthVac = 0, minusAmount = 0, currentPeriod = 0;
            int currentMonth = 0, dayDif = 0, mnInitial = 0;
            //---------------------
            int curMonth = Convert.ToInt32(beginDate.Substring(0, 2));
            int mnPerLeft = 0, mnMonLeft = 0, amountDt = 0;

            string fromD = string.Empty, toD = string.Empty;
            string tmpBegin=string.Empty,tmpEnd=string.Empty;
            int tmpDif = 0;

            /// در صورت مقدار دار بودن کنترل بیشتر از صفر بودن
            if (messageType != ShowMessageForNegVac.None)
            {
                // بازیابی اطلاعات تاریخ سال
                DataSet dsSystem = System.Get();

                // Without a system row the whole block is skipped and every counter stays 0. The
                // period test then computes 0 + 0 + 0 - 0, which is not negative, so the method
                // returns 0.
                if (dsSystem != null && dsSystem.Tables.Count > 0 && dsSystem.Tables[0].Rows.Count > 0)
                {
                    /// دستیابی به مرخصی اول دوره
                    mnInitial = Convert.ToInt32(dsSystem.Tables[0].Rows[0]["StartMorLeft"] == null
                        || dsSystem.Tables[0].Rows[0]["StartMorLeft"].ToString() == string.Empty ?
                            "0" : dsSystem.Tables[0].Rows[0]["StartMorLeft"].ToString());

                    /// در بر گرفتن دوره مورد نظر
                    for (int i = 1; i <= 12; i++)
                    {
                        string pBegin = string.Format("Period{0}B", i);
                        string pEnd = string.Format("Period{0}E", i);

                        if (dsSystem.Tables[0].Rows[0][pBegin] == DBNull.Value)
                            tmpBegin = string.Empty;
                        else
                            tmpBegin = dsSystem.Tables[0].Rows[0][pBegin].ToString();
                        if (dsSystem.Tables[0].Rows[0][pEnd] == DBNull.Value)
                            tmpEnd = string.Empty;
                        else
                            tmpEnd = dsSystem.Tables[0].Rows[0][pEnd].ToString();
                            
                        // This period search matches the one in GetRemainTotalVacation but is
                        // keyed on beginDate, again with inclusive bounds.
                        if (Utility.LessThanOREqual(tmpBegin, beginDate) && Utility.LessThanOREqual(beginDate, tmpEnd))
                        {
                            pStartDate = tmpBegin;
                            pEndDate = tmpEnd;
                            pInt = i;
                            break;
                        }
                    }

                    /// دستیابی به کد و حداکثر جمع مرخصیها
                    DataSet dsProjectRule = DAL.PrjRule.GetByWorkGroup(true, perno, beginDate, year);

                    // A missing rule row returns -3, which CheckDuplicateDailyVacation reports as
                    // InvalidRuleInfo when messageType is not None.
                    if (dsProjectRule != null && dsProjectRule.Tables.Count > 0 && dsProjectRule.Tables[0].Rows.Count > 0)
                    {
                        orTotal = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MAH_ABS_OK"] == null || dsProjectRule.Tables[0].Rows[0]["MAH_ABS_OK"].ToString()
                            == string.Empty ? "0" : dsProjectRule.Tables[0].Rows[0]["MAH_ABS_OK"].ToString());

                        caCode = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["CalCode"] == null || dsProjectRule.Tables[0].Rows[0]["CalCode"].ToString()
                            == string.Empty ? "0" : dsProjectRule.Tables[0].Rows[0]["CalCode"].ToString());

                        string param = string.Format("M_PARAM{0}", pInt);

                        monthVac = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0][param] == null || dsProjectRule.Tables[0].Rows[0][param].ToString()
                            == string.Empty ? "0" : dsProjectRule.Tables[0].Rows[0][param].ToString());

                        mnPerLeft = Convert.ToInt32(dsProjectRule.Tables[0].Rows[0]["MandeMorFromSysP"] == null || dsProjectRule.Tables[0].Rows[0]["MandeMorFromSysP"].ToString()
                        == string.Empty ? "0" : dsProjectRule.Tables[0].Rows[0]["MandeMorFromSysP"].ToString());
                    }
                    else return -3; //'نیاز به اطلاعات قاعده'



                    // OnlyMonthly is included here too, so monthly checking also loads the period
                    // balance.
                    if (messageType == ShowMessageForNegVac.OnlyPeriodic || messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly)
                    {
                        /// بازیابی موجودی اولیه دوره
                        DataSet dsMorlPrd = MorLPrd.Get(perno, year);
                        if (dsMorlPrd != null && dsMorlPrd.Tables.Count > 0 && dsMorlPrd.Tables[0].Rows.Count > 0)
                        {
                            string amAmount = dsMorlPrd.Tables[0].Rows[0]["AMOUNT"] == null || dsMorlPrd.Tables[0].Rows[0]["AMOUNT"].ToString()
                                == string.Empty ? "0" : dsMorlPrd.Tables[0].Rows[0]["AMOUNT"].ToString();
                            string amInitial = dsMorlPrd.Tables[0].Rows[0]["INITIALVALUE"] == null || dsMorlPrd.Tables[0].Rows[0]["INITIALVALUE"].ToString()
                                == string.Empty ? "0" : dsMorlPrd.Tables[0].Rows[0]["INITIALVALUE"].ToString();

                            // INITIALVALUE counts only in the starting period, the same rule
                            // GetRemainTotalVacation applies.
                            if (mnInitial == pInt)
                            {
                                amountDt = Convert.ToInt32(amAmount) + Convert.ToInt32(amInitial);
                            }
                            else
                            {
                                amountDt = Convert.ToInt32(amAmount);
                            }
                        }
                        /// بازیابی مانده اول دوره
                        if (mnPerLeft == 0 || mnInitial != pInt)
                        {
                            // The previous period's leftover is stored in mnMonLeft, and that is
                            // the value the period test adds.
                            DataSet dsPrdWork = PrdWork.Get(perno, year, pInt - 1);
                            if (dsPrdWork != null && dsPrdWork.Tables.Count > 0 && dsPrdWork.Tables[0].Rows.Count > 0)
                            {
                                mnMonLeft = Convert.ToInt32(dsPrdWork.Tables[0].Rows[0]["MORKHASILEFT"] == null
                                 || dsPrdWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString() == string.Empty ?
                                    "0" : dsPrdWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString());
                            }
                        }
                    }

                    // The month balances are loaded only for Both and OnlyMonthly.
                    if (messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly)
                    {
                        /// بازیابی موجودی اولیه ماه
                        DataSet dsMorlMah = MorLMah.Get(perno, year);
                        if (dsMorlMah != null && dsMorlMah.Tables.Count > 0 && dsMorlMah.Tables[0].Rows.Count > 0)
                        {
                            string amAmount = dsMorlMah.Tables[0].Rows[0]["AMOUNT"] == null || dsMorlMah.Tables[0].Rows[0]["AMOUNT"].ToString()
                                == string.Empty ? "0" : dsMorlMah.Tables[0].Rows[0]["AMOUNT"].ToString();
                            string amInitial = dsMorlMah.Tables[0].Rows[0]["INITIALVALUE"] == null || dsMorlMah.Tables[0].Rows[0]["INITIALVALUE"].ToString()
                                == string.Empty ? "0" : dsMorlMah.Tables[0].Rows[0]["INITIALVALUE"].ToString();


                            // From here on monthVac holds the month's opening amount, and that is
                            // what the month test adds.
                            if (mnInitial == curMonth)
                            {
                                monthVac = Convert.ToInt32(amAmount) + Convert.ToInt32(amInitial);
                            }
                            else
                            {
                                monthVac = Convert.ToInt32(amAmount);
                            }
                        }
                        /// بازیابی مانده اول ماه
                        if (mnPerLeft == 0 || mnInitial != curMonth)
                        {
                            // The previous month's leftover is stored in minusAmount, the value
                            // the month test adds.
                            DataSet dsMahWork = MahWork.Get(perno, year, curMonth - 1);
                            if (dsMahWork != null && dsMahWork.Tables.Count > 0 && dsMahWork.Tables[0].Rows.Count > 0)
                            {
                                minusAmount = Convert.ToInt32(dsMahWork.Tables[0].Rows[0]["MORKHASILEFT"] == null
                                 || dsMahWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString() == string.Empty ?
                                    "0" : dsMahWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString());
                            }
                        }
                    }

                    // ایام تعطیل هفته دوره جاری از دوره قبل تا ابتدای دوره جاری  
                    fromD = string.Format("{0}01", beginDate.Substring(0, 3));
                    // The window start is built as in GetRemainTotalVacation: the first of
                    // beginDate's month, moved back to the period start when that is earlier.
                    if (Utility.LessThan(pStartDate, fromD)) fromD = pStartDate;
                    /// ایام تعطیل هفته ماه جاری از ابتدای ماه تا پایان مهلب ماه جاری
                    toD = string.Format("{0}31", beginDate.Substring(0, 3));
                    // The window end is day 31 of the month, pushed out to the period end when
                    // that is later.
                    if (Utility.LessThan(toD, pEndDate)) toD = pEndDate;
                    /// دستیابی به اطلاعات
                    DataSet dsWeekHoliday = GetByType(perno, fromD, toD, year);

                    // Leave in the window is counted against calendar items as in
                    // GetRemainTotalVacation. Here, though, HOLIDAY and the date columns are read
                    // without DBNull guards, so a DBNull HOLIDAY makes Convert.ToInt32 throw.
                    if (dsWeekHoliday != null && dsWeekHoliday.Tables.Count > 0)
                    {
                        for (int z = 0; z < dsWeekHoliday.Tables[0].Rows.Count; z++)
                        {
                            string bDateV = dsWeekHoliday.Tables[0].Rows[z]["BEGINDATE"].ToString();
                            if (Utility.LessThan(bDateV, fromD)) bDateV = fromD;
                            string eDateV = dsWeekHoliday.Tables[0].Rows[z]["EndDate"].ToString();
                            if (Utility.LessThan(toD, eDateV)) eDateV = toD;

                            DataSet weekHolidayCalendarItem = CalItem.Get(caCode.ToString(), bDateV, eDateV, year);
                            if (weekHolidayCalendarItem != null && weekHolidayCalendarItem.Tables.Count > 0 && weekHolidayCalendarItem.Tables[0].Rows.Count > 0)
                            {
                                for (int i = 0; i < weekHolidayCalendarItem.Tables[0].Rows.Count; i++)
                                {
                                    dayDif = 0;
                                    if (Convert.ToInt32(weekHolidayCalendarItem.Tables[0].Rows[i]["HOLIDAY"]) == 1)
                                    {
                                        dayDif = tmpDif;
                                    }
                                    else if (Convert.ToInt32(weekHolidayCalendarItem.Tables[0].Rows[i]["HOLIDAY"]) == 0)
                                    {
                                        // A HOLIDAY value of 0 counts the day's span from
                                        // Utility.AmountDateTime.
                                        dayDif = Utility.AmountDateTime(weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginDate"].ToString(),
                                            weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginTime"].ToString(), weekHolidayCalendarItem.Tables[0].Rows[i]["DEndDate"].ToString(),
                                             weekHolidayCalendarItem.Tables[0].Rows[i]["DEndTime"].ToString());
                                    }

                                    // An item counts toward the period and toward the month under
                                    // the same inclusive bounds as elsewhere, keyed on DBeginDate.
                                    if (Utility.LessThanOREqual(pStartDate, weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual(weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginDate"].ToString(), pEndDate))
                                            currentPeriod += dayDif;

                                    if (Utility.LessThanOREqual(beginDate.Substring(0, 3) + "01", weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual(weekHolidayCalendarItem.Tables[0].Rows[i]["DBeginDate"].ToString(), beginDate.Substring(0, 3) + "31"))
                                            currentMonth += dayDif;
                                }
                            }
                        }
                    }

                    /// در صورت برای گیرندگان مرخصی جاری در نظر گرفته شوند
                    if (pageMode != PageMode.Insert)
                    {

                        // In a non-Insert mode for a daily-leave page, the calendar items within
                        // the page's own range are also counted.
                        if (pageType == PageType.DailyVacation)
                        {
                            string bDateV = beginDate;
                            // The range start is raised to fromD when beginDate lies before the
                            // window.
                            if (Utility.LessThan(bDateV, fromD)) bDateV = fromD;
                            string eDateV = endDate;
                            if (Utility.LessThan(endDate, eDateV)) eDateV = fromD;

                            // The same calendar table and code are used as for the other leave in
                            // the window.
                            DataSet dsCalItem = CalItem.Get(caCode.ToString(), bDateV, eDateV, year);
                            if (dsCalItem != null && dsCalItem.Tables.Count > 0 && dsCalItem.Tables[0].Rows.Count > 0)
                            {
                                for (int i = 0; i < dsCalItem.Tables[0].Rows.Count; i++)
                                {
                                    dayDif = 0;
                                    if (Convert.ToInt32(dsCalItem.Tables[0].Rows[i]["HOLIDAY"]) == 1)
                                    {
                                        dayDif = tmpDif;
                                    }
                                    else if (Convert.ToInt32(dsCalItem.Tables[0].Rows[i]["HOLIDAY"]) == 0)
                                    {
                                        dayDif = Utility.AmountDateTime(dsCalItem.Tables[0].Rows[i]["DBeginDate"].ToString(),
                                             dsCalItem.Tables[0].Rows[i]["DBeginTime"].ToString(),
                                             dsCalItem.Tables[0].Rows[i]["DEndDate"].ToString(),
                                             dsCalItem.Tables[0].Rows[i]["DEndTime"].ToString());
                                    }

                                    if (Utility.LessThanOREqual(pStartDate, dsCalItem.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual(dsCalItem.Tables[0].Rows[i]["DBeginDate"].ToString(), pEndDate))
                                            currentPeriod += dayDif;

                                    if (Utility.LessThanOREqual(bDateV.Substring(0, 3) + "01", dsCalItem.Tables[0].Rows[i]["DBeginDate"].ToString()))
                                        if (Utility.LessThanOREqual(dsCalItem.Tables[0].Rows[i]["DBeginDate"].ToString(), beginDate.Substring(0, 3) + "31"))
                                            currentMonth += dayDif;
                                }
                            }
                        }
                    }

                    // Timed leave in the window adds its span to the period and month usage.
                    // Unlike GetRemainTotalVacation, the times go to Utility.AmountDateTime
                    // without Utility.GetValidTime.
                    DataSet dsTmpH = TimmingVacation.GetByType(perno, fromD, toD, year);

                    if (dsTmpH != null && dsTmpH.Tables.Count > 0)
                    {
                        for (int z = 0; z < dsTmpH.Tables[0].Rows.Count; z++)
                        {
                            dayDif = 0;
                            // Columns are read with plain ToString, so a DBNull becomes an empty
                            // string rather than throwing.
                            dayDif = Utility.AmountDateTime(dsTmpH.Tables[0].Rows[z]["BeginDate"].ToString(), dsTmpH.Tables[0].Rows[z]["BeginTime"].ToString(),
                                        dsTmpH.Tables[0].Rows[z]["EndDate"].ToString(), dsTmpH.Tables[0].Rows[z]["EndTime"].ToString());

                            if (Utility.LessThanOREqual(pStartDate, dsTmpH.Tables[0].Rows[z]["BeginDate"].ToString()))
                                if (Utility.LessThanOREqual(dsTmpH.Tables[0].Rows[z]["BeginDate"].ToString(), pEndDate))
                                    currentPeriod += dayDif;

                            if (Utility.LessThanOREqual(beginDate.Substring(0, 3) + "01", dsTmpH.Tables[0].Rows[z]["BeginDate"].ToString()))
                                if (Utility.LessThanOREqual(dsTmpH.Tables[0].Rows[z]["BeginDate"].ToString(), beginDate.Substring(0, 3) + "31"))
                                    currentMonth += dayDif;
                        }
                    }

                    /// در صورت برای افزودن مرخصی ساعتی
                    if (pageType == PageType.TimmingVacation && pageMode != PageMode.Insert)
                    {
                        // When a timed-leave page is checked outside Insert mode, the page's own
                        // span from beginDate/beginTime to endDate/endTime is added as well.
                        dayDif = 0;
                        dayDif = Utility.AmountDateTime(beginDate, beginTime, endDate, endTime);

                        // The span counts toward the period and the month only when beginDate lies
                        // within their inclusive bounds.
                        if (Utility.LessThanOREqual(pStartDate, beginDate))
                            if (Utility.LessThanOREqual(beginDate, pEndDate))
                                currentPeriod += dayDif;

                        if (Utility.LessThanOREqual(beginDate.Substring(0, 3) + "01", beginDate))
                            if (Utility.LessThanOREqual(beginDate, beginDate.Substring(0, 3) + "31"))
                                currentMonth += dayDif;
                    }
                }

                // With no calculation type, the period test runs first and then the month test,
                // and the first one that fails returns. For example, mnMonLeft 3, amountDt 2,
                // orTotal 5 and currentPeriod 11 give 3 + 2 + 5 - 11 = -1, so the method returns
                // -1.
                if (calculationType == null)
                {
                    /// کنترل دوره
                    if (messageType == ShowMessageForNegVac.OnlyPeriodic || messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly)
                        if (mnMonLeft + amountDt + orTotal - currentPeriod < 0)
                            return -1; // منفی منظور نشود برای دوره

                    /// کنترل ماه
                    if (messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly)
                        if (minusAmount + monthVac + orTotal - currentMonth < 0)
                            return -2;//'منفی منظور نشود برای ماه'
                }
                else
                {
                    // Periodic applies only the period test, under the same messageType set as the
                    // null branch.
                    if (calculationType == CalculationType.Periodic && (messageType == ShowMessageForNegVac.OnlyPeriodic || messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly))
                        if (mnMonLeft + amountDt + orTotal - currentPeriod < 0)
                            return -1;//'منفی منظور نشود برای دوره'

                    // Monthly applies only the month test. For example, minusAmount 1, monthVac 2,
                    // orTotal 4 and currentMonth 6 give 1 + 2 + 4 - 6 = 1, so the method passes.
                    if (calculationType == CalculationType.Monthly && (messageType == ShowMessageForNegVac.Both || messageType == ShowMessageForNegVac.OnlyMonthly))
                        if (minusAmount + monthVac + orTotal - currentMonth < 0)
                            return -2;//'منفی منظور نشود برای ماه'
                }
            }
            // Reached when messageType is None, when the system row is missing, or when every
            // applicable test left a balance of zero or more.
            return 0;
        }
    }
}
