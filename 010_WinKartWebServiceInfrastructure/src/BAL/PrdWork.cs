/*
 * Static pass-throughs to DAL.PrdWork that return its results unchanged.
 * GetPeriodBeginAndEndDateIo first normalizes perno with CreateValidPerson and, through ref, hands
 * the normalized number back to the caller.
 */
using System.Collections.Generic;
using System.Data;
using WinKartWebService.Infrastructure.Common;

namespace WinKartWebService.Infrastructure.BAL
{
    public class PrdWork
    {
        public static DataSet Get(string perno, string year, int period)
        {
            return Infrastructure.DAL.PrdWork.Get(perno, year, period);
        }

        public static List<string> GetPeriodBeginAndEndDateIo(ref string perno, string inputNumber, int year)
        {
            perno = Utility.CreateValidPerson(perno, false);
            return Infrastructure.DAL.PrdWork.GetPeriodBeginAndEndDateIo(perno, inputNumber, year);
        }
    }
}
