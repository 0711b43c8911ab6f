/*
 * Business-layer entry points for service-delay records. The Get and Insert overloads pass
 * straight through to the data layer, and GetNewPageNo derives the next page number.
 * CheckDuplicateServLate decides whether a proposed delay interval collides with an existing
 * record. It first resolves the person's calendar rule through PrjRule, WorkGroup and CalItem. It
 * then probes service delays, timed vacations, timed missions, daily vacations and daily missions
 * in that order, stops at the first hit and reports that hit's PAGENO through the out parameter.
 */
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;
using WinKartWebService.Infrastructure.Enums;
using System;
using System.Linq;

using System.Web;
using System.Data;

namespace WinKartWebService.Infrastructure.BAL
{
  public class ServiceDelay
  {
    public static DataSet Get(string perno, string dDate, string eDate, string year)
    {
      return Infrastructure.DAL.ServLate.Get(perno, dDate, eDate, year);
    }

    public static DataSet Get(string perno, string bDate, string bTime, string eDate, string eTime, string year)
    {
      return Infrastructure.DAL.ServLate.Get(perno, bDate, bTime, eDate, eTime, year);
    }

    public static bool Insert(Entities.Entities.ServLate servLate, string year, string userId)
    {
      return Infrastructure.DAL.ServLate.Insert(servLate, year, userId);
    }

    /// <summary>
    /// Returns one more than the value the data layer reports for the year, so 41 becomes 42; this
    /// call does not reserve the number.
    /// </summary>
    public static int GetNewPageNo(string year)
    {
      return Infrastructure.DAL.ServLate.GetNewPageNo(year) + 1;
    }

    /// <summary>
    /// Every return path assigns pPageNo: the PAGENO of the first conflicting row, or an empty
    /// string for Ok and InvalidRuleInfo. The rule lookups must run first, because the daily loops
    /// read the flags and the Rule set they set.
    /// </summary>
    public static Enums.Enums.ErrorSavePage CheckDuplicateServLate(string perno, decimal? pageno, string beginDate, string endDate, string endTime, string beginTime, string year, out string pPageNo, string type)
    {
      int cc = -1;
      bool isValidPrj = false;
      bool isValidWG = false;
      bool isValidCalitem = false;
      DataSet Rule = new DataSet();
      int dd = -1;
      int hm = -1;

      // The person number goes through Utility.CreateValidPerson, and every later lookup receives
      // the result.
      perno = Common.Utility.CreateValidPerson(perno, false);
      // Each rule step runs only when the previous one returned at least one row, and only the
      // first row of each result is used. A missing step leaves its flag false, which later makes
      // the daily checks return InvalidRuleInfo.
      DataSet dsPrjRule = PrjRule.Get(true, perno, beginDate, year);
      if (dsPrjRule != null && dsPrjRule.Tables.Count > 0 && dsPrjRule.Tables[0].Rows.Count > 0)
      {
        isValidPrj = true;
        DataSet dsWG = WorkGroup.Get(dsPrjRule.Tables[0].Rows[0]["WORKGROUP"].ToString());
        if (dsWG != null && dsWG.Tables.Count > 0 && dsWG.Tables[0].Rows.Count > 0)
        {
          isValidWG = true;
          string calCode = dsWG.Tables[0].Rows[0]["CALCODE"].ToString();
          Rule = CalItem.Get(beginDate, calCode, year);
          if (Rule != null && Rule.Tables.Count > 0 && Rule.Tables[0].Rows.Count > 0)
          {
            isValidCalitem = true;
          }
        }
      }

      DataSet ds = Get(perno, beginDate, beginTime, endDate, endTime, year);
      if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
      {
        pPageNo = ds.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.ServiceDelay;
      }

      // A null pageno prints as an empty string, so it is replaced by -1 before the timed-vacation
      // lookup.
      if (String.IsNullOrEmpty(pageno.ToString()))
      {
        pageno = cc;
      }

      DataSet timmingVcationDs = Infrastructure.DAL.TimmingVacation.Get(perno, pageno, beginDate, beginTime, endDate, endTime, year);
      if (timmingVcationDs != null && timmingVcationDs.Tables.Count > 0 && timmingVcationDs.Tables[0].Rows.Count > 0)
      {
        pPageNo = timmingVcationDs.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingVacation;
      }

      DataSet ds1 = TimmingMission.Get(perno, beginDate, beginTime, endDate, endTime, year);
      if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
      {
        pPageNo = ds1.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingMission;
      }

      DataSet dailyvacationDs = DailyVacation.GetAll(perno, beginDate, endDate, year);
      if (dailyvacationDs != null && dailyvacationDs.Tables.Count > 0)
      {
        // Rule validity is tested inside the loop, so an empty daily-vacation table passes without
        // reporting InvalidRuleInfo.
        for (int index = 0; index < dailyvacationDs.Tables[0].Rows.Count; index++)
        {
          if (isValidPrj && isValidWG && isValidCalitem)
          {
            string holiday = Rule.Tables[0].Rows[0]["HOLIDAY"].ToString();
            string begintimeruleholiday = Rule.Tables[0].Rows[0]["DBEGINDATE"].ToString() + Rule.Tables[0].Rows[0]["DBEGINTIME"].ToString();
            string endtimebegimnholiday = endDate + endTime;
            string endtimeruleholiday = Rule.Tables[0].Rows[0]["DENDDATE"].ToString() + Rule.Tables[0].Rows[0]["DENDTIME"].ToString();
            string begintimebegimholiday = beginDate + beginTime;
            // A row is skipped only when HOLIDAY is "0" and the concatenated date+time strings
            // show the request ending before the rule interval begins, or the rule interval ending
            // before the request begins. The test reads only the rule and the request, never the
            // row, so either the first row is taken or all rows are skipped.
            if (holiday == "0" && (Utility.LessThan(endtimebegimnholiday, begintimeruleholiday) || Utility.LessThan(endtimeruleholiday, begintimebegimholiday)))
              continue;
            dd = index;
            break;
          }
          else
          {
            pPageNo = String.Empty;
            return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
          }
        }
        // dd stays -1 when every row was skipped, and control falls through to the daily-mission
        // check.
        if (-1 < dd && dd < dailyvacationDs.Tables[0].Rows.Count)
        {
          pPageNo = dailyvacationDs.Tables[0].Rows[dd]["PAGENO"].ToString();
          return Enums.Enums.ErrorSavePage.DailyVacation;
        }
      }

      DataSet dailymissionDs = DailyMission.GetAll(perno, beginDate, endDate, year);
      if (dailymissionDs != null && dailymissionDs.Tables.Count > 0)
      {
        for (int index = 0; index < dailymissionDs.Tables[0].Rows.Count; index++)
        {
          if (isValidPrj && isValidWG && isValidCalitem)
          {

            string holiday = Rule.Tables[0].Rows[0]["HOLIDAY"].ToString();
            string begintimeruleholiday = Rule.Tables[0].Rows[0]["DBEGINDATE"].ToString() + Rule.Tables[0].Rows[0]["DBEGINTIME"].ToString();
            string endtimebegimnholiday = endDate + endTime;
            string endtimeruleholiday = Rule.Tables[0].Rows[0]["DENDDATE"].ToString() + Rule.Tables[0].Rows[0]["DENDTIME"].ToString();
            string begintimebegimholiday = beginDate + beginTime;
            if (holiday == "0" && (Utility.LessThan(endtimebegimnholiday, begintimeruleholiday) || Utility.LessThan(endtimeruleholiday, begintimebegimholiday)))
              continue;
            hm = index;
            break;
          }
          else
          {
            pPageNo = String.Empty;
            return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
          }
        }
        // Same outcome test as for daily vacations, with hm holding the chosen row.
        if (-1 < hm && hm < dailymissionDs.Tables[0].Rows.Count)
        {
          pPageNo = dailymissionDs.Tables[0].Rows[hm]["PAGENO"].ToString();
          return Enums.Enums.ErrorSavePage.DailyMission;
        }
      }


      pPageNo = string.Empty;
      return Enums.Enums.ErrorSavePage.Ok;
    }
  }
}
