/*
 * Moves pending requests of four kinds to a configured status once they have gone unhandled past a
 * configured deadline. CheckConfiremReqestDeadLine reads the web settings once and runs the four
 * per-kind routines in a fixed order. Each routine parses its deadline and reads the
 * manager/section rows for its page kind. It then lists each manager's pending requests for the
 * current period and picks the expired ones, either by a date cutoff or by a work-calendar SQL
 * query. Each expired request goes to the kind's approve method with either the configured status
 * or the manager's approval degree. Approval degrees are cached per run, and in work-calendar mode
 * a RequestToUpdate list records pages already changed so later section rows skip them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Briraria.WebKart.Domain;

namespace WebKart.brirariaWinkartClass
{
    /// <summary>
    /// Holds no state between calls: every dictionary and list used for caching or tracking is a
    /// local of one per-kind routine, so each run starts fresh.
    /// </summary>
    public static class AutomaticUpdate
    {
        /// <summary>
        /// SQL fragment passed as the status filter to every list call. It admits status 0, status
        /// 4 and anything above 5 except 10 and 11, so 1, 2, 3, 5, 10 and 11 are never picked up.
        /// In work-calendar mode a row must also appear in the calendar query result, which takes
        /// only status 0 and 6 to 9, so status 4 or values above 11 drop out there.
        /// </summary>
        private const string StatusForUpdate = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";

        /// <summary>
        /// Runs the four kinds in sequence with one settings snapshot. The query-and-update work of
        /// each kind sits in its own try block that logs and swallows errors, so a failure there
        /// does not stop the later kinds. The setup lines before each try are outside it. fromApi
        /// is only handed through to the list calls.
        /// </summary>
        public static void CheckConfiremReqestDeadLine(bool fromApi = false)
        {
            var webSetting = WebSetting.ReadWebKartSetting();
            AutoumaticUpdateVacationRequests(webSetting, fromApi);
            AutoumaticUpdateMissionRequests(webSetting, fromApi);
            AutoumaticUpdateIoRequests(webSetting, fromApi);
            AutoumaticUpdateExtraWorkRequests(webSetting, fromApi);
        }

        /// <summary>
        /// Handles the first request kind, page kind 1 in WebSection. It is the only routine that
        /// also calls FilterExpiredListAccordingToWorkGroup on its calendar-based list before
        /// processing.
        /// </summary>
        private static void AutoumaticUpdateVacationRequests(WebSetting webSetting, bool fromApi)
        {
            int? deadLineDaysNumbers;
            // A null, empty or non-numeric setting makes int.Parse throw. The catch turns that
            // into null, which ends the routine without touching any request. Zero and negative
            // values parse and are used as they are.
            try
            {
                deadLineDaysNumbers = int.Parse(webSetting.DeadLineConfirmVacation);
            }
            catch
            {
                deadLineDaysNumbers = null;
            }
            if (!deadLineDaysNumbers.HasValue)
                return;
            // The period spans from "X/01/01" to "X/12/30", where X is element 4 of TodayDate().
            // Only requests inside that span are listed.
            var minDate = $"{BrirariaUtility.TodayDate()[4]}/{"01"}/{"01"}";
            var maxDate = $"{BrirariaUtility.TodayDate()[4]}/{"12"}/{"30"}";
            var vacationDbName = BrirariaDbConnection.CreatedWinkartDbYearName();
            var commonDbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            // This one setting decides work-calendar mode for all four kinds, not just this one.
            var usedWorkCalendar = !string.IsNullOrEmpty(webSetting.vacationUseWorkCalendar) &&
                                   webSetting.vacationUseWorkCalendar == "1";
            var newStatus = webSetting.VacStatusAfterDeadLine;
            var descriptionForUpdate = "این برگه توسط سیستم به صورت اتوماتیک - به علت تمام شدن مهلت رسیدگی به برگه های {0} {1} است.";

            // Only the three status values tested here fill the two placeholders of the
            // description with this kind's word and an outcome phrase. The last matching branch
            // decides which phrase is used.
            if (newStatus == "11")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "مرخصی", "در وضعیت تعلیق قرار گرفته");
            }
            if (newStatus == "1")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "مرخصی", "رد شده");
            }
            if (newStatus == "10")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "مرخصی", "تایید شده");
            }

            try
            {
                // The same builder is reused: first for the section query, then cleared for the
                // calendar query.
                var commandText = new StringBuilder();
                commandText.AppendLine(" Select  PerNo,SectionCode,Code,StatusCode ");
                commandText.AppendLine(" FROM " + commonDbName + "..WebSection AS ws  ");
                commandText.AppendLine(" INNER JOIN " + commonDbName + "..WebSectionDetail AS wsd  ");
                commandText.AppendLine(" on ws.id = wsd.webSectionID  ");
                commandText.AppendLine(" Where PageKind = 1  ");
                // The row order decides which manager/section row reaches a request first. In
                // calendar mode, IsUpdated then stops later rows from changing the same page
                // again.
                commandText.AppendLine(" Order by SectionCode Desc,Code ,StatusCode Desc ");
                var sectionDataRows = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].Rows;
                var selectedSection = new Dictionary<string, string>();
                // With no section rows for this page kind nothing happens, and the calendar query
                // is not even run.
                if (sectionDataRows.Count > 0)
                {
                    List<RequestToUpdate> expierdListBaseonCal = new List<RequestToUpdate>();
                    // Builds a list of pending requests counted as expired by working days. A
                    // request qualifies when its lastChangeDate is before element 3 of
                    // TodayDate(). Element 6 of TodayDate() must also not be among the first
                    // deadline+1 calendar days taken in ascending order from the person's
                    // work-group calendar. Those days are the change day itself plus the following
                    // non-holiday days. Finally, element 6 must not be a holiday on or after the
                    // change day.
                    if (usedWorkCalendar)
                    {
                        commandText.Clear();
                        commandText.AppendLine(" Select PageNo ");
                        commandText.AppendLine(" FROM " + vacationDbName + "..AskAbsence vac   ");
                        commandText.AppendLine(" WHERE (vac.status = 0  OR (vac.status >= 6 AND vac.status <=9 )) AND ");
                        commandText.AppendLine(" '" + BrirariaUtility.TodayDate()[3]?.ToString() + "' > vac.lastChangeDate AND   ");
                        // Worked example: with a deadline of 2, TOP 3 takes the change day and the
                        // next two working days. If today is one of those three, the request is
                        // kept back; on the third working day after the change it becomes expired.
                        commandText.AppendLine(" ( '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT TOP " + (deadLineDaysNumbers.Value + 1).ToString() + " ci.DBEGINDATE   ");
                        commandText.AppendLine(" FROM " + vacationDbName + "..PrjRule pj   ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE   ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + vacationDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE   ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = vac.PerNo   ");
                        // SUBSTRING(x,6,5) skips the first five characters, so a value shaped
                        // 'yyyy/MM/dd' becomes 'MM/dd'. lastChangeDate is thus compared in the
                        // same shape as ci.DBEGINDATE. AND binds tighter than OR, so this line and
                        // the parenthesised OR branch form two alternatives under the same TOP.
                        commandText.AppendLine(" AND ci.HOLIDAY = 0 AND ci.DBEGINDATE > SUBSTRING(vac.lastChangeDate,6,5)  ");
                        commandText.AppendLine("  OR ( (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = vac.PerNo");
                        commandText.AppendLine("       AND ci.DBEGINDATE = SUBSTRING(vac.lastChangeDate,6,5) ");
                        commandText.AppendLine("      ) ");
                        commandText.AppendLine(" ORDER BY ci.DBEGINDATE)) AND ('" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT ci.DBEGINDATE FROM " + vacationDbName + "..PrjRule pj   ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE   ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + vacationDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE   ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = vac.PerNo   ");
                        commandText.AppendLine(" AND ci.HOLIDAY != 0 AND ci.DBEGINDATE >= SUBSTRING(vac.lastChangeDate,6,5) ))   ");

                        // PageNo is converted to Farsi digits because the join and lookups below
                        // compare it, as a plain string, with the trimmed PageNo text from the
                        // list result. Both sides must therefore use the same digits. Every entry
                        // starts with IsUpdated false.
                        expierdListBaseonCal = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].AsEnumerable()
                           .Select(t => new RequestToUpdate
                           {
                               PageNo = BrirariaUtility.ConevertLatinNumberToFarsi(t["PageNo"].ToString()),
                               IsUpdated = false
                           }).ToList();

                    }

                    // When calendar mode is off the list is still empty here, so the call returns
                    // at once. Otherwise it can remove entries, in place, for people whose work
                    // group has no calendar.
                    FilterExpiredListAccordingToWorkGroup(expierdListBaseonCal, deadLineDaysNumbers.Value, vacationDbName, commonDbName);

                    foreach (DataRow dataRow in sectionDataRows)
                    {
                        // Each section row supplies the manager number that the list is fetched
                        // for and that the update is recorded under.
                        var perNo = dataRow["perNo"].ToString();
                        var sectionCode = dataRow["SectionCode"].ToString();
                        int vacationCount;
                        // Page 1 with a page size of 999999 pulls all matching rows in one call.
                        // The out count is not used further.
                        DataTable resutl = Vacation.VacationListForAdmins(minDate, maxDate, StatusForUpdate, sectionCode, perNo, false, true, "ASC", "perno", 1, 999999, out vacationCount, true, fromApi);
                        var vactionsNeedTostausChange = new List<DataRow>();
                        if (!usedWorkCalendar)
                        {
                            // Date mode: the cutoff is element 3 of TodayDate() shifted back by
                            // the deadline value. Rows whose lastChangeDate sorts strictly before
                            // the cutoff are expired. This ordinal string comparison orders dates
                            // correctly only when both have the same zero-padded shape.
                            var maxDateChangeStatus = BrirariaUtility.AddToTarikhShamsi(BrirariaUtility.TodayDate()[3].ToString(), 0, 0, -deadLineDaysNumbers.Value);
                            vactionsNeedTostausChange = resutl.AsEnumerable().Where(t => string.Compare(t["lastChangeDate"].ToString(), maxDateChangeStatus, StringComparison.Ordinal) < 0).ToList();
                        }
                        else
                        {
                            // Calendar mode: keeps only list rows whose trimmed PageNo matches an
                            // entry not yet marked IsUpdated. This is how a page already changed
                            // under an earlier section row is skipped.
                            vactionsNeedTostausChange = resutl.AsEnumerable().Join(expierdListBaseonCal.Where(t => !t.IsUpdated), a => a["PageNo"].ToString().Trim(), b => b.PageNo, (a, b) => a).ToList();
                        }

                        foreach (DataRow vacation in vactionsNeedTostausChange)
                        {
                            // The approval degree is cached per manager and request type for this
                            // whole run. The section is not part of this key, so the first degree
                            // computed for a manager and type is reused for that type in every
                            // section.
                            var key = $"{perNo}-{1}-{vacation["Type"]}";
                            if (!selectedSection.ContainsKey(key))
                            {
                                // The request owner's number is converted to Latin digits before
                                // the lookup. The manager number is passed as read from the
                                // section row.
                                var approveDegree = Vacation.GetApproveDegree(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(vacation["PerNo"].ToString()),
                                    vacation["Section"].ToString(),
                                    vacation["Type"].ToString(),
                                    vacation["Status"].ToString(), perNo);
                                selectedSection.Add(key, approveDegree);
                            }
                            // An empty degree means the request is left unchanged. A non-empty
                            // one, for that manager and type, lets every later match go through.
                            if (selectedSection[key] != string.Empty)
                            {
                                // The status written is the cached approval degree when the
                                // configured status is "10", and the configured status otherwise.
                                // The page number is sent with Latin digits, and element 4 of
                                // TodayDate() goes along with it.
                                Vacation.ApproveVacation(BrirariaUtility.ConevertFarsiNumberToLatin(vacation["PageNo"].ToString().Trim()),
                                       newStatus == "10" ? selectedSection[key] : newStatus, BrirariaUtility.TodayDate()[4].ToString(), perNo,
                                       descriptionForUpdate, new BrirariaResourceManager());

                                // Marks the page so the calendar join for later section rows
                                // leaves it out. In date mode the list is empty, so no entry is
                                // found and nothing is marked.
                                var selectedReq = expierdListBaseonCal.FirstOrDefault(t => t.PageNo == vacation["PageNo"].ToString().Trim());
                                if (selectedReq != null)
                                {
                                    selectedReq.IsUpdated = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this kind's run at the failing row, so remaining rows and
                // requests wait for the next run. It is logged, not rethrown, so the other kinds
                // still run.
                BrirariaLog.Log(ex, "Error in automatic update vacations");
            }

        }

        /// <summary>
        /// Takes out of the calendar-based list those requests whose owner's current work group has
        /// no calendar code and whose last change is within the deadline in plain days. For such a
        /// person, the calendar subqueries above return no rows, because their WHERE tests ci
        /// columns that are null. The NOT IN checks then pass, so the request is in the list
        /// whatever its age, and this pass applies a simple day count instead.
        /// </summary>
        private static void FilterExpiredListAccordingToWorkGroup(List<RequestToUpdate> expierdListBaseonCal, int dayNumbersforExpiration, string dbYearName, string dbName)
        {
            var pagenosList = string.Empty;

            foreach (RequestToUpdate item in expierdListBaseonCal)
            {
                // Builds a comma-separated list of page numbers for the SQL IN clause. For
                // example, three entries give "a,b,c", with no leading comma.
                pagenosList += (pagenosList != "") ? ("," + item.PageNo) : item.PageNo;
            }
            // An empty list means there is nothing to check, and an IN () clause is never sent.
            if (pagenosList == "")
                return;

            // Joins each listed request to its owner's project rule covering element 6 of
            // TodayDate() and to that rule's work group. Because the WHERE clause tests pj
            // columns, requests with no covering rule are not returned and stay in the list.
            var commandText = string.Format(@"SELECT aa.PageNo as PageNo , wg.CalCode as CalCode , aa.LastChangeDate FROM  {0}..AskAbsence  aa LEFT JOIN {1}..prjRule pj ON aa.perno = pj.perno
                     LEFT JOIN {2}..WorkGrp  wg ON pj.workgroup = wg.code
                    WHERE pj.beginDate <= N'{3}' AND pj.endDate >= N'{4}' AND aa.pageno in ( {5})",
                    dbYearName,
                    dbYearName,
                    dbName,
                    BrirariaUtility.TodayDate()[6],
                    BrirariaUtility.TodayDate()[6],
                    BrirariaUtility.ConevertFarsiNumberToLatin(pagenosList));

            var ds = BrirariaDbConnection.BrirariaExecuteReader(commandText);

            foreach (DataRow drResult in ds.Tables[0].Rows)
            {
                // Only rows whose work group has no calendar code are checked. Requests with a
                // calendar keep the verdict of the calendar query.
                if (drResult["CalCode"] == System.DBNull.Value)
                {
                    var lastDate = drResult["LastChangeDate"].ToString();


                    try
                    {
                        // lastChangeDate is read as a Persian calendar year/month/day separated by
                        // slashes and turned into a DateTime at midnight.
                        var lastDateINGratdeformat = new PersianCalendar();
                        var lastdateList = lastDate.Split('/');
                        var year = Convert.ToInt32(lastdateList[0]);
                        var month = Convert.ToInt32(lastdateList[1]);
                        var day = Convert.ToInt32(lastdateList[2]);

                        var lastdate = lastDateINGratdeformat.ToDateTime(year, month, day, 0, 0, 0, 0);

                        // Whole days from that date to today's local date. For example, a change 4
                        // days ago with a deadline of 5 gives 4, which is not past the deadline,
                        // so the request is removed and left unchanged this run. At 6 days it
                        // stays in the list and is processed.
                        var leftDaysToProcess = (DateTime.Today - lastdate).Days;

                        if (leftDaysToProcess <= dayNumbersforExpiration)
                        {
                            var prg_AutoRequest = drResult["PageNo"].ToString();
                            // List entries hold Farsi digits, so each is converted to Latin before
                            // it is compared with the PageNo returned by the query.
                            RequestToUpdate selectedItem = expierdListBaseonCal.FirstOrDefault(x => BrirariaUtility.ConevertFarsiNumberToLatin(x.PageNo) == prg_AutoRequest);
                            if (selectedItem != null)
                                expierdListBaseonCal.Remove(selectedItem);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Same flow as the first kind, for page kind 2 and the AskMission table. The
        /// calendar-based list is not passed through FilterExpiredListAccordingToWorkGroup here, so
        /// calendar-less requests are not given a plain day count.
        /// </summary>
        private static void AutoumaticUpdateMissionRequests(WebSetting webSetting, bool fromApi)
        {
            int? deadLineDaysNumbers;
            // An unparsable deadline setting ends this kind's run with no changes.
            try
            {
                deadLineDaysNumbers = int.Parse(webSetting.DeadLineConfirmMission);
            }
            catch
            {
                deadLineDaysNumbers = null;
            }
            if (!deadLineDaysNumbers.HasValue)
                return;
            var minDate = $"{BrirariaUtility.TodayDate()[4]}/{"01"}/{"01"}";
            var maxDate = $"{BrirariaUtility.TodayDate()[4]}/{"12"}/{"30"}";
            var missionDbName = BrirariaDbConnection.CreatedWinkartDbYearName();
            var commonDbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var usedWorkCalendar = !string.IsNullOrEmpty(webSetting.vacationUseWorkCalendar) &&
                                   webSetting.vacationUseWorkCalendar == "1";
            // The status to apply comes from this kind's own setting. Work-calendar mode still
            // follows vacationUseWorkCalendar.
            var newStatus = webSetting.MisStatusAfterDeadLine;
            var descriptionForUpdate = "این برگه توسط سیستم به صورت اتوماتیک - به علت تمام شدن مهلت رسیدگی به برگه های {0} {1} است.";

            if (newStatus == "11")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ماموریت", "در وضعیت تعلیق قرار گرفته");
            }
            if (newStatus == "1")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ماموریت", "رد شده");
            }
            if (newStatus == "10")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ماموریت", "تایید شده");
            }

            try
            {
                var commandText = new StringBuilder();
                commandText.AppendLine(" Select  PerNo,SectionCode,Code,StatusCode ");
                commandText.AppendLine(" FROM " + commonDbName + "..WebSection AS ws  ");
                commandText.AppendLine(" INNER JOIN " + commonDbName + "..WebSectionDetail AS wsd  ");
                commandText.AppendLine(" on ws.id = wsd.webSectionID  ");
                commandText.AppendLine(" Where PageKind = 2  ");
                commandText.AppendLine(" Order by SectionCode Desc,Code ,StatusCode Desc ");
                var sectionDataRows = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].Rows;
                var selectedSection = new Dictionary<string, string>();
                if (sectionDataRows.Count > 0)
                {
                    List<RequestToUpdate> expierdListBaseonCal = new List<RequestToUpdate>();
                    // Same working-day rule as the first kind, evaluated against AskMission rows.
                    // Element 3 and element 6 of TodayDate() play the same roles as there.
                    if (usedWorkCalendar)
                    {
                        commandText.Clear();
                        commandText.AppendLine(" Select PageNo ");
                        commandText.AppendLine(" FROM " + missionDbName + "..AskMission mis ");
                        commandText.AppendLine(" WHERE (mis.status = 0 OR(mis.status >= 6 AND mis.status <= 9 )) AND ");
                        commandText.AppendLine(" '" + BrirariaUtility.TodayDate()[3]?.ToString() + "' > mis.lastChangeDate AND ");
                        commandText.AppendLine(" ( '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT TOP " + (deadLineDaysNumbers.Value + 1).ToString() + " ci.DBEGINDATE ");
                        commandText.AppendLine(" FROM " + missionDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + missionDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = mis.PerNo");
                        commandText.AppendLine(" AND ci.HOLIDAY = 0 AND ci.DBEGINDATE > SUBSTRING(mis.lastChangeDate,6,5) ");
                        commandText.AppendLine("  OR ( (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = mis.PerNo");
                        commandText.AppendLine("       AND ci.DBEGINDATE = SUBSTRING(mis.lastChangeDate,6,5) ");
                        commandText.AppendLine("      ) ");
                        commandText.AppendLine(" ORDER BY ci.DBEGINDATE)) ");
                        commandText.AppendLine(" AND ('" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT ci.DBEGINDATE FROM " + missionDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + missionDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = mis.PerNo");
                        commandText.AppendLine(" AND ci.HOLIDAY != 0 AND ci.DBEGINDATE >= SUBSTRING(mis.lastChangeDate,6,5) ))");
                        // Page numbers are turned into Farsi digits so they compare as strings
                        // with the trimmed PageNo from the mission list.
                        expierdListBaseonCal = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].AsEnumerable()
                           .Select(t => new RequestToUpdate
                           {
                               PageNo = BrirariaUtility.ConevertLatinNumberToFarsi(t["PageNo"].ToString()),
                               IsUpdated = false
                           }).ToList();
                    }

                    foreach (DataRow dataRow in sectionDataRows)
                    {
                        var perNo = dataRow["perNo"].ToString();
                        var sectionCode = dataRow["SectionCode"].ToString();
                        int missionCount;
                        // All matching rows are fetched in one page of up to 999999 for this
                        // manager and section.
                        DataTable resutl = Mission.MissionListForAdmins(minDate, maxDate, StatusForUpdate, sectionCode, perNo, false, true, "ASC", "perno", 1, 999999, out missionCount, true, fromApi);
                        var missionsNeedTostausChange = new List<DataRow>();
                        if (!usedWorkCalendar)
                        {
                            // Date mode: the cutoff is element 3 of TodayDate() moved back by the
                            // deadline value. Rows with an earlier lastChangeDate, by ordinal
                            // string order, are expired.
                            var maxDateChangeStatus = BrirariaUtility.AddToTarikhShamsi(BrirariaUtility.TodayDate()[3].ToString(), 0, 0, -deadLineDaysNumbers.Value);
                            missionsNeedTostausChange = resutl.AsEnumerable().Where(t => string.Compare(t["lastChangeDate"].ToString(), maxDateChangeStatus, StringComparison.Ordinal) < 0).ToList();
                        }
                        else
                        {
                            // Calendar mode: only pages still unmarked in the shared list are
                            // taken. This prevents a second update from a later section row.
                            missionsNeedTostausChange = resutl.AsEnumerable().Join(expierdListBaseonCal.Where(t => !t.IsUpdated), a => a["PageNo"].ToString().Trim(), b => b.PageNo, (a, b) => a).ToList();
                        }

                        foreach (DataRow mission in missionsNeedTostausChange)
                        {
                            // The degree is cached per manager and type for the run, across all
                            // sections.
                            var key = $"{perNo}-{1}-{mission["Type"]}";
                            if (!selectedSection.ContainsKey(key))
                            {
                                var approveDegree = Mission.GetApproveDegree(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(mission["PerNo"].ToString()),
                                    mission["Section"].ToString(),
                                    mission["Type"].ToString(), mission["Status"].ToString(), perNo);
                                selectedSection.Add(key, approveDegree);
                            }
                            // An empty approval degree leaves the request as it is.
                            if (selectedSection[key] != string.Empty)
                            {
                                bool statusChanged;
                                // Writes the approval degree when the configured status is "10",
                                // and the configured status otherwise. The out flag is received
                                // but not used afterwards.
                                Mission.ApproveMission(BrirariaUtility.ConevertFarsiNumberToLatin(mission["PageNo"].ToString().Trim()),
                                        newStatus == "10" ? selectedSection[key] : newStatus, BrirariaUtility.TodayDate()[4].ToString(), perNo,
                                        descriptionForUpdate, new BrirariaResourceManager(),
                                        out statusChanged);

                                // Marks the page as done for later section rows in calendar mode.
                                // In date mode the list is empty and this finds nothing.
                                var selectedReq = expierdListBaseonCal.FirstOrDefault(t => t.PageNo == mission["PageNo"].ToString().Trim());
                                if (selectedReq != null)
                                {
                                    selectedReq.IsUpdated = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the next kind still runs.
                BrirariaLog.Log(ex, "Error in automatic update missions");
            }

        }

        /// <summary>
        /// Same flow for page kind 3. Its calendar query reads the webClockDmp table from the
        /// common database rather than the period database, with io.id serving as the page number.
        /// </summary>
        private static void AutoumaticUpdateIoRequests(WebSetting webSetting, bool fromApi)
        {
            int? deadLineDaysNumbers;
            try
            {
                // An unparsable deadline setting ends this kind's run with no changes.
                deadLineDaysNumbers = int.Parse(webSetting.DeadLineConfirmIo);
            }
            catch
            {
                deadLineDaysNumbers = null;
            }
            if (!deadLineDaysNumbers.HasValue)
                return;
            var minDate = $"{BrirariaUtility.TodayDate()[4]}/{"01"}/{"01"}";
            var maxDate = $"{BrirariaUtility.TodayDate()[4]}/{"12"}/{"30"}";
            var ioDbName = BrirariaDbConnection.CreatedWinkartDbYearName();
            var commonDbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var usedWorkCalendar = !string.IsNullOrEmpty(webSetting.vacationUseWorkCalendar) &&
                                   webSetting.vacationUseWorkCalendar == "1";
            var newStatus = webSetting.IoStatusAfterDeadLine;
            var descriptionForUpdate = "این برگه توسط سیستم به صورت اتوماتیک - به علت تمام شدن مهلت رسیدگی به برگه های {0} {1} است.";

            if (newStatus == "11")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ورود و خروج", "در وضعیت تعلیق قرار گرفته");
            }
            if (newStatus == "1")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ورود و خروج", "رد شده");
            }
            if (newStatus == "10")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "ورود و خروج", "تایید شده");
            }

            try
            {
                var commandText = new StringBuilder();
                commandText.AppendLine(" Select  PerNo,SectionCode,Code,StatusCode ");
                commandText.AppendLine(" FROM " + commonDbName + "..WebSection AS ws  ");
                commandText.AppendLine(" INNER JOIN " + commonDbName + "..WebSectionDetail AS wsd  ");
                commandText.AppendLine(" on ws.id = wsd.webSectionID  ");
                commandText.AppendLine(" Where PageKind = 3  ");
                commandText.AppendLine(" Order by SectionCode Desc,Code ,StatusCode Desc ");
                var sectionDataRows = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].Rows;
                var selectedSection = new Dictionary<string, string>();
                if (sectionDataRows.Count > 0)
                {
                    List<RequestToUpdate> expierdListBaseonCal = new List<RequestToUpdate>();
                    if (usedWorkCalendar)
                    {
                        // Working-day rule as before. Here the final holiday check uses a strict
                        // greater-than against the change day, so a holiday falling on the change
                        // day itself does not exclude the request.
                        commandText.Clear();
                        commandText.AppendLine(" SELECT io.id As PageNo");
                        commandText.AppendLine(" FROM " + commonDbName + "..webClockDmp io ");
                        commandText.AppendLine(" WHERE (io.status = 0 OR (io.status >= 6 AND io.status <= 9)) AND ");
                        commandText.AppendLine(" '" + BrirariaUtility.TodayDate()[3]?.ToString() + "' > io.lastChangeDate AND ");
                        commandText.AppendLine(" ( '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT TOP " + (deadLineDaysNumbers.Value + 1).ToString() + " ci.DBEGINDATE ");
                        commandText.AppendLine(" FROM " + ioDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + ioDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = io.PerNo");
                        commandText.AppendLine(" AND ci.HOLIDAY = 0 AND ci.DBEGINDATE > SUBSTRING(io.lastChangeDate,6,5) ");
                        commandText.AppendLine("  OR ( (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = io.PerNo");
                        commandText.AppendLine("       AND ci.DBEGINDATE = SUBSTRING(io.lastChangeDate,6,5) ");
                        commandText.AppendLine("      ) ");
                        commandText.AppendLine(" ORDER BY ci.DBEGINDATE)) ");
                        commandText.AppendLine(" AND ('" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT ci.DBEGINDATE FROM " + ioDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + ioDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = io.PerNo");
                        commandText.AppendLine(" AND ci.HOLIDAY != 0 AND ci.DBEGINDATE > SUBSTRING(io.lastChangeDate,6,5) ))");
                        // Page numbers are kept as returned, with no digit conversion. The join
                        // below therefore expects the list's trimmed PageNo to carry the same
                        // digits as webClockDmp ids.
                        expierdListBaseonCal = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].AsEnumerable()
                           .Select(t => new RequestToUpdate
                           {
                               PageNo = t["PageNo"].ToString(),
                               IsUpdated = false
                           }).ToList();
                    }

                    foreach (DataRow dataRow in sectionDataRows)
                    {
                        var perNo = dataRow["perNo"].ToString();
                        var sectionCode = dataRow["SectionCode"].ToString();
                        int ioCount;
                        // All matching rows are fetched in one page of up to 999999 for this
                        // manager and section.
                        DataTable resutl = IoInfo.IoListForAdmin(minDate, maxDate, StatusForUpdate, sectionCode, perNo, false, true, "ASC", "perno", 1, 999999, out ioCount, true, fromApi);
                        var iosNeedTostausChange = new List<DataRow>();
                        if (!usedWorkCalendar)
                        {
                            // Date mode: the cutoff is element 3 of TodayDate() moved back by the
                            // deadline value, compared as ordinal strings.
                            var maxDateChangeStatus = BrirariaUtility.AddToTarikhShamsi(BrirariaUtility.TodayDate()[3].ToString(), 0, 0, -deadLineDaysNumbers.Value);
                            iosNeedTostausChange = resutl.AsEnumerable().Where(t => string.Compare(t["lastChangeDate"].ToString(), maxDateChangeStatus, StringComparison.Ordinal) < 0).ToList();
                        }
                        else
                        {
                            // Calendar mode: only pages still unmarked in the shared list are
                            // taken.
                            iosNeedTostausChange = resutl.AsEnumerable().Join(expierdListBaseonCal.Where(t => !t.IsUpdated), a => a["PageNo"].ToString().Trim(), b => b.PageNo, (a, b) => a).ToList();
                        }

                        foreach (DataRow io in iosNeedTostausChange)
                        {
                            // Cached per manager, page kind, section and request type.
                            var key = $"{perNo}-{3}-{io["Section"]}-{io["Type"]}";
                            if (!selectedSection.ContainsKey(key))
                            {
                                var approveDegree = IoInfo.GetApproveDegree(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(io["PerNo"].ToString()),
                                    io["Section"].ToString(),
                                    io["Type"].ToString(), io["Status"].ToString(), perNo);
                                selectedSection.Add(key, approveDegree);
                            }
                            // An empty degree skips the request. Otherwise the page number is sent
                            // with Latin digits, and the three empty strings are passed as they
                            // are.
                            if (selectedSection[key] != string.Empty)
                            {
                                IoInfo.ApproveIoRequest(BrirariaUtility.ConevertFarsiNumberToLatin(io["PageNo"].ToString().Trim()),
                                         newStatus == "10" ? selectedSection[key] : newStatus, perNo,
                                         descriptionForUpdate, string.Empty, string.Empty, string.Empty,
                                         BrirariaUtility.TodayDate()[4].ToString());

                                // Marks the page so later section rows do not update it again in
                                // calendar mode.
                                var selectedReq = expierdListBaseonCal.FirstOrDefault(t => t.PageNo == io["PageNo"].ToString().Trim());
                                if (selectedReq != null)
                                {
                                    selectedReq.IsUpdated = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the overtime-style kind after it still runs.
                BrirariaLog.Log(ex, "Error in automatic update Io");
            }

        }

        /// <summary>
        /// Same flow for page kind 4 and the webExtraWorkRequest table. Its lastChangeDate values
        /// lack the leading segment the other tables carry, so both the SQL and the date-mode
        /// filter prefix them with element 4 of TodayDate() and a slash before comparing.
        /// </summary>
        private static void AutoumaticUpdateExtraWorkRequests(WebSetting webSetting, bool fromApi)
        {
            int? deadLineDaysNumbers;
            try
            {
                // An unparsable deadline setting ends this kind's run with no changes.
                deadLineDaysNumbers = int.Parse(webSetting.DeadLineConfirmExtraWork);
            }
            catch
            {
                deadLineDaysNumbers = null;
            }
            if (!deadLineDaysNumbers.HasValue)
                return;
            var minDate = $"{BrirariaUtility.TodayDate()[4]}/{"01"}/{"01"}";
            var maxDate = $"{BrirariaUtility.TodayDate()[4]}/{"12"}/{"30"}";
            var extraWorkDbName = BrirariaDbConnection.CreatedWinkartDbYearName();
            var commonDbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var usedWorkCalendar = !string.IsNullOrEmpty(webSetting.vacationUseWorkCalendar) &&
                                   webSetting.vacationUseWorkCalendar == "1";
            var newStatus = webSetting.EwStatusAfterDeadLine;
            var descriptionForUpdate = "این برگه توسط سیستم به صورت اتوماتیک - به علت تمام شدن مهلت رسیدگی به برگه های {0} {1} است.";

            if (newStatus == "11")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "اضافه کار", "در وضعیت تعلیق قرار گرفته");
            }
            if (newStatus == "1")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "اضافه کار", "رد شده");
            }
            if (newStatus == "10")
            {
                descriptionForUpdate = string.Format(descriptionForUpdate, "اضافه کار", "تایید شده");
            }



            try
            {
                var commandText = new StringBuilder();
                commandText.AppendLine(" Select  PerNo,SectionCode,Code,StatusCode ");
                commandText.AppendLine(" FROM " + commonDbName + "..WebSection AS ws  ");
                commandText.AppendLine(" INNER JOIN " + commonDbName + "..WebSectionDetail AS wsd  ");
                commandText.AppendLine(" on ws.id = wsd.webSectionID  ");
                commandText.AppendLine(" Where PageKind = 4  ");
                commandText.AppendLine(" Order by SectionCode Desc,Code ,StatusCode Desc ");
                var sectionDataRows = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].Rows;
                var selectedSection = new Dictionary<string, string>();
                if (sectionDataRows.Count > 0)
                {
                    List<RequestToUpdate> expierdListBaseonCal = new List<RequestToUpdate>();
                    if (usedWorkCalendar)
                    {
                        commandText.Clear();
                        commandText.AppendLine(" Select PageNo ");
                        commandText.AppendLine(" FROM " + extraWorkDbName + "..webExtraWorkRequest ew ");
                        commandText.AppendLine(" WHERE (ew.status = 0 OR (ew.status >= 6  AND ew.status <= 9 )) AND ");
                        // Prefixing element 4 of TodayDate() and "/" rebuilds a full date string
                        // comparable with element 3. SUBSTRING(...,6,5) then cuts the same 'MM/dd'
                        // part as in the other kinds.
                        commandText.AppendLine(" '" + BrirariaUtility.TodayDate()[3]?.ToString() + "' > '" + BrirariaUtility.TodayDate()[4]?.ToString() + "/' +  ew.lastChangeDate AND ");
                        commandText.AppendLine(" ( '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT TOP " + (deadLineDaysNumbers.Value + 1).ToString() + " ci.DBEGINDATE ");
                        commandText.AppendLine(" FROM " + extraWorkDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + extraWorkDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = ew.PerNo ");
                        commandText.AppendLine(" AND ci.HOLIDAY = 0 AND ci.DBEGINDATE > SUBSTRING('" + BrirariaUtility.TodayDate()[4]?.ToString() + "/' + ew.lastChangeDate,6,5) ");
                        commandText.AppendLine("  OR ( (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = ew.PerNo");
                        commandText.AppendLine("       AND ci.DBEGINDATE = SUBSTRING('" + BrirariaUtility.TodayDate()[4]?.ToString() + "/' + ew.lastChangeDate,6,5) ");
                        commandText.AppendLine("      ) ");
                        commandText.AppendLine(" ORDER BY ci.DBEGINDATE)) ");
                        commandText.AppendLine(" AND ('" + BrirariaUtility.TodayDate()[6]?.ToString() + "' NOT IN (SELECT ci.DBEGINDATE FROM " + extraWorkDbName + "..PrjRule pj ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + commonDbName + "..WorkGrp wg ON pj.WORKGROUP = wg.CODE ");
                        commandText.AppendLine(" LEFT OUTER JOIN " + extraWorkDbName + "..CalItem ci ON ci.CALCODE = wg.CALCODE ");
                        commandText.AppendLine(" WHERE (pj.ENDDATE >= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' AND pj.BEGINDATE <= '" + BrirariaUtility.TodayDate()[6]?.ToString() + "' ) AND PERNO = ew.PerNo ");
                        commandText.AppendLine(" AND ci.HOLIDAY != 0 AND ci.DBEGINDATE >= SUBSTRING('" + BrirariaUtility.TodayDate()[4]?.ToString() + "/' +ew.lastChangeDate,6,5) ))");
                        // Page numbers are kept as returned, with no digit conversion, for the
                        // string join below.
                        expierdListBaseonCal = BrirariaDbConnection.BrirariaExecuteReader(commandText.ToString()).Tables[0].AsEnumerable()
                           .Select(t => new RequestToUpdate
                           {
                               PageNo = t["PageNo"].ToString(),
                               IsUpdated = false
                           }).ToList();
                    }



                    foreach (DataRow dataRow in sectionDataRows)
                    {
                        var perNo = dataRow["perNo"].ToString();
                        var sectionCode = dataRow["SectionCode"].ToString();
                        int extraWorkCount;
                        // Unlike the other list calls, this one takes no extra boolean before
                        // fromApi.
                        DataTable resutl = ExtraWork.ExtraWorkListForAdmin(minDate, maxDate, StatusForUpdate, sectionCode, perNo, false, true, "ASC", "perno", 1, 999999, out extraWorkCount, fromApi);
                        var extraWorksNeedTostausChange = new List<DataRow>();
                        if (!usedWorkCalendar)
                        {
                            // The cutoff is element 3 of TodayDate() moved back by the deadline
                            // value.
                            var maxDateChangeStatus = BrirariaUtility.AddToTarikhShamsi(BrirariaUtility.TodayDate()[3].ToString(), 0, 0, -deadLineDaysNumbers.Value);
                            // Each row's lastChangeDate is given the prefix before the ordinal
                            // comparison. Without it a short value such as 'MM/dd' would sort
                            // against a full date by its first characters only.
                            extraWorksNeedTostausChange = resutl.AsEnumerable().Where(t => string.Compare($"{BrirariaUtility.TodayDate()[4]}/{t["lastChangeDate"].ToString()}", maxDateChangeStatus, StringComparison.Ordinal) < 0).ToList();

                        }
                        else
                        {

                            // Calendar mode: only pages still unmarked in the shared list are
                            // taken.
                            extraWorksNeedTostausChange = resutl.AsEnumerable().Join(expierdListBaseonCal.Where(t => !t.IsUpdated), a => a["PageNo"].ToString().Trim(), b => b.PageNo, (a, b) => a).ToList();
                        }

                        foreach (DataRow extraWork in extraWorksNeedTostausChange)
                        {
                            // Cached per manager, page kind, section and request type.
                            var key = $"{perNo}-{4}-{extraWork["Section"]}-{extraWork["Type"]}";
                            if (!selectedSection.ContainsKey(key))
                            {
                                var approveDegree = ExtraWork.GetApproveDegree(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(extraWork["PerNo"].ToString()),
                                    extraWork["Section"].ToString(),
                                    extraWork["Type"].ToString(), extraWork["Status"].ToString(), perNo);
                                selectedSection.Add(key, approveDegree);
                            }
                            // An empty degree skips the request. Here the page number is passed as
                            // read, without trimming or digit conversion, together with the
                            // owner's number in Latin digits.
                            if (selectedSection[key] != string.Empty)
                            {
                                ExtraWork.ApproveExtraRequest(extraWork["PageNo"].ToString(),
                                       newStatus == "10" ? selectedSection[key] : newStatus, perNo,
                                       descriptionForUpdate, BrirariaUtility.TodayDate()[4].ToString(), BrirariaUtility.ConevertFarsiNumberToLatin(extraWork["PerNo"].ToString()));
                                // Marks the page so later section rows skip it in calendar mode.
                                var selectedReq = expierdListBaseonCal.FirstOrDefault(t => t.PageNo == extraWork["PageNo"].ToString().Trim());
                                if (selectedReq != null)
                                {
                                    selectedReq.IsUpdated = true;
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Logged and swallowed; this is the last kind in the run.
                BrirariaLog.Log(ex, "Error in automatic update ExtraWork");
            }

        }
        /// <summary>
        /// One entry of the calendar-based expired list: the page number as text, with the digit
        /// form chosen by the routine that built it. IsUpdated is set once that page has been
        /// changed in the current run.
        /// </summary>
        private class RequestToUpdate
        {
            public string PageNo { get; set; }
            public bool IsUpdated { get; set; }
        }
    }
}
