/*
 * Converts between Persian (Shamsi) date strings and Gregorian DateTime values, does minute and
 * day arithmetic on fixed-layout MM/dd, yyyy/MM/dd and HH:mm strings, and formats numbers, times
 * and SQL literals. Most date work goes through ConvertShamsiToMiladi, ConvertMiladiToShamsi,
 * TodayDate and Date2Day, which read fields at fixed character positions, so inputs must be
 * zero-padded. checkInvalidRange combines the web settings, the person's work calendar and today's
 * date to decide whether a request's date range may be filed now. The period helpers first ask
 * IsMonth whether a person works by month or by period, then read period bounds from the SYSTEM
 * table through BrirariaDbConnection. The class keeps no state of its own, so each call reads the
 * clock, the settings or the database afresh.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace Briraria.WebKart.Domain
{
    public class BrirariaUtility
    {
        /// <summary>
        /// Selects which pair of day-window settings checkInvalidRange reads; IO has a single
        /// setting that serves as both sides.
        /// </summary>
        public enum requestTypeEnum
        {
            ExtraWork,
            IO,
            Mission,
            Vacation
        }
        /// <summary>
        /// Rounds the division up so a partial last page counts: 25 rows at 10 per page give 25 %
        /// 10 = 5, hence 2 + 1 = 3 pages, while 0 rows give 0. A pageSize of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static int GetPageCount(int totalRowCount, int pageSize)
        {
            int totalPage = 0;
            if (totalRowCount % pageSize == 0)
                totalPage = totalRowCount / pageSize;
            else
                totalPage = (totalRowCount / pageSize) + 1;
            return totalPage;
        }

        public static bool IsMultiYear(string beginYear, string endYear)
        {
            // Both years must parse as integers or int.Parse throws; any difference counts as
            // multi-year, including an end year before the begin year.
            if (int.Parse(endYear) - int.Parse(beginYear) == 0)
                return false;
            return true;
        }

        public static bool IsNumber(object data)
        {
            // Delegates to the string overload through ToString, so a null argument throws
            // NullReferenceException and a boxed int such as 42 is checked as "42".
            return IsNumber(data.ToString());
        }

        public static bool IsNumber(string data)
        {
            // The pattern needs one or more digits and nothing else, so an empty string is false;
            // in .NET \d matches any Unicode decimal digit, so Persian digits pass as well.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^\\d+$");
            return reg.Match(data).Success;
        }
        public static bool checkCalendarDay(WebSetting webSettings, string perno, DateTime day,
            requestTypeEnum requestType)
        {
            // Index 0 of ConvertMiladiToShamsi is the four-digit yyyy/MM/dd form; the same day is
            // passed as both begin and end, so the window check sees a one-day range.
            string dateStr = ConvertMiladiToShamsi(day.Date)[0].ToString();
            return checkInvalidRange(webSettings, perno, dateStr, dateStr, requestType);
        }
        /// <summary>
        /// برگرداندن اخرین روز سال
        /// </summary>
        /// <returns></returns>
        public static string GetLastDayOfYear()
        {
            // Index 4 of TodayDate is the four-digit Persian year; the last month has 30 days in a
            // Persian leap year and 29 otherwise, and the result comes back as yyyy/12/dd.
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            if (pc.IsLeapYear(int.Parse(TodayDate()[4].ToString())))
            {
                return string.Format("{0}/12/30", TodayDate()[4]);
            }
            return string.Format("{0}/12/29", TodayDate()[4]);

        }
        public static int AmountDateTime(string beginDate, string beginTime,
                                           string endDate, string endTime)
        {
            int from, to = 0;
            // Any blank or separator-only input returns 0 minutes here, before the Substring and
            // Convert calls below, which would throw on such values.
            if (beginDate.Trim() == "/" || endDate.Trim() == "/" || beginDate.Trim() ==
                string.Empty || endDate.Trim() == string.Empty || beginTime.Trim() == ":" ||
                endTime.Trim() == ":" || beginTime.Trim() == string.Empty ||
                endTime.Trim() == string.Empty)
            {
                return 0;
            }

            // Dates here are MM/dd and times are HH:mm at fixed positions; each moment becomes
            // minutes from the start of the Persian year. For begin 01/02 08:30 and end 01/03
            // 09:00: from = 1*1440 + 510 = 1950, to = 2*1440 + 540 = 3420, and the result is 1470.
            // No year is involved, so both moments must fall in the same year.
            from = (Date2Day(beginDate) - 1) * 24 * 60 +
                    System.Convert.ToInt32(beginTime.Substring(0, 2)) * 60 +
                    System.Convert.ToInt32(beginTime.Substring(3, 2));

            to = (Date2Day(endDate) - 1) * 24 * 60 +
                    System.Convert.ToInt32(endTime.Substring(0, 2)) * 60 +
                    System.Convert.ToInt32(endTime.Substring(3, 2));

            // The result is the absolute difference, so swapping begin and end gives the same
            // count.
            if (from > to)
                return from - to;
            return to - from;
        }
        public static int CompareTwoDate(string beginDate, string endDate, string beginTime, string endTime)
        {
            // A full yyyy/MM/dd date is cut to its MM/dd part so Date2Day can read it; the year is
            // dropped, so dates are compared by month and day only.
            if (beginDate.Length > 5)
                beginDate = beginDate.Substring(5, 5);
            if (endDate.Length > 5)
                endDate = endDate.Substring(5, 5);

            int from = (Date2Day(beginDate) - 1) * 24 * 60 +
                    int.Parse(beginTime.Substring(0, 2)) * 60 +
                    int.Parse(beginTime.Substring(3, 2));

            int to = (Date2Day(endDate) - 1) * 24 * 60 +
                    int.Parse(endTime.Substring(0, 2)) * 60 +
                    int.Parse(endTime.Substring(3, 2));

            // Returns -1, 0 or 1 in the usual compare order, applied to minutes from the year
            // start.
            return from == to ? 0 : from < to ? -1 : 1;

        }
        public static int Date2Day(string iDate)
        {
            // Expects MM/dd, with the month at positions 0–1 and the day at 3–4, and returns the
            // 1-based day of the Persian year, where months 1–6 have 31 days and 7–12 have 30. For
            // 08/10, iMonth is 7, giving 6*31 + 1*30 + 10 = 226; for 02/05 the result is 31 + 5 =
            // 36.
            int iMonth = int.Parse(iDate.Substring(0, 2)) - 1,
                day = int.Parse(iDate.Substring(3, 2));

            return iMonth > 6 ? 6 * 31 + (iMonth - 6) * 30 + day : (31 * iMonth) + day;
        }
        /// <summary>
        /// محاسبه تفاوت زمان ورود کاربر نسبت به زمان لاگین پیشین
        /// </summary>
        /// <param name="nowDateTime">زمان در لحظه ورود کاربر</param>
        /// <param name="lastLoginDateTime">زمان لاگین قبلی که توسط کاربر صورت گرفته ‌است</param>
        /// <returns>تفاوت زمان بر حسب تعداد دقیقه</returns>
        public static double GetDifferenceBetweenTwoDate(DateTime nowDateTime, DateTime lastLoginDateTime)
        {
            // Before subtracting, nowDateTime is moved forward by its own seconds value, so
            // 10:00:20 becomes 10:00:40; against a last login of 09:59:00 the result is about 1.67
            // minutes. A last login later than now yields a negative value.
            double minuteDifference = (nowDateTime.AddSeconds(nowDateTime.Second) - lastLoginDateTime).TotalMinutes;
            return minuteDifference;
        }

        public static bool checkInvalidRange(WebSetting webSettings, string perno, string beginDate, string endDate, requestTypeEnum requestType)
        {
            // The calendar flag is fetched up front, even when a later branch returns early, and
            // is passed on to getPersonWorkCalendar when a window has to be counted.
            bool userHasCalender = Personels.HasCalender(perno);

            // preDay is the number of calendar entries before the range in which a request may be
            // filed, and nextDay is the number after it; 0 leaves that side with no allowance.
            int preDay = 0;
            int nextDay = 0;

            switch (requestType)
            {
                case requestTypeEnum.ExtraWork:
                    // When neither ExtraWork setting is filled, the check is skipped and the range
                    // is accepted; a filled value that is not an integer makes Convert.ToInt32
                    // throw FormatException.
                    if (string.IsNullOrEmpty(webSettings.ExtraWorkPreDay) &&
                        string.IsNullOrEmpty(webSettings.ExtraWorkNexDay))
                        return true;

                    if (!string.IsNullOrEmpty(webSettings.ExtraWorkPreDay))
                        preDay = System.Convert.ToInt32(webSettings.ExtraWorkPreDay);

                    if (!string.IsNullOrEmpty(webSettings.ExtraWorkNexDay))
                        nextDay = System.Convert.ToInt32(webSettings.ExtraWorkNexDay);
                    break;
                case requestTypeEnum.IO:
                    // IO has one setting, IoEndDay, which is used as both the before and the after
                    // window.
                    if (string.IsNullOrEmpty(webSettings.IoEndDay))
                        return true;

                    if (!string.IsNullOrEmpty(webSettings.IoEndDay))
                    {
                        preDay = System.Convert.ToInt32(webSettings.IoEndDay);
                        nextDay = preDay;
                    }
                    break;
                case requestTypeEnum.Mission:
                    if (string.IsNullOrEmpty(webSettings.MissionPreDay) &&
                        string.IsNullOrEmpty(webSettings.MissionNextDay))
                        return true;

                    if (!string.IsNullOrEmpty(webSettings.MissionPreDay))
                        preDay = System.Convert.ToInt32(webSettings.MissionPreDay);

                    if (!string.IsNullOrEmpty(webSettings.MissionNextDay))
                        nextDay = System.Convert.ToInt32(webSettings.MissionNextDay);
                    break;
                case requestTypeEnum.Vacation:
                    if (string.IsNullOrEmpty(webSettings.VacationPreDay) && string.IsNullOrEmpty(webSettings.VacationEndDay))
                        return true;

                    if (!string.IsNullOrEmpty(webSettings.VacationPreDay))
                        preDay = System.Convert.ToInt32(webSettings.VacationPreDay);

                    if (!string.IsNullOrEmpty(webSettings.VacationEndDay))
                        nextDay = System.Convert.ToInt32(webSettings.VacationEndDay);
                    break;
                default:
                    // Reached only for values outside the four enum members, which are rejected.
                    return false;
            }

            // Both dates must be Persian yyyy/MM/dd strings; ConvertShamsiToMiladi returns
            // midnight Gregorian dates, which the .Date comparisons below match against today.
            DateTime beginDateGregorian = ConvertShamsiToMiladi(beginDate.Trim());
            DateTime endDateGregorian = ConvertShamsiToMiladi(endDate.Trim());

            // With no before-window, a range that starts after today is refused.
            if (preDay == 0 && nextDay != 0)
            {
                if (beginDateGregorian.Date > System.DateTime.Now.Date)
                    return false;
            }

            // With no after-window, a range that ended before today is refused.
            if (preDay != 0 && nextDay == 0)
            {
                if (endDateGregorian.Date < System.DateTime.Now.Date)
                    return false;
            }


            // When both windows are zero, for example with settings filled with "0", only a range
            // that begins and ends today is allowed.
            if (preDay == 0 && nextDay == 0)
            {
                if (beginDateGregorian.Date == System.DateTime.Now.Date && endDateGregorian.Date == System.DateTime.Now.Date)
                    return true;
                else
                    return false;
            }
            else
            {
                // A range starting in the future must be filed within preDay calendar entries
                // before it. The entries earlier than the begin date are taken newest first,
                // preDay of them, and today must be among them. With preDay 2 and an entry for
                // every day, only the two days right before the begin date pass. Contains compares
                // whole DateTime values, so only an entry equal to today at midnight matches.
                if (beginDateGregorian.Date > System.DateTime.Now.Date)
                {
                    if (preDay != 0)
                    {
                        // IO requests always pass false for the work-calendar option; for the
                        // other request types, vacationUseWorkCalendar decides.
                        System.Collections.Generic.List<DateTime> calendar = Personels.getPersonWorkCalendar(beginDate, perno, requestType != requestTypeEnum.IO &&
                                                            vacationUseWorkCalendar(), userHasCalender);
                        var latestDays = calendar.Where(x => x.Date < beginDateGregorian).OrderByDescending(x => x.Date).Take(preDay).ToList();
                        if (latestDays.Contains(System.DateTime.Now.Date))
                            return true;
                        return false;
                    }
                }
                else
                {
                    // A range that ended in the past mirrors the future case: the nextDay entries
                    // after the end date are taken oldest first, and today must be among them.
                    if (endDateGregorian.Date < System.DateTime.Now.Date)
                    {
                        if (nextDay != 0)
                        {
                            System.Collections.Generic.List<DateTime> calendar = Personels.getPersonWorkCalendar(endDate, perno,
                                requestType != requestTypeEnum.IO && vacationUseWorkCalendar(), userHasCalender);
                            var latestDays = calendar.Where(x => x.Date > endDateGregorian).OrderBy(x => x.Date).Take(nextDay).ToList();
                            if (latestDays.Contains(System.DateTime.Now.Date))
                                return true;
                            return false;
                        }
                    }
                }
                // Only ranges with begin on or before today and end on or after today reach this
                // point, because every other case has returned above; they are accepted.
                return true;
            }
        }
        /// <summary>
        /// برگرداندن روزهای سال
        /// تاریخ برگشتی در عالم واقع تقویم شمسی می باشد
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<DateTime> GetCalender()
        {
            // Yields one Gregorian date per day of the current Persian year, from the first day of
            // month 1 through the last day of month 12. Range receives the day count plus one,
            // giving 365 or 366 entries, and each entry is an offset from fromDate. The sequence
            // is lazy, so the dates are produced only when it is enumerated.
            DateTime lastDayOfYear;
            //Calculate Last Day Of Year
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            lastDayOfYear = new DateTime();
            DateTime fromDate = ConvertShamsiToMiladi(string.Format("{0}/01/01", TodayDate()[4]));

            if (pc.IsLeapYear(System.Convert.ToInt32(TodayDate()[4])))
                lastDayOfYear = ConvertShamsiToMiladi(string.Format("{0}/12/30", TodayDate()[4]));
            else
                lastDayOfYear = ConvertShamsiToMiladi(string.Format("{0}/12/29", TodayDate()[4]));

            return Enumerable.Range(0, lastDayOfYear.Subtract(fromDate).Days + 1)
                             .Select(d => fromDate.AddDays(d));

        }

        /// <summary>
        /// تبدیل اعداد انگلیسی به فارسی
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string ConevertLatinNumberToFarsi(string inputString)
        {
            // Replaces each ASCII digit 0–9 with the matching Persian digit and leaves every other
            // character as is; null and empty come back unchanged.
            if (!string.IsNullOrEmpty(inputString))
            {
                inputString = inputString.Replace("0", "۰").Replace("1", "۱").Replace("2", "۲").
                    Replace("3", "۳").Replace("4", "۴").Replace("5", "۵").Replace("6", "۶").
                    Replace("7", "۷").Replace("8", "۸").Replace("9", "۹");
            }
            return inputString;
        }
        /// <summary>
        /// تبدیل اعداد فارسی به انگیلیسی 
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string ConevertFarsiNumberToLatin(string inputString)
        {
            // Reverses ConevertLatinNumberToFarsi, turning Persian digits back into ASCII digits;
            // null and empty come back unchanged.
            if (!string.IsNullOrEmpty(inputString))
            {
                inputString = inputString.Replace("۰", "0").Replace("۱", "1").Replace("۲", "2")
                    .Replace("۳", "3").Replace("۴", "4").Replace("۵", "5").Replace("۶", "6")
                    .Replace("۷", "7").Replace("۸", "8").Replace("۹", "9");
            }
            return inputString;
        }

        /// <summary>
        /// برگرداندن تفاوت دو تاریخ
        /// </summary>
        /// <param name="firstDate">تاریخ اولیه تاریخ شمسی است و به شکل رشته است</param>
        /// <param name="lastDate">تاریخ پایانی تاریخ شمسی است و به شکل رشته است</param>
        /// <returns></returns>
        public static int DifferenceBetweenDays(string firstDate, string lastDate)
        {
            // Returns firstDate's day of the year minus lastDate's, so an earlier firstDate gives
            // a negative value. When firstDate is later in time but sits earlier in its year, the
            // year boundary is bridged with the length of lastDate's year. For example, firstDate
            // at 01/05 (day 5) and lastDate at 12/28 of the year before (day 6*31 + 5*30 + 28 =
            // 364) give 365 - 364 + 5 = 6 in a 365-day year. Only one boundary is bridged, and if
            // either date is empty the result is 0.
            if (!string.IsNullOrEmpty(firstDate) && !string.IsNullOrEmpty(lastDate))
            {
                DateTime fistDateGregorian = ConvertShamsiToMiladi(firstDate);
                DateTime lastDateGregorian = ConvertShamsiToMiladi(lastDate);
                PersianCalendar pc = new PersianCalendar();
                int firstDateDayOfYear = pc.GetDayOfYear(fistDateGregorian);
                int lastDateDayOfYear = pc.GetDayOfYear(lastDateGregorian);
                if (fistDateGregorian > lastDateGregorian && firstDateDayOfYear - lastDateDayOfYear < 0)
                {
                    // lastDate.Substring(0, 4) is lastDate's four-digit Persian year, which
                    // selects 366 or 365.
                    if (pc.IsLeapYear(System.Convert.ToInt32(lastDate.Substring(0, 4))))
                        return 366 - lastDateDayOfYear + firstDateDayOfYear;
                    return 365 - lastDateDayOfYear + firstDateDayOfYear;
                }
                else
                    return firstDateDayOfYear - lastDateDayOfYear;
            }
            else
                return 0;
        }

        public static bool LessThan(string bDate, string eDate)
        {
            // Uses a case-insensitive current-culture comparison of the raw strings, which orders
            // dates correctly only when both share the same zero-padded layout, such as
            // yyyy/MM/dd.
            if (string.Compare(bDate, eDate, true) < 0)
            {
                return true;
            }
            return false;
        }

        public static bool LessThanOREqual(string bDate, string eDate)
        {
            // Uses the same comparison as LessThan, but equal strings also give true.
            if (string.Compare(bDate, eDate, true) <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an eight-entry list for today's Persian date, and callers pick parts by index: 0
        /// two-digit year, 1 two-digit month, 2 two-digit day, 3 yyyy/MM/dd, 4 four-digit year, 5
        /// yy/MM/dd, 6 MM/dd, 7 month without padding. For month 3, day 7, entries 1, 2, 6 and 7
        /// are 03, 07, 03/07 and 3.
        /// </summary>
        public static ArrayList TodayDate()
        {
            // Today is written with a Gregorian yyyy/MM/dd pattern and parsed back with
            // DateTime.Parse before PersianCalendar splits it into year, month and day.
            string today = System.DateTime.Today.ToString("yyyy/MM/dd");
            PersianCalendar pc = new System.Globalization.PersianCalendar();
            string year = pc.GetYear(DateTime.Parse(today)).ToString();
            string month = To2Digit(pc.GetMonth(DateTime.Parse(today)).ToString());
            string month1 = pc.GetMonth(DateTime.Parse(today)).ToString();
            string day = To2Digit(pc.GetDayOfMonth(DateTime.Parse(today)).ToString());
            ArrayList arrayDate = new ArrayList();
            // year.Substring(2, 2) keeps the last two digits of the four-digit year.
            arrayDate.Insert(0, year.Substring(2, 2));
            arrayDate.Insert(1, month);
            arrayDate.Insert(2, day);
            arrayDate.Insert(3, (year + "/" + month + "/" + day));
            arrayDate.Insert(4, year);
            arrayDate.Insert(5, (year.Substring(2, 2) + "/" + month + "/" + day));
            arrayDate.Insert(6, (month + "/" + day));
            arrayDate.Insert(7, month1);
            return arrayDate;
        }

        /// <summary>
        /// Uses the same eight-entry layout as TodayDate(), built from the given dateTime; its time
        /// of day is dropped by the yyyy/MM/dd round trip.
        /// </summary>
        public static ArrayList TodayDate(DateTime dateTime)
        {
            string today = dateTime.ToString("yyyy/MM/dd");
            PersianCalendar pc = new System.Globalization.PersianCalendar();
            string year = pc.GetYear(DateTime.Parse(today)).ToString();
            string month = To2Digit(pc.GetMonth(DateTime.Parse(today)).ToString());
            string month1 = pc.GetMonth(DateTime.Parse(today)).ToString();
            string day = To2Digit(pc.GetDayOfMonth(DateTime.Parse(today)).ToString());
            ArrayList arrayDate = new ArrayList();
            arrayDate.Insert(0, year.Substring(2, 2));
            arrayDate.Insert(1, month);
            arrayDate.Insert(2, day);
            arrayDate.Insert(3, (year + "/" + month + "/" + day));
            arrayDate.Insert(4, year);
            arrayDate.Insert(5, (year.Substring(2, 2) + "/" + month + "/" + day));
            arrayDate.Insert(6, (month + "/" + day));
            arrayDate.Insert(7, month1);
            return arrayDate;
        }

        /// <summary>
        /// Returns three entries for the current local time: 0 is the hour and 1 the minute, both
        /// as int, and 2 is the HH:mm string, so 9:05 gives 9, 5 and 09:05.
        /// </summary>
        public static ArrayList TimeNow()
        {
            ArrayList arrayDate = new ArrayList();
            PersianCalendar pc = new System.Globalization.PersianCalendar();
            int hour = pc.GetHour(DateTime.Now);
            int minute = pc.GetMinute(DateTime.Now);
            string timeHHMM = To2Digit(hour.ToString()) + ":" + To2Digit(minute.ToString());
            arrayDate.Insert(0, hour);
            arrayDate.Insert(1, minute);
            arrayDate.Insert(2, timeHHMM);
            return arrayDate;
        }

        /// <summary>
        /// Returns the same three entries as TimeNow(), taken from the given date.
        /// </summary>
        public static ArrayList TimeNow(DateTime date)
        {
            ArrayList arrayDate = new ArrayList();
            PersianCalendar pc = new System.Globalization.PersianCalendar();
            int hour = pc.GetHour(date);
            int minute = pc.GetMinute(date);
            string timeHHMM = To2Digit(hour.ToString()) + ":" + To2Digit(minute.ToString());
            arrayDate.Insert(0, hour);
            arrayDate.Insert(1, minute);
            arrayDate.Insert(2, timeHHMM);
            return arrayDate;
        }

        /// <summary>
        /// Left-pads a single character with 0, so 7 becomes 07; any other length, including empty
        /// or three characters, is returned unchanged, and null throws on Length.
        /// </summary>
        public static string To2Digit(string inStr)
        {
            switch (inStr.Length)
            {
                case 1:
                    return "0" + inStr;
                case 2:
                    return inStr;
                default:
                    return inStr;
            }
        }

        public static string ExtractDayofWeek(string iDate)
        {
            string radif;
            // Input shorter than 10 characters after trimming gives an empty string. A value whose
            // first character is 2 is parsed as a Gregorian date; anything else is treated as
            // Persian yyyy/MM/dd and converted first.
            if (iDate.Trim().Length >= 10)
            {
                radif = iDate.Substring(0, 1) == "2" ?
                        System.DateTime.Parse(iDate).DayOfWeek.ToString() :
                        ConvertShamsiToMiladi(iDate).DayOfWeek.ToString();
                // Maps the English DayOfWeek name to its Persian name; each of the seven days has
                // a case.
                switch (radif)
                {
                    case "Saturday":
                        radif = "شنبه";
                        break;
                    case "Sunday":
                        radif = "يکشنبه";
                        break;
                    case "Monday":
                        radif = "دوشنبه";
                        break;
                    case "Tuesday":
                        radif = "سه شنبه";
                        break;
                    case "Wednesday":
                        radif = "چهارشنبه";
                        break;
                    case "Thursday":
                        radif = "پنجشنبه";
                        break;
                    case "Friday":
                        radif = "جمعه";
                        break;
                }
            }
            else
                radif = "";
            return radif;
        }

        public static string ExtractWeekEndDate(string iDate, int weeknNmber)
        {
            PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Reads a Persian yyyy/MM/dd date at fixed positions and builds its Gregorian value at
            // 12:00.
            DateTime gDate = pc.ToDateTime(int.Parse(iDate.Substring(0, 4)),
                                        int.Parse(iDate.Substring(5, 2)),
                                        int.Parse(iDate.Substring(8, 2)),
                                        12, 0, 0, 0);
            string year, month, day;
            // Moves forward one week per step, so a weeknNmber of 2 adds 14 days; zero or a
            // negative count leaves the date as is.
            for (int i = 0; i < weeknNmber; i++)
                gDate = gDate.AddDays(7);

            year = pc.GetYear(gDate).ToString();
            // Month and day are formatted from ints, so {0:00} pads them: month 3 becomes 03.
            month = string.Format("{0:00}", pc.GetMonth(gDate));
            day = string.Format("{0:00}", pc.GetDayOfMonth(gDate));

            return year + "/" + month + "/" + day;
        }

        public static System.DateTime ConvertShamsiToMiladi(string shamsiDate)
        {
            // Null or empty input returns default(DateTime), which is DateTime.MinValue, without
            // raising an error.
            DateTime gregorian = new DateTime();
            if (!string.IsNullOrEmpty(shamsiDate))
            {
                System.Globalization.PersianCalendar farsi = new System.Globalization.PersianCalendar();
                // Positions 0–3, 5–6 and 8–9 hold the year, month and day, so input must be
                // zero-padded yyyy/MM/dd, and the separators are never checked. The Gregorian date
                // is then written as yyyy/MM/dd and parsed back, which leaves a midnight value.
                gregorian = farsi.ToDateTime(int.Parse(shamsiDate.Substring(0, 4)),
                                            int.Parse(shamsiDate.Substring(5, 2)),
                                            int.Parse(shamsiDate.Substring(8, 2)),
                                            12, 0, 0, 0);
                gregorian = System.DateTime.Parse(gregorian.Date.ToString("yyyy/MM/dd"));
            }
            return gregorian;
        }

        public static System.DateTime ConvertShamsiToMiladi(string shamsiDate, string time)
        {
            DateTime gregorian = new DateTime();
            // The time is split on ':' before the date is checked, so a time without a colon
            // throws IndexOutOfRangeException even when shamsiDate is empty; seconds are always 0.
            string[] spTime = time.Split(':');
            int hour = int.Parse(spTime[0]);
            int minute = int.Parse(spTime[1]);
            if (!string.IsNullOrEmpty(shamsiDate))
            {
                System.Globalization.PersianCalendar farsi = new System.Globalization.PersianCalendar();
                gregorian = farsi.ToDateTime(int.Parse(shamsiDate.Substring(0, 4)),
                                            int.Parse(shamsiDate.Substring(5, 2)),
                                            int.Parse(shamsiDate.Substring(8, 2)),
                                             hour, minute, 0, 0);
                // Round-trips through a yyyy/MM/dd HH:mm:ss string to give a DateTime with the
                // given hour and minute.
                gregorian = System.DateTime.Parse(gregorian.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            return gregorian;
        }
        public static ArrayList ConvertMiladiToShamsi(DateTime miladiDate)
        {
            // Returns two strings: index 0 is yyyy/MM/dd and index 1 is yy/MM/dd. The {0:00}
            // format receives a string here, so the two-digit padding comes from To2Digit, and
            // month 3 gives 03.
            PersianCalendar pc = new PersianCalendar();
            string year = pc.GetYear(miladiDate).ToString();
            string month = To2Digit(string.Format("{0:00}", pc.GetMonth(miladiDate).ToString()));
            string day = To2Digit(string.Format("{0:00}", pc.GetDayOfMonth(miladiDate).ToString()));
            ArrayList perDate = new ArrayList();
            perDate.Insert(0, (year + "/" + month + "/" + day));
            perDate.Insert(1, (year.Substring(2, 2) + "/" + month + "/" + day));
            return perDate;
        }

        public static string AddToTarikhShamsi(string Tarikh, int Sal, int mah, int rooz)
        {
            // Tarikh is split on '/' into year, month and day, in that order (d holds the year).
            // Years and months are added with PersianCalendar, and days are added as plain
            // Gregorian days. Under the Calendar contract, a day past the end of the resulting
            // month is clamped, so 06/31 plus one month becomes 07/30. Any parse or range failure
            // returns an empty string.
            string[] tar = Tarikh.Split('/');
            int d = 0;
            try
            {
                d = Convert.ToInt32(tar[0]);
                int m = Convert.ToInt32(tar[1]);
                int s = Convert.ToInt32(tar[2]);
                PersianCalendar p = new PersianCalendar();
                DateTime MyDate = p.ToDateTime(d, m, s, 0, 0, 0, 0);
                var dateTime = p.AddYears(MyDate, Sal);
                dateTime = p.AddMonths(dateTime, mah);
                MyDate = dateTime.AddDays((double) rooz);
                // The result is zero-padded yyyy/MM/dd, the layout ConvertShamsiToMiladi reads.
                string yy = p.GetYear(MyDate).ToString("0000");
                string mm = p.GetMonth(MyDate).ToString("00");
                string dd = p.GetDayOfMonth(MyDate).ToString("00");
                return yy + "/" + mm + "/" + dd;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same arithmetic as AddToTarikhShamsi but returns only MM/dd, the form Date2Day
        /// and CompareTwoDate read; any failure yields an empty string.
        /// </summary>
        public static string AddToTarikhShamsi1(string Tarikh, int Sal, int mah, int rooz)
        {
            try
            {
            {
                int d = Convert.ToInt32(Tarikh.Split('/')[0]);
                int m = Convert.ToInt32(Tarikh.Split('/')[1]);
                int s = Convert.ToInt32(Tarikh.Split('/')[2]);
                PersianCalendar p = new PersianCalendar();
                DateTime MyDate = p.ToDateTime(d, m, s, 0, 0, 0, 0);
                var dateTime = p.AddYears(MyDate, Sal);
                dateTime = p.AddMonths(dateTime, mah);
                MyDate = dateTime.AddDays((double) rooz);
                string yy = p.GetYear(MyDate).ToString("0000");
                string mm = p.GetMonth(MyDate).ToString("00");
                string dd = p.GetDayOfMonth(MyDate).ToString("00");
                return mm + "/" + dd;
            }
            }
            catch
            {
            }

            return "";
        }

        public static string GetDbValue(string value)
        {
            // Produces a SQL literal: null or empty becomes the bare keyword NULL, and anything
            // else is wrapped in single quotes with each embedded quote doubled, so a'b becomes
            // 'a''b'.
            if (string.IsNullOrEmpty(value))
                return "NULL";
            return "'" + value.Replace("'", "''") + "'";
        }

        #region ToFarsiCurrency
        /// <summary>
        /// Inserts a comma before every third character counted from the right. For 1234567 the
        /// loop walks back from the last character while j runs from 0 to 6, and commas go in at j
        /// = 3 and j = 6, giving 1,234,567. Every character is counted, not only digits, and null
        /// or empty input returns an empty string.
        /// </summary>
        public static string ToFarsiCurrency(string currency)
        {

            string numberTmp1 = string.Empty;
            if (!string.IsNullOrEmpty(currency))
            {
                string separator = ",";
                for (int i = currency.Length - 1; i >= 0; i--)
                {
                    int j = currency.Length - i - 1;
                    if (j > 1 && (j % 3) == 0)
                        numberTmp1 = separator + numberTmp1;
                    numberTmp1 = currency[i].ToString() + numberTmp1;
                }
            }
            return numberTmp1;
        }
        #endregion
        /// <summary>
        /// صحت سنجی تاریخ
        /// </summary>
        /// <param name="iDate">تاریخ</param>
        /// <returns>در صورت تائید، مقدار صحیح برگشت داده می‌شود و در غیر این صورت مقدار غلط برگشت داده می‌شود</returns>
        public static bool CheckInputDate(string iDate)
        {
            try
            {
                // Checks only the shape: ten characters after trimming, a month at positions 5–6
                // of at most 12 and a day at 8–9 of at most 31. Only upper bounds are tested, and
                // any parse failure or null input lands in the catch and returns false.
                if (iDate.Trim().Length != 10) return false;
                if (int.Parse(iDate.Substring(5, 2)) > 12) return false;
                if (int.Parse(iDate.Substring(8, 2)) > 31) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// صحت سنجی تاریخ
        /// </summary>
        /// <param name="iDate">تاریخ</param>
        /// <returns>در صورت تائید، مقدار صحیح برگشت داده می‌شود و در غیر این صورت مقدار غلط برگشت داده می‌شود</returns>
        public static bool CheckDate(string iDate, bool hasTime = false)
        {
            try
            {
                // When hasTime is set, the input is accepted without being inspected; otherwise
                // the checks match CheckInputDate.
                if (hasTime)
                {
                    return true;
                }
                if (iDate.Trim().Length != 10) return false;
                if (int.Parse(iDate.Substring(5, 2)) > 12) return false;
                if (int.Parse(iDate.Substring(8, 2)) > 31) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static int CompareDates(string beginDate, string endDate)
        {
            int result;
            // Returns a code rather than a bool: 2 when beginDate sorts after endDate, 3 when the
            // number in endDate's first two characters exceeds beginDate's by more than one, and 1
            // otherwise. For 01/05/10 and 03/01/01 the difference is 3 - 1 = 2, so the result is
            // 3.
            if (string.Compare(beginDate, endDate) >= 1)
                result = 2;
            else
            {
                if ((int.Parse(endDate.Substring(0, 2)) - int.Parse(beginDate.Substring(0, 2))) > 1)
                    result = 3;
                else
                    result = 1;
            }
            return result;
        }
        /// <summary>
        /// صحت سنجی زمان
        /// </summary>
        /// <param name="iTime">زمان مورد نظر کاربر</param>
        /// <returns>در صورت تائید، مقدار صحیح برگشت داده می‌شود و در غیر این صورت مقدار غلط برگشت داده می‌شود</returns>
        public static bool CheckInputTime(string iTime)
        {
            try
            {
                // Requires exactly HH:mm: five characters after trimming, an hour of at most 24
                // and a minute of at most 59, so 24:30 passes; parse failures and null return
                // false.
                if (iTime.Trim().Length != 5)
                {
                    return false;
                }
                if (int.Parse(iTime.Substring(0, 2)) > 24)
                {
                    return false;
                }
                if (int.Parse(iTime.Substring(3, 2)) > 59)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool CompareTimes(string beginTime, string endTime)
        {
            // Returns true only when beginTime sorts strictly before endTime, and false when it is
            // equal or later. String order matches time order only for zero-padded HH:mm.
            return string.Compare(beginTime, endTime) >= 1 || string.Compare(beginTime, endTime) == 0 ? false : true;
        }

        public static string DecodeContent(string input)
        {
            string num;
            try
            {
                // Base64 text is decoded to bytes and read as UTF-8; invalid Base64 or null input
                // returns an empty string through the catch.
                byte[] bytes = Convert.FromBase64String(input);
                num = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                num = string.Empty;
            }
            return num;
        }

        public static string EncodeContent(string input)
        {
            string str;
            try
            {
                // Characters are encoded as ASCII, where anything outside that range becomes '?',
                // so a round trip through DecodeContent keeps only ASCII text; null input returns
                // an empty string.
                byte[] buff = Encoding.ASCII.GetBytes(input);
                str = Convert.ToBase64String(buff);
            }
            catch
            {
                str = string.Empty;
            }
            return str;
        }

        public static string EncodeAdminPasword(string input)
        {
            string x1 = string.Empty;
            // The input is turned into Windows-1256 bytes outside the try, so an exception there
            // propagates to the caller. Each byte is then XORed with 31 times its 1-based position
            // and stored as a char. The first byte is XORed with 31, so 65 becomes 94, and from
            // the ninth byte on the mask is 279 or more, which gives chars above the byte range.
            byte[] x0 = Encoding.GetEncoding(1256).GetBytes(input);
            try
            {
                for (int i = 1; i <= x0.Length; i++)
                    x1 += ((char) (x0[i - 1] ^ (31 * i))).ToString();
            }
            catch
            {
                x1 = string.Empty;
            }
            return x1;
        }

        public static ArrayList BreakDate(string beginDate, string endDate)
        {
            // Splits a range at the year boundary into four entries: begin, 12/30 of begin's year,
            // 01/01 of end's year, and end. The three-character prefix is the yy/ part, so inputs
            // are read as yy/MM/dd: 02/11/05 and 03/02/10 give 02/11/05, 02/12/30, 03/01/01 and
            // 03/02/10.
            ArrayList dates = new ArrayList { beginDate, (beginDate.Substring(0, 3) + "12/30"), (endDate.Substring(0, 3) + "01/01"), endDate };
            return dates;
        }
        public static string ConvertMinuteToHour(string input)
        {
            // 125 minutes give 02:05, and hours above 99 keep all their digits, so 6000 gives
            // 100:00. Empty input gives 00:00, while null is not equal to the empty string and
            // makes int.Parse throw.
            if (input != "")
            {
                string Hour = Convert.ToString(int.Parse(input) / 60);
                string Minute = Convert.ToString(int.Parse(input) % 60);
                return To2Digit(Hour) + ":" + To2Digit(Minute);
            }
            return "00:00";
        }

        public static string ConvertMinuteToHour3Section(string input, int hourLength = 3)
        {
            // Hours are padded to hourLength digits and minutes to two, so 125 gives 002:05 with
            // the default; null or empty returns 000:00 whatever hourLength is.
            if (!string.IsNullOrEmpty(input))
            {
                string Hour = Convert.ToString(int.Parse(input) / 60).PadLeft(hourLength, '0'); ;
                string Minute = Convert.ToString(int.Parse(input) % 60).PadLeft(2, '0'); ;
                return Hour + ":" + Minute;

            }
            return "000:00";
        }

        /// <summary>
        /// تبدیل زمان به دقیقه
        /// </summary>
        /// <param name="input">زمان</param>
        /// <returns>دقیقه</returns>
        public static int ConvertHourMinToMin(string input)
        {
            try
            {
                // Persian digits are mapped to ASCII first, so ۰۲:۳۰ and 02:30 both give 2*60 + 30
                // = 150. Extra colon-separated parts are ignored, and a missing colon or empty,
                // null or non-numeric input ends in the catch and returns 0.
                input = ConevertFarsiNumberToLatin(input);
                string[] spInput = input.Split(':');
                int hour = int.Parse(spInput[0]);
                int min = int.Parse(spInput[1]);
                int inputMin = hour * 60 + min;
                if (string.IsNullOrEmpty(input))
                    return 0;
                return inputMin;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// فراخوانی سال های سیستمی شرکت
        /// </summary>
        /// <returns></returns>
        public static ArrayList BrirariaYears()
        {
            var beginYears = new ArrayList();
            var options = new StringBuilder();
            // Reads the single Years value from the SYSTEM table of the configured database and
            // cuts it into four-character chunks, so an eight-character value yields two entries,
            // its first four and its last four characters.
            options.Append("Select Years from [" + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "]..[SYSTEM]");
            var temp = BrirariaDbConnection.BrirariaExecuteScalar(options.ToString());
            int tt = 0;
            while (tt < (temp).Trim().Length)
            {
                beginYears.Add(temp.Substring(tt, 4));
                tt = tt + 4;
            }
            return beginYears;
        }
        /// <summary>
        /// بر گرداندن وضعیت بر اساس ماه یا دوره کاربر
        /// </summary>
        /// <returns></returns>
        public static bool IsMonth(string perno)
        {
            // The flag is the 21st character of the person's userPermission (SQL SUBSTRING is
            // 1-based), and a NULL column yields -1. When the value is -1 or blank, the 21st
            // character of defaultPermission in webkartSetting is used instead. Only the value 1
            // means true, and quotes in perno are doubled before it enters the query.
            var currentUser = BrirariaDbConnection.BrirariaExecuteScalar(string.Format(@"
            SELECT     ISNULL(SUBSTRING(userPermission, 21, 1), - 1) AS isMonth
            FROM         {0}..Person
            WHERE     (PERNO = '{1}')", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, (perno ?? string.Empty).Replace("'", "''")));
            if (currentUser == "-1" || string.IsNullOrEmpty(currentUser.Trim()))
                currentUser = BrirariaDbConnection.BrirariaExecuteScalar(string.Format(@"
            SELECT     ISNULL(SUBSTRING(defaultPermission, 21, 1), - 1) AS isMonth
            FROM         {0}..webkartSetting", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname));
            return currentUser == "1";
        }

        public static int GetPeriodOrMonth(string iDate)
        {
            // Persian digits are mapped to ASCII and quotes are doubled before the date goes to
            // the database function GetPeriod. Its scalar result must parse as an int or int.Parse
            // throws, and callers in this class pass MM/dd.
            string temp = "select " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + ".dbo.GetPeriod('" + (ConevertFarsiNumberToLatin(iDate) ?? string.Empty).Replace("'", "''") + "')";
            return
                int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(temp));
        }

        public static string GetDefaultCity()
        {
            // Returns defaultCityCode as text, or 0 when the column is NULL.
            string temp = "select isnull(defaultCityCode,0) from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webkartSetting";
            return
               BrirariaDbConnection.BrirariaExecuteScalar(temp);
        }

        public static bool getClockSelection()
        {
            // Settings are read anew on every call, and only the value 1 counts as enabled.
            return WebSetting.ReadWebKartSetting().clockEnabledInIO == "1";
        }

        public static bool vacationUseWorkCalendar()
        {
            // Read on every call, and only 1 means true; checkInvalidRange passes it on to
            // getPersonWorkCalendar for non-IO requests.
            return WebSetting.ReadWebKartSetting().vacationUseWorkCalendar == "1";
        }

        public static string StatusType(string status)
        {
            // Maps the status codes 0, 1, 2, 3, 4, 5, 10 and 11 to Persian labels; any other
            // value, null included, gets the default label.
            switch (status)
            {
                case "0":
                    return "درخواست جديد";
                case "1":
                    return "رد شده";
                case "2":
                    return "برگشت خورده";
                case "5":
                    return "تائيد اوليه";
                case "10":
                    return "تائيد نهايي";
                case "3":
                    return "حذف شده";
                case "4":
                    return "ارسال مجدد";
                case "11":
                    return "در حالت تعلیق";
                default:
                    return "درحال پيگيری";
            }
        }

        public static List<string> FindBeginAndEndDate(string perno, string inputNumber, int year)
        {
            List<string> days = new List<string>();
            // When IsMonth is false, the number names a period whose begin and end are stored as
            // MM/dd in the Period{n}B and Period{n}E columns of SYSTEM; only the first row is
            // read.
            if (!IsMonth(perno))
            {
                // The number is spliced into the column names, so it is checked to be all digits
                // first; this check runs only in period mode.
                if (inputNumber == null || !IsNumber(inputNumber))
                    throw new ArgumentException("Period number must be numeric.", "inputNumber");
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");

                using (var dt = new DataSet())
                {
                    DataSet dataSet = BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());
                    // A stored begin that sorts after the stored end marks a period that crosses
                    // the year end, so the begin gets the previous year: with begin 12/21, end
                    // 01/20 and year Y, the result is (Y-1)/12/21 and Y/01/20.
                    if (
                        string.CompareOrdinal(dataSet.Tables[0].Rows[0][0].ToString(),
                            dataSet.Tables[0].Rows[0][1].ToString()) > 0)
                        days.Add((year - 1) + "/" + dataSet.Tables[0].Rows[0][0]);
                    else
                        days.Add(year + "/" + dataSet.Tables[0].Rows[0][0]);

                    days.Add(year + "/" + dataSet.Tables[0].Rows[0][1]);
                }
            }
            else
            {
                // Month mode always uses day 31 as the end, whatever the month's real length.
                days.Add(year + "/" + To2Digit(inputNumber) + "/01");
                days.Add(year + "/" + To2Digit(inputNumber) + "/31");
            }

            return days;
        }

        public static List<string> FindBeginAndEndDate1(string perno, string idate, int year)
        {
            // The period number comes from GetPeriodOrMonth, and the month is read from the first
            // two characters, so idate is read as MM/dd.
            int inputNumber = GetPeriodOrMonth(idate);
            int mInputNumber = System.Convert.ToInt32(idate.Substring(0, 2));
            List<string> days = new List<string>();
            if (!IsMonth(perno))
            {
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");

                using (var dt = new DataSet())
                {
                    DataSet dataSet = BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());

                    // Only period 1 is handled as crossing the year end. When its stored range is
                    // not 01/01..01/31 (both sides differ), a date in month 12 puts the end in the
                    // next year, and a date in month 1 puts the begin in the previous year. In
                    // every other case both ends get the given year.
                    if (inputNumber == 1)
                    {
                        if (dataSet.Tables[0].Rows[0][0].ToString() != "01/01" &&
                            dataSet.Tables[0].Rows[0][1].ToString() != "01/31")
                        {
                            if (mInputNumber == 12)
                            {
                                days.Add(year + "/" + dataSet.Tables[0].Rows[0][0]);
                                days.Add((year + 1) + "/" + dataSet.Tables[0].Rows[0][1]);

                            }
                            if (mInputNumber == 1)
                            {

                                days.Add((year - 1) + "/" + dataSet.Tables[0].Rows[0][0]);
                                days.Add(year + "/" + dataSet.Tables[0].Rows[0][1]);
                            }

                        }
                        if (days.Count == 0)
                        {
                            days.Add(year + "/" + dataSet.Tables[0].Rows[0][0]);
                            days.Add(year + "/" + dataSet.Tables[0].Rows[0][1]);
                        }

                    }
                    else
                    {
                        days.Add(year + "/" + dataSet.Tables[0].Rows[0][0]);
                        days.Add(year + "/" + dataSet.Tables[0].Rows[0][1]);

                    }
                }
            }
            else
            {
                // In month mode, the GetPeriodOrMonth result is used as the month number.
                days.Add(year + "/" + To2Digit(inputNumber.ToString()) + "/01");
                days.Add(year + "/" + To2Digit(inputNumber.ToString()) + "/31");
            }

            return days;
        }

        public static List<string> FindPeriodBeginAndEndDateByDate(string perno, string bDate)
        {
            List<string> days = new List<string>();
            // bDate is yyyy/MM/dd, and its MM/dd part selects the period number.
            int inputNumber = GetPeriodOrMonth(bDate.Substring(5, 5));
            StringBuilder sqlQuery = new StringBuilder();
            if (!IsMonth(perno))
            {
                sqlQuery.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");

                using (var dt = new DataSet())
                {
                    DataSet dataSet = BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());
                    string bd = dataSet.Tables[0].Rows[0][0].ToString();
                    string ed = dataSet.Tables[0].Rows[0][1].ToString();

                    // For a period crossing the year end, the month of bDate decides which year
                    // the period belongs to. With period 12/21..01/20, a date in month 12 gives
                    // Y/12/21 and (Y+1)/01/20, and a date in month 1 gives (Y-1)/12/21 and
                    // Y/01/20. A period that does not cross the year end takes bDate's year on
                    // both ends.
                    if (string.CompareOrdinal(bd, ed) > 0)
                    {
                        if (string.CompareOrdinal(bDate.Substring(5, 2), bd.Substring(0, 2)) >= 0)
                        {
                            bd = bDate.Substring(0, 5) + bd;
                            ed = (int.Parse(bDate.Substring(0, 4)) + 1) + "/" + ed;
                        }
                        else
                        {
                            bd = (int.Parse(bDate.Substring(0, 4)) - 1) + "/" + bd;
                            ed = bDate.Substring(0, 5) + ed;
                        }
                    }
                    else
                    {
                        bd = bDate.Substring(0, 5) + bd;
                        ed = bDate.Substring(0, 5) + ed;
                    }
                    days.Add(bd);
                    days.Add(ed);
                }
            }
            else
            {
                // Month mode keeps yyyy/MM from bDate and always ends on day 31.
                days.Add(bDate.Substring(0, 7) + "/01");
                days.Add(bDate.Substring(0, 7) + "/31");
            }
            return days;
        }

        public static List<string> FindPeriodBeginAndEndDate(string inputNumber, int year)
        {
            // Checked as all digits because the number becomes part of the column names.
            if (inputNumber == null || !IsNumber(inputNumber))
                throw new ArgumentException("Period number must be numeric.", "inputNumber");
            List<string> days = new List<string>();
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.Append("select Period" + inputNumber + "B, Period" + inputNumber + "E From SYSTEM");

            using (var dt = new DataSet())
            {
                var dataSet = BrirariaDbConnection.BrirariaExecuteReader(sqlQuery.ToString());
                // The stored MM/dd values are returned as they are, without a year prefix.
                days.Add(dataSet.Tables[0].Rows[0][0].ToString());
                days.Add(dataSet.Tables[0].Rows[0][1].ToString());
            }
            return days;
        }

        public static List<string> FindMonthBeginAndEndDate(string inputNumber, int year)
        {
            List<string> days = new List<string>();
            // Always runs from day 01 to day 31, whatever the month's length; To2Digit pads a
            // one-digit month.
            days.Add(year + "/" + To2Digit(inputNumber) + "/01");
            days.Add(year + "/" + To2Digit(inputNumber) + "/31");
            return days;
        }

        public static Color ChosseColor(string themId)
        {
            // Themes 2 and 3 get their own colours, and every other id gets the default. All three
            // have alpha 0, which System.Drawing treats as fully transparent, and a null themId
            // throws.
            if (themId.Equals("2"))
            {
                return (Color.FromArgb(0, 185, 202, 150));
            }
            return themId.Equals("3") ? (Color.FromArgb(0, 225, 208, 179)) : (Color.FromArgb(0, 201, 218, 230));
        }

        public static List<string> SplitSectionCode(string sectionCode)
        {
            List<string> sectionCodeGath = new List<string>();
            string tempSection = string.Empty;
            // Builds each cumulative two-character prefix and then reverses the list, longest
            // first, so 010203 becomes 010203, 0102, 01. A trailing odd character is left out, and
            // an empty code gives an empty list.
            for (int i = 0; i <= sectionCode.Trim().Length - 2; i += 2)
            {
                tempSection += sectionCode.Substring(i, 2);
                sectionCodeGath.Add(tempSection);
            }
            sectionCodeGath.Reverse();
            return sectionCodeGath;
        }

        public static DataSet ToFarsi(DataSet source)
        {
            foreach (DataTable table in source.Tables)
            {

                foreach (DataRow item in table.Rows)
                {
                    // Only string-typed columns are touched, and the rows are changed in place, so
                    // the returned DataSet is the same instance the caller passed. DBNull.ToString
                    // gives an empty string, so null cells come back as empty strings.
                    foreach (System.Data.DataColumn col in from System.Data.DataColumn x in item.Table.Columns where x.DataType == Type.GetType("System.String") select x)
                    {
                        item[col] = ConevertLatinNumberToFarsi(item[col].ToString());
                    }
                }
            }
            return source;
        }

        public static DateTime ConvertShamsiToMildiDateTime(string dateTime)
        {
            // Reads the year, month and day from the yyyy/MM/dd start, the hour from positions
            // 10–11 and the minute from 13–14. The time must therefore follow the date directly,
            // with one separator character between hour and minute, as in yyyy/MM/ddHH:mm; seconds
            // are 0.
            var tempDate = ConvertShamsiToMiladi(
                        string.Format("{0}/{1}/{2}", dateTime.Substring(0, 4), dateTime.Substring(5, 2), dateTime.Substring(8, 2)));
            return new DateTime(tempDate.Year, tempDate.Month, tempDate.Day,
                Convert.ToInt32(dateTime.Substring(10, 2)), Convert.ToInt32(dateTime.Substring(13, 2)), 0);
        }

        public static string[] GetBeginEndOfMonth(string month)
        {
            // Months up to 06 end on day 31, month 12 on day 29 and the rest on day 30; month 12
            // gets 29 every year because no year is passed. The begin day is written as 1 without
            // padding, so 7 gives 07/1 and 07/30.
            month = month.PadLeft(2, '0');
            List<string> result = new List<string>();
            string endDayMonth = month.CompareTo("06") <= 0 ? "31" : (month.CompareTo("12") == 0 ? "29" : "30");

            result.Add(string.Format("{0}/{1}", month, "1"));//begin month
            result.Add(string.Format("{0}/{1}", month, endDayMonth));//end of day

            return result.ToArray();
        }
    }
}
