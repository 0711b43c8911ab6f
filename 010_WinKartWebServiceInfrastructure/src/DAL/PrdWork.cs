using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Briraria.WebKart.Domain;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// کارکرد دوره ای پرسنل (جدول PrdWork)
    /// </summary>
    public class PrdWork
    {
        public static DataSet Get(string perno, string year, int period)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                "SELECT CAST(MORKHASILEFT AS int) MORKHASILEFT FROM " + yearName + "..PrdWork WHERE Ltrim(Rtrim(PERNO)) = @perno AND PERIOD = @period",
                new[] { new SqlParameter("@perno", perno.Trim()), new SqlParameter("@period", period) });
        }

        /// <summary>
        /// تاریخ شروع و پایان (yyyy/MM/dd) دوره یا ماه شماره inputNumber برای پرسنل، و نوع آن: "1" ماهیانه، "0" دوره ای
        /// </summary>
        public static List<string> GetPeriodBeginAndEndDateIo(string perno, string inputNumber, int year)
        {
            List<string> days = BrirariaUtility.FindBeginAndEndDate(perno, inputNumber, year);
            days.Add(BrirariaUtility.IsMonth(perno) ? "1" : "0");
            return days;
        }
    }
}
