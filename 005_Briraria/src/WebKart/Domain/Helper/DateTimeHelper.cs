/*
 * Extension methods that parse short strings: one moves a two-digit-year Persian date forward one
 * day, and the other converts hours and minutes to total minutes. Any exception yields a fallback
 * value.
 */
using System;
using System.Web;
using System.Globalization;

namespace Briraria.WebKart.Domain.Helper
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// plese send date Shamsi yy/MM/dd;
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string GetNextDay(this string date)
        {
            try
            {
                string[] parts = date.Split('/');

                PersianCalendar objPersianCalendar = new PersianCalendar();
                // The year gets "13" prefixed, so "02/01/05" becomes 1302/01/05, then 1302/01/06,
                // and Substring(2) returns it as "02/01/06"; missing parts or non-numeric text end
                // in the catch and return empty.
                DateTime BPDate = objPersianCalendar.ToDateTime(Convert.ToInt32("13" + BrirariaUtility.ConevertFarsiNumberToLatin(parts[0])), Convert.ToInt32(BrirariaUtility.ConevertFarsiNumberToLatin(parts[1]) ?? ""), Convert.ToInt32(BrirariaUtility.ConevertFarsiNumberToLatin(parts[2]) ?? ""), 0, 0, 0, 0);
                var MPDate = BPDate.AddDays(1);

                return string.Format("{0}/{1:D2}/{2:D2}", objPersianCalendar.GetYear(MPDate).ToString().Substring(2), objPersianCalendar.GetMonth(MPDate), objPersianCalendar.GetDayOfMonth(MPDate));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get time in minutes
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static Int64 GetMinutes(this string time)
        {
            try
            {
                string[] parts = time.Split(':');
                // "08:30" gives 8 * 60 + 30 = 510; a missing colon or a non-numeric part returns
                // 0.
                return Convert.ToInt64(parts[0]) * 60 + Convert.ToInt32(parts[1]);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
    
}
