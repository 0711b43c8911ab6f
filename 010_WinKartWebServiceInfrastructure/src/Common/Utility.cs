using System;
using System.Collections;
using System.Globalization;
using Briraria.WebKart.Domain;

namespace WinKartWebService.Infrastructure.Common
{
    /// <summary>
    /// توابع کمکی تاریخ، زمان و شماره پرسنلی سرویس
    /// </summary>
    public class Utility
    {
        public enum SortDirection
        {
            Asc,
            Desc
        }

        /// <summary>
        /// صفحه بندی: شماره صفحه از صفر، -1 یعنی همه سطرها
        /// </summary>
        public class Paging
        {
            public int itemPerPage { get; set; }

            public int pageNo { get; set; }

            public string sortByColumnName { get; set; }

            public SortDirection sortDirection { get; set; }
        }

        public static bool LessThan(string bDate, string eDate)
        {
            return BrirariaUtility.LessThan(bDate, eDate);
        }

        public static bool LessThanOREqual(string bDate, string eDate)
        {
            return BrirariaUtility.LessThanOREqual(bDate, eDate);
        }

        public static ArrayList TodayDate()
        {
            return BrirariaUtility.TodayDate();
        }

        public static int AmountDateTime(string beginDate, string beginTime, string endDate, string endTime)
        {
            return BrirariaUtility.AmountDateTime(beginDate, beginTime, endDate, endTime);
        }

        public static DateTime ConvertShamsiToMiladi(string shamsiDate)
        {
            return BrirariaUtility.ConvertShamsiToMiladi(shamsiDate);
        }

        public static string ConevertLatinNumberToFarsi(string inputString)
        {
            return BrirariaUtility.ConevertLatinNumberToFarsi(inputString);
        }

        public static string ConevertFarsiNumberToLatin(string inputString)
        {
            return BrirariaUtility.ConevertFarsiNumberToLatin(inputString);
        }

        public static string ConvertMinuteToHour(int minutes)
        {
            return BrirariaUtility.ConvertMinuteToHour(minutes.ToString());
        }

        /// <summary>
        /// شماره روز در سال برای تاریخ MM/dd
        /// </summary>
        public static int DateToDay(string date)
        {
            return BrirariaUtility.Date2Day(date);
        }

        /// <summary>
        /// تاریخ MM/dd برای شماره روز در سال (عکس DateToDay)
        /// </summary>
        public static string DayToDate(int day)
        {
            int month = day <= 186 ? (day - 1) / 31 + 1 : (day - 187) / 30 + 7;
            int dayOfMonth = day <= 186 ? (day - 1) % 31 + 1 : (day - 187) % 30 + 1;
            return month.ToString("00") + "/" + dayOfMonth.ToString("00");
        }

        /// <summary>
        /// نام روز هفته برای تاریخ میلادی
        /// </summary>
        public static string GetDayOfWeek(DateTime date)
        {
            return BrirariaUtility.ExtractDayofWeek(date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// نام روز هفته برای تاریخ شمسی yyyy/MM/dd
        /// </summary>
        public static string GetDayOfWeekByShamsiDate(string shamsiDate)
        {
            return BrirariaUtility.ExtractDayofWeek(shamsiDate);
        }

        /// <summary>
        /// نوع شماره پرسنلی: true اگر ستون PERNO جدول Person عددی باشد
        /// </summary>
        public static bool GetPerNoType()
        {
            string type = DAL.BrirariaDbConnection.BrirariaExecuteScalar(
                "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Person' AND COLUMN_NAME = 'PERNO'");
            return type != string.Empty && !type.ToLower().Contains("char");
        }

        public static string CreateValidPerson(string perno)
        {
            return CreateValidPerson(perno, GetPerNoType());
        }

        /// <summary>
        /// شماره پرسنلی به شکل ذخیره شده: عددی بدون صفرهای ابتدایی، یا رشته ده حرفی راست چین
        /// </summary>
        public static string CreateValidPerson(string perno, bool isNumeric)
        {
            perno = ConevertFarsiNumberToLatin(perno.Trim());
            long number;
            if (isNumeric && long.TryParse(perno, out number))
                return number.ToString();
            return perno.PadLeft(10, ' ');
        }

        /// <summary>
        /// تاریخ yyyy/MM/dd با ماه و روز دو رقمی
        /// </summary>
        public static string ReturnYmdValidDate(string date)
        {
            string[] parts = ConevertFarsiNumberToLatin(date.Trim()).Split('/');
            return parts[0] + "/" + parts[1].PadLeft(2, '0') + "/" + parts[2].PadLeft(2, '0');
        }

        /// <summary>
        /// تاریخ MM/dd با ماه و روز دو رقمی (از MM/dd یا yyyy/MM/dd)
        /// </summary>
        public static string ReturnMdValidDate(string date)
        {
            string[] parts = ConevertFarsiNumberToLatin(date.Trim()).Split('/');
            return parts[parts.Length - 2].PadLeft(2, '0') + "/" + parts[parts.Length - 1].PadLeft(2, '0');
        }

        /// <summary>
        /// زمان HH:mm با ساعت و دقیقه دو رقمی
        /// </summary>
        public static string ReturnValidTime(string time)
        {
            string[] parts = ConevertFarsiNumberToLatin(time.Trim()).Split(':');
            return parts[0].PadLeft(2, '0') + ":" + parts[1].PadLeft(2, '0');
        }

        /// <summary>
        /// زمان HH:mm از مقدار پایگاه داده؛ مقدار خالی خالی می ماند
        /// </summary>
        public static string GetValidTime(string time)
        {
            return time.Trim() == string.Empty || time.Trim() == ":" ? string.Empty : ReturnValidTime(time);
        }

        /// <summary>
        /// دقیقه به شکل HH:mm (منفی با علامت)
        /// </summary>
        public static string ConvertMinuteToTime(int minutes)
        {
            int value = Math.Abs(minutes);
            return (minutes < 0 ? "-" : string.Empty) + (value / 60).ToString("00") + ":" + (value % 60).ToString("00");
        }

        public static string GetHourMinute(int minutes)
        {
            return ConvertMinuteToTime(minutes);
        }

        /// <summary>
        /// جمع دو زمان HH:mm؛ رشته خالی صفر است
        /// </summary>
        public static string AddTimes(string firstTime, string secondTime)
        {
            return ConvertMinuteToTime(TimeToMinute(firstTime) + TimeToMinute(secondTime));
        }

        private static int TimeToMinute(string time)
        {
            if (string.IsNullOrEmpty(time) || !time.Contains(":"))
                return 0;
            string[] parts = time.Trim().Split(':');
            int minutes = Math.Abs(Convert.ToInt32(parts[0])) * 60 + Convert.ToInt32(parts[1]);
            return time.Trim().StartsWith("-") ? -minutes : minutes;
        }

        /// <summary>
        /// تعداد روزهای بین دو تاریخ MM/dd (یا yyyy/MM/dd وقتی hasYear باشد) در یک سال
        /// </summary>
        public static int SubtractDate(string beginDate, string endDate, string year, bool hasYear)
        {
            if (hasYear)
                return (ConvertShamsiToMiladi(endDate) - ConvertShamsiToMiladi(beginDate)).Days;
            int days = DateToDay(endDate.Trim()) - DateToDay(beginDate.Trim());
            return days < 0 ? days + DaysOfYear(year) : days;
        }

        /// <summary>
        /// دقیقه های بین دو تاریخ و زمان MM/dd و HH:mm؛ پایان پیش از شروع یعنی سال بعد
        /// </summary>
        public static int SubtractDatetime(string beginDate, string endDate, string beginTime, string endTime, string year)
        {
            if (string.IsNullOrEmpty(endDate) || endDate.Trim() == "/" || string.IsNullOrEmpty(endTime) || endTime.Trim() == ":")
                return 0;
            int from = (DateToDay(beginDate.Trim()) - 1) * 1440 + TimeToMinute(beginTime);
            int to = (DateToDay(endDate.Trim()) - 1) * 1440 + TimeToMinute(endTime);
            return to < from ? to + DaysOfYear(year) * 1440 - from : to - from;
        }

        /// <summary>
        /// روز پیش از تاریخ MM/dd؛ پیش از 01/01 آخرین روز سال قبل است
        /// </summary>
        public static string DecDateH(int year, string date)
        {
            int day = DateToDay(date);
            return day > 1 ? DayToDate(day - 1) : DayToDate(DaysOfYear((year - 1).ToString()));
        }

        /// <summary>
        /// درستی تاریخ های MM/dd و زمان های HH:mm برگه ساعتی
        /// </summary>
        public static bool CheckValidTimeForTimmingPageWithoutYear(string beginDate, string endDate, string beginTime, string endTime)
        {
            return IsValidMonthDay(beginDate) && IsValidMonthDay(endDate) && IsValidTime(beginTime) && IsValidTime(endTime);
        }

        private static bool IsValidMonthDay(string date)
        {
            string[] parts = date.Split('/');
            int month, day;
            return parts.Length == 2 && int.TryParse(parts[0], out month) && int.TryParse(parts[1], out day)
                   && month >= 1 && month <= 12 && day >= 1 && day <= (month <= 6 ? 31 : 30);
        }

        private static bool IsValidTime(string time)
        {
            string[] parts = time.Split(':');
            int hour, minute;
            return parts.Length == 2 && int.TryParse(parts[0], out hour) && int.TryParse(parts[1], out minute)
                   && hour >= 0 && hour <= 23 && minute >= 0 && minute <= 59;
        }

        private static int DaysOfYear(string year)
        {
            return new PersianCalendar().IsLeapYear(Convert.ToInt32(year)) ? 366 : 365;
        }

        public static string RemoveString(string input, string value)
        {
            return input.Replace(value, string.Empty);
        }
    }
}
