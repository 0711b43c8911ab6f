/*
 * Reads the period list and a person's period work from PeriodWork, without catching exceptions.
 */
using System.Data;
using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    public class PeriodWorkDAL
    {
        public DataSet GetBrirariaPeriodList(string year)
        {
            return PeriodWork.BrirariaPeriod(year);
        }

        public DataSet GetPersonPeriodWork(string perno, string period, string year)
        {
            return PeriodWork.PersonPeriodWork(perno, period, year);
        }

        /// <summary>
        /// isPeriod true reads PeriodWork.PersonPeriodWork; false reads MonthWork.PersonMonthWork,
        /// with the period value used as the month.
        /// </summary>
        internal DataSet GetPersonPeriodWorkDetail(string perno, string period, string year, bool isPeriod)
        {
           if (isPeriod)
               return PeriodWork.PersonPeriodWork(perno, period, year);
            return MonthWork.PersonMonthWork(perno, period, year);
        }
    }
}
