using System;
using System.Globalization;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    /// <summary>
    /// Persian (solar hijri) dates as the year databases hold them.
    /// </summary>
    public static class PersianDateEx
    {
        /// <summary>
        /// Both formats give month and day with a slash, "MM/dd", e.g. "01/15"; the year is
        /// carried by the year database's name.
        /// </summary>
        public static string Grigorian2Persian(DateTime date, Enums.PersianDateFormatType formatType)
        {
            var calendar = new PersianCalendar();
            return calendar.GetMonth(date).ToString("00", CultureInfo.InvariantCulture) + "/" +
                   calendar.GetDayOfMonth(date).ToString("00", CultureInfo.InvariantCulture);
        }
    }
}
