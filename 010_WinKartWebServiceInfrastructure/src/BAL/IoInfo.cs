/*
 * Builds employee in/out entries by merging raw clock punches with stored in/out records, and also
 * serves paged in/out, vacation/mission and monthly-work queries and validated inserts. In the
 * period methods, a clock-dump row may first get its PERNO replaced from a project rule that
 * matches its KARTNO and date. The row is then kept only if no stored record has the same person,
 * begin date and begin time. Each stored record then becomes one or two EmployeeIO entries (enter
 * and exit). Every public method that takes a person number passes it through
 * Utility.CreateValidPerson before calling the data layer. The period methods share the instance
 * list _employeeList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;
using IoInfoDetails = WinKartWebService.Infrastructure.Entities.Entities.IoInfo;

namespace WinKartWebService.Infrastructure.BAL
{
    using global::System.Data.SqlClient;

    /// <summary>
    /// Stateful only through _employeeList, so one instance carries the period results from call to
    /// call.
    /// </summary>
    public class IoInfo
    {
        #region GetPeriodIoInfo

        /// <summary>
        /// Never cleared, so each call to GetPeriodIoInfo or GetPeriodIoInfos on the same instance
        /// appends to, and returns, the same list filled by earlier calls.
        /// </summary>
        private List<EmployeeIO> _employeeList = new List<EmployeeIO>();

        /// <summary>
        /// Returns clock punches that have no matching stored record, followed by every stored
        /// record expanded by AddEmployee. A SqlException gives null; other exceptions reach the
        /// caller.
        /// </summary>
        public List<EmployeeIO> GetPeriodIoInfo(string employeeId, string fromDate, string toDate, string year)
        {
            try
            {
                // A null employeeId stays null and is passed on as is to the data-layer queries.
                employeeId = employeeId == null ? null : Utility.CreateValidPerson(employeeId, Utility.GetPerNoType());
                // The raw clock dump is queried with full year/month/day dates, while the stored
                // records below use month/day dates plus a separate year.
                string fDate = Utility.ReturnYmdValidDate(fromDate);
                string tDate = Utility.ReturnYmdValidDate(toDate);
                DataSet clockDumpDataSet = ClockDmp.GetClockDumpWithPic(employeeId,fDate,tDate, false);
                // With no clock rows, the rule lookup is skipped; stored records can still be
                // returned below.
                if (clockDumpDataSet != null && clockDumpDataSet.Tables.Count > 0 && clockDumpDataSet.Tables[0].Rows.Count > 0)
                {
                    // Project rules are loaded once per call and searched again for each clock
                    // row.
                    DataSet prjRuleDataSet = PrjRule.GetPrjRule(year);
                    if (prjRuleDataSet != null && prjRuleDataSet.Tables.Count > 0 && prjRuleDataSet.Tables[0].Rows.Count > 0)
                    {

                        foreach (DataRow row in clockDumpDataSet.Tables[0].Rows)
                        {

                            // Dates are compared as integers after dropping the first five
                            // characters of CLOCKDATE and removing slashes. For example,
                            // 2023/03/15 becomes 03/15, then 315, and a rule with BEGINDATE 03/01
                            // (301) and ENDDATE 03/31 (331) matches. Rules with a null or blank
                            // KARTNO never match.
                            List<DataRow> prjRule = (from p in prjRuleDataSet.Tables[0].AsEnumerable()
                                                     where p.Field<string>("KARTNO") != null
                                                     where p.Field<string>("KARTNO").Trim() != string.Empty
                                                     where p.Field<string>("KARTNO") == row["KARTNO"].ToString()
                                                     where Convert.ToInt32(Utility.RemoveString(p.Field<string>("BEGINDATE"), "/")) <= Convert.ToInt32(Utility.RemoveString(row["CLOCKDATE"].ToString().Substring(5), "/"))
                                                     where Convert.ToInt32(Utility.RemoveString(p.Field<string>("ENDDATE"), "/")) >= Convert.ToInt32(Utility.RemoveString(row["CLOCKDATE"].ToString().Substring(5), "/"))
                                                     select p).ToList();
                            if (prjRule.Any())
                            {
                                // Only the first matching rule is used. The row's PERNO is
                                // overwritten in the DataSet, so the later match against stored
                                // records uses the rule's person.
                                row["PERNO"] = prjRule[0]["PERNO"];
                            }

                        }
                    }

                }

                // fromDate and toDate must be longer than five characters, or Substring throws.
                // The same cut is used here to turn them into month/day form.
                fDate = Utility.ReturnMdValidDate(fromDate.Substring(5));
                tDate = Utility.ReturnMdValidDate(toDate.Substring(5));
                // Same query shape as the full version used in GetPeriodIoInfos, but through
                // GetIoWithKartAndPic.
                DataSet getIo = WinKartWebService.Infrastructure.DAL.IoInfo.GetIoWithKartAndPic(employeeId, fDate, tDate, year);
                if (getIo != null && getIo.Tables.Count > 0 && getIo.Tables[0].Rows.Count > 0)
                {
                    // Clock rows are only added when stored records exist; if the stored query
                    // returns no rows, the clock rows are dropped and the list is returned as it
                    // stands.
                    if (clockDumpDataSet != null && clockDumpDataSet.Tables.Count > 0 && clockDumpDataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in clockDumpDataSet.Tables[0].Rows)
                        {
                            // A punch counts as already recorded when a stored row has the same
                            // PERNO, its BEGINDATE equals the month/day part of CLOCKDATE, and its
                            // BEGINTIME equals CLOCKTIME as text.
                            List<DataRow> ioInfo = (from p in getIo.Tables[0].AsEnumerable()
                                                    where p.Field<string>("PERNO") == row["PERNO"].ToString()
                                                    where p.Field<string>("BEGINDATE") == row["CLOCKDATE"].ToString().Substring(5)
                                                    where p.Field<string>("BEGINTIME") == row["CLOCKTIME"].ToString()
                                                    select p).ToList();
                            if (ioInfo.Count <= 0)
                            {
                                // Unmatched punches are added before any stored record, so they
                                // come first in the list.
                                AddEmployee(ref _employeeList, row);
                            }
                        }
                    }
                    // The year is passed so each stored month/day can be turned back into a full
                    // date.
                    AddEmployee(ref _employeeList, getIo.Tables[0].AsEnumerable(), year);
                }
                return _employeeList;
            }
            catch (SqlException exception)
            {
                // Only database errors are mapped to null here.
                return null;
            }

        }
        /// <summary>
        /// Same result as GetPeriodIoInfos, with SqlException turned into null.
        /// </summary>
        public List<EmployeeIO> GetFullPeriodIoInfo(string employeeId, string fromDate, string toDate, string year)
        {

            try
            {
                return GetPeriodIoInfos(employeeId, fromDate, toDate, year);
            }
            catch (SqlException exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The period number and year are turned into begin and end dates, and the person's stored
        /// in/out details are read for that span.
        /// </summary>
        public  List<EmployeeIoDetails> GetFullPeriodIoInfoWithinFlageOfRequestedPages(string employeeId, string periodNumber, int year)
        {

            try
            {
                // employeeId is passed by ref, so GetPeriodBeginAndEndDateIo may replace it. The
                // changed value is the one sent to PersonIoInfo. Element 0 is used as the begin
                // date and element 1 as the end date.
                List<string> period = PrdWork.GetPeriodBeginAndEndDateIo(ref employeeId, periodNumber, year);
                
                return WinKartWebService.Infrastructure.DAL.IoInfo.PersonIoInfo(employeeId, period[0], period[1]);
            }
            catch (SqlException exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same steps as GetPeriodIoInfo, but the stored records come from GetFullIoWithKartAndPic.
        /// There is no catch, so database errors reach the caller.
        /// </summary>
        public List<EmployeeIO> GetPeriodIoInfos(string employeeId, string fromDate, string toDate, string year)
        {
            #region for All Kart with Pics
            employeeId = employeeId == null ? null : Utility.CreateValidPerson(employeeId, Utility.GetPerNoType());
            string fDate = Utility.ReturnYmdValidDate(fromDate);
            string tDate = Utility.ReturnYmdValidDate(toDate);
            DataSet clockDumpDataSet = ClockDmp.GetClockDumpWithPic(employeeId, fDate, tDate, false);
            if (clockDumpDataSet != null && clockDumpDataSet.Tables.Count > 0 && clockDumpDataSet.Tables[0].Rows.Count > 0)
            {
                DataSet prjRuleDataSet = PrjRule.GetPrjRule(year);
                if (prjRuleDataSet != null && prjRuleDataSet.Tables.Count > 0 && prjRuleDataSet.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow row in clockDumpDataSet.Tables[0].Rows)
                    {

                        List<DataRow> prjRule = (from p in prjRuleDataSet.Tables[0].AsEnumerable()
                                                 where p.Field<string>("KARTNO") != null
                                                 where p.Field<string>("KARTNO").Trim() != string.Empty
                                                 where p.Field<string>("KARTNO") == row["KARTNO"].ToString()
                                                 where Convert.ToInt32(Utility.RemoveString(p.Field<string>("BEGINDATE"), "/")) <= Convert.ToInt32(Utility.RemoveString(row["CLOCKDATE"].ToString().Substring(5), "/"))
                                                 where Convert.ToInt32(Utility.RemoveString(p.Field<string>("ENDDATE"), "/")) >= Convert.ToInt32(Utility.RemoveString(row["CLOCKDATE"].ToString().Substring(5), "/"))
                                                 select p).ToList();
                        if (prjRule.Any())
                        {
                            row["PERNO"] = prjRule[0]["PERNO"];
                        }

                    }
                }

            }
            // Switches to month/day dates for the stored-record query, as in GetPeriodIoInfo.
            fDate = Utility.ReturnMdValidDate(fromDate.Substring(5));
            tDate = Utility.ReturnMdValidDate(toDate.Substring(5));
            DataSet getIo = WinKartWebService.Infrastructure.DAL.IoInfo.GetFullIoWithKartAndPic(employeeId, fDate, tDate, year);
            if (getIo != null && getIo.Tables.Count > 0 && getIo.Tables[0].Rows.Count > 0)
            {
                if (clockDumpDataSet != null && clockDumpDataSet.Tables.Count > 0 && clockDumpDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in clockDumpDataSet.Tables[0].Rows)
                    {
                        List<DataRow> ioInfo = (from p in getIo.Tables[0].AsEnumerable()
                                                where p.Field<string>("PERNO") == row["PERNO"].ToString()
                                                where p.Field<string>("BEGINDATE") == row["CLOCKDATE"].ToString().Substring(5)
                                                where p.Field<string>("BEGINTIME") == row["CLOCKTIME"].ToString()
                                                select p).ToList();
                        // Only punches with no stored record at the same person, date and time are
                        // added.
                        if (ioInfo.Count <= 0)
                        {
                            AddEmployee(ref _employeeList, row);
                        }
                    }
                }
                AddEmployee(ref _employeeList, getIo.Tables[0].AsEnumerable(), year);
            }
            #endregion
            // Returns the shared instance list, including anything left in it by earlier calls.
            return _employeeList;
        }
        /// <summary>
        /// Returns one page of stored in/out records. Every item carries the total row count that
        /// the data layer reports through totalRow.
        /// </summary>
        public List<NewIoInfo> GetEmployeeIoInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging)
        {
            try
            {

                perno = perno == null ? null : Utility.CreateValidPerson(perno, Utility.GetPerNoType());
                // Only the month/day part of each date reaches the query; the year goes as a
                // separate argument.
                string fDate = Utility.ReturnMdValidDate(fromDate.Substring(5));
                string tDate = Utility.ReturnMdValidDate(toDate.Substring(5));
                int totalRow;
                DataSet dataSet = WinKartWebService.Infrastructure.DAL.IoInfo.GetEmployeeIoInfo(perno, fDate, tDate, year, paging, out totalRow);
                List<NewIoInfo> ioInfoList = new List<NewIoInfo>();
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    // An empty result gives an empty list, not null. Any exception, including a
                    // too-short date string, gives null.
                    AddIoInfoList(ref ioInfoList, dataSet.Tables[0].AsEnumerable(), totalRow);
                }
                return ioInfoList;
            }
            catch (Exception exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns one page of vacation and mission rows, with dates prefixed by the year and
        /// amounts shown as time text.
        /// </summary>
        public List<VacationMissionList> GetVacationMissionInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging)
        {
            try
            {
                perno = perno == null ? null : Utility.CreateValidPerson(perno, Utility.GetPerNoType());
                string fDate = Utility.ReturnMdValidDate(fromDate.Substring(5));
                string tDate = Utility.ReturnMdValidDate(toDate.Substring(5));
                int totalRow;
                DataSet dataSet = WinKartWebService.Infrastructure.DAL.IoInfo.GetVacationMissionInfo(perno, fDate, tDate, year, paging, out totalRow);
                List<VacationMissionList> vmList = new List<VacationMissionList>();
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Errors inside AddVMList, such as a non-numeric Amount, reach the catch here
                    // and make the whole result null.
                    AddVMList(ref vmList, dataSet.Tables[0].AsEnumerable(), year, totalRow);
                }
                return vmList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Like GetFullPeriodIoInfoWithinFlageOfRequestedPages, but returns the merged in/out view.
        /// employeeId may also be rewritten by the period lookup.
        /// </summary>
        public List<EmployeeMergeIo> GetPersonMergeIo(string employeeId, string periodNumber, int year)
        {
            try
            {
                List<string> period = PrdWork.GetPeriodBeginAndEndDateIo(ref employeeId, periodNumber, year);
                return WinKartWebService.Infrastructure.DAL.IoInfo.GetPersonMergeIo(employeeId, period[0], period[1]);
            }
            catch (SqlException exception)
            {
                return null;
            }
        }

        #endregion

        #region
        /// <summary>
        /// Turns each stored record into entries. A record with both dates equal, both times equal
        /// and all four values non-blank gives one exit entry (IoType 2); every other record gives
        /// an enter entry (IoType 1) followed by an exit entry.
        /// </summary>
        private void AddEmployee(ref List<EmployeeIO> employee, IEnumerable<DataRow> rows, string year)
        {
            try
            {

                // Reuses the sequence if it is already a list, so it is not enumerated twice.
                foreach (DataRow row in rows as IList<DataRow> ?? rows.ToList())
                {
                    // Blankness is tested after removing slashes, so a date of just a slash counts
                    // as blank. A record with a blank end still takes the else branch and gets an
                    // exit entry with empty end fields.
                    if (!string.IsNullOrWhiteSpace(Utility.RemoveString(row["BEGINDATE"].ToString(), "/")) && !string.IsNullOrWhiteSpace(Utility.RemoveString(row["ENDDATE"].ToString(), "/")) && !string.IsNullOrWhiteSpace(Utility.RemoveString(row["BEGINTIME"].ToString(), "/")) && !string.IsNullOrWhiteSpace(Utility.RemoveString(row["ENDTIME"].ToString(), "/")) && row["BEGINDATE"].ToString() == row["ENDDATE"].ToString() && row["BEGINTIME"].ToString() == row["ENDTIME"].ToString())
                    {
                        // FPM 2 or 3 marks the exit as fingerprint. The date is the year plus the
                        // month/day ENDDATE. The card time comes from BENDTIME and the picture
                        // from ExitPic, with an empty value giving null.
                        EmployeeIO employeeIO = new EmployeeIO
                        {
                            PerNo = row["PerNo"].ToString(),
                            Date = year + "/" + row["ENDDATE"]?.ToString(),
                            Time = row["ENDTIME"].ToString(),
                            CardDate = row["BEGINDATE"].ToString(),
                            CardTime = row["BENDTIME"].ToString(),
                            SpecialCardNumber = string.Empty,
                            ComCode = string.IsNullOrEmpty(row["EndComCode"].ToString()) ? 0 : Convert.ToDecimal(row["EndComCode"].ToString()),
                            ClockKey = string.Empty,
                            ClockNumber = row["ENDCLOCK"].ToString(),
                            IoType = 2,
                            FromWeb = string.IsNullOrEmpty(row["ExitFromWeb"].ToString()) ? 0 : Convert.ToDecimal(row["ExitFromWeb"].ToString()),
                            FingerPrint = row["FPM"].ToString() == "2" || row["FPM"].ToString() == "3",
                            KartNo = row["KARTNO"].ToString(),
                            IoPic = string.IsNullOrEmpty(row["ExitPic"].ToString()) ? null : (byte[])(row["ExitPic"])
                        };
                        employee.Add(employeeIO);
                    }
                    else
                    {
                        // The enter entry uses the begin columns. It is fingerprint for FPM 1 or
                        // 3, and its card time comes from BBEGINTIME.
                        employee.Add(new EmployeeIO
                        {
                            PerNo = row["PerNo"].ToString(),
                            ClockKey = string.Empty,
                            SpecialCardNumber = string.Empty,
                            KartNo = row["KARTNO"].ToString(),
                            Date = year + "/" + row["BEGINDATE"]?.ToString(),
                            Time = row["BEGINTIME"].ToString(),
                            CardDate = row["BEGINDATE"].ToString(),
                            CardTime = row["BBEGINTIME"].ToString(),
                            ComCode = string.IsNullOrEmpty(row["BeginComCode"].ToString()) ? 0 : Convert.ToDecimal(row["BeginComCode"].ToString()),
                            ClockNumber = row["BEGINCLOCK"].ToString(),
                            IoType = 1,
                            FingerPrint = row["FPM"].ToString() == "1" || row["FPM"].ToString() == "3",
                            FromWeb = string.IsNullOrEmpty(row["EnterFromWeb"].ToString()) ? 0 : Convert.ToDecimal(row["EnterFromWeb"].ToString()),
                            IoPic = string.IsNullOrEmpty(row["EnterPic"].ToString()) ? null : (byte[])(row["EnterPic"])
                        });
                        // Person and card are copied from the enter entry just added, so the pair
                        // always share them.
                        EmployeeIO employeeIo = new EmployeeIO
                        {
                            PerNo = employee[employee.Count - 1].PerNo,
                            ClockKey = string.Empty,
                            SpecialCardNumber = string.Empty,
                            KartNo = employee[employee.Count - 1].KartNo,
                            Date = year + "/" + row["ENDDATE"].ToString(),
                            Time = row["ENDTIME"].ToString(),
                            CardDate = row["BEGINDATE"].ToString(),
                            CardTime = row["BENDTIME"].ToString(),
                            ComCode = string.IsNullOrEmpty(row["EndComCode"].ToString()) ? 0 : Convert.ToDecimal(row["EndComCode"].ToString()),
                            ClockNumber = row["ENDCLOCK"].ToString(),
                            IoType = 2,
                            FingerPrint = row["FPM"].ToString() == "2" || row["FPM"].ToString() == "3",
                            FromWeb = string.IsNullOrEmpty(row["ExitFromWeb"].ToString()) ? 0 : Convert.ToDecimal((row["ExitFromWeb"].ToString())),
                            IoPic = string.IsNullOrEmpty(row["ExitPic"].ToString()) ? null : (byte[])(row["ExitPic"])
                        };
                        // If any conversion throws, the empty catch stops the loop. Entries added
                        // before the failing row stay in the list, and later rows are skipped.
                        employee.Add(employeeIo);
                    }
                }
            }
            catch (Exception exception)
            {

            }
        }
        /// <summary>
        /// Copies each row into a NewIoInfo and stamps the same totalRow text on every item.
        /// </summary>
        private void AddIoInfoList(ref List<NewIoInfo> ioInfoList, IEnumerable<DataRow> rows, int totalRow)
        {
            // Materialised once so Select does not enumerate the source twice.
            var rows1 = rows as IList<DataRow> ?? rows.ToList();
            ioInfoList.AddRange(rows1.Select(row => new NewIoInfo
            {
                RowNumber = row["RowNumber"].ToString(),
                PerNo = row["perno"].ToString(),
                FirstName = row["FirstName"].ToString(),
                LastName = row["LastName"].ToString(),
                BeginDate = row["BeginDate"].ToString(),
                BeginTime = row["BeginTime"].ToString(),
                EndDate = row["EndDate"].ToString(),
                EndTime = row["EndTime"].ToString(),
                Duration = row["Duration"].ToString(),
                DurationHM = row["DurationHM"].ToString(),
                TotalRowNumber = totalRow.ToString()
            }));
        }
        /// <summary>
        /// Builds vacation/mission items. Dates become year/month/day strings and Amount in minutes
        /// becomes time text through ConvertMinuteToTime.
        /// </summary>
        private void AddVMList(ref List<VacationMissionList> vmList, IEnumerable<DataRow> rows, string year, int totalRow)
        {

            foreach (DataRow row in rows as IList<DataRow> ?? rows.ToList())
            {
                // An empty Amount counts as 0 minutes. Non-numeric text throws and ends the loop
                // without a catch here.
                string amountOfTime = Utility.ConvertMinuteToTime(Convert.ToInt32(string.IsNullOrEmpty(row["Amount"].ToString()) ? "0" : row["Amount"].ToString()));
                VacationMissionList vm = new VacationMissionList
                {
                    RowNumber = row["RowNumber"].ToString(),
                    Perno = row["perno"].ToString(),
                    FirstName = row["FirstName"].ToString(),
                    LastName = row["LastName"].ToString(),
                    BeginDate = year + "/" + row["BeginDate"],
                    BeginTime = row["BeginTime"].ToString(),
                    EndDate = year + "/" + row["EndDate"],
                    EndTime = row["EndTime"].ToString(),
                    Amount = amountOfTime,
                    MissionType = row["MissionType"].ToString(),
                    FinalConfirm = row["FinalConfirm"].ToString(),
                    VacationType = row["VacationType"].ToString(),
                    TotalRow = totalRow.ToString()
                };
                vmList.Add(vm);
            }
        }
        /// <summary>
        /// Turns one clock-dump row into an entry. Card date and time stay empty, and IO_TYPE (0
        /// when empty) sets the direction.
        /// </summary>
        private void AddEmployee(ref List<EmployeeIO> employee, DataRow row)
        {
            try
            {
                // Only FPM 1 marks a clock punch as fingerprint, unlike the stored-record mapping.
                EmployeeIO employeeIO = new EmployeeIO
                {
                    KartNo = row["KartNo"].ToString(),
                    PerNo = row["PerNo"].ToString(),
                    Date = row["CLOCKDATE"].ToString(),
                    Time = row["CLOCKTIME"].ToString(),
                    CardDate = string.Empty,
                    CardTime = string.Empty,
                    SpecialCardNumber = row["SPECCARDNO"].ToString(),
                    ComCode = string.IsNullOrEmpty(row["ComCode"].ToString()) ? 0 : Convert.ToDecimal(row["ComCode"].ToString()),
                    ClockKey = row["CLOCKKEY"].ToString(),
                    ClockNumber = row["MASHINNO"].ToString(),
                    IoType = string.IsNullOrEmpty(row["IO_TYPE"].ToString()) ? 0 : Convert.ToInt32(row["IO_TYPE"].ToString()),
                    FromWeb = string.IsNullOrEmpty(row["FromWeb"].ToString()) ? 0 : Convert.ToDecimal(row["FromWeb"].ToString()),
                    FingerPrint = row["FPM"].ToString() == "1"
                };
                // A picture is attached only when both PicId and Pic are non-empty; otherwise
                // IoPic stays null.
                if (string.IsNullOrEmpty(row["PicId"].ToString()) || row["PicId"] == null)
                {
                    employeeIO.IoPic = null;
                }
                else if (string.IsNullOrEmpty(row["Pic"].ToString()) || row["Pic"] == null)
                {
                    employeeIO.IoPic = null;
                }
                else
                {
                    employeeIO.IoPic = (byte[])(row["Pic"]);
                }
                // On any exception the row is silently skipped and nothing is added.
                employee.Add(employeeIO);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Returns one page of monthly work rows for the given people in the given month, with the
        /// total row count on each item.
        /// </summary>
        public List<MonthlyWork> GetMonthlyWork(List<string> employeeId, int year, int month, Utility.Paging paging)
        {
            try
            {
                string perNo;
                // A null list sends an empty filter string to the data layer.
                if (employeeId == null) perNo = string.Empty;
                else
                {
                    // Each id is normalised and quoted, then all are joined with commas. For
                    // example, two ids give 'a','b', with a trailing comma that the next line
                    // removes.
                    perNo = employeeId.Aggregate(string.Empty, (current, s) => current + (ToQuotedLiteral(Utility.CreateValidPerson(s, Utility.GetPerNoType())) + ","));
                    // With an empty list perNo is empty and Remove gets -1, which throws; the
                    // catch below then returns null.
                    perNo = perNo.Remove(perNo.Length - 1);
                }
                int totalRow;
                DataSet monthlyWork = WinKartWebService.Infrastructure.DAL.IoInfo.GetMonthlyWork(perNo, year, month, paging, out totalRow);
                if (monthlyWork != null && monthlyWork.Tables.Count > 0 && monthlyWork.Tables[0].Rows.Count > 0)
                {
                    // Rows are mapped to MonthlyWork by Repository.ToCollection; totalRow is then
                    // set on each item.
                    List<MonthlyWork> monthlyWorkList = Repository.ToCollection<MonthlyWork>(monthlyWork.Tables[0]);
                    foreach (MonthlyWork monthlyWorkItem in monthlyWorkList)
                    {
                        monthlyWorkItem.TotalRow = totalRow;
                    }
                    return monthlyWorkList;
                }
                // No rows gives null here, not an empty list.
                return null;
            }
            catch (Exception exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside, so O'B becomes 'O''B' and
        /// null becomes ''.
        /// </summary>
        private static string ToQuotedLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
        #endregion

        #region InsertIoInfo
        /// <summary>
        /// Result codes: -1 saved, 1 only one of end date and end time given, 2 end date before
        /// begin date, 4 end time before begin time on the same date, 18 span longer than 3 by SubtractDate, 19 a
        /// record with the same person, begin date and begin time exists, 20 the save failed, 17
        /// any exception.
        /// </summary>
        public int Insert(IoInfoDetails employeeIoInfo, int duration, string lastEditUserCode, string lastEditDate, string year)
        {
            try
            {
                // Normalises the person number in place on the caller's object, so the caller sees
                // the changed PerNo.
                employeeIoInfo.PerNo = Utility.CreateValidPerson(employeeIoInfo.PerNo, Utility.GetPerNoType());
                // isNullEndTime holds whether EndDate is blank or only a slash, and isNullEndDate
                // holds whether EndTime is blank or only a colon.
                bool isNullEndTime = employeeIoInfo.EndDate.Trim() == "/" || employeeIoInfo.EndDate.Trim() == "";
                bool isNullEndDate = employeeIoInfo.EndTime.Trim() == ":" || employeeIoInfo.EndTime.Trim() == "";
                // Exclusive OR: only a record with exactly one of the two end values missing is
                // rejected; both missing is allowed.
                if (isNullEndTime ^ isNullEndDate)
                    return 1;
                // An end date less than the begin date is rejected only when DateToDay puts them
                // under 300 apart, so a much larger gap passes this check.
                if (!isNullEndTime && (Utility.LessThan(employeeIoInfo.EndDate.Trim(), employeeIoInfo.BeginDate.Trim()) && Math.Abs(Utility.DateToDay(employeeIoInfo.EndDate.Trim()) - Utility.DateToDay(employeeIoInfo.BeginDate.Trim())) < 300))
                    return 2;
                // Times are compared only when the two dates are the same.
                if (!string.IsNullOrEmpty(employeeIoInfo.EndTime.Trim()) && employeeIoInfo.EndDate.Trim() == employeeIoInfo.BeginDate.Trim() && Utility.LessThan(employeeIoInfo.EndTime.Trim(), employeeIoInfo.BeginTime.Trim()))
                    return 4;
                // The false flag is passed straight to Utility.SubtractDate; a result above 3 is
                // rejected.
                if (!string.IsNullOrEmpty(employeeIoInfo.EndDate.Trim()) && Utility.SubtractDate(employeeIoInfo.BeginDate, employeeIoInfo.EndDate, year, false) > 3)
                    return 18;
                // Duplicate check on person, begin date and begin time through the static
                // GetIoInfo below. If no table comes back, Tables[0] throws in GetIoInfo and the
                // result becomes 17.
                DataSet dataSet = IoInfo.GetIoInfo(employeeIoInfo.PerNo, employeeIoInfo.BeginDate, employeeIoInfo.BeginTime, year);
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    return 19;
                }
                // Only a true result from the data-layer insert gives -1.
                return WinKartWebService.Infrastructure.DAL.IoInfo.Insert(employeeIoInfo, duration, lastEditUserCode, lastEditDate, year) ? -1 : 20;
            }
            catch
            {
                return 17;
            }
        }
        /// <summary>
        /// Adds one raw clock punch, using the same codes as the other Insert: 19 duplicate, -1
        /// saved, 20 not saved, 17 any exception.
        /// </summary>
        public int Insert(string perno, string clockDate, string clockTime, string ioType)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno, Utility.GetPerNoType());
                // A punch already in the clock dump for this person, date and time is reported as
                // 19 without inserting.
                DataSet dataSet = IoInfo.GetClockDmp(perno, clockDate, clockTime);
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    return 19;
                }
                return WinKartWebService.Infrastructure.DAL.IoInfo.Insert(perno, clockDate, clockTime, ioType) ? -1 : 20;
            }
            catch (Exception exception)
            {
                return 17;
            }
        }
        /// <summary>
        /// Calls the data layer directly; the person number must already be normalised by the
        /// caller.
        /// </summary>
        private static DataSet GetClockDmp(string perno, string clockDate, string clockTime)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetClockDmp(perno, clockDate, clockTime);
        }
        /// <summary>
        /// Returns stored records for one person on one begin date whose BEGINTIME equals
        /// beginTime.
        /// </summary>
        public static DataSet GetIoInfo(string perNo, string beginDate, string beginTime, string year)
        {
            // beginDate is passed as both the start and the end, limiting the query to one day.
            DataSet dataSet = WinKartWebService.Infrastructure.DAL.IoInfo.GetFullIoWithKartAndPic(perNo, beginDate, beginDate, year);
            // Quotes in beginTime are doubled for the filter expression. Select returns an array,
            // so rows can be removed while looping over it.
            foreach (DataRow row in dataSet.Tables[0].Select("BEGINTIME <> '" + beginTime.Replace("'", "''") + "'"))
                dataSet.Tables[0].Rows.Remove(row);
            return dataSet;
        }
        #endregion

        #region GetP2000IoInfo
        /// <summary>
        /// Counts a person's in/out records for one day; a null person number is passed on
        /// unchanged.
        /// </summary>
        public static int GetIoCountForOneDay(string perno, string date)
        {
            perno = perno == null ? null : Utility.CreateValidPerson(perno, Utility.GetPerNoType());
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetIoCountForOneDay(perno, date);
        }

        #endregion

    }
}
