/*
 * Builds a per-employee attendance report for one payroll period from the per-year work databases.
 * GetReport looks up the period's begin and end, then assembles one T-SQL batch: two SELECT INTO
 * statements fill temp tables of mission minutes, AddCommandToQuery's main select joins them with
 * the period's work, leave and mission totals, and the temp tables are dropped at the end. The
 * batch runs with a single @period parameter, and each result row becomes a CustomReport whose
 * minute values are shown as h:mm by TimeFormat, with a computed total overtime. GetDataSet
 * flattens that list into a DataSet by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;


namespace Briraria.WebKart.Domain
{
    public class CustomReport
    {
        /// <summary>
        /// Computed once when the type is first used; it prefixes the shared person table and the
        /// dbo.decDate function, while year-specific tables go through CreatedWinkartDbYearName.
        /// </summary>
        public static string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Duration properties hold TimeFormat text (425 minutes becomes 7:05), while the day
        /// counts hold the column text or "0" when blank.
        /// </summary>
        public string Perno { get; set; }
        public string SumINMISSION1 { get; set; }
        public string FullName { get; set; }
        public string DailyFunctioning { get; set; }
        public string TimeFunctioning { get; set; }
        public string NormalAuthorizedOvertime { get; set; }
        public string AbNormalAuthorizedOvertime { get; set; }
        public string AuthorizedHolidays { get; set; }
        public string UnauthorizedHolidays { get; set; }
        public string InMission { get; set; }
        public string InDailyMission { get; set; }
        public string TheWayOvertime { get; set; }
        public string TotalOvertime { get; set; }
        public string Delay { get; set; }
        public string Rush { get; set; }
        public string UnauthorizedLeave { get; set; }
        public string Absence { get; set; }

        public string NightWork { get; set; }
        public string AuthorizedDelay { get; set; }
        public string AuthorizedRush { get; set; }

        public string MeritVacationCount { get; set; }
        public string SickVacationCount { get; set; }
        public string DaysWorkedCount { get; set; }
        public string MissionCount { get; set; }
        public string FunctioningCount { get; set; }
        public string PresenceCount { get; set; }
        public string HolidaysCount { get; set; }
        public string AbsenceCount { get; set; }
        public string DelayCount { get; set; }
        public string RushCount { get; set; }
        public string UnauthorizedLeaveCount { get; set; }
        public string DaysWithPayCount { get; set; }

        /// <summary>
        /// Returns an empty list when the period spans two years and the earlier year's database is
        /// not registered. Any value that fails conversion in the mapping block below is rethrown
        /// and aborts the whole report.
        /// </summary>
        public static List<CustomReport> GetReport(string period, string sectionCode, string year)
        {
            // Begin and end are month/day strings, the same form as the 12/30 and 01/01 literals
            // used below to split a period across a year end.
            List<string> prdDates = BrirariaDbConnection.GetBeginAndEndOfPeriod(period);
            string beginDate = prdDates[0];
            string endDate = prdDates[1];

            List<CustomReport> listReport = new List<CustomReport>();
            StringBuilder commandText = new StringBuilder();

            //در صورت عدم ایجاد گزارشات در سال جاری اطلاعات ایجاد سال قبل بار گذاری می شود
            int dataYear = string.IsNullOrEmpty(year) ? Convert.ToInt32(BrirariaUtility.TodayDate()[4]) : Convert.ToInt32(year);
            int previousYear = dataYear - 1;
            //باز و بسته بودن سال مالی برای ایجاد گزارشات
            if (BrirariaUtility.LessThan(endDate, beginDate)) //یعنی دوره در سال بعد بسته شده است  پس فردای سال جاری را میفرستیم داخل دیت 
            {
                //نوشتن شرط بودن سال مالی قبل در سیستم
                List<string> allYears = WebSetting.GetAllYears();
                // Example: a period from 12/21 to 01/20 has end before begin, so minutes are read
                // from the previous year for 12/21–12/30 and from the current year for
                // 01/01–01/20.
                if (allYears.Contains(previousYear.ToString()))
                {
                    // #tmpRepMapna holds each person's mission minutes summed over both year
                    // databases; AddCommandToQuery's main select later joins it by perno.
                    commandText.Append(" select d.Perno, SUM(d.SumINMISSION) AS SumINMISSION  Into #tmpRepMapna From ( "); //جدول موقت کارهای ماموریتی روزانه
                    commandText.Append(CreateInsertQuery(previousYear.ToString(), beginDate, "12/30"));
                    commandText.Append(" UNION ");
                    commandText.Append(CreateInsertQuery(dataYear.ToString(), "01/01", endDate));
                    commandText.Append(" ) d group by d.perno ");

                    //گروه بندی کردن بر اساس پرسنلی     20220424
                    commandText.Append(" select d1.Perno, SUM(d1.ezafehmamoreyatroz) AS ezafehmamoreyatroz  Into #tmpRepMapna1 From ( "); //جدول موقت کارهای ماموریتی روزانه
                    // #tmpRepMapna1 holds each person's daily-mission overtime minutes from the
                    // same two ranges.
                    commandText.Append(CreateInsertQueryEzafeKar(previousYear.ToString(), beginDate, "12/30"));
                    commandText.Append(" UNION ");
                    commandText.Append(CreateInsertQueryEzafeKar(dataYear.ToString(), "01/01", endDate));
                    commandText.Append(" ) d1 group by d1.perno  ");


                    // The main select reads prdwork and the leave and mission tables from the
                    // current year's database only, and must follow both SELECT INTO statements
                    // because it joins their temp tables.
                    commandText.Append(AddCommandToQuery(dataYear.ToString(), beginDate, endDate, sectionCode));
                    commandText.Append(" order by period, perno ");
                    // The temp tables are dropped at the end of the same batch, after the select
                    // has produced its rows.
                    commandText.Append(" DROP TABLE #tmpRepMapna ");
                    commandText.Append(" DROP TABLE #tmpRepMapna1 ");
                }
                else
                {
                    return listReport;
                }
            }
            else // در غیر این صورت سال جاری را می فرستیم داخل دیت
            {
                // This branch leaves #tmpRepMapna ungrouped, one row per day, and relies on
                // AddCommandToQuery summing it by perno.
                commandText.Append(" select d.Perno, d.SumINMISSION AS SumINMISSION  Into #tmpRepMapna From ( "); //جدول موقت کارهای ماموریتی روزانه
                commandText.Append(CreateInsertQuery(dataYear.ToString(), beginDate, endDate));
                commandText.Append(" ) d");

                //گروه بندی کردن بر اساس پرسنلی     20220424
                commandText.Append(" select d1.Perno, SUM(d1.ezafehmamoreyatroz) AS ezafehmamoreyatroz  Into #tmpRepMapna1 From ( "); //جدول موقت کارهای ماموریتی روزانه
                commandText.Append(CreateInsertQueryEzafeKar(dataYear.ToString(), beginDate, endDate));
                commandText.Append(" ) d1 group by d1.perno ");
                commandText.Append(AddCommandToQuery(dataYear.ToString(), beginDate, endDate, sectionCode));
                commandText.Append(" order by period,perno ");
                commandText.Append(" DROP TABLE #tmpRepMapna ");
                commandText.Append(" DROP TABLE #tmpRepMapna1 ");
            }
            // Every @period in the batch, the prdwork filter and the three leave and mission
            // subqueries, binds to this one parameter.
            SqlParameter[] sqlParam = new SqlParameter[1];
            sqlParam[0] = new SqlParameter("@period", period);
            //واکشی اطلاعات 
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(commandText.ToString(), sqlParam);

            // SELECT INTO and DROP return no result sets, so the first table is the main select's
            // output.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                CustomReport row = new CustomReport();
                try
                {
                    // A NULL mission sum reads as DBNull, whose text is empty, and TimeFormat
                    // turns that into 00:00.
                    string customSumMission = string.Empty;
                    if (ds.Tables[0].Rows[i]["SumINMISSION1"] == null)
                        customSumMission = "";
                    else
                        customSumMission = ds.Tables[0].Rows[i]["SumINMISSION1"].ToString();

                    row.Perno = ds.Tables[0].Rows[i]["perno"].ToString();
                    // First and last names are trimmed and joined with one space; a person with no
                    // match in the person table gets a single space.
                    row.FullName = string.Format("{0} {1}", ds.Tables[0].Rows[i]["FirstName"].ToString().Trim(),
                         ds.Tables[0].Rows[i]["LastName"].ToString().Trim());
                    row.DailyFunctioning = ds.Tables[0].Rows[i]["payingdays"].ToString();
                    // TimeFormat throws on text that is not a whole number, such as "12.5", and
                    // the outer catch rethrows it, so one bad value stops the report.
                    row.TimeFunctioning = TimeFormat(ds.Tables[0].Rows[i]["worktotal"].ToString());
                    row.NormalAuthorizedOvertime = TimeFormat(ds.Tables[0].Rows[i]["ew_normperm"].ToString());
                    row.AbNormalAuthorizedOvertime = TimeFormat(ds.Tables[0].Rows[i]["ew_normnotperm"].ToString());
                    row.AuthorizedHolidays = TimeFormat(ds.Tables[0].Rows[i]["ew_holiperm"].ToString());
                    row.UnauthorizedHolidays = TimeFormat(ds.Tables[0].Rows[i]["ew_holinotperm"].ToString());
                    row.InMission = TimeFormat(ds.Tables[0].Rows[i]["ew_inmission"].ToString());
                    row.InDailyMission = TimeFormat(ds.Tables[0].Rows[i]["ezafehmamoreyatroz"].ToString());
                    row.SumINMISSION1 = TimeFormat(customSumMission);
                    row.Delay = TimeFormat(ds.Tables[0].Rows[i]["nw_late"].ToString());
                    row.Rush = TimeFormat(ds.Tables[0].Rows[i]["nw_early"].ToString());
                    row.UnauthorizedLeave = TimeFormat(ds.Tables[0].Rows[i]["nw_leavenotperm"].ToString());
                    row.Absence = TimeFormat(ds.Tables[0].Rows[i]["nw_absent"].ToString());
                    row.NightWork = TimeFormat(ds.Tables[0].Rows[i]["nightwork"].ToString());
                    row.AuthorizedDelay = TimeFormat(ds.Tables[0].Rows[i]["latepermamount"].ToString());
                    row.AuthorizedRush = TimeFormat(ds.Tables[0].Rows[i]["earlypermamount"].ToString());
                    // The Trim check covers blank and whitespace-only values, which would
                    // otherwise reach TimeFormat and fail to parse.
                    row.MeritVacationCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["steh"].ToString().Trim()) ? "00:00" : TimeFormat(ds.Tables[0].Rows[i]["steh"].ToString());
                    row.SickVacationCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["stelaji"].ToString().Trim()) ? "00:00" : TimeFormat(ds.Tables[0].Rows[i]["stelaji"].ToString());
                    row.MissionCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["mam"].ToString().Trim()) ? "00:00" : TimeFormat(ds.Tables[0].Rows[i]["mam"].ToString());
                    // Counts are copied as raw column text, and a blank value becomes "0".
                    row.FunctioningCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["daysworked"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["daysworked"].ToString();
                    row.PresenceCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["dayspresent"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["dayspresent"].ToString();
                    row.HolidaysCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["hg_days"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["hg_days"].ToString();
                    row.AbsenceCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["nw_absentcnt"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["nw_absentcnt"].ToString();
                    row.DelayCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["latepermcount"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["latepermcount"].ToString();
                    row.RushCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["earlypermcount"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["earlypermcount"].ToString();
                    row.UnauthorizedLeaveCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["nw_leavenotpermcnt"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["nw_leavenotpermcnt"].ToString();
                    row.DaysWithPayCount = string.IsNullOrEmpty(ds.Tables[0].Rows[i]["payingdays"].ToString().Trim()) ? "0" : ds.Tables[0].Rows[i]["payingdays"].ToString();



                    // Both values fall back to 0 when the column is NULL or not an integer, so a
                    // person with no work group still gets a row.
                    int workGroup = 0; //گروه کاری
                    int dayPresent = 0; //روزهای حضور واقعی
                    try
                    {
                        workGroup = Convert.ToInt32(ds.Tables[0].Rows[i]["workgroup"].ToString());
                    }
                    catch (Exception exp)
                    {
                        workGroup = 0;
                    }
                    try
                    {
                        dayPresent = Convert.ToInt32(ds.Tables[0].Rows[i]["dayspresent"].ToString());
                    }
                    catch (Exception exp)
                    {
                        dayPresent = 0;
                    }
                    int theWayOvertimeMinutes = 0;
                    // The factor is looked up for the work group as of the period's end date; zero
                    // means no extra minutes per day present.
                    int holidayOvertimeFactor = DataBase.GetWorkGroupFactor(workGroup, endDate);
                    if (holidayOvertimeFactor != 0)
                    {
                        // Example: 20 days present with factor 30 gives 600 minutes, shown as
                        // 10:00 and added to the total overtime below.
                        row.TheWayOvertime = TimeFormat((dayPresent * holidayOvertimeFactor).ToString());
                        theWayOvertimeMinutes = dayPresent * holidayOvertimeFactor;
                    }
                    else
                    {
                        row.TheWayOvertime = "00:00";
                    }

                    // Each of these parses falls back to 0, so a NULL or non-numeric column adds
                    // nothing to the total instead of failing.
                    int ew_normPerm = 0;
                    try
                    {
                        ew_normPerm = Convert.ToInt32(ds.Tables[0].Rows[i]["ew_normPerm"].ToString());
                    }
                    catch (Exception exp)
                    {
                        ew_normPerm = 0;
                    }
                    int ew_notnormPerm = 0;
                    try
                    {
                        ew_notnormPerm = Convert.ToInt32(ds.Tables[0].Rows[i]["ew_normnotperm"].ToString());
                    }
                    catch (Exception exp)
                    {
                        ew_notnormPerm = 0;
                    }
                    int ew_holiPerm = 0;
                    try
                    {
                        ew_holiPerm = Convert.ToInt32(ds.Tables[0].Rows[i]["ew_holiperm"].ToString());
                    }
                    catch (Exception exp)
                    {
                        ew_holiPerm = 0;
                    }
                    int ew_notholiPerm = 0;
                    try
                    {
                        ew_notholiPerm = Convert.ToInt32(ds.Tables[0].Rows[i]["ew_holinotperm"].ToString());
                    }
                    catch (Exception exp)
                    {
                        ew_notholiPerm = 0;
                    }
                    int ew_mamoriat = 0;
                    try
                    {
                        ew_mamoriat = Convert.ToInt32(ds.Tables[0].Rows[i]["ew_inmission"].ToString());
                    }
                    catch (Exception exp)
                    {
                        ew_mamoriat = 0;
                    }
                    // Total overtime is the four approved and unapproved overtime buckets plus the
                    // per-day work-group minutes.
                    int totalOvertime = ew_normPerm + ew_notnormPerm + ew_holiPerm + ew_notholiPerm + theWayOvertimeMinutes;
                    int nw_late = 0;
                    try
                    {
                        nw_late = Convert.ToInt32(ds.Tables[0].Rows[i]["nw_late"].ToString());
                    }
                    catch (Exception exp)
                    {
                        nw_late = 0;
                    }
                    int nw_early = 0;
                    try
                    {
                        nw_early = Convert.ToInt32(ds.Tables[0].Rows[i]["nw_early"].ToString());
                    }
                    catch (Exception exp)
                    {
                        nw_early = 0;
                    }
                    int nw_leaveNotPerm = 0;
                    try
                    {
                        nw_leaveNotPerm = Convert.ToInt32(ds.Tables[0].Rows[i]["nw_leavenotperm"].ToString());
                    }
                    catch (Exception exp)
                    {
                        nw_leaveNotPerm = 0;
                    }
                    int nw_sumINMission = 0;
                    try
                    {
                        nw_sumINMission = Convert.ToInt32(ds.Tables[0].Rows[i]["SumINMISSION1"].ToString());
                    }
                    catch (Exception exp)
                    {
                        nw_sumINMission = 0;
                    }
                    // Example: 600 + 120 = 720 minutes, minus late 30, early 15 and unapproved
                    // leave 45, gives 630, shown as 10:30. A result below zero is shown with a
                    // leading minus.
                    totalOvertime = totalOvertime - (nw_late + nw_early + nw_leaveNotPerm);

                    row.TotalOvertime = TimeFormat(totalOvertime.ToString());
                    listReport.Add(row);
                }
                catch
                {
                    throw;
                }

            }
            return listReport;
        }

        /// <summary>
        /// Selects each daily-mission day (DAILYMAMURIAT = 2) in the range, adding the minutes of a
        /// DAILYMAMURIAT = 0 row for the same person on the date dbo.decDate gives for that day, if
        /// that date is also in the range. ISNULL turns a missing match into 0. The correlated
        /// subquery must return at most one row per person and date, or SQL Server raises an error.
        /// </summary>
        public static string CreateInsertQuery(string year, string beginDate, string endDate)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("SELECT perno, DDATE, EW_INMISSION + ISNULL((SELECT  EW_INMISSION FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..DayWork D2 WHERE D2.PERNO=d1.PERNO  ");
            commandText.Append("AND D2.DDATE = " + Dbname + ".dbo.decDate(d1.DDATE) AND D2.DDATE >= '" + beginDate + "' ");
            commandText.Append("AND D2.DDATE <= '" + endDate + "' AND D2.DAILYMAMURIAT = 0),0) SumINMISSION ");
            commandText.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..DayWork D1 ");
            commandText.Append("WHERE d1.DAILYMAMURIAT = 2 AND d1.DDATE>= '" + beginDate + "' AND  D1.DDATE<= '" + endDate + "' ");
            return commandText.ToString();
        }


        /// <summary>
        /// Selects the raw EW_INMISSION minutes of each daily-mission day in the range, one row per
        /// day, with no grouping.
        /// </summary>
        public static string CreateInsertQueryEzafeKar(string year, string beginDate, string endDate)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" select perno,DDATE, EW_INMISSION as ezafehmamoreyatroz from " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..daywork where " +
                              " ddate>=('" + beginDate + "') and ddate<=('" + endDate + "') and DAILYMAMURIAT=2 ");
            return commandText.ToString();
        }


        /// <summary>
        /// Every join is a left outer join from prdwork, so each prdwork row for the period appears
        /// even without person, leave or mission data. Those columns then come back NULL, which
        /// GetReport maps to 00:00 or 0. Leave codes 1 and 2 add up to steh, code 3 to stelaji, and
        /// mission codes 1 and 2 to mam.
        /// </summary>
        public static string AddCommandToQuery(string year, string beginDate, string endDate, string sectionCode)
        {
            StringBuilder commandText = new StringBuilder();
          
            commandText.Append(" select pw.perno as Perno ,abc.SumINMISSION1, ezafehmamoreyatroz, mor1.morsteh as steh, mor2.morstelaji as stelaji, ");
            commandText.Append(" pw.period, nw_late, workgroup, dayspresent, nw_early,nw_leavenotperm,");
            commandText.Append(" earlypermcount, latepermcount, hg_days, nw_leavenotpermcnt, ");
            commandText.Append(" nightwork, latepermamount, earlypermamount, pw.worktotal, pw.daysworked, pw.nonworktotal, pw.nw_absent, ");
            commandText.Append(" pw.nw_absentcnt, pw.nw_earlycnt, pw.nw_latecnt, pw.ew_normperm, pw.ew_holiperm, pw.ew_inmission, pw.ew_normnotperm,  ");
            commandText.Append(" pw.ew_holinotperm, (pw.morkhasileft/1) as morkhasileft, pw.payingdays, p.firstname as FirstName, p.lastname as LastName, mam1.mam as mam ");

            commandText.Append(" from  " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..prdwork pw ");
            commandText.Append(" left outer join " + Dbname + "..person p on pw.perno=p.perno ");

            commandText.Append(" left outer join (select perno,Sum(amount) as MorSteh from " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..prdmordt where period=@period and morkhasicode in (1,2) group by perno)mor1 on mor1.perno=pw.perno ");
            commandText.Append(" left outer join (select perno,Sum(amount) as MorStelaji from " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..prdmordt where period=@period  and morkhasicode in (3) group by perno)mor2 on mor2.perno=pw.perno ");
            commandText.Append(" left outer join (select perno,Sum(amount) as mam from " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + "..prdmamdt where period=@period and mamuriatcode in (1,2) group by perno)mam1 on mam1.perno=pw.perno ");

            commandText.Append(" left outer join (select perno,Sum(ezafehmamoreyatroz) as ezafehmamoreyatroz from #tmpRepMapna1  group by perno) ezf  on ezf.perno=pw.perno ");

            commandText.Append(" left outer join (select perno, sum(SumINMISSION) SumINMISSION1 from #tmpRepMapna group by perno) abc on abc.perno=pw.perno ");

            commandText.Append(" where pw.period=@period");
            // The section filter is a prefix match with quotes doubled: "12" matches sections 12,
            // 120 and 1234, and an empty or null code matches every section. A % or _ in the code
            // still acts as a LIKE wildcard.
            commandText.Append(" AND pw.Section like '" + (sectionCode ?? string.Empty).Replace("'", "''") + "%' ");

            return commandText.ToString();
        }

        /// <summary>
        /// Adds one column per public property of T, using the underlying type for Nullable
        /// properties, and one row per item with null values stored as DBNull. An empty list gives
        /// a table with columns and no rows.
        /// </summary>
        public static DataSet ToDataSet<T>(IList<T> list)
        {
            Type elementType = typeof(T);
            DataSet ds = new DataSet();
            DataTable t = new DataTable();
            ds.Tables.Add(t);
            //add a column to table for each public property on T
            foreach (var propInfo in elementType.GetProperties())
            {
                Type ColType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;

                t.Columns.Add(propInfo.Name, ColType);
            }
            //go through each property on T and add each value to the table
            foreach (T item in list)
            {
                DataRow row = t.NewRow();
                foreach (var propInfo in elementType.GetProperties())
                {
                    row[propInfo.Name] = propInfo.GetValue(item, null) ?? DBNull.Value;
                }
                t.Rows.Add(row);
            }
            return ds;
        }

        /// <summary>
        /// Runs the full report and returns it as a one-table DataSet whose columns are the
        /// CustomReport property names.
        /// </summary>
        public static DataSet GetDataSet(string period, string sectionCode, string year)
        {
            return ToDataSet<CustomReport>(GetReport(period, sectionCode, year));
        }

        /// <summary>
        /// Converts a whole number of minutes to hours:minutes: "125" gives 2:05, "-75" gives -1:15
        /// and "600" gives 10:00. Empty or null input gives 00:00, though "0" gives 0:00. Text that
        /// is not an integer throws.
        /// </summary>
        public static string TimeFormat(string time)
        {
            string totalTime = string.Empty;
            bool isMinus = false;
            if (!string.IsNullOrEmpty(time))
            {
                int i = Convert.ToInt32(time);
                if (i < 0)
                {
                    i = i * -1;
                    isMinus = true;
                }
                int hours = i / 60;
                int minutes = i - (hours * 60);

                string m = string.Empty;
                // Minutes under 10 get a leading zero, so 5 minutes shows as :05 and not :5.
                if (minutes < 10) m = "0";
                else m = "";
                if (isMinus)
                {
                    totalTime = string.Format("-{0}:{1}{2}", hours.ToString(), m, minutes.ToString());
                }
                else
                {
                    totalTime = string.Format("{0}:{1}{2}", hours.ToString(), m, minutes.ToString());
                }


            }
            else            
                totalTime = "00:00";


            return totalTime;
        }


    }
}
