/*
 * Filters a report's first table down to people who are absent at a calendar item's start and
 * labels why each remaining person is away. ExecuteMethod copies its arguments into static fields
 * and then calls SetAll, which reads only those fields, so they are shared state that every call
 * overwrites. SetAll fetches ten lookup tables with SQL built by string concatenation. It then
 * walks the report rows, deleting those whose PersonPerNo appears in a presence lookup and writing
 * an absence code and label into the rest. AcceptChanges at the end commits both the deletions and
 * the new values.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Class GenatareReportFixZone3.
    /// </summary>
    internal class GenatareReportFixZone3
    {
        /// <summary>
        /// Provider for every lookup query in SetAll; ExecuteMethod assigns it before SetAll runs.
        /// </summary>
        private static RepGenPersistanceProvider _iRepGenPersistanceProvider;
        /// <summary>
        /// First table of the caller's DataSet; rows are deleted and edited in place, so the caller
        /// sees the result in its own DataSet.
        /// </summary>
        private static DataTable _mainTable;
        /// <summary>
        /// Pasted directly before a bracketed table name; IoInfo, DayMor, DayMam, Morkhasi,
        /// Mission, ServLate and present go through this prefix, ClockDmp through _fullDbName,
        /// matching the split in MappedTable.
        /// </summary>
        private static string _fullDbNameYear;
        private static string _fullDbName;
        /// <summary>
        /// Date and time of the calendar item, compared as text against record dates and times;
        /// both are inserted into SQL literals exactly as given.
        /// </summary>
        private static string _calItemDbegindate;
        private static string _calItemDBeginTime;
        /// <summary>
        /// Only the two characters at index 2 and 3 are used, as the leading part of the ClockDmp
        /// date, so the string needs at least four characters or Substring throws.
        /// </summary>
        private static string _currentDate;

        /// <summary>
        /// Executes the method.
        /// </summary>
        /// <param name="iRepGenPersistanceProvider">The i rep gen persistance provider.</param>
        /// <param name="dataSet">The data set.</param>
        /// <param name="fullDbNameYear">The full database name year.</param>
        /// <param name="fullDbName">Full name of the database.</param>
        /// <param name="calItemDbegindate">The cal item dbegindate.</param>
        /// <param name="calItemDBeginTime">The cal item database begin time.</param>
        /// <param name="currentDate">The current date.</param>
        public static void ExecuteMethod(RepGenPersistanceProvider iRepGenPersistanceProvider,
            DataSet dataSet, string fullDbNameYear, string fullDbName,
            string calItemDbegindate, string calItemDBeginTime, string currentDate)
        {
            _iRepGenPersistanceProvider = iRepGenPersistanceProvider;
            _mainTable = dataSet.Tables[0];
            _fullDbNameYear = fullDbNameYear;
            _fullDbName = fullDbName;
            _calItemDbegindate = calItemDbegindate;
            _calItemDBeginTime = calItemDBeginTime;
            _currentDate = currentDate;

            // SetAll reads every field assigned above, so it must run only after all of them are
            // set.
            SetAll();
        }

        /// <summary>
        /// Sets the data for fix zone3.
        /// </summary>
        private static void SetAll()
        {
            string sqlStr;
            // Latest punch per person on the item's date at or before its start time, kept only
            // when that latest punch has Io_Type '1'. The compared date is characters 2 and 3 of
            // _currentDate, a slash, then _calItemDbegindate. A person found here counts as
            // present.
            sqlStr = " Select * from " + _fullDbName + "[ClockDmp] As A where A.ClockDate ='" +
                     _currentDate.Substring(2, 2) + "/" + _calItemDbegindate + "' and A.ClockTime <= '" +
                     _calItemDBeginTime + "' and A.Io_Type = '1' " +
                     "And A.ClockTime = (Select Max(C.ClockTime) From " + _fullDbName + "[ClockDmp] As C Where C.PerNo = A.PerNo " +
                     "And C.ClockDate = '" + _currentDate.Substring(2, 2) + "/" + _calItemDbegindate +
                     "'  And C.ClockTime <= '" + _calItemDBeginTime + "')";
            DataTable q1 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr, string.Empty);

            string sqlStr2;
            // IoInfo records that start on the item's date at or before its start time; a match
            // also counts as present.
            sqlStr2 = " Select * from " + _fullDbNameYear + "[IoInfo] where BeginDate = '" + _calItemDbegindate +
                      "' and BeginTime <= '" + _calItemDBeginTime + "'";
            DataTable q2 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr2, string.Empty);

            string sqlStr3;
            // DayMor rows whose date range contains the item's date; first source of an absence
            // reason, giving code 1.
            sqlStr3 = "Select * from " + _fullDbNameYear + "[DayMor] where BeginDate <= '" + _calItemDbegindate +
                      "' and EndDate >= '" + _calItemDbegindate + "'";
            DataTable q3 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr3, string.Empty);

            string sqlStr4;
            // DayMam rows whose range contains the date; checked second, giving code 2.
            sqlStr4 = "Select * from " + _fullDbNameYear + "[DayMam] where BeginDate <= '" + _calItemDbegindate +
                      "' and EndDate >= '" + _calItemDbegindate + "'";
            DataTable q4 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr4, string.Empty);

            string sqlStr5;
            // Morkhasi records starting that day by the start time; checked third, giving code 3.
            sqlStr5 = " Select * from " + _fullDbNameYear + "[Morkhasi] where BeginDate = '" + _calItemDbegindate +
                      "' and BeginTime <= '" + _calItemDBeginTime + "'";
            DataTable q5 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr5, string.Empty);

            string sqlStr6;
            // Same latest-punch filter as the first query, but the latest punch must have IO_Type
            // '2' and SPCardType 1; also gives code 3.
            sqlStr6 = " Select * From " + _fullDbName + "[ClockDmp] As A " +
                      " Where A.ClockDate = '" + _currentDate.Substring(2, 2) + "/" + _calItemDbegindate +
                      "' And A.ClockTime <= '" + _calItemDBeginTime + "' And A.IO_Type = '2' And A.SPCardType = 1 " +
                      "And A.ClockTime = (Select Max(C.ClockTime) From " + _fullDbName + "[ClockDmp] As C " +
                      "Where C.PerNo = A.PerNo " +
                      " And C.ClockDate = '" + _currentDate.Substring(2, 2) + "/" + _calItemDbegindate +
                      "' And C.ClockTime <= '" + _calItemDBeginTime + "')";
            DataTable q6 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr6, string.Empty);

            string sqlStr7;
            // Mission records starting that day by the start time; gives code 4.
            sqlStr7 = " Select * from " + _fullDbNameYear + "[Mission] where BeginDate = '" + _calItemDbegindate +
                      "' and BeginTime <= '" + _calItemDBeginTime + "'";
            DataTable q7 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr7, string.Empty);

            string sqlStr8;
            // Latest punch with IO_Type '2' and SPCardType 2; also gives code 4.
            sqlStr8 = " Select * From " + _fullDbName + "[ClockDmp] As A " +
                      " Where A.ClockDate = '" + _currentDate.Substring(2, 2) + "/" + _calItemDbegindate +
                      "' And A.ClockTime <= '" + _calItemDBeginTime + "' And A.IO_Type = '2' And A.SPCardType = 2  " +
                      "And A.ClockTime = (Select Max(C.ClockTime) From " + _fullDbName + "[ClockDmp] As C " +
                      "Where C.PerNo = A.PerNo " +
                      " And C.ClockDate = '" + _currentDate.Substring(2, 2) + "/" + _calItemDbegindate +
                      "' And C.ClockTime <= '" + _calItemDBeginTime + "')";

            DataTable q8 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr8, string.Empty);

            string sqlStr9;
            // ServLate records starting that day by the start time; gives code 5.
            sqlStr9 = "Select * from " + _fullDbNameYear + "[ServLate] where BeginDate = '" + _calItemDbegindate +
                      "' and BeginTime <= '" + _calItemDBeginTime + "'";
            DataTable q9 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr9, string.Empty);

            string sqlStr10;
            // present rows whose range contains the date; a match counts as present and the report
            // row is deleted.
            sqlStr10 = " Select * from " + _fullDbNameYear + "[present] where BeginDate <= '" + _calItemDbegindate +
                       "' and EndDate >= '" + _calItemDbegindate + "'";
            DataTable q10 = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr10, string.Empty);

            // Columns of a query result can be read-only, and assigning to one throws
            // ReadOnlyException, so every column is opened for writing before any value is set.
            foreach (DataColumn dc in _mainTable.Columns)
            {
                dc.ReadOnly = false;
            }

            foreach (DataRow dataRow in _mainTable.Rows)
            {
                // Key matched against each lookup's Perno column. Field<string> needs that column
                // to hold strings and returns null for DBNull, which never equals this text.
                string str = dataRow["PersonPerNo"].ToString();
                var p = q2.AsEnumerable().Any(q => q.Field<string>("Perno") == str);
                var f = q1.AsEnumerable().Any(q => q.Field<string>("Perno") == str);

                var prRow = q10.AsEnumerable().Any(q => q.Field<string>("Perno") == str);

                // A match in any presence lookup removes the person from the report, even if leave
                // or mission records also exist.
                if (p || f || prRow)
                {
                    // Marks the row for removal; AcceptChanges below takes it out of the table.
                    dataRow.Delete();
                }
                else
                {
                    // Widened so the longest label below fits; it is a column setting, reapplied
                    // on every row.
                    dataRow.Table.Columns["ABSENTTYPEName"].MaxLength = 1000;
                    // The else-if chain fixes a priority: the first source listing the person
                    // decides the code. For example, someone in both DayMam and Mission gets 2,
                    // not 4.
                    if (q3.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["ABSENTTYPE"] = 1;
                        dataRow["ABSENTTYPEName"] = "مرخصی روزانه";
                    }
                    else if (q4.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        // DataTable column lookup ignores case when only one column matches, so
                        // "AbsentType" here writes the same column as "ABSENTTYPE" above.
                        dataRow["AbsentType"] = 2;
                        dataRow["ABSENTTYPEName"] = "ماموريت روزانه";
                    }
                    else if (q5.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["AbsentType"] = 3;
                        dataRow["ABSENTTYPEName"] = "مرخصي ساعتي";
                    }
                    else if (q6.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["AbsentType"] = 3;
                        dataRow["ABSENTTYPEName"] = "مرخصي ساعتي با کارت ويژه و يا کليد ساعت";
                    }
                    else if (q7.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["AbsentType"] = 4;
                        dataRow["ABSENTTYPEName"] = "ماموريت ساعتي";
                    }
                    else if (q8.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["AbsentType"] = 4;
                        dataRow["ABSENTTYPEName"] = "مأموريت ساعتي با کارت ويژه و يا کليد ساعت";
                    }
                    else if (q9.AsEnumerable().Any(q => q.Field<string>("Perno") == str))
                    {
                        dataRow["AbsentType"] = 5;
                        dataRow["ABSENTTYPEName"] = "تاخير سرويس";
                    }
                    else
                    {
                        // No presence, leave, mission or ServLate record matched, so code 0 is
                        // written.
                        dataRow["AbsentType"] = 0;
                        dataRow["ABSENTTYPEName"] = "غيبت";
                    }
                }
            }
            // Commits deletions and edits together, so the rows read as Unchanged and a later
            // RejectChanges cannot bring back removed people.
            _mainTable.AcceptChanges();
        }
    }
}
