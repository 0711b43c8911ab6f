/*
 * Business-layer operations for special monthly overtime records, built the same way as the daily
 * ones. Insert normalizes the person number, assigns the next page number and pads the amount
 * before the data-layer insert, and Get and Delete normalize the person number and pass through.
 * Success is -1, and failures and caught exceptions become ErrorService codes. Get returns null on
 * any exception.
 */
using System;
using System.Web;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Enums;
using System.Data;
namespace WinKartWebService.Infrastructure.BAL
{
  public class SpecialMonthlyOvertime
  {


    public static int Insert(Infrastructure.Entities.Entities.SpecialMonthlyOvertime specialMonthlyOvertime, int kind, string year)
    {
      try
      {
        // PerNo and PageNo are written onto the caller's entity before the insert, so they stay
        // changed even when the insert fails.
        specialMonthlyOvertime.PerNo = Common.Utility.CreateValidPerson(specialMonthlyOvertime.PerNo, false);
        specialMonthlyOvertime.PageNo = GetPageNumber(year);
        // A blank amount becomes "000:00", so a missing amount here is stored as zero instead of
        // ending in Unknown.
        if (string.IsNullOrWhiteSpace(specialMonthlyOvertime.Amount))
        {
          specialMonthlyOvertime.Amount = "000:00";
        }
        // Hours are padded to three digits, so "7:45" becomes "007:45", while "120:00" is kept as
        // is.
        var s = specialMonthlyOvertime.Amount.Split(new char[] { ':' })[0];
        if (s.Length == 1)
        {
          s = "00" + s;
        }
        if (s.Length == 2)
        {
          s = "0" + s;
        }
        specialMonthlyOvertime.Amount = s + ":" + specialMonthlyOvertime.Amount.Split(new char[] { ':' })[1];
        if (string.IsNullOrWhiteSpace(specialMonthlyOvertime.Descript))
        {
          specialMonthlyOvertime.Descript = string.Empty;
        }
        return Infrastructure.DAL.SpecialMonthlyOvertime.Insert(specialMonthlyOvertime, kind, year) ? -1 : (int)Enums.Enums.ErrorService.Unknown;

      }
      catch
      {
        return (int)Enums.Enums.ErrorService.Unknown;
      }
    }

    public static DataSet Get(string perno, int month, int kind, string year)
    {
      try
      {
        perno = Common.Utility.CreateValidPerson(perno, false);
        return Infrastructure.DAL.SpecialMonthlyOvertime.Get(perno, month, kind, year);
      }
      catch { return null; }
    }


    public static decimal GetPageNumber(string year)
    {
      return Infrastructure.DAL.SpecialMonthlyOvertime.GetNewPageNo(year) + 1;
    }

    public static int Delete(int pageNo, string employeeId, string year)
    {

      try
      {
        if (string.IsNullOrWhiteSpace(employeeId))
        {
          return (int)Enums.Enums.ErrorService.InvalidParameters;
        }
        employeeId = Common.Utility.CreateValidPerson(employeeId, false);
        return Infrastructure.DAL.SpecialMonthlyOvertime.Delete(pageNo, employeeId, year) ? -1 : (int)Enums.Enums.ErrorService.Unknown;
      }
      catch { return (int)Enums.Enums.ErrorService.Unknown; }
    }
  }
}
