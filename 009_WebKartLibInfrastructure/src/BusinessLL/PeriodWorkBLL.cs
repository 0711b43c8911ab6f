/*
 * Builds a person's work summary for a period from the data layer and turns it into display
 * entities. GetPersonPeriodWork reads the first row of the first table and adds five extra-work
 * columns into one total. It formats each duration with ConvertMinuteToHour and
 * ConevertLatinNumberToFarsi and wraps the result in a one-item list. That item's Status is "1" on
 * success, "0" when no data was found, or "-1" on any exception. The other methods load period and
 * year lists or the raw detail DataSet, normalizing the personnel number where one is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.WebEntities;
using WebKartLib.Properties;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class PeriodWorkBLL
    {
        private PeriodWorkDAL _periodWork = new PeriodWorkDAL();
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();

        /// <summary>
        /// Maps the first table of the returned DataSet to WebPeriodList items. A null table gives
        /// null, not an empty list.
        /// </summary>
        public List<WebEntities.WebEntities.WebPeriodList> GetBrirariaPeriodList(string year)
        {
            DataTable dataTable = _periodWork.GetBrirariaPeriodList(year).Tables[0];
            return dataTable == null ? null : Repository.ToList<WebEntities.WebEntities.WebPeriodList>(dataTable);
        }

        /// <summary>
        /// Callers always get a list with exactly one item and read its Status to tell the three
        /// outcomes apart.
        /// </summary>
        public List<WebEntities.WebEntities.WebTotalPersonPeriodWork> GetPersonPeriodWork(string perno, string period, string year)
        {
            try
            {
                perno =Utility.CreateValidPerson( perno,false);
                DataSet dataSet = _periodWork.GetPersonPeriodWork(perno, period, year);
                // A null DataSet or an empty first table leads to the "0" result below. When
                // several rows come back, only the first is used.
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // The five extra-work columns are added as integers; for example, 60, 30, 0,
                    // 15 and 0 give 105. A DBNull value turns into an empty string, or a
                    // non-numeric value stays as it is, so int.Parse throws and the catch returns
                    // the "-1" result.
                    int extraMojazInt = int.Parse(dataSet.Tables[0].Rows[0]["EW_NORMPERM"].ToString()) + int.Parse(dataSet.Tables[0].Rows[0]["EW_NormInMission"].ToString()) + int.Parse(dataSet.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) + int.Parse(dataSet.Tables[0].Rows[0]["EW_SPECIAL"].ToString()) + int.Parse(dataSet.Tables[0].Rows[0]["EW_HoliInMission"].ToString());
                    return new List<WebEntities.WebEntities.WebTotalPersonPeriodWork>
                        {
                            new WebEntities.WebEntities.WebTotalPersonPeriodWork
                                {
                                    // ExtraMojaz keeps the raw integer total, while EzafekariMojaz
                                    // holds the same total formatted through ConvertMinuteToHour.
                                    // The other fields are strings, and RozKarKard gets Farsi
                                    // digits without ConvertMinuteToHour.
                                    ExtraMojaz = extraMojazInt,
                                    EzafekariMojaz =Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour( extraMojazInt.ToString())),
                                    KasreKar =
                                        Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(
                                            Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(
                                                dataSet.Tables[0].Rows[0]["NONWORKTOTAL"].ToString())),
                                    Mamoriat =
                                        Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(
                                            Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(
                                                dataSet.Tables[0].Rows[0]["MISSION"].ToString())),
                                    MorakhasiBedoneHoghogh =
                                        Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(
                                            Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(
                                                dataSet.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString())),
                                    MorakhasiEstehghaghi =
                                        Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(
                                            Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(
                                                dataSet.Tables[0].Rows[0]["OrdMor"].ToString())),
                                    RozKarKard = Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi( dataSet.Tables[0].Rows[0]["DAYSWORKED"].ToString()),
                                    SaatKarkard =
                                        Briraria.WebKart.Domain.BrirariaUtility.ConevertLatinNumberToFarsi(
                                            Briraria.WebKart.Domain.BrirariaUtility.ConvertMinuteToHour(
                                                dataSet.Tables[0].Rows[0]["WORKTOTAL"].ToString())),
                                    Status = "1",
                                    Description = BrirariaResourceManager.functionDone
                                }
                        };
                }
                return new List<WebEntities.WebEntities.WebTotalPersonPeriodWork>
                    {
                        new WebEntities.WebEntities.WebTotalPersonPeriodWork
                            {
                                // Reached when there was no usable row. The message comes from the
                                // resource lookup under the key "periodWorlNotExist".
                                Status = "0",
                                Description = new BrirariaResourceManagerBLL().GetProperty("periodWorlNotExist")
                            }
                    };
            }
            catch (System.Exception)
            {
                return new List<WebEntities.WebEntities.WebTotalPersonPeriodWork>
                    {
                        new WebEntities.WebEntities.WebTotalPersonPeriodWork
                            {
                                // Any exception, including a bad number in the row or a failure in
                                // CreateValidPerson, is reported as Status "-1" with the generic
                                // error text.
                                Status = "-1",
                                Description = BrirariaResourceManager.error
                            }
                    };
            }
        }

        /// <summary>
        /// isPeriod is passed through to the data layer. There is no exception handling, so
        /// failures reach the caller.
        /// </summary>
        public DataSet GetPersonPeriodWorkDetail(string perno, string period, string year, bool isPeriod)
        {
            perno =Utility.CreateValidPerson( perno,false);
            return _periodWork.GetPersonPeriodWorkDetail(perno, period, year, isPeriod);
        }

        /// <summary>
        /// Adds a decimal column named Code to the years table before mapping it to
        /// VacationMissioTypeApprovesOrOther items.
        /// </summary>
        public List<WebEntities.WebEntities.VacationMissioTypeApprovesOrOther> GetBrirariaYearsList()
        {
            DataTable dataTable = _brirariaUtility.BrirariaYears();
            dataTable = _brirariaUtility.AddColumnToDataTable(dataTable, "Code", typeof(decimal));
            return
                Repository.ToList<WebEntities.WebEntities.VacationMissioTypeApprovesOrOther>(
                    dataTable);
        }
    }
}
