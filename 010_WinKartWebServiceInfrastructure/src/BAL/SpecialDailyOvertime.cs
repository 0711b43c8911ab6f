/*
 * Business-layer operations for special daily overtime records. Insert normalizes the person
 * number, takes the next page number and pads the hour part of the amount before handing the
 * entity to the data layer. Get and Delete normalize the person number and pass through. Insert
 * and Delete report success as -1 and map a failure or a caught exception to an ErrorService code.
 */
using System;
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;

namespace WinKartWebService.Infrastructure.BAL
{
  public class SpecialDailyOvertime
  {
    public static int Insert(Entities.Entities.SpecialDailyOvertime specialDailyOvertime, int kind, string year)
    {
      try
      {
        specialDailyOvertime.PerNo = Utility.CreateValidPerson(specialDailyOvertime.PerNo, false);
        specialDailyOvertime.PageNo = GetPageNumber(year);
        // The part before the first colon is left-padded to three digits, so "5:30" becomes
        // "005:30" and "12:15" becomes "012:15", while longer parts are kept. An amount with no
        // colon throws at index [1], and a null Amount throws as well; both end as Unknown.
        var s = specialDailyOvertime.Amount.Split(new char[] { ':' })[0];
        if (s.Length == 1)
        {
          s = "00" + s;
        }
        if (s.Length == 2)
        {
          s = "0" + s;
        }
        specialDailyOvertime.Amount = s + ":" + specialDailyOvertime.Amount.Split(new char[] { ':' })[1];
        if (string.IsNullOrWhiteSpace(specialDailyOvertime.Descript))
        {
          specialDailyOvertime.Descript = string.Empty;
        }
        return Infrastructure.DAL.SpecialDailyOvertime.Insert(specialDailyOvertime, kind, year) ? -1 : (int)Enums.Enums.ErrorService.Unknown;

      }
      catch
      {
        return (int)Enums.Enums.ErrorService.Unknown;
      }
    }


    public static DataSet Get(string perno, string date, int kind, string year)
    {
      try
      {
        perno = Common.Utility.CreateValidPerson(perno, false);
        return Infrastructure.DAL.SpecialDailyOvertime.Get(perno, date, kind, year);
      }
      catch { return null; }
    }


    public static decimal GetPageNumber(string year)
    {
      return Infrastructure.DAL.SpecialDailyOvertime.GetNewPageNo(year) + 1;
    }


    public static int Delete(int pageNo, string employeeId, string year)
    {

      try
      {
        // A blank employee id returns InvalidParameters before any normalization or data access.
        if (string.IsNullOrWhiteSpace(employeeId))
        {
          return (int)Enums.Enums.ErrorService.InvalidParameters;
        }
        employeeId = Common.Utility.CreateValidPerson(employeeId, false);
        return Infrastructure.DAL.SpecialDailyOvertime.Delete(pageNo, employeeId, year) ? -1 : (int)Enums.Enums.ErrorService.Unknown;
      }
      catch { return (int)Enums.Enums.ErrorService.Unknown; }
    }

  }

}
