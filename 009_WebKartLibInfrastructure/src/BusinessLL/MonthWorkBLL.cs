/*
 * Business layer for monthly attendance data. Each method puts the personnel number through
 * Utility.CreateValidPerson and then calls MonthWorkDAL or BrirariaUtilityDAL. Where a typed
 * result is needed, Repository.ToList maps the returned table rows onto web entity classes.
 * GetPersonMonthWork always returns a one-item list whose Status carries the outcome: "1" for data
 * found, "0" for no row and "-1" for any exception. The other methods return the DAL result
 * directly or after mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Briraria.WebKart.Domain;
using WebKartLib;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartLib.Properties;
using WinKartWebService.Infrastructure.Common;
using WebKartLib.Infrastructure.DataAL;


namespace WebKartLib.Infrastructure.BusinessLL
{
    public class MonthWorkBLL
    {
        /// <summary>
        /// Each MonthWorkBLL instance creates its own pair of DAL objects, and all methods of the
        /// instance share them.
        /// </summary>
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        private MonthWorkDAL _monthWork = new MonthWorkDAL();
        /// <summary>
        /// GetPersonWorkGroupType
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public string GetPersonWorkGroupType(string perno, string month, string year)
        {
            // Only the personnel number is normalised here; the month and year strings are passed
            // through unchanged.
            perno = Utility.CreateValidPerson(perno);
            return _monthWork.GetPersonWorkGroupType(perno, month, year);
        }

        /// <summary>
        /// شاخص های کارکرد کارکنان
        /// </summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="month">ماه</param>
        /// <param name="year">سال</param>
        /// <returns></returns>
        public List<WebTotalPersonMonthWork> GetPersonMonthWork(string perno, string month, string year)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                DataSet totalWorks = _monthWork.GetPersonMonthWork(perno, month, year);
                // Only the first row of the first table is read. Null or empty data leads to the
                // Status "0" branch instead of an indexing error.
                if (totalWorks != null && totalWorks.Tables[0].Rows.Count > 0)
                {
                    // Approved overtime is the sum of five minute columns, for example 120 + 30 +
                    // 0 + 60 + 0 = 210 minutes. Each cell is parsed from text with
                    // Convert.ToInt32, so an empty or non-numeric value throws and ends in the
                    // Status "-1" result.
                    var extraMojaz =
                        Convert.ToInt32(totalWorks.Tables[0].Rows[0]["EW_NORMPERM"].ToString()) +
                        Convert.ToInt32(totalWorks.Tables[0].Rows[0]["EW_NormInMission"].ToString()) +
                        Convert.ToInt32(totalWorks.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) +
                        Convert.ToInt32(totalWorks.Tables[0].Rows[0]["EW_SPECIAL"].ToString()) +
                        Convert.ToInt32(totalWorks.Tables[0].Rows[0]["EW_HoliInMission"].ToString());

                    return new List<WebTotalPersonMonthWork>()
                               {
                                   new WebTotalPersonMonthWork()
                                       {
                                           // ExtraMojaz keeps the raw minute total as a number.
                                           // The string fields hold the same kind of minute values
                                           // converted to hour form and then to Farsi digits.
                                           // RozKarKard is a day count, so it only gets the digit
                                           // conversion.
                                           ExtraMojaz = extraMojaz,
                                           EzafekariMojaz = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(extraMojaz.ToString())),
                                           KasreKar = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalWorks.Tables[0].Rows[0]["NONWORKTOTAL"].ToString())),
                                           Mamoriat = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalWorks.Tables[0].Rows[0]["MISSION"].ToString())),
                                           MorakhasiBedoneHoghogh = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalWorks.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString())),
                                           MorakhasiEstehghaghi = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalWorks.Tables[0].Rows[0]["OrdMor"].ToString())),
                                           RozKarKard = BrirariaUtility.ConevertLatinNumberToFarsi(totalWorks.Tables[0].Rows[0]["DAYSWORKED"].ToString()),
                                           SaatKarkard = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalWorks.Tables[0].Rows[0]["WORKTOTAL"].ToString())),
                                           Status = "1",
                                           Description = BrirariaResourceManager.functionDone
                                       }
                               };
                }
                else
                {
                    return new List<WebTotalPersonMonthWork>()
                               {
                                   new WebTotalPersonMonthWork()
                                       {
                                           // In the no-data case only Status and Description are
                                           // set. The description text is read by key through
                                           // BrirariaResourceManagerBLL.
                                           Status = "0",
                                           Description = new BrirariaResourceManagerBLL().GetProperty("monthWorkNotExist"),
                                       }
                               };

                }
            }
            catch (Exception)
            {

                // Any exception, including a column missing from the row, ends up here. The
                // exception details are dropped, and only the generic error text is returned.
                return new List<WebTotalPersonMonthWork>()
                               {
                                   new WebTotalPersonMonthWork()
                                       {
                                           Status = "-1",
                                           Description = BrirariaResourceManager.error

                                       }
                               };
            }


        }

        /// <summary>
        /// لیست ماه های مربوط به یک سال 
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public List<WebMonthList> GetBrirariaMonthList(string year)
        {
            // Returns null when the first table is null; otherwise each row becomes a
            // WebMonthList.
            DataTable monthList = _monthWork.GetBrirariaMonthList(year).Tables[0];
            return monthList == null ? null : WinKartWebService.Infrastructure.DAL.Repository.ToList<WebMonthList>(monthList);
        }

        /// <summary>
        /// لیست سال های کارکرد پرنسل مورد نظر
        /// </summary>
        /// <returns>لیست سال های پرونده کارکنان موجود در تابل پرسنل</returns>
        public List<VacationMissioTypeApprovesOrOther> GetBrirariaYearsList()
        {
            var yearList = _brirariaUtility.BrirariaYears();
            // A decimal "Code" column is added to the years table so its rows can be mapped onto
            // VacationMissioTypeApprovesOrOther, which has a decimal Code.
            yearList = _brirariaUtility.AddColumnToDataTable(yearList, "Code", typeof(decimal));
            return WinKartWebService.Infrastructure.DAL.Repository.ToList<VacationMissioTypeApprovesOrOther>(yearList);
        }


        /// <summary>
        /// وضعیت کارکنان یک واحد در یک سال و ماه خاص
        /// </summary>
        /// <param name="sectionCode">کد واحد</param>
        /// <param name="year">سال</param>
        /// <param name="month">ماه</param>
        /// <param name="perno">شماره پرسنلی مدیر فعلی باید بررسی شود که مدیر در سطح واحدهای تحت امر سال و ماه خواسته شده است</param>
        /// <param name="isPeriod"></param>
        /// <returns></returns>
        /// <remarks>11/29/2011 نسخه اول</remarks>
        public DataSet GetPersonelMonthWork(string sectionCode, string year, string month, string perno, bool isPeriod)
        {
            // The DataSet comes back unchanged, without a status wrapper. The section code, year,
            // month and isPeriod flag go to the DAL as given.
            perno = Utility.CreateValidPerson(perno);
            return _monthWork.GetPersonelMonthWork(sectionCode, year, month, perno, isPeriod);
        }
    }
}
