/*
 * Business-layer handling of timed missions. The Get overloads, the entity Insert overload and
 * GetPageNumber reach the data layer. Insert(Mission) validates and normalizes a request, assigns
 * a page number, runs the conflict check and only then inserts. CheckDuplicateMission turns the
 * ErrorSavePage result of CheckDuplicateMissionTime into an ErrorService code.
 * CheckDuplicateMissionTime resolves the calendar rule through PrjRule, WorkGroup and CalItem,
 * then probes timed missions, timed vacations, service delays, daily missions and daily vacations
 * in turn, stopping at the first conflict.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using WinKartWebService.Infrastructure.Enums;



namespace WinKartWebService.Infrastructure.BAL
{
  public class TimmingMission
  {


    public static DataSet Get(string perno, string bDate, string bTime, string eDate, string eTime, string year)
    {
      return Infrastructure.DAL.TimmingMission.Get(perno, bDate, bTime, eDate, eTime, year);
    }

    /// <summary>
    /// Unlike the other overloads, this one normalizes the person number and both dates before
    /// querying.
    /// </summary>
    public static DataSet Get(string perno, string bDate, string eDate, string year)
    {
      perno = Common.Utility.CreateValidPerson(perno, false);
      bDate = Common.Utility.ReturnMdValidDate(bDate);
      eDate = Common.Utility.ReturnMdValidDate(eDate);
      return Infrastructure.DAL.TimmingMission.Get(perno, bDate, eDate, year);
    }

    public static DataSet Get(string perno, decimal? pageno, string bDate, string bTime, string eDate, string eTime, string year)
    {
      return Infrastructure.DAL.TimmingMission.Get(perno, pageno, bDate, bTime, eDate, eTime, year);
    }




    public static bool Insert(Entities.Entities.Mission mis, string year, string userId)
    {
      return Infrastructure.DAL.TimmingMission.Insert(mis, year, userId);
    }

    /// <summary>
    /// Returns one past the data layer's value for the year as a decimal, so 7 gives 8.
    /// </summary>
    public static decimal GetPageNumber(string year)
    {
      return Infrastructure.DAL.TimmingMission.GetNewPageNo(year) + 1;
    }



    /// <summary>
    /// Returns -1 after a successful insert and an ErrorService code otherwise; each validation
    /// returns at its first failure. Any exception inside the try becomes InvalidParameters. The
    /// person number is normalized before the try, so an exception there reaches the caller.
    /// </summary>
    public static int Insert(Infrastructure.Entities.Entities.Mission mis)
    {
      mis.PerNo = Common.Utility.CreateValidPerson(mis.PerNo, false);
      try
      {
        // Both dates need at least three slash-separated parts before they are normalized.
        if (mis.BeginDate.Split('/').Length < 3 || mis.EndDate.Split('/').Length < 3)
        {
          return (int)Enums.Enums.ErrorService.MissonValidDate;
        }
        string beginDate = Common.Utility.ReturnYmdValidDate(mis.BeginDate);
        string endDate = Common.Utility.ReturnYmdValidDate(mis.EndDate);

        // The first four characters of the normalized dates are the year. A mission whose two
        // dates differ there is rejected, so every accepted mission lies within one year.
        if (beginDate.Substring(0, 4) != endDate.Substring(0, 4))
        {
          return (int)Enums.Enums.ErrorService.MissonValidDate;
        }

        var year = beginDate.Substring(0, 4);
        // Substring(5) drops the year and the separator after it, so from here on the dates carry
        // only the part after the year. The extracted year is what the page-number, conflict and
        // insert calls receive.
        beginDate = beginDate.Substring(5);
        endDate = endDate.Substring(5);
        if (mis.BeginTime.Split(':').Length < 2 || mis.EndTime.Split(':').Length < 2)
        {
          return (int)Enums.Enums.ErrorService.PayValidTime;
        }
        string beginTime = Common.Utility.ReturnValidTime(mis.BeginTime);
        string endTime = Common.Utility.ReturnValidTime(mis.EndTime);

        // With the year removed, the comparison covers only the remaining date part; that is
        // enough because both dates share the year.
        if (Common.Utility.LessThan(endDate, beginDate))
        {
          return (int)Enums.Enums.ErrorService.InvalidDateRange;
        }


        if (!Common.Utility.CheckValidTimeForTimmingPageWithoutYear(beginDate, endDate, beginTime, endTime))
        {
          return (int)Enums.Enums.ErrorService.InvalidTime;
        }


        // The hour is read from the first two characters and the minutes from index 3 on, which
        // expects the normalized time to have a two-digit hour and a one-character separator.
        int bh = Convert.ToInt32(beginTime.Substring(0, 2));
        int em = Convert.ToInt32(beginTime.Substring(3));


        int eh = Convert.ToInt32(endTime.Substring(0, 2));
        int ey = Convert.ToInt32(endTime.Substring(3));

        // The three same-day checks reject an earlier end hour, an identical time, and an equal
        // hour with earlier end minutes. For example, 10:30 to 10:15 on one day has equal hours
        // and 30 > 15, so it returns InvalidTimeRange.
        if (beginDate == endDate && bh > eh)
        {
          return (int)Enums.Enums.ErrorService.InvalidTimeRange;
        }

        if ((beginDate == endDate) && (bh == eh) && (em == ey))
        {
          return (int)Enums.Enums.ErrorService.EqualBeginEndTime;
        }

        if ((beginDate == endDate) && (bh == eh) && em > ey)
        {
          return (int)Enums.Enums.ErrorService.InvalidTimeRange;
        }

        // The page number is assigned before the conflict check so the check can pass it to the
        // page-number lookup of timed missions.
        mis.PageNo = GetPageNumber(year);

        // The check receives the year-stripped local dates and the normalized times. Its result is
        // acted on only after the entity's fields below are rewritten.
        int pageErr = CheckDuplicateMission(mis.PerNo, mis.PageNo, beginDate, endDate, endTime, beginTime, mis.Type.ToString(), year);

        // The entity gets the year-stripped dates, a City parsed to decimal (or null when blank)
        // and a non-null Location. A City that fails to parse throws and ends as
        // InvalidParameters, even when a conflict was found.
        mis.BeginDate = beginDate;
        mis.EndDate = endDate;
        mis.City = string.IsNullOrWhiteSpace(mis.City.ToString()) ? (decimal?)null : Convert.ToDecimal(mis.City.ToString());
        mis.Location = string.IsNullOrWhiteSpace(mis.Location) ? string.Empty : mis.Location;

        // -1 from the check means no conflict; any other value is returned as is, and nothing is
        // inserted.
        if (pageErr != -1)
        {
          return pageErr;

        }

        return Infrastructure.DAL.TimmingMission.Insert(mis, year) ? -1 : (int)Enums.Enums.ErrorService.InvalidParameters;

      }
      catch
      {
        return (int)Enums.Enums.ErrorService.InvalidParameters;
      }
    }



    /// <summary>
    /// Maps the ErrorSavePage result to an ErrorService code. Any value without a branch here, and
    /// any exception, yields -1, which Insert treats as no conflict.
    /// </summary>
    protected static int CheckDuplicateMission(string perno, decimal? pageNo, string beginDate, string endDate, string endTime, string beginTime, string type, string year)
    {

      try
      {
        string pPageNo;
        var err = CheckDuplicateMissionTime(perno, pageNo, beginDate, endDate, endTime, beginTime, year, out pPageNo, type);

        if (err == Enums.Enums.ErrorSavePage.InvalidRuleInfo)
        {
          return (int)Enums.Enums.ErrorService.InvalidMissionPage;
        }

        if (err == Enums.Enums.ErrorSavePage.TimingVacation)
        {
          return (int)Enums.Enums.ErrorService.MissonDuplicatedVacation;
        }
        if (err == 0)
        {
          return (int)Enums.Enums.ErrorService.MissionDuplicated;
        }
        else if (err == Enums.Enums.ErrorSavePage.DailyVacation)
        {
          return (int)Enums.Enums.ErrorService.MissonDuplicatDailyVacation;
        }
        else if (err == Enums.Enums.ErrorSavePage.ServiceDelay)
        {
          return (int)Enums.Enums.ErrorService.MissonDuplicatedDelayWork;
        }
        else if (err == Enums.Enums.ErrorSavePage.DailyMission)
        {
          return (int)Enums.Enums.ErrorService.MissionDailyMissionDuplicated;
        }
        return -1;
      }
      catch (Exception)
      {

      }
      return -1;
    }

    private static Enums.Enums.ErrorSavePage CheckDuplicateMissionTime(string perno, decimal? pageno, string beginDate, string endDate, string endTime, string beginTime, string year, out String pPageNo, string type)
    {

      int cc = -1;
      bool isValidPrj = false;
      bool isValidWG = false;
      bool isValidCalitem = false;
      DataSet Rule = new DataSet();
      int dd = -1;
      perno = Common.Utility.CreateValidPerson(perno, false);


      DataSet dsPrjRule = PrjRule.Get(true, perno, beginDate, year);
      if (dsPrjRule != null && dsPrjRule.Tables.Count > 0 && dsPrjRule.Tables[0].Rows.Count > 0)
      {
        isValidPrj = true;
        DataSet ds = WorkGroup.Get(dsPrjRule.Tables[0].Rows[0]["WORKGROUP"].ToString());
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
          isValidWG = true;
          string calcode = ds.Tables[0].Rows[0]["CALCODE"].ToString();
          Rule = CalItem.Get(beginDate, calcode, year);
          if (Rule != null && Rule.Tables.Count > 0 && Rule.Tables[0].Rows.Count > 0)
          {
            isValidCalitem = true;
          }
        }
      }
      // A null pageno prints as an empty string and is replaced by -1, so the page-number lookup
      // below always receives a value.
      if (String.IsNullOrEmpty(pageno.ToString()))
      {
        pageno = cc;
      }

      // The first probe calls this class's six-argument Get with the range; the second calls the
      // seven-argument Get, which also takes the page number.
      DataSet msPageNo = Get(perno, beginDate, beginTime, endDate, endTime, year);
      if (msPageNo != null && msPageNo.Tables.Count > 0 && msPageNo.Tables[0].Rows.Count > 0)
      {
        pPageNo = msPageNo.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingMission;
      }
      msPageNo = Get(perno, pageno, beginDate, beginTime, endDate, endTime, year);
      if (msPageNo != null && msPageNo.Tables.Count > 0 && msPageNo.Tables[0].Rows.Count > 0)
      {
        pPageNo = msPageNo.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingMission;
      }

      DataSet TimmingVcationPageNo = TimmingVacation.Get(perno, beginDate, beginTime, endDate, endTime, year);
      if (TimmingVcationPageNo != null && TimmingVcationPageNo.Tables.Count > 0 && TimmingVcationPageNo.Tables[0].Rows.Count > 0)
      {
        pPageNo = TimmingVcationPageNo.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingVacation;
      }
      DataSet servicelatepageno = ServiceDelay.Get(perno, beginDate, beginTime, endDate, endTime, year);
      if (servicelatepageno != null && servicelatepageno.Tables.Count > 0 && servicelatepageno.Tables[0].Rows.Count > 0)
      {
        pPageNo = servicelatepageno.Tables[0].Rows[0]["PAGENO"].ToString();
        return Enums.Enums.ErrorSavePage.TimingMission;
      }
        
      // Daily checks run only after all timed probes. When the rule chain was incomplete and the
      // table has rows, the first iteration returns InvalidRuleInfo with an empty page number; an
      // empty table passes without that error.
      DataSet DailyMissionDs = DailyMission.GetAll(perno, beginDate, endDate, year);
      if (DailyMissionDs != null && DailyMissionDs.Tables.Count > 0)
      {
        for (int index = 0; index < DailyMissionDs.Tables[0].Rows.Count; index++)
        {
          if (isValidPrj && isValidWG && isValidCalitem)
          {
            string holiday = Rule.Tables[0].Rows[0]["HOLIDAY"].ToString();
            string begintimeruleholiday = Rule.Tables[0].Rows[0]["DBEGINDATE"].ToString() + Rule.Tables[0].Rows[0]["DBEGINTIME"].ToString();
            string endtimebegimnholiday = endDate + endTime;
            string endtimeruleholiday = Rule.Tables[0].Rows[0]["DENDDATE"].ToString() + Rule.Tables[0].Rows[0]["DENDTIME"].ToString();
            string begintimebegimholiday = beginDate + beginTime;
            // A row is skipped only when HOLIDAY is "0" and the request's end precedes the rule's
            // start or the rule's end precedes the request's start. All values are compared as
            // concatenated date+time strings through Utility.LessThan. The test never reads the
            // row, so either the first row is chosen or all rows are skipped.
            if (holiday == "0" && (Utility.LessThan(endtimebegimnholiday, begintimeruleholiday) || Utility.LessThan(endtimeruleholiday, begintimebegimholiday)))
              continue;
            dd = index;
            break;
          }
          else
          {
            pPageNo = "";
            return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
          }
        }
        if (-1 < dd && dd < DailyMissionDs.Tables[0].Rows.Count)
        {
          pPageNo = DailyMissionDs.Tables[0].Rows[dd]["PAGENO"].ToString();
          return Enums.Enums.ErrorSavePage.DailyMission;
        }
      }

      // dd can be shared with the mission loop because any index set there leads to a return, so
      // it is still -1 here.
      DataSet DailyVacationDs = DailyVacation.GetAll(perno, beginDate, endDate, year);
      if (DailyVacationDs != null && DailyVacationDs.Tables.Count > 0)
      {
        for (int index = 0; index < DailyVacationDs.Tables[0].Rows.Count; index++)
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
            dd = index;
            break;
          }
          else
          {
            pPageNo = "";
            return Enums.Enums.ErrorSavePage.InvalidRuleInfo;
          }
        }
        if (-1 < dd && dd < DailyVacationDs.Tables[0].Rows.Count)
        {
          pPageNo = DailyVacationDs.Tables[0].Rows[dd]["PAGENO"].ToString();
          return Enums.Enums.ErrorSavePage.DailyVacation;
        }
      }

      // Reaching this point means no probe found a conflict.
      pPageNo = string.Empty;
      return Enums.Enums.ErrorSavePage.Ok;
    }
  }

}
