/*
 * Data access for overtime ("extra work") requests: a direct parameterized insert into a per-year
 * request table, a string-built query for requests that overlap a date range, and a check of a
 * requested time against limits configured for the day type of the person's calendar. Most other
 * operations (approve, reject, return, delete, list, count, detail) are forwarded to ExtraWork or
 * EspecificExtraWork, chosen by an IsSpecificEw flag where both kinds apply. Dates are strings
 * whose first four characters are the year. That year picks the yearly database through
 * BrirariaDbConnection.CreatedWinkartDbYearName, and the text from index 5 onward is what the
 * tables store. The class keeps no fields, so every call stands on its own.
 */
using Briraria.WebKart.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BrirariaResourceManager = WebKartLib.Infrastructure.BusinessLL.BrirariaResourceManagerBLL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.DataAL
{
    public class ExtraWorkDAL
    {
        /// <summary>
        /// Inserts one new request with status 0 and returns the executor's result, or false on any
        /// exception, so a failure gives no detail. An exception includes a begin or end date
        /// shorter than five characters, where Substring(5) throws.
        /// </summary>
        public bool Insert(string perno, string beginDate, string beginTime, string endDate, string endtime, string description, string year)
        {
            try
            {
                string winkartDBName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                StringBuilder insertstr = new StringBuilder();
                insertstr.Append("INSERT INTO " + winkartDBName + "..webExtraWorkRequest ");
                insertstr.Append("( [PERNO], [BEGINDATE], [BEGINTIME], [userDescription], [ENDDATE], [ENDTIME], [requestDate] , [status]) ");
                // Every new row starts at status 0; the approval, rejection and return methods
                // below act on rows by page number afterwards.
                insertstr.Append("VALUES ( @perno, @beginDate, @beginTime, @descript, @endDate, @endTime, @recDate , 0)");

                var parameterList = new List<SqlParameter>
                {
                    new SqlParameter() { ParameterName = "perno", Value = perno },
                    new SqlParameter() { ParameterName = "beginDate", Value = beginDate.Substring(5) },
                    new SqlParameter() { ParameterName = "beginTime", Value = beginTime },
                    new SqlParameter() { ParameterName = "descript", Value = description },
                    new SqlParameter() { ParameterName = "endDate", Value = endDate.Substring(5) },
                    new SqlParameter() { ParameterName = "endTime", Value = endtime },
                    new SqlParameter() { ParameterName = "recDate", Value = WinKartWebService.Infrastructure.Common.Utility.TodayDate()[6].ToString() }
                };

                bool res = BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(insertstr.ToString(), parameterList.ToArray());
                return res;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// This overload does not use year or withWebkartDomain. It hands the rest to
        /// ExtraWork.AddExtraWork, whose parameter order puts endDate before beginTime, and returns
        /// that call's string.
        /// </summary>
        public string Insert(string perno, string beginDate, string beginTime, string endDate, string endtime, string description, string year, string perNos, string perNames, bool withWebkartDomain)
        {
            return ExtraWork.AddExtraWork(perno, beginDate, endDate, beginTime, endtime, description, perNos, perNames, new BrirariaResourceManager());
        }
        /// <summary>
        /// get extra works
        /// </summary>
        /// <param name="beginDate">begindate of extrawork national format</param>
        /// <param name="endDate">endate of extrawork isoformat</param>
        /// <param name="perno">empty maens admin</param>
        /// <returns></returns>
        public static DataSet Get(string beginDate, string endDate, string perno)
        {
            // The query is built by concatenation. The perno and date values have single quotes
            // doubled before they are embedded.
            StringBuilder strQuery = new StringBuilder();

            // Only the year of beginDate picks the database, so a range that runs into another
            // year is searched in the begin year's table alone. The Substring calls here and below
            // sit outside the try, so a too-short date throws to the caller instead of returning
            // null.
            string winkartDBName = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0, 4));

            // PAGENO and status are cast to varchar, so consumers of the DataSet read them as
            // text.
            strQuery.Append("SELECT cast([PAGENO] as varchar) [PAGENO],[PERNO],[BEGINDATE],[BEGINTIME],[userDescription],[ENDDATE],[ENDTIME],[requestDate], cast([status] as varchar) [status] FROM " + winkartDBName + "..webExtraWorkRequest ");

            // A non-blank perno limits rows to that person, comparing trimmed values on both
            // sides. A blank or null perno returns every person's rows.
            if (!string.IsNullOrWhiteSpace(perno))
            {
                strQuery.Append("Where Ltrim(Rtrim(PERNO)) ='" + perno.Trim().Replace("'", "''") + "' AND ");

            }
            else
            {
                strQuery.Append("Where ");
            }

            // Keeps a row unless it starts after the range ends or ends before the range starts,
            // i.e. any overlap. With range 03/10–03/20, a row 03/18–03/25 is kept (neither test is
            // true) and a row 03/21–03/22 is dropped (03/21 > 03/20). The dates are compared as
            // strings, so this ordering depends on zero-padded MM/DD values.
            strQuery.Append("NOT ( ( BEGINDATE > '" + endDate.Substring(5).Replace("'", "''") + "' ) OR ( ENDDATE < '" + beginDate.Substring(5).Replace("'", "''") + "' ) )");

            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(strQuery.ToString());
            }
            catch
            {
                // Callers must handle null when the query fails.
                return null;
            }
        }
        /// <summary>
        /// Delegates to ExtraWork.UpdateExtraWork. It derives the year argument from the first four
        /// characters of beginDate, which throws before the call if beginDate is shorter.
        /// </summary>
        public string Update(WebExtraWork webExtraWork)
        {
            return ExtraWork.UpdateExtraWork(
                webExtraWork.pageNo,
                webExtraWork.perno,
                webExtraWork.beginDate,
                webExtraWork.endDate,
                webExtraWork.beginTime,
                webExtraWork.endTime,
                webExtraWork.userDescription,
                webExtraWork.beginDate.Substring(0, 4),
                webExtraWork.perNos, webExtraWork.perNames,
                new BrirariaResourceManager());
        }
        /// <summary>
        /// Returns false only when a configured start or end limit for the day's type excludes the
        /// requested time. The steps are: look up the person's calendar code for that date, read
        /// the day's HOLIDAY value from that calendar, then read the matching start/end pair from
        /// webkartSetting. A day type other than "0", "1" or "2", including null when no calendar
        /// row matches, skips every check and returns true.
        /// </summary>
        public bool IsRequestTimeValid(string perno, string date, string time)
        {
            try
            {
                string year = date.Substring(0, 4);
                // Takes the five month/day characters, e.g. "YYYY/MM/DD" gives "MM/DD", the form
                // stored in CalItem.BBEGINDATE.
                string beginDate = date.Substring(5, 5);
                TimeSpan requestTime;
                // An unparsable time leaves isTimeParsed false. The checks below then treat any
                // configured limit as failed rather than comparing against it.
                bool isTimeParsed = TimeSpan.TryParse(time, out requestTime);
                string winkartDBName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                // Two databases are involved: CalItem and PrjRule come from the yearly one, while
                // Calendar, WorkGrp and webkartSetting come from the one named by the connection
                // settings.
                string winkartDBName1 = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

                StringBuilder personCalenderCode = new StringBuilder();
                // The join chain PrjRule → WorkGrp → Calendar/CalItem resolves which calendar the
                // person's work group uses on that date. BrirariaExecuteScalar supplies the first
                // value found.
                personCalenderCode.Append("Select CI.CalCode from " + winkartDBName + " ..CalItem CI");
                personCalenderCode.Append(" Inner Join " + winkartDBName1 + " ..Calendar C On C.Code = CI.CalCode");
                personCalenderCode.Append(" Inner Join " + winkartDBName1 + " ..WorkGrp WG On WG.CalCode = CI.CalCode");
                personCalenderCode.Append(" Inner Join " + winkartDBName + " ..PrjRule PR On PR.WorkGroup = WG.Code ");
                personCalenderCode.Append(" Where PR.Perno = '" + (perno ?? string.Empty).Replace("'", "''") + "' and  CI.BBEGINDATE = '" + beginDate.Replace("'", "''") + "' ");
                string personCalCode = BrirariaDbConnection.BrirariaExecuteScalar(personCalenderCode.ToString());


                StringBuilder sqlQuery = new StringBuilder();
                // If no calendar code was found, an empty code is used, which normally yields no
                // HOLIDAY value and so falls through the switch to true.
                sqlQuery.Append("SELECT TOP (1) HOLIDAY FROM " + winkartDBName + " ..CalItem where BBEGINDATE = '" + beginDate.Replace("'", "''") + "' and CALCODE = '" + (personCalCode ?? string.Empty).Replace("'", "''") + "'");
                string daytype = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery.ToString());

                StringBuilder sqlQuery1 = new StringBuilder();
                StringBuilder sqlQuery2 = new StringBuilder();

                switch (daytype)
                {
                    // Day type "0" reads the work-days limit columns.
                    case "0":
                        sqlQuery1.Append("SELECT TOP (1) ExtraWorkWorkDaysLimitationStartTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWordWorkDaysSartTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery1.ToString());

                        sqlQuery2.Append("  SELECT TOP (1) ExtraWorkWorkDaysLimitationEndTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWorkWorkDaysEndTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery2.ToString()).ToString();

                        // Validation runs unless both limits are null or empty. Within it, each
                        // bound is checked separately, so a lone start or a lone end limit still
                        // applies.
                        if (!(string.IsNullOrEmpty(extraWordWorkDaysSartTime) && string.IsNullOrEmpty(extraWorkWorkDaysEndTime)))
                        {
                            // A limit equal to "null " (with a trailing space) counts as unset.
                            // Example: start limit "08:00" with request "07:30" gives 07:30 <
                            // 08:00, so the method returns false. Request "09:00" passes this
                            // test.
                            if (!(string.IsNullOrEmpty(extraWordWorkDaysSartTime) || extraWordWorkDaysSartTime == "null ") && (!isTimeParsed || requestTime < TimeSpan.Parse(extraWordWorkDaysSartTime)))
                                return false; //time is not valid

                            if (!(string.IsNullOrEmpty(extraWorkWorkDaysEndTime) || extraWorkWorkDaysEndTime == "null ") && (!isTimeParsed || requestTime > TimeSpan.Parse(extraWorkWorkDaysEndTime)))
                                return false; //time is not valid
                        }//else time is validation check is dissable
                        break;

                    // Day type "1" applies the same start/end logic using the off-days limit
                    // columns.
                    case "1":
                        sqlQuery1.Append("SELECT TOP (1) ExtraWorkOffDaysLimitationStartTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWordOffDaysSartTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery1.ToString());

                        sqlQuery2.Append("SELECT TOP (1) ExtraWorkOffDaysLimitationEndTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWorkOffDaysEndTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery2.ToString());

                        if (!(string.IsNullOrEmpty(extraWordOffDaysSartTime) && string.IsNullOrEmpty(extraWorkOffDaysEndTime)))
                        {
                            if (!(string.IsNullOrEmpty(extraWordOffDaysSartTime) || extraWordOffDaysSartTime == "null ") && (!isTimeParsed || requestTime < TimeSpan.Parse(extraWordOffDaysSartTime)))
                                return false; //time is not valid

                            if (!(string.IsNullOrEmpty(extraWorkOffDaysEndTime) || extraWorkOffDaysEndTime == "null ") && (!isTimeParsed || requestTime > TimeSpan.Parse(extraWorkOffDaysEndTime)))
                                return false; //time is not valid
                        }
                        //else time is validation check is dissable
                        break;

                    // Day type "2" applies the same logic using the agreement off-days limit
                    // columns.
                    case "2":
                        sqlQuery1.Append("SELECT TOP (1) ExtraWorkAgreementOffDaysLimitationStartTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWorkAgrrementOffDaysStartTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery1.ToString());

                        sqlQuery2.Append("SELECT TOP (1) ExtraWorkAgreementOffDaysLimitationEndTime FROM " + winkartDBName1 + " ..webkartSetting");
                        string extraWordAgrrementOffDaysEndTime = BrirariaDbConnection.BrirariaExecuteScalar(sqlQuery2.ToString());

                        if (!(string.IsNullOrEmpty(extraWorkAgrrementOffDaysStartTime) && string.IsNullOrEmpty(extraWordAgrrementOffDaysEndTime)))
                        {
                            if (!(string.IsNullOrEmpty(extraWorkAgrrementOffDaysStartTime) || extraWorkAgrrementOffDaysStartTime == "null ") && (!isTimeParsed || requestTime < TimeSpan.Parse(extraWorkAgrrementOffDaysStartTime)))
                                return false; //time is not valid

                            if (!(string.IsNullOrEmpty(extraWordAgrrementOffDaysEndTime) || extraWordAgrrementOffDaysEndTime == "null ") && (!isTimeParsed || requestTime > TimeSpan.Parse(extraWordAgrrementOffDaysEndTime)))
                                return false; //time is not valid
                        }//else time is validation check is dissable
                        break;
                }
                return true;//time is valid
            }
            catch (Exception)
            {
                // Any exception, such as a short date string or an unparsable configured limit,
                // counts as a valid time, so lookup failures never block a request.
                return true;
            }
        }
        /// <summary>
        /// Returns one page of up to 1,000,000 rows sorted by BEGINDATE descending, which is in
        /// effect the full list. The total-record count is discarded.
        /// </summary>
        public DataTable ExtraWorkListForAdmin(string adminPerno, string beginDate, string endDate, string status, string section, bool editedByMe, bool onlyCanApprove)
        {
            int totalRecord;
            return ExtraWork.ExtraWorkListForAdmin(beginDate, endDate, status, section, adminPerno, editedByMe, onlyCanApprove, "DESC", "BEGINDATE", 1, 1000000, out totalRecord, true);
        }
        /// <summary>
        /// Specific requests go to EspecificExtraWork.Approve, which receives neither perno nor
        /// reasonOfAdmin. Ordinary requests go to ExtraWork.ApproveExtraRequest with all of them.
        /// </summary>
        public bool ApproveExtraRequest(string pageNo, string perno, string status, string adminPerno, string reasonOfAdmin, string year, bool IsSpecificEw)
        {
            if (IsSpecificEw)
                return EspecificExtraWork.Approve(pageNo, status, year, adminPerno);
            else
                return ExtraWork.ApproveExtraRequest(pageNo, status, adminPerno, reasonOfAdmin, year, perno);
        }
        /// <summary>
        /// Passes a fixed "-1" and true alongside the caller's values.
        /// </summary>
        public string GetApproveDegree(string perno, string section, string status, string adminPerno, bool isSpecificEw)
        {
            return ExtraWork.GetApproveDegree(perno, section, "-1", status, adminPerno, true, isSpecificEw);
        }
        /// <summary>
        /// The status argument is not passed on; only page number, admin, reason and year reach
        /// ExtraWork.RejectExtraRequest.
        /// </summary>
        public bool RejectExtrawork(string pageNo, string status, string adminPerno, string reasonOfAdmin, string year)
        {
            return ExtraWork.RejectExtraRequest(pageNo, adminPerno, reasonOfAdmin, year);
        }
        /// <summary>
        /// As with approval, the specific-request path drops reasonOfAdmin.
        /// </summary>
        public bool ReturnExtrawork(string pageNo, string status, string adminPerno, string reasonOfAdmin, string year, bool IsSpecificEw)
        {
            if (IsSpecificEw)
                return EspecificExtraWork.Return(pageNo, year, adminPerno);
            else
                return ExtraWork.ReturnExtraRequest(pageNo, adminPerno, reasonOfAdmin, year);
        }
        /// <summary>
        /// Routes the delete by page number and year to whichever store holds the request kind.
        /// </summary>
        public bool DeleteExtrawork(string pageNo, string year, bool IsSpecificEw)
        {
            if (IsSpecificEw)
                return EspecificExtraWork.Delete(pageNo, year);
            else
                return ExtraWork.DeleteExtraWork(pageNo, year);
        }

        internal int GetSpecificExtraWorkForSection(string year, string section, int period)
        {
            return EspecificExtraWork.GetSpecificExtraWorkForSection(year, section, period);
        }

        internal DataTable GetPersonByExtraWorkBySection(string perno, string section, int period)
        {
            // The delegate takes section first and period as a string, so the arguments are
            // reordered and converted here.
            return EspecificExtraWork.GetPersonByExtraWorkBySection(section, period.ToString(), perno);
        }

        /// <summary>
        /// Any exception from the insert/update is returned as its full text, so callers get either
        /// the delegate's string or exception details in the same return value.
        /// </summary>
        internal string InsertOrUpdateSpecialEW(EspecificExtraWork specialEW, string section, string year, string adminSection, string beginPeriod, string endPeriod)
        {
            try
            {
                return EspecificExtraWork.InsertUpdate(specialEW, section, year, adminSection, beginPeriod, endPeriod);
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Counts ordinary requests for the given admin, while GetCountOfSpecialEWReqs below counts
        /// specific ones.
        /// </summary>
        internal int GetCountOfEWReqs(string adminPerno)
        {
            return ExtraWork.CountExtraWorkListForAdmins(adminPerno);
        }
        internal int GetCountOfSpecialEWReqs(string adminPerno)
        {
            return EspecificExtraWork.CountEspesificExtraWorkListForAdmins(adminPerno);
        }

        /// <summary>
        /// Forwards unchanged; dbKind and isGetForEdit are interpreted by
        /// ExtraWork.ExtraWorkDetail.
        /// </summary>
        internal DataSet GetExtraWorkDetail(string pageNo, string year, string dbKind, string perno, bool isGetForEdit)
        {
            return ExtraWork.ExtraWorkDetail(pageNo, year, dbKind, perno, isGetForEdit);
        }

        /// <summary>
        /// Passes empty strings for the two date-range arguments and discards the total-record
        /// count, returning only the requested page.
        /// </summary>
        internal DataTable GetPersonSpecificEw(string perno, string status, string sortType, string sortExpression, int pageNumber, int pageSize,string periodItem)
        {
            int totalRecord = 0;
            return EspecificExtraWork.PersonSpecificListWithPaging(perno, "", "", status, sortType, sortExpression, pageNumber, pageSize, out totalRecord, periodItem);
        }

        internal DataSet GetSpecificEwDetailForPerson(string pageNo, string year, string dbkind)
        {
            return EspecificExtraWork.ExtraWorkDetailForPerson(pageNo, year, dbkind);
        }

        /// <summary>
        /// Paging and sorting are applied by EspecificExtraWork; the total-record count it reports
        /// is not returned.
        /// </summary>
        internal DataTable GetSpecificEWListForAdmins(string beginDate, string endDate, string status, string section, string adminPerno, bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber, int pageSize)
        {
            int totalRecord = 0;
            return EspecificExtraWork.SpecificExtraWorkListForAdmins(beginDate, endDate, status, section, adminPerno, editedByMe, onlyCanApprove, sortType, sortExpression, pageNumber, pageSize, out totalRecord);
        }

        /// <summary>
        /// Same shape as the admin list but scoped to one person; the total count from
        /// ExtraWorkListWithPaing is discarded.
        /// </summary>
        internal DataTable GetExtraWorkListForPerson(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression, int pageNumber, int pageSize)
        {
            int totalRecord;
           return ExtraWork.ExtraWorkListWithPaing(perno, beginDate, endDate, status, sortType, sortExpression, pageNumber, pageSize, out totalRecord);
        }
    }
}
