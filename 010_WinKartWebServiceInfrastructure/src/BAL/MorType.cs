/*
 * Exposes the data layer's type lookups to the rest of the service. GetAll returns every type, the
 * Daily and Timming methods filter by kind or by a type code, and IsValidVacationType checks a
 * code for daily or timing use.
 */
using System;
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.DAL;

namespace WinKartWebService.Infrastructure.BAL
{
    public class MorType
    {
        public static DataSet GetAll()
        {
            return Infrastructure.DAL.MorType.GetAll();
        }

        public static DataSet GetDailyVacationsType()
        {
            return Infrastructure.DAL.MorType.GetDailyVactionsType();
        }

        public static DataSet GetDailyByType(string type)
        {
            return Infrastructure.DAL.MorType.GetDailyByType(type);
        }

        public static DataSet GetTimmingByType(string type)
        {
            return Infrastructure.DAL.MorType.GetTimmingByType(type);
        }

        public static DataSet GetTimmingVactionsType()
        {
            return Infrastructure.DAL.MorType.GetTimmingVactionsType();
        }

        /// <summary>
        /// Convert.ToInt32 turns the flag into 1 for daily and 0 otherwise before it reaches the
        /// data layer together with the code.
        /// </summary>
        public static bool IsValidVacationType(bool isDaily, int code)
        {
            return Infrastructure.DAL.MorType.IsValidVacationType(Convert.ToInt32(isDaily), code);
        }
    }
}
