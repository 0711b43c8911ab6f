/*
 * Builds day-work results for one person over a date range. PersonDayWorks checks the dates, loads
 * rows from DayWorkDAL, adds Status and Description columns and maps the first table to
 * WebDayWorkList. TotalPersonDayWorks reads the DAL's indexed summary values and calls
 * PersonDayWorks again to count the days. GetPersonDayWorksTotal runs both and combines them.
 * Failures come back as Status -1 objects rather than exceptions, except in
 * GetPersonDayWorksDetail, which has no catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class DayWorkBLL
    {
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        private DayWorkDAL _dayWork = new DayWorkDAL();

        public List<WebDayWorkList> PersonDayWorks(string perno, string beginDate, string endDate)
        {
            try
            {
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                DataSet tempSet = null;
                string error;
                // A failed date check returns a single-item list that carries Status -1 and the
                // checker's error text.
                if (_brirariaUtility.CheckDate(beginDate, endDate, out error))
                {
                    // All three inputs pass through ConevertFarsiNumberToLatin, and the DAL
                    // receives only the converted strings.
                    tempSet = _dayWork.PersonDayWorks(BrirariaUtility.ConevertFarsiNumberToLatin(perno), BrirariaUtility.ConevertFarsiNumberToLatin(beginDate), BrirariaUtility.ConevertFarsiNumberToLatin(endDate));
                    // Only table 0 gets the extra columns and is mapped; any further tables in the
                    // DataSet are ignored.
                    _brirariaUtility.AddColumnToDataTable(tempSet.Tables[0], "Status", typeof(int));
                    _brirariaUtility.AddColumnToDataTable(tempSet.Tables[0], "Description", typeof(string));
                }
                else
                    return new List<WebDayWorkList>{ new WebDayWorkList{Status = -1, Description = error}};

                DataTable table = tempSet.Tables[0];
                return table == null ? null : WinKartWebService.Infrastructure.DAL.Repository.ToList<WebDayWorkList>(table);
            }
            catch (System.Exception e)
            {
                // Any exception becomes a single Status -1 item with the resource error text, and
                // the exception itself is not reported.
                return new List<WebDayWorkList> { new WebDayWorkList { Status = -1, Description = Properties.BrirariaResourceManager.error } };
            }
        }

        public WebTotalPersonDayWorks TotalPersonDayWorks(string perno, string beginDate, string endDate)
        {
            try
            {
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);

                // Unlike PersonDayWorks, this passes perno and the dates to the DAL without number
                // conversion. An empty result means no totals.
                var result = _dayWork.TotalPersonDayWorks(perno, beginDate, endDate);

                // DAL index order differs from field order: 0 is TotalEzafeKar, 1 TotalMission, 2
                // TotalKasrKar, 3 TotalMorakhasi and 4 TotalWork. Once any entry is present, five
                // are read.
                if (result.Count != 0)
                {
                    // SelectedDay reruns PersonDayWorks and counts its list, converted with
                    // ConevertLatinNumberToFarsi plus a fixed suffix. After a failed date check
                    // that list holds one error item, so the count reads 1.
                    return new WebTotalPersonDayWorks
                    {
                        TotalEzafeKar = result[0].ToString(),
                        TotalKasrKar = result[2].ToString(),
                        TotalMission = result[1].ToString(),
                        TotalMorakhasi = result[3].ToString(),
                        TotalWork = result[4].ToString(),
                        SelectedDay = _brirariaUtility.ConevertLatinNumberToFarsi(PersonDayWorks(perno, beginDate, endDate).Count.ToString()) + "  روز ",
                        Status = "1",
                        Description = Properties.BrirariaResourceManager.functionDone
                    };
                }
                // No summary values still reports Status "1", with a placeholder description.
                return new WebTotalPersonDayWorks { Status = "1", Description = "---" };
            }
            catch (System.Exception e)
            {
                return new WebTotalPersonDayWorks { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        public WebPersonDayWorksTotal GetPersonDayWorksTotal(string perno, string beginDate, string endDate)
        {
            var webTotalAndWorksPerson = new WebPersonDayWorksTotal();
            var personDayWorks = new WebPersonDayWorks();
            try
            {
                 // Both calls catch their own exceptions and return error objects, so each part
                 // carries its own Status.
                 var totall = TotalPersonDayWorks(perno, beginDate, endDate);
                var webPersonWorkDayList = PersonDayWorks(perno, beginDate, endDate);
                webTotalAndWorksPerson.TotallPersonDayWork = totall;
                personDayWorks.WebWorkDayList = webPersonWorkDayList;
                webTotalAndWorksPerson.WebPersonDayWorks = personDayWorks;
                return webTotalAndWorksPerson;
            }
            catch (System.Exception e)
            {
                // On this path only the totals part is filled; WebPersonDayWorks stays as the
                // constructor left it.
                webTotalAndWorksPerson.TotallPersonDayWork = new WebTotalPersonDayWorks { Status = "-1", Description = Properties.BrirariaResourceManager.error };
                return webTotalAndWorksPerson;
            }

        }

        public DataSet GetPersonDayWorksDetail(string perno, string beginDate, string endDate)
        {
             // No date check, number conversion or exception handling happens here, so DAL
             // exceptions reach the caller.
             perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
            return _dayWork.GetPersonDayWorksDetail(perno, beginDate, endDate);
        }
    }
}
