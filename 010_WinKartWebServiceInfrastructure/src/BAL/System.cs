/*
 * Business-layer pass-throughs to the system data layer for settings, the year list, the current
 * year and user login, plus a check of a year code against the stored year list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Enums;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.Entities;

namespace WinKartWebService.Infrastructure.BAL
{
  public class System
  {
    public static DataSet Get()
    {
      return Infrastructure.DAL.System.Get();
    }

    public static DataSet GetYearsAndNumYears()
    {
      return Infrastructure.DAL.System.GetYearsAndNumYears();
    }

    public static string GetCurrentYear()
    {
      return Infrastructure.DAL.System.GetCurrentYear();
    }

    public static bool IsValidYear(string year)
    {
      // Years is read from the first row of the first table, trimmed and cut into two-character
      // pieces, so "9899" gives "98" and "99". The year argument must equal one piece exactly, and
      // an odd length makes the last Substring throw.
      string years = Get().Tables[0].Rows[0].Field<string>("Years").Trim();
      var yList = new List<string>();
      for (int i = 0; i < years.Length; i = i + 2)
      {
        yList.Add(years.Substring(i, 2));
      }
      return yList.Contains(year);
    }

    public bool LoginUser(string userCode, string userPass)
    {
      return Infrastructure.DAL.System.LoginUser(userCode, userPass);

    }


  }
}
