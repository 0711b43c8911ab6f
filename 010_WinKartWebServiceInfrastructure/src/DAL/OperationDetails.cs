/*
 * Builds per-day attendance detail queries against a year database. GetOperationDetails sends one
 * T-SQL batch that copies an employee's IOInfo entries for a date range into a numbered temp table
 * and pairs each entry with its neighbours. It then joins those rows onto the employee's DayWork
 * days together with CalItem and WorkGrp data, calls the database function intSt_3 four times per
 * day, and cuts each result string into columns. GetCustomOperationDetail is a simpler DayWork
 * read, optionally for one employee, that adds a leave amount chosen by the matching MorType name.
 * Both return null when a SqlException is caught.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace WinKartWebService.Infrastructure.DAL
{
    public class OperationDetails
    {
        /// <summary>
        /// Main database name, read once at first use of the class. WorkGrp is read from this
        /// database rather than from the year database.
        /// </summary>
        private static readonly string DbName
            = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Dates and employee id are spliced into the batch as quoted literals with single quotes
        /// doubled. The year picks the database for IOInfo, DayWork, CalItem and intSt_3. The
        /// result has one row per DayWork day in range, or more when several IOInfo entries share
        /// that day's begin date.
        /// </summary>
        public static DataSet GetOperationDetails(string employeeId, string fromDate, string toDate, string year)
        {
            // Computed outside the try, so any exception from CreatedWinkartDbYearName reaches the
            // caller instead of becoming null.
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // Append adds no line breaks, so the batch is a single line. Statements are separated
            // only by spaces, and a -- comment hides everything appended after it on that line.
            StringBuilder sb = new StringBuilder();
            try
            {
                // The variables are char(5) and char(10), so assigned values are truncated or
                // space-padded to those lengths. Dates are then compared as fixed-length strings,
                // which orders them correctly only if the stored format sorts lexically.
                sb.Append(" declare @FromDate as char(5) , @ToDate as char(5) , @Perno as char(10), @cl3St as varchar(50)                                                             ");
                // Each set receives a quoted literal. Null arguments become empty strings, and a
                // doubled quote keeps an embedded quote inside the literal, e.g. ab'c becomes
                // 'ab''c'.
                sb.Append(" set @FromDate = '" + (fromDate ?? "").Replace("'", "''") + "' ");
                sb.Append(" set @ToDate = '" + (toDate ?? "").Replace("'", "''") + "' ");
                // Declared char(10), so the later equality tests against perno columns rely on SQL
                // Server ignoring trailing spaces when comparing strings.
                sb.Append(" set @Perno = '" + (employeeId ?? "").Replace("'", "''") + "' ");
                // The IDENTITY column numbers entries in the order they are inserted. The
                // neighbour joins below depend on consecutive ids belonging to consecutive
                // entries.
                sb.Append(" Create table #ios(id int NOT NULL IDENTITY (1, 1), Perno char(10), Begindate char(5) ,BeginTime char(5) ,EndDate char(5) ,EndTime char(5) )               ");
                // Holds each entry's own begin/end date and time (ioBD to ioET), the following
                // entry's (the N columns) and the preceding entry's (the P columns). This lets
                // intSt_3 see an entry together with its neighbours in one row.
                sb.Append(" Create table #ios2(Perno char(10) ,                                                                                                                       ");
                sb.Append("                     ioBD char(5)  ,ioBT char(5)  ,ioED char(5)  ,ioET char(5) ,                                                                           ");
                sb.Append("                     ioBDN char(5) ,ioBTN char(5) ,ioEDN char(5) ,ioETN char(5) ,                                                                          ");
                sb.Append("                     ioBDP char(5) ,ioBTP char(5) ,ioEDP char(5) ,ioETP char(5) )                                                                          ");
                sb.Append(" insert into #ios                                                                                                                                          ");
                sb.Append(" select Perno,BeginDate,BeginTime,EndDate,EndTime from " + yearName + "..IOInfo                                                                                              ");
                sb.Append(" where perno = @Perno                                                                                                                                      ");
                // Only entries whose BeginDate falls inside the range are copied. The first entry
                // in range therefore has no previous neighbour even when an earlier one exists in
                // IOInfo, and likewise the last has no next.
                sb.Append(" and BeginDate >= @FromDate and BEGINDATE <= @ToDate                                                                                                       ");
                // The insert names no columns, so this select's column order must match the #ios2
                // declaration: own values, then next, then previous.
                sb.Append(" insert into #ios2                                                                                                                                         ");
                sb.Append(" select i1.Perno,i1.Begindate ,i1.BeginTime ,i1.EndDate ,i1.EndTime,                                                                                       ");
                sb.Append("         i2.Begindate ,i2.BeginTime ,i2.EndDate ,i2.EndTime ,                                                                                              ");
                sb.Append("         i3.Begindate ,i3.BeginTime ,i3.EndDate ,i3.EndTime                                                                                                ");
                sb.Append("         from #ios i1                                                                                                                                      ");
                // Next entry: the row with id+1. Being a left join, the last entry keeps NULLs in
                // its N columns.
                sb.Append(" left outer join #ios i2 on i2.id = i1.id+1 and i2.perno = i1.perno                                                                                        ");
                // Previous entry: the row with id-1, so the first entry keeps NULLs in its P
                // columns. The perno condition matches on every row here because #ios holds only
                // rows for @Perno.
                sb.Append(" left outer join #ios i3 on i3.id = i1.id-1 and i3.perno = i1.perno                                                                                        ");
                // The outer query splits each intSt_3 result at the first occurrences of the
                // marker letters a, b, c and d. For a hypothetical cl1St of '10a20b3c4d', the
                // columns would be cl1st '10', cl1Dur '20', cl1Mor '3' and cl1Mam '4'.
                sb.Append(" select t1.perno,t1.ddate,                                                                                                                                 ");
                // Takes the text before the first 'a'. If 'a' is absent, CHARINDEX returns 0 and
                // the length becomes -1, which makes SUBSTRING raise an error and the batch fail.
                // A NULL string instead yields NULL.
                sb.Append(" substring(t1.cl1St,1,CHARINDEX('a',t1.cl1St)-1) cl1st,                                                                                                    ");
                // Takes the text between 'a' and 'b', starting one past 'a' with length b minus a
                // minus 1. In '10a20b3c4d', a is at 3 and b at 6, giving start 4, length 2 and the
                // value '20'.
                sb.Append(" substring(t1.cl1St,CHARINDEX('a',t1.cl1St)+1,CHARINDEX('b',t1.cl1St)-CHARINDEX('a',t1.cl1St)-1)cl1Dur,                                                    ");
                // Takes the text between 'b' and 'c'. In the same example, b is at 6 and c at 8,
                // giving start 7, length 1 and the value '3'.
                sb.Append(" substring(t1.cl1St,CHARINDEX('b',t1.cl1St)+1,CHARINDEX('c',t1.cl1St)-CHARINDEX('b',t1.cl1St)-1)cl1Mor,                                                    ");
                // Takes the text between 'c' and 'd'. Only cl1St is cut this far, so only it needs
                // c and d markers.
                sb.Append(" substring(t1.cl1St,CHARINDEX('c',t1.cl1St)+1,CHARINDEX('d',t1.cl1St)-CHARINDEX('c',t1.cl1St)-1)cl1Mam,                                                    ");
                // From cl2St, only the leading value and the a-to-b segment are taken.
                sb.Append(" substring(t1.cl2St,1,CHARINDEX('a',t1.cl2St)-1) cl2st,                                                                                                    ");
                sb.Append(" substring(t1.cl2St,CHARINDEX('a',t1.cl2St)+1,CHARINDEX('b',t1.cl2St)-CHARINDEX('a',t1.cl2St)-1)cl2Dur,                                                    ");
                // cl3St is cut like cl2St; for example '5a30b' would give cl3st '5' and, with a at
                // 2 and b at 5, cl3Dur '30'.
                sb.Append(" substring(t1.cl3St,1,CHARINDEX('a',t1.cl3St)-1) cl3st,                                                                                                    ");
                sb.Append(" substring(t1.cl3St,CHARINDEX('a',t1.cl3St)+1,CHARINDEX('b',t1.cl3St)-CHARINDEX('a',t1.cl3St)-1)cl3Dur,                                                    ");
                // From cl4St, only the a-to-b segment is taken; the text before 'a' is not
                // returned.
                sb.Append(" substring(t1.cl4St,CHARINDEX('a',t1.cl4St)+1,CHARINDEX('b',t1.cl4St)-CHARINDEX('a',t1.cl4St)-1)cl4Dur,                                                    ");
                // Passes through the day's entry times and DayWork fields from t1. ioBD to ioET
                // are NULL on days with no matching entry.
                sb.Append(" ioBD,ioBT,ioED,ioET,WWORK,HOLIDAY,section,WorkGroup,EW_SPECIAL                                                                                            ");
                sb.Append(" from                                                                                                                                                      ");
                sb.Append(" (                                                                                                                                                         ");
                // TOP 100 PERCENT is what allows the ORDER BY at the end of this derived table to
                // be written. The order actually returned is set by the outer ORDER BY.
                sb.Append(" select top 100 percent dw.perno,dw.ddate,dw.Section,dw.WWORK,dw.HOLIDAY,dw.WorkGroup,wg.E_N_MinBefore,wg.E_N_MinAfter,E_H_Min,dw.EW_SPECIAL,              ");
                // First intSt_3 call, producing cl1St. All four calls get the same 25 arguments
                // except the literal list in position 20; this one gets '12,13,16,17,20,21'.
                sb.Append(" "+ yearName + ".dbo.intSt_3                                                                                                                                               ");
                sb.Append(" (                                                                                                                                                         ");
                // Missing neighbour and day values are passed as '' rather than NULL for these
                // wrapped arguments.
                sb.Append(" isNull(i2.ioBD,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBT,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioED,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioET,''),                                                                                                                                       ");
                // Exception to the '' default: when there is no next entry, its begin date and
                // time are passed as '99/99' and '99:99'.
                sb.Append(" isNull(i2.ioBDN,'99/99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioBTN,'99:99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioEDN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBTP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioEDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETP,''),                                                                                                                                      ");
                // CalItem values for the day, from the row matched by begin date and calendar
                // code.
                sb.Append(" isNull(ci.EndDate,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.EndTime,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.BEndDate,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.BEndTime,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.DBeginDate,''),                                                                                                                                 ");
                sb.Append(" isNull(ci.DBeginTime,''),                                                                                                                                 ");
                sb.Append(" isNull(dw.DDate,''),                                                                                                                                      ");
                sb.Append(" '12,13,16,17,20,21',                                                                                                                                      ");
                // Employee, holiday flag and work-group minutes are passed unwrapped.
                // E_N_MinBefore and E_N_MinAfter arrive as NULL when no WorkGrp row matches the
                // day's WorkGroup.
                sb.Append(" dw.Perno,                                                                                                                                                 ");
                sb.Append(" dw.Holiday,                                                                                                                                               ");
                sb.Append(" wg.E_N_MinBefore,                                                                                                                                         ");
                sb.Append(" wg.E_N_MinAfter,                                                                                                                                          ");
                sb.Append(" E_H_Min                                                                                                                                                   ");
                sb.Append(" ) cl1St                                                                                                                                                   ");
                // Second call, producing cl2St; it is identical to the first except for the
                // literal list '14'.
                sb.Append(" ," + yearName + ".dbo.intSt_3                                                                                                                                              ");
                sb.Append(" (                                                                                                                                                         ");
                sb.Append(" isNull(i2.ioBD,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBT,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioED,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioET,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBDN,'99/99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioBTN,'99:99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioEDN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBTP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioEDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETP,''),                                                                                                                                      ");
                sb.Append(" isNull(ci.EndDate,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.EndTime,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.BEndDate,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.BEndTime,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.DBeginDate,''),                                                                                                                                 ");
                sb.Append(" isNull(ci.DBeginTime,''),                                                                                                                                 ");
                sb.Append(" isNull(dw.DDate,''),                                                                                                                                      ");
                sb.Append(" '14',                                                                                                                                                     ");
                sb.Append(" dw.Perno,                                                                                                                                                 ");
                sb.Append(" dw.Holiday,                                                                                                                                               ");
                sb.Append(" wg.E_N_MinBefore,                                                                                                                                         ");
                sb.Append(" wg.E_N_MinAfter,                                                                                                                                          ");
                sb.Append(" E_H_Min                                                                                                                                                   ");
                sb.Append(" ) cl2St                                                                                                                                                   ");
                // Third call, producing cl3St, with the literal list '8,9,10,11'.
                sb.Append(" , " + yearName + ".dbo.intSt_3                                                                                                                                             ");
                sb.Append(" (                                                                                                                                                         ");
                sb.Append(" isNull(i2.ioBD,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBT,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioED,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioET,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBDN,'99/99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioBTN,'99:99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioEDN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBTP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioEDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETP,''),                                                                                                                                      ");
                sb.Append(" isNull(ci.EndDate,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.EndTime,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.BEndDate,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.BEndTime,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.DBeginDate,''),                                                                                                                                 ");
                sb.Append(" isNull(ci.DBeginTime,''),                                                                                                                                 ");
                sb.Append(" isNull(dw.DDate,''),                                                                                                                                      ");
                sb.Append(" '8,9,10,11',                                                                                                                                              ");
                sb.Append(" dw.Perno,                                                                                                                                                 ");
                sb.Append(" dw.Holiday,                                                                                                                                               ");
                sb.Append(" wg.E_N_MinBefore,                                                                                                                                         ");
                sb.Append(" wg.E_N_MinAfter,                                                                                                                                          ");
                sb.Append(" E_H_Min                                                                                                                                                   ");
                sb.Append(" ) cl3St                                                                                                                                                   ");
                // Fourth call, producing cl4St, with the literal list '6,18,19'.
                sb.Append(" ," + yearName + ".dbo.intSt_3                                                                                                                                              ");
                sb.Append(" (                                                                                                                                                         ");
                sb.Append(" isNull(i2.ioBD,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBT,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioED,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioET,''),                                                                                                                                       ");
                sb.Append(" isNull(i2.ioBDN,'99/99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioBTN,'99:99'),                                                                                                                                 ");
                sb.Append(" isNull(i2.ioEDN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETN,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioBTP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioEDP,''),                                                                                                                                      ");
                sb.Append(" isNull(i2.ioETP,''),                                                                                                                                      ");
                sb.Append(" isNull(ci.EndDate,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.EndTime,''),                                                                                                                                    ");
                sb.Append(" isNull(ci.BEndDate,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.BEndTime,''),                                                                                                                                   ");
                sb.Append(" isNull(ci.DBeginDate,''),                                                                                                                                 ");
                sb.Append(" isNull(ci.DBeginTime,''),                                                                                                                                 ");
                sb.Append(" isNull(dw.DDate,''),                                                                                                                                      ");
                sb.Append(" '6,18,19',                                                                                                                                                ");
                sb.Append(" dw.Perno,                                                                                                                                                 ");
                sb.Append(" dw.Holiday,                                                                                                                                               ");
                sb.Append(" wg.E_N_MinBefore,                                                                                                                                         ");
                sb.Append(" wg.E_N_MinAfter,                                                                                                                                          ");
                sb.Append(" E_H_Min                                                                                                                                                   ");
                sb.Append(" ) cl4St                                                                                                                                                   ");
                // Begin and end of the day's entry, exposed to the outer query as ioBD, ioBT, ioED
                // and ioET.
                sb.Append(" ,i2.ioBD,i2.ioBT,ioED,ioET                                                                                                                                ");
                // DayWork drives the result. Every day in range survives the left joins even with
                // no IOInfo entry, calendar item or work group row.
                sb.Append(" from " + yearName + "..DayWork dw                                                                                                                                           ");
                // Both sides are forced to Arabic_CI_AS because #ios2 lives in tempdb, whose
                // default collation can differ from the year database's; mismatched char
                // collations would otherwise raise a conflict error. Entries are matched by begin
                // date only, so an entry ending on this day but starting earlier does not join.
                // Several entries starting the same day repeat the DayWork row.
                sb.Append(" left join #ios2 i2 on i2.ioBD  COLLATE Arabic_CI_AS= dw.DDATE  COLLATE Arabic_CI_AS and i2.perno COLLATE Arabic_CI_AS=dw.perno COLLATE Arabic_CI_AS       ");
                // Matches calendar items by day and calendar code. More than one matching item
                // also repeats the day row.
                sb.Append(" left join " + yearName + "..CalItem ci on ci.DBEGINDATE = dw.DDATE and /*cast(ci.CALCODE as char(3)) = cast(dw.CalCode as char(3)) */ci.CALCODE= dw.CalCode                 ");
                // Work group settings come from the main database named by DbName, not from the
                // year database.
                sb.Append(" left join " + DbName + "..WorkGrp wg on wg.Code = dw.WorkGroup                                                                                                      ");
                // Uses the same perno and date range as the #ios filter, so entries and days cover
                // the same window.
                sb.Append(" where dw.perno = @Perno and dw.DDate >= @FromDate and dw.DDATE <= @ToDate                                                                                 ");
                sb.Append(" order by dw.section,dw.perno,dw.ddate                                                                                                                     ");
                sb.Append(" ) t1                                                                                                                                                      ");
                // The final order is section, then employee, then date.
                sb.Append(" Order By Section, PerNo, DDate  -- as 8714b3                                                                                                              ");
                sb.Append(" drop table #ios                                                                                                                                           ");
                sb.Append(" drop table #ios2                                                                                                                                           ");

                // The batch goes to BrirariaExecuteReader as one string. Temp tables are
                // session-scoped, so creating, filling and reading them must all happen in this
                // one call.
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch (SqlException)
            {
                // Only SqlException becomes null; other exception types propagate.
                return null;
            }
        }

        /// <summary>
        /// Returns per-day DayWork values between fromdate and untildate inclusive. It covers all
        /// employees when perno is "0" (the default), empty or null, and otherwise only the
        /// employee whose trimmed stored perno equals the given value.
        /// </summary>
        public static DataSet GetCustomOperationDetail(string fromdate, string untildate, string year, string perno = "0")
        {

            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            // mortype is looked up in the main database, while Daywork and TimeTab come from the
            // year database.
            string dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

            StringBuilder sb = new StringBuilder();
            try
            {
                // treatmentVacation is DW.LEAVEOFABSPAY only when the joined MorType name contains
                // the quoted pattern, and 0 otherwise. On days with no joined TimeTab row MT.name
                // is NULL, the LIKE is not true, and 0 is returned. holidayWork renames
                // EW_HOLIPERM.
                sb.Append("select DW.perno , DW.Ddate , DW.nightwork , DW.EW_HOLIPERM holidayWork , case when MT.name like '%استعلاجی%' then DW.LEAVEOFABSPAY else 0 end treatmentVacation , DW.LEAVEOFABSNOPAY , DW.wwork ");
                sb.Append("from " + yearName + "..Daywork DW ");
                // Only TimeTab rows for the same employee and day with a nonzero MORKHASITYPE
                // join; isnull makes a NULL type count as 0, so it is excluded. Several such rows
                // for one day repeat that day's row.
                sb.Append("left outer join " + yearName + "..TimeTab TT on TT.PerNo = DW.PERNO and TT.CALCDATE = DW.DDATE and isnull(TT.MORKHASITYPE , 0) <> 0 ");
                sb.Append("left outer join " + dbname + "..mortype MT on MT.CODE = TT.MORKHASITYPE ");
                // BETWEEN includes both ends and compares as strings. Null dates become ''.
                sb.Append("where DW.Ddate between '" + (fromdate ?? "").Replace("'", "''") + "' and '" + (untildate ?? "").Replace("'", "''") + "'");

                // perno != "0" is true for null, so it is the IsNullOrEmpty check that keeps a
                // null from reaching Replace.
                if (perno != "0" && !string.IsNullOrEmpty(perno))
                {
                    // Only the stored value is trimmed. Leading spaces in perno prevent a match,
                    // while trailing ones are ignored by the SQL comparison.
                    sb.Append(" and ltrim(rtrim(DW.perno)) = '" + perno.Replace("'", "''") + "'");
                }
                return (BrirariaDbConnection.BrirariaExecuteReader(sb.ToString()));
            }
            catch (SqlException)
            {
                // As in GetOperationDetails, only SqlException is mapped to null.
                return null;
            }
        }
    }
}
