/*
 * Reads monthly work data from MonthWork, and switches to PeriodWork when the caller asks for
 * period data.
 */
namespace WebKartLib.Infrastructure.DataAL
{
    using System;
    using System.Data;
    using Briraria.WebKart.Domain;

    public class MonthWorkDAL
    {
        /// <summary>
        /// Returns null instead of throwing when MonthWork.PersonMonthWork fails, so callers must
        /// check for null before reading tables.
        /// </summary>
        public DataSet GetPersonMonthWork(string perno, string month, string year)
        {
            try
            {
                return MonthWork.PersonMonthWork(perno, month, year);
            }
            catch (Exception )
            {
                return null;
            }
        }

        public DataSet GetBrirariaMonthList(string year)
        {
            return MonthWork.BrirariaMonth(year);
        }

        public string GetPersonWorkGroupType(string perno, string month, string year)
        {
            return MonthWork.GetPersonWorkGroupType(perno, month, year);
        }

        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();

        /// <summary>
        /// With isPeriod true, the month argument is passed as the period to
        /// PeriodWork.PersonelPeriodWork. Otherwise MonthWork.PersonelMonthWork gets the same
        /// arguments in the same order.
        /// </summary>
        internal DataSet GetPersonelMonthWork(string sectionCode, string year, string month, string perno, bool isPeriod)
        {
            if (isPeriod)
                return PeriodWork.PersonelPeriodWork(sectionCode, year, month, perno);
            return MonthWork.PersonelMonthWork(sectionCode, year, month, perno);
        }
    }
}
