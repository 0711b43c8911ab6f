/*
 * Passes a personnel number and begin and end dates, all as strings, to DayWork and returns its
 * day-work data unchanged. The two public methods turn any exception into a null result, so
 * callers must test for null. The internal detail method has no handler and lets exceptions reach
 * its caller.
 */
using System;
using System.Data;

using Briraria.WebKart.Domain;

namespace WebKartLib.Infrastructure.DataAL
{
    public class DayWorkDAL
    {
        public DataSet PersonDayWorks(string perno, string beginDate, string endDate)
        {
            try
            {
                return DayWork.PersonDayWorks(perno, beginDate, endDate);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public System.Collections.ArrayList TotalPersonDayWorks(string perno, string beginDate, string endDate)
        {

            try
            {
                return DayWork.TotalPersonDayWorks(perno, beginDate, endDate);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        internal DataSet GetPersonDayWorksDetail(string perno, string beginDate, string endDate)
        {
            return DayWork.PersonelWorkDetail3DataRow(perno, beginDate, endDate);
        }
    }
}
