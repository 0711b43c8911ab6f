/*
 * Reads daily attendance records for one personnel number from per-year WinKart databases and
 * turns them into display data, passing minute counts through ConvertMinuteToHour and
 * ConevertLatinNumberToFarsi. Date arguments are strings whose first four characters are the year
 * and whose characters 5 to 9 are the "MM/dd" part. The year picks the yearly database through
 * CreatedWinkartDbYearName, and the "MM/dd" part is compared with DDATE-style columns. A range
 * that runs into the next year queries both yearly databases, either with a SQL union or, in the
 * summary method, by recursing on each year and adding the results. Each query is built as text,
 * with EscapeSql applied to quoted values, and run through BrirariaDbConnection; no state is kept
 * between calls. Other methods test absence counts against thresholds, filter a person list by
 * that test, and check whether the days around a range are calendar holidays.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

namespace Briraria.WebKart.Domain
{
	public class DayWork
	{
		/// <summary>
		/// Every member is static and no fields exist, so an instance carries nothing and callers
		/// use the static methods directly.
		/// </summary>
		public DayWork()
		{
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'B becomes O''B. A null input comes back as null, and callers that take a
        /// Substring of the result then throw.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the rows built by PersonDayWorksQuery with two added text columns, and with the
        /// duration columns rewritten in place as formatted hour text. Row count and order are
        /// whatever the query returns.
        /// </summary>
        public static DataSet PersonDayWorks(string perno, string beginDate, string endDate)
        {

            string SqlCommand = "";

            // PersonDayWorksQuery returns an empty string when the two years differ by anything
            // other than 0 or 1, and that string is passed on as is.
            SqlCommand = PersonDayWorksQuery(perno, beginDate, endDate);

            System.Data.DataSet PersonDayWorksDs = BrirariaDbConnection.BrirariaExecuteReader(SqlCommand);

            DataColumn DayName = new DataColumn();
            DayName.ColumnName = "DayName";
            // DayName is added before the loop so each row can be filled by name below.
            PersonDayWorksDs.Tables[0].Columns.Add(DayName);

            // The same variable is reused for a second column, Morakhasi, which receives the
            // combined leave time worked out for each row in the loop.
            DayName = new DataColumn();
            DayName.ColumnName = "Morakhasi";
            PersonDayWorksDs.Tables[0].Columns.Add(DayName);

            DataRowCollection PDRC = PersonDayWorksDs.Tables[0].Rows;
            for (int i = 0; i < PDRC.Count; i++)
            {
                // ExtractDayofWeek reads DDATE while it still has Latin digits, so this line must
                // run before the next one overwrites DDATE with Farsi digits.
                PDRC[i]["DayName"] = BrirariaUtility.ExtractDayofWeek(PDRC[i]["DDATE"].ToString());
                PDRC[i]["DDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(PDRC[i]["DDATE"].ToString());
                // The query casts these columns to varchar, which is why formatted text can be
                // written back into the same columns.
                PDRC[i]["EXTRAWORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PDRC[i]["EXTRAWORKTOTAL"].ToString()));
                PDRC[i]["MISSION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PDRC[i]["MISSION"].ToString()));
                PDRC[i]["totalKasrKar"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PDRC[i]["totalKasrKar"].ToString()));
                PDRC[i]["WORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PDRC[i]["WORKTOTAL"].ToString()));
                // Unpaid and paid leave minutes are parsed from the raw text and added before
                // formatting; for example 30 unpaid and 60 paid give 90 minutes. An empty or
                // non-numeric value makes int.Parse throw.
                int morakhasiTotalDuration = (int.Parse(PDRC[i]["LEAVEOFABSNOPAY"].ToString()) + int.Parse(PDRC[i]["LEAVEOFABSPAY"].ToString()));
                PDRC[i]["Morakhasi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(morakhasiTotalDuration.ToString()));

            }

            return PersonDayWorksDs;
        
        }

        
        /// <summary>
        /// Builds the SELECT for one person's DayWork rows between two dates. If both dates are in
        /// the same year, one SELECT runs on that year's database with DDATE between the two
        /// "MM/dd" parts. If the end year is one more than the begin year, two SELECTs are unioned:
        /// the begin year from its "MM/dd" to '12/30' and the end year from '01/01' to its "MM/dd".
        /// Any other year difference, including an end year before the begin year, leaves the
        /// builder empty.
        /// </summary>
        private static string PersonDayWorksQuery(string perno, string beginDate, string endDate)
        {
            // All three values are escaped because each one is later placed inside a single-quoted
            // literal.
            perno = EscapeSql(perno);
            beginDate = EscapeSql(beginDate);
            endDate = EscapeSql(endDate);

            StringBuilder SqlCommand = new StringBuilder();

            // Only the begin year's database name is computed here; the union branch works out the
            // end year's name inline.
            string dbYearName = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0, 4));

            // The year difference comes from parsing the first four characters of each date, so a
            // non-numeric year throws FormatException.
            if (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)) == 0)
            {
                // Each DDATE is prefixed with "yyyy/" of the database it came from, giving full
                // date text for ExtractDayofWeek and display. The numeric columns are cast to
                // varchar so they come back string-typed.
                SqlCommand.Append("select  ('" + beginDate.Substring(0, 4) + "/' + DDATE) as DDATE,PERNO,DAILYABSENCE, cast(EW_HOLINOTPERM as varchar) as EW_HOLINOTPERM, cast(EW_HOLIPERM as varchar) as EW_HOLIPERM,cast(EW_NORMNOTPERM as varchar) as EW_NORMNOTPERM, cast(EW_NORMPERM as varchar) as EW_NORMPERM, ");
                SqlCommand.Append(" cast(EXTRAWORKTOTAL as varchar) as EXTRAWORKTOTAL, HOLIDAY, cast(LEAVEOFABSNOPAY as varchar) as LEAVEOFABSNOPAY, cast(LEAVEOFABSPAY as varchar) as LEAVEOFABSPAY,cast(MISSION as varchar) as MISSION , cast(NONWORKTOTAL as varchar) as NONWORKTOTAL,cast(WORKTOTAL as varchar) as WORKTOTAL, cast(WWORK as varchar) as WWORK ,");
                // totalKasrKar adds the six NW_ columns for the day; under SQL rules a NULL in any
                // of them makes the sum NULL.
                SqlCommand.Append(" Cast(NW_ABSENT + NW_EARLY_FIRST + NW_EARLY_LAST + NW_LATE_FIRST + NW_LATE_LAST + NW_LEAVENOTPERM as varchar) AS totalKasrKar ");
                SqlCommand.Append(" from " + dbYearName + "..DayWork ");
                // DDATE is compared as text, which orders correctly only because the "MM/dd"
                // values are zero-padded.
                SqlCommand.Append(" where (PERNO ='" + perno + "' )  and (DDATE>='" + beginDate.Substring(5, 5) + "' ) and (DDATE<='" + endDate.Substring(5, 5) + "') ");
            }
            else if (int.Parse(endDate.Substring(0, 4)) - int.Parse(beginDate.Substring(0, 4)) == 1)
            {
                SqlCommand.Append("select  ('" + beginDate.Substring(0, 4) + "/' + DDATE) as DDATE,PERNO,DAILYABSENCE, cast(EW_HOLINOTPERM as varchar) as EW_HOLINOTPERM, cast(EW_HOLIPERM as varchar) as EW_HOLIPERM,cast(EW_NORMNOTPERM as varchar) as EW_NORMNOTPERM, cast(EW_NORMPERM as varchar) as EW_NORMPERM, ");
                SqlCommand.Append(" cast(EXTRAWORKTOTAL as varchar) as EXTRAWORKTOTAL, HOLIDAY, cast(LEAVEOFABSNOPAY as varchar) as LEAVEOFABSNOPAY, cast(LEAVEOFABSPAY as varchar) as LEAVEOFABSPAY,cast(MISSION as varchar) as MISSION , cast(NONWORKTOTAL as varchar) as NONWORKTOTAL,cast(WORKTOTAL as varchar) as WORKTOTAL, cast(WWORK as varchar) as WWORK ,");
                SqlCommand.Append(" Cast(NW_ABSENT + NW_EARLY_FIRST + NW_EARLY_LAST + NW_LATE_FIRST + NW_LATE_LAST + NW_LEAVENOTPERM as varchar) AS totalKasrKar ");
                SqlCommand.Append(" from " + dbYearName + "..DayWork ");
                // The begin year's half has no caller-given upper bound; '12/30' is the fixed
                // upper limit.
                SqlCommand.Append(" where (PERNO ='" + perno + "' )  and (DDATE>='" + beginDate.Substring(5, 5) + "' ) and (DDATE<='12/30') ");
                // UNION removes identical rows. Rows from the two halves carry different year
                // prefixes in DDATE, so they never match each other.
                SqlCommand.Append(" union ");
                // The second half is labeled with the end year so its dates stay distinct from the
                // first half's.
                SqlCommand.Append("select  ('" + endDate.Substring(0, 4) + "/' + DDATE) as DDATE,PERNO,DAILYABSENCE, cast(EW_HOLINOTPERM as varchar) as EW_HOLINOTPERM, cast(EW_HOLIPERM as varchar) as EW_HOLIPERM,cast(EW_NORMNOTPERM as varchar) as EW_NORMNOTPERM, cast(EW_NORMPERM as varchar) as EW_NORMPERM, ");
                SqlCommand.Append(" cast(EXTRAWORKTOTAL as varchar) as EXTRAWORKTOTAL, HOLIDAY, cast(LEAVEOFABSNOPAY as varchar) as LEAVEOFABSNOPAY, cast(LEAVEOFABSPAY as varchar) as LEAVEOFABSPAY,cast(MISSION as varchar) as MISSION , cast(NONWORKTOTAL as varchar) as NONWORKTOTAL,cast(WORKTOTAL as varchar) as WORKTOTAL, cast(WWORK as varchar) as WWORK  ,");
                SqlCommand.Append(" Cast(NW_ABSENT + NW_EARLY_FIRST + NW_EARLY_LAST + NW_LATE_FIRST + NW_LATE_LAST + NW_LEAVENOTPERM as varchar) AS totalKasrKar ");
                // The end year's rows come from that year's own database.
                SqlCommand.Append(" from " + BrirariaDbConnection.CreatedWinkartDbYearName(endDate.Substring(0, 4)) + "..DayWork ");
                SqlCommand.Append(" where (PERNO ='" + perno + "' )  and (DDATE>='01/01' ) and (DDATE<='" + endDate.Substring(5, 5) + "') ");
            }
            
            return SqlCommand.ToString();
        }

        /// <summary>
        /// Runs the same query as PersonDayWorks but totals raw minutes over all rows instead of
        /// formatting each row. Returns five formatted strings in fixed order: EXTRAWORKTOTAL,
        /// MISSION, totalKasrKar, unpaid plus paid leave, and WORKTOTAL.
        /// </summary>
        public static ArrayList TotalPersonDayWorks(string perno, string beginDate, string endDate)
        {
            string SqlCommand = "";

            SqlCommand = PersonDayWorksQuery(perno, beginDate, endDate);

            System.Data.DataSet PersonDayWorksDs = BrirariaDbConnection.BrirariaExecuteReader(SqlCommand);

            DataColumn DayName = new DataColumn();
            DayName.ColumnName = "Morakhasi";
            // The loop below reads only the raw columns; this added column is left empty.
            PersonDayWorksDs.Tables[0].Columns.Add(DayName);

            int totalExtra = 0;
            int totalTotalKasr = 0;
            int totalMamurit = 0;
            int totalMorakhasi = 0;
            int totalCalendarDuration = 0;

            // The totals are parsed from the raw numeric text; an empty result leaves every total
            // at 0, so each entry is the formatted form of zero.
            for (int i = 0; i < PersonDayWorksDs.Tables[0].Rows.Count; i++)
            {
                totalExtra = totalExtra + int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["EXTRAWORKTOTAL"].ToString());
                totalMamurit = totalMamurit + int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["MISSION"].ToString());
                totalTotalKasr = totalTotalKasr + int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["totalKasrKar"].ToString());
                // Same leave sum as in PersonDayWorks; for example 30 unpaid and 60 paid add 90 to
                // the running total.
                int morakhasiTotalDuration = (int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["LEAVEOFABSNOPAY"].ToString()) + int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["LEAVEOFABSPAY"].ToString()));
                totalMorakhasi = totalMorakhasi + morakhasiTotalDuration;
                totalCalendarDuration = totalCalendarDuration + int.Parse(PersonDayWorksDs.Tables[0].Rows[i]["WORKTOTAL"].ToString());
            }

            // Callers read the list by position, so the Add order below is part of the method's
            // contract.
            ArrayList Result = new ArrayList();
            Result.Add(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalExtra.ToString())));
            Result.Add(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalMamurit.ToString())));
            Result.Add(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalTotalKasr.ToString())));
            Result.Add(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalMorakhasi.ToString())));
            Result.Add(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(totalCalendarDuration.ToString())));
            return Result;
        }

        /// <summary>
        /// Fetches the full DayWork record of one person on one day together with the name of its
        /// calendar. The year part of iDate picks the database and its "MM/dd" part matches DDATE.
        /// </summary>
        public static DataSet PersonDayWorkDetail(string perno, string iDate)
        {
            perno = EscapeSql(perno);
            iDate = EscapeSql(iDate);

            StringBuilder SqlCommand = new StringBuilder();

            // The \r\n sequences and spaces inside the literal are only whitespace within the SQL
            // text.
            SqlCommand.Append("SELECT  DAILYABSENCE, DAILYMAMURIAT, DAILYMORKHASI, EARLYPERMFIRST, \r\n                              EARLYPERMLAST, EW_HOLINOTPERM, EW_HOLIPERM, EW_INMISSION, EW_NORMNOTPERM, \r\n                              EW_NORMPERM, EW_SPECIAL, EXTRAWORKTOTAL, HOLIDAY, KASRMOR, \r\n                              LATEPERMFIRST, LATEPERMLAST, LEAVEOFABSNOPAY, LEAVEOFABSPAY, MISSION, \r\n                              NIGHTWORK, NONWORKTOTAL, NW_ABSENT, NW_EARLY_FIRST, NW_EARLY_LAST, \r\n                              NW_LATE_FIRST, NW_LATE_LAST, NW_LEAVENOTPERM, NW_SPECIAL, ORDMOR, \r\n                              PRESENCEINDMAM, PRESENCEINDMOR, SERVICELATE,  WORKTOTAL, \r\n                              WWORK,CalWork, EW_HoliInMission, EW_NormInMission, EW_BreakNotPerm, \r\n                              EW_BreakPerm, PPercent, CalCode, Cal.NAME as calName\r\n                      FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(iDate.Substring(0, 4)) + "..DayWork AS DW INNER JOIN ");
            // Calendar is read from the main WinKart database named by CreatedConnectionSting, not
            // from the yearly one. Because the join is INNER, a day whose CalCode has no Calendar
            // row returns nothing.
            SqlCommand.Append(BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Calendar AS Cal ON DW.CalCode = Cal.CODE");
            SqlCommand.Append(" WHERE     (DW.PERNO = '" + perno + "') AND (DW.DDATE = '" + iDate.Substring(5, 5) + "')");

            DataSet DayDetailDS = BrirariaDbConnection.BrirariaExecuteReader(SqlCommand.ToString());
            
            return DayDetailDS;
        }

        /// <summary>
        /// Runs one SQL batch that gives a row per day with clock-in and clock-out data and four
        /// status strings from intSt_3, then adds display columns and labels in C#. In the batch,
        /// IO records are numbered in a temp table, each one is paired with its neighbors, and each
        /// DayWork row is matched to them. intSt_3 is called with four code lists, and its output
        /// is split into status, duration and type codes. Event, Event2 and Event3 then turn those
        /// status strings into titles.
        /// </summary>
        public static DataSet PersonelWorkDetail3DataRow(string perno, string beginDate, string endDate)
        {
            // PerNo is compared with fixed-width char columns, so the number is trimmed and
            // left-padded with spaces to the length from PernoLenghtInWinkart; with a length of
            // 10, "123" becomes seven spaces followed by "123".
            perno = perno.Trim().PadLeft(int.Parse(DataBase.PernoLenghtInWinkart()), ' ');
            perno = EscapeSql(perno);
            beginDate = EscapeSql(beginDate);
            endDate = EscapeSql(endDate);
            string db1 = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0, 4));
            string db2 = BrirariaDbConnection.CreatedWinkartDbYearName(endDate.Substring(0, 4));
            // A range is treated as crossing years when the two database names differ, not when
            // the year strings differ.
            bool isDiffPeriod = !db1.Equals(db2);
         
            StringBuilder SqlCommand = new StringBuilder();
            // The IDENTITY id numbers IO rows in insertion order so that each row can find its
            // neighbors at id+1 and id-1.
            SqlCommand.Append(" Create Table #ios(id int NOT NULL IDENTITY (1, 1), PerNo char(10), Begindate char(5) ,BeginTime char(5) ,EndDate char(5) ,EndTime char(5)) ");
            // #ios2 holds each IO row's own begin and end values, the next row's values (N suffix)
            // and the previous row's values (P suffix).
            SqlCommand.Append(" Create Table #ios2(PerNo char(10), ioBD char(5), ioBT char(5), ioED char(5), ioET char(5), ioBDN char(5), ioBTN char(5), ioEDN char(5), ioETN char(5), ioBDP char(5), ioBTP char(5), ioEDP char(5), ioETP char(5)) "); 
            
            // Same year: IO rows whose BeginDate falls inside the "MM/dd" range.
            if (!isDiffPeriod)
                SqlCommand.Append(" Insert Into #ios Select PerNo, BeginDate, BeginTime, EndDate, EndTime From " + db1 + "..IOInfo Where BeginDate >= '" + beginDate.Substring(5, 5) + "' And BEGINDATE <= '" + endDate.Substring(5, 5) + "' And Perno = '" + perno + "' ");
            else
            {
                // Across years, the begin year contributes rows from its "MM/dd" onward with no
                // upper limit, and the union adds end-year rows whose EndDate is up to the end
                // "MM/dd".
                SqlCommand.Append(" Insert Into #ios Select PerNo, BeginDate, BeginTime, EndDate, EndTime From " + db1 + "..IOInfo Where BeginDate >= '" + beginDate.Substring(5, 5) + "' And Perno = '" + perno + "' ");
                SqlCommand.Append(" union Select PerNo, BeginDate, BeginTime, EndDate, EndTime From " + db2 + "..IOInfo Where EndDate <= '" + endDate.Substring(5, 5) + "' And Perno = '" + perno + "' ");
            }
            // Self-joins on id+1 and id-1 with the same PerNo. The first row therefore gets NULL
            // previous columns and the last row gets NULL next columns.
            SqlCommand.Append(" Insert Into #ios2 Select i1.PerNo, i1.Begindate, i1.BeginTime, i1.EndDate, i1.EndTime,  i2.Begindate, i2.BeginTime, i2.EndDate, i2.EndTime,");
            SqlCommand.Append(" i3.Begindate, i3.BeginTime, i3.EndDate, i3.EndTime  From #ios i1 Left Outer Join #ios i2 On i2.id = i1.id+1 And i2.PerNo = i1.PerNo ");
            SqlCommand.Append(" Left Outer Join #ios i3 On i3.id = i1.id-1 And i3.PerNo = i1.PerNo ");

            // The outer query splits each intSt_3 string at marker letters. Text before 'a' is a
            // status code and text from 'a' to 'b' is a duration. For cl1St, 'b' to 'c' is a
            // MorType code and 'c' to 'd' is a MamType code. For cl4St only the duration is kept.
            SqlCommand.Append(" Select t1.PerNo, t1.DDate, ");
            SqlCommand.Append(" SubString(t1.cl1St, 1, CHARINDEX('a', t1.cl1St) - 1) cl1st,  "); 
            SqlCommand.Append(" SubString(t1.cl1St, CHARINDEX('a', t1.cl1St) + 1, CHARINDEX('b', t1.cl1St) - CHARINDEX('a', t1.cl1St) - 1) cl1Dur, ");
            SqlCommand.Append(" SubString(t1.cl1St, CHARINDEX('b', t1.cl1St) + 1, CHARINDEX('c', t1.cl1St) - CHARINDEX('b', t1.cl1St) - 1) cl1Mor, ");
            SqlCommand.Append(" SubString(t1.cl1St, CHARINDEX('c', t1.cl1St) + 1, CHARINDEX('d', t1.cl1St) - CHARINDEX('c', t1.cl1St) - 1) cl1Mam, ");
            SqlCommand.Append(" SubString(t1.cl2St, 1, CHARINDEX('a', t1.cl2St) - 1) cl2st,  ");
            SqlCommand.Append(" SubString(t1.cl2St, CHARINDEX('a', t1.cl2St) + 1, CHARINDEX('b', t1.cl2St) - CHARINDEX('a', t1.cl2St) - 1) cl2Dur, ");
            SqlCommand.Append(" SubString(t1.cl3St, 1, CHARINDEX('a', t1.cl3St) - 1) cl3st, ");

            SqlCommand.Append(" SubString(t1.cl3St, CHARINDEX('a', t1.cl3St) + 1, CHARINDEX('b', t1.cl3St) - CHARINDEX('a', t1.cl3St) - 1) cl3Dur, ");
            SqlCommand.Append(" SubString(t1.cl4St, CHARINDEX('a', t1.cl4St) + 1, CHARINDEX('b', t1.cl4St) - CHARINDEX('a', t1.cl4St) - 1) cl4Dur, ");
            SqlCommand.Append(" ioBD, ioBT, ioED, ioET, WWORK, HOLIDAY, Section, WorkGroup, EW_SPECIAL  From ");
            // Inner select over the begin year's DayWork rows. DDate is prefixed with the first
            // five characters of beginDate, the "yyyy/" part.
            SqlCommand.Append(" (Select Top 100 Percent dw.PerNo,'" + beginDate.Substring(0, 5) + "' + dw.DDate DDate, dw.Section, dw.WWORK, dw.HOLIDAY, dw.WorkGroup, wg.E_N_MinBefore, wg.E_N_MinAfter, E_H_Min, dw.EW_SPECIAL, " + db1 + ".dbo.intSt_3( ");
            // A missing next-row begin date and time become '99/99' and '99:99', and other missing
            // values become empty strings, so intSt_3 never receives NULL.
            SqlCommand.Append(" isNull(i2.ioBD, ''),isNull(i2.ioBT, ''),isNull(i2.ioED, ''),isNull(i2.ioET, ''),isNull(i2.ioBDN, '99/99'),isNull(i2.ioBTN, '99:99'),isNull(i2.ioEDN, ''),isNull(i2.ioETN, ''), ");
            SqlCommand.Append(" isNull(i2.ioBDP, ''),isNull(i2.ioBTP, ''),isNull(i2.ioEDP, ''),isNull(i2.ioETP, ''),isNull(ci.EndDate, ''),isNull(ci.EndTime, ''),isNull(ci.BEndDate, ''),isNull(ci.BEndTime, ''),isNull(ci.DBeginDate, ''), ");
            // The four intSt_3 calls differ only in their code list, '12,13,16,17,20,21', '14',
            // '8,9,10,11' and '6,18,19', and give cl1St to cl4St in that order.
            SqlCommand.Append(" isNull(ci.DBeginTime, ''),isNull(dw.DDate, ''),'12,13,16,17,20,21', dw.Perno,dw.Holiday,wg.E_N_MinBefore,wg.E_N_MinAfter, E_H_Min ) cl1St ," + db1 + ".dbo.intSt_3(isNull(i2.ioBD, ''), isNull(i2.ioBT, ''), isNull(i2.ioED, ''),  ");
            SqlCommand.Append(" isNull(i2.ioET, ''), isNull(i2.ioBDN, '99/99'), isNull(i2.ioBTN, '99:99'), isNull(i2.ioEDN, ''), isNull(i2.ioETN, ''), isNull(i2.ioBDP, ''), isNull(i2.ioBTP, ''), isNull(i2.ioEDP, ''), isNull(i2.ioETP, ''), isNull(ci.EndDate, ''), ");
            SqlCommand.Append(" isNull(ci.EndTime, ''),isNull(ci.BEndDate, ''),isNull(ci.BEndTime, ''),isNull(ci.DBeginDate, ''),isNull(ci.DBeginTime, ''),isNull(dw.DDate, ''), '14',dw.Perno, dw.Holiday,wg.E_N_MinBefore, wg.E_N_MinAfter,E_H_Min) cl2St ");
            SqlCommand.Append(" , " + db1 + ".dbo.intSt_3(isNull(i2.ioBD, ''), isNull(i2.ioBT, ''), isNull(i2.ioED, ''), isNull(i2.ioET, ''), isNull(i2.ioBDN, '99/99'), isNull(i2.ioBTN, '99:99'), isNull(i2.ioEDN, ''),isNull(i2.ioETN, ''),isNull(i2.ioBDP, ''),isNull(i2.ioBTP, ''), ");
            SqlCommand.Append(" isNull(i2.ioEDP, ''),isNull(i2.ioETP, ''),isNull(ci.EndDate,''),isNull(ci.EndTime,''),isNull(ci.BEndDate,''),isNull(ci.BEndTime,''),isNull(ci.DBeginDate,''), isNull(ci.DBeginTime,''), isNull(dw.DDate,''), '8,9,10,11', dw.Perno, dw.Holiday,wg.E_N_MinBefore, wg.E_N_MinAfter,E_H_Min ) cl3St , " + db1 + ".dbo.intSt_3( isNull(i2.ioBD,''), isNull(i2.ioBT,''), isNull(i2.ioED,''), isNull(i2.ioET,''),  ");
            SqlCommand.Append(" isNull(i2.ioBDN,'99/99'), isNull(i2.ioBTN,'99:99'), isNull(i2.ioEDN,''), isNull(i2.ioETN,''), isNull(i2.ioBDP,''),isNull(i2.ioBTP,''),isNull(i2.ioEDP,''),isNull(i2.ioETP,''),isNull(ci.EndDate,''),isNull(ci.EndTime,''),isNull(ci.BEndDate,''),isNull(ci.BEndTime,''), ");
            // Days are matched to IO rows on begin date and PerNo. A day with several IO rows
            // gives several result rows, and a day with none gives one row with NULL io columns.
            // COLLATE is applied to both sides so the temp-table columns and DayWork compare under
            // the same collation.
            SqlCommand.Append(" isNull(ci.DBeginDate,''),isNull(ci.DBeginTime,''),isNull(dw.DDate,''), '6,18,19', dw.Perno, dw.Holiday, wg.E_N_MinBefore, wg.E_N_MinAfter, E_H_Min ) cl4St,i2.ioBD, i2.ioBT, ioED,ioET From " + db1 + "..DayWork dw Left Join #ios2 i2 On ((i2.ioBD COLLATE Arabic_CI_AS = dw.DDate COLLATE Arabic_CI_AS) And (i2.PerNo COLLATE Arabic_CI_AS = dw.PerNo COLLATE Arabic_CI_AS))  ");
            // Calendar items come from the same yearly database and are matched on day and
            // CalCode.
            SqlCommand.Append(" Left Join " + db1 + "..CalItem ci On ((ci.DBeginDate = dw.DDate) And (ci.CalCode = dw.CalCode))  ");
            // WorkGrp has no database prefix, so it resolves in the connection's current database.
            SqlCommand.Append(" Left Join WorkGrp wg On (wg.Code = dw.WorkGroup) Where dw.DDate >= '" + beginDate.Substring(5, 5) + "'");
            // The upper date limit applies only within one year; across years, the begin year's
            // half runs to the end of its table.
            if (!isDiffPeriod)
                SqlCommand.Append(" And dw.DDATE <= '" + endDate.Substring(5, 5) + "'");
            SqlCommand.Append(" And dw.perno = '" + perno + "'");
            if (isDiffPeriod)
            {
                // The second half of the union reads the end year's database, labels its dates
                // with the end year, and is limited to the end "MM/dd".
                SqlCommand.Append(" union Select Top 100 Percent dw.PerNo,'" + endDate.Substring(0, 5) +"' + dw.DDate, dw.Section, dw.WWORK, dw.HOLIDAY, dw.WorkGroup, wg.E_N_MinBefore, wg.E_N_MinAfter, E_H_Min, dw.EW_SPECIAL, " + db2 + ".dbo.intSt_3( ");
                SqlCommand.Append(" isNull(i2.ioBD, ''),isNull(i2.ioBT, ''),isNull(i2.ioED, ''),isNull(i2.ioET, ''),isNull(i2.ioBDN, '99/99'),isNull(i2.ioBTN, '99:99'),isNull(i2.ioEDN, ''),isNull(i2.ioETN, ''), ");
                SqlCommand.Append(" isNull(i2.ioBDP, ''),isNull(i2.ioBTP, ''),isNull(i2.ioEDP, ''),isNull(i2.ioETP, ''),isNull(ci.EndDate, ''),isNull(ci.EndTime, ''),isNull(ci.BEndDate, ''),isNull(ci.BEndTime, ''),isNull(ci.DBeginDate, ''), ");
                SqlCommand.Append(" isNull(ci.DBeginTime, ''),isNull(dw.DDate, ''),'12,13,16,17,20,21', dw.Perno,dw.Holiday,wg.E_N_MinBefore,wg.E_N_MinAfter, E_H_Min ) cl1St ," + db2 + ".dbo.intSt_3(isNull(i2.ioBD, ''), isNull(i2.ioBT, ''), isNull(i2.ioED, ''),  ");
                SqlCommand.Append(" isNull(i2.ioET, ''), isNull(i2.ioBDN, '99/99'), isNull(i2.ioBTN, '99:99'), isNull(i2.ioEDN, ''), isNull(i2.ioETN, ''), isNull(i2.ioBDP, ''), isNull(i2.ioBTP, ''), isNull(i2.ioEDP, ''), isNull(i2.ioETP, ''), isNull(ci.EndDate, ''), ");
                SqlCommand.Append(" isNull(ci.EndTime, ''),isNull(ci.BEndDate, ''),isNull(ci.BEndTime, ''),isNull(ci.DBeginDate, ''),isNull(ci.DBeginTime, ''),isNull(dw.DDate, ''), '14',dw.Perno, dw.Holiday,wg.E_N_MinBefore, wg.E_N_MinAfter,E_H_Min) cl2St ");
                SqlCommand.Append(" , " + db2 + ".dbo.intSt_3(isNull(i2.ioBD, ''), isNull(i2.ioBT, ''), isNull(i2.ioED, ''), isNull(i2.ioET, ''), isNull(i2.ioBDN, '99/99'), isNull(i2.ioBTN, '99:99'), isNull(i2.ioEDN, ''),isNull(i2.ioETN, ''),isNull(i2.ioBDP, ''),isNull(i2.ioBTP, ''), ");
                SqlCommand.Append(" isNull(i2.ioEDP, ''),isNull(i2.ioETP, ''),isNull(ci.EndDate,''),isNull(ci.EndTime,''),isNull(ci.BEndDate,''),isNull(ci.BEndTime,''),isNull(ci.DBeginDate,''), isNull(ci.DBeginTime,''), isNull(dw.DDate,''), '8,9,10,11', dw.Perno, dw.Holiday,wg.E_N_MinBefore, wg.E_N_MinAfter,E_H_Min ) cl3St , " + db2 + ".dbo.intSt_3( isNull(i2.ioBD,''), isNull(i2.ioBT,''), isNull(i2.ioED,''), isNull(i2.ioET,''),  ");
                SqlCommand.Append(" isNull(i2.ioBDN,'99/99'), isNull(i2.ioBTN,'99:99'), isNull(i2.ioEDN,''), isNull(i2.ioETN,''), isNull(i2.ioBDP,''),isNull(i2.ioBTP,''),isNull(i2.ioEDP,''),isNull(i2.ioETP,''),isNull(ci.EndDate,''),isNull(ci.EndTime,''),isNull(ci.BEndDate,''),isNull(ci.BEndTime,''), ");
                SqlCommand.Append(" isNull(ci.DBeginDate,''),isNull(ci.DBeginTime,''),isNull(dw.DDate,''), '6,18,19', dw.Perno, dw.Holiday, wg.E_N_MinBefore, wg.E_N_MinAfter, E_H_Min ) cl4St,i2.ioBD, i2.ioBT, ioED,ioET From " + db2 + "..DayWork dw Left Join #ios2 i2 On ((i2.ioBD COLLATE Arabic_CI_AS = dw.DDate COLLATE Arabic_CI_AS) And (i2.PerNo COLLATE Arabic_CI_AS = dw.PerNo COLLATE Arabic_CI_AS))  ");
                SqlCommand.Append(" Left Join " + db2 + "..CalItem ci On ((ci.DBeginDate = dw.DDate) And (ci.CalCode = dw.CalCode))  ");
                SqlCommand.Append(" Left Join WorkGrp wg On (wg.Code = dw.WorkGroup) Where dw.DDATE <= '" + endDate.Substring(5, 5) + "'  And dw.perno = '" + perno + "'");
            }
            // Sorts by PerNo, then Section, then the prefixed "yyyy/MM/dd" text, so within a
            // section the days of the two years come out in calendar order.
            SqlCommand.Append(" ) As t1 Order By PerNo, Section, DDate ");
            // The temp tables are dropped at the end of the same batch that created them.
            SqlCommand.Append(" Drop Table #ios  ");
            SqlCommand.Append(" Drop Table #ios2 ");

            DataSet PersonelWorkDetail3DataSet = BrirariaDbConnection.BrirariaExecuteReader(SqlCommand.ToString());

            // These display columns start empty and are filled row by row below.
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("DayName"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Duration1"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Duration2"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Duration3"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Duration4"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Title1"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Title2"));
            PersonelWorkDetail3DataSet.Tables[0].Columns.Add(new DataColumn("Title3"));
            for (int i = 0; i < PersonelWorkDetail3DataSet.Tables[0].Rows.Count; i++)
            {
                // DayName is read from DDate while it still has Latin digits, before DDate is
                // converted two lines later.
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["DayName"] = BrirariaUtility.ExtractDayofWeek(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["DDate"].ToString());
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["ioET"] = BrirariaUtility.ConevertLatinNumberToFarsi(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["ioET"].ToString());
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["ioBT"] = BrirariaUtility.ConevertLatinNumberToFarsi(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["ioBT"].ToString());
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["DDate"] = BrirariaUtility.ConevertLatinNumberToFarsi(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["DDate"].ToString());
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["Duration1"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["cl1Dur"].ToString()));
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["Duration2"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["cl2Dur"].ToString()));
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["Duration3"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["cl3Dur"].ToString()));
                // Duration4 is taken from WWork, not from cl4Dur.
                PersonelWorkDetail3DataSet.Tables[0].Rows[i]["Duration4"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(PersonelWorkDetail3DataSet.Tables[0].Rows[i]["WWork"].ToString()));

                // The three label methods write Title1, Title2 and Title3 for row i from the
                // status strings, HOLIDAY, EW_SPECIAL and the MorType and MamType codes, none of
                // which the conversions above change.
                Event(PersonelWorkDetail3DataSet, i);
                Event2(PersonelWorkDetail3DataSet, i);
                Event3(PersonelWorkDetail3DataSet, i);
            }
            return PersonelWorkDetail3DataSet;
        }

        /// <summary>
        /// Builds Title3 from cl3st. When the status is not "0", characters 1 to 4 act as flags,
        /// and each digit of '1' or more adds a word: lateness, early leaving, unauthorized exit
        /// and absence, in that order. For example a status of "01001" adds lateness and absence. A
        /// status shorter than five characters throws IndexOutOfRangeException. A HOLIDAY of "1" or
        /// "2" then replaces the whole title with the official-holiday or agreed-holiday label.
        /// </summary>
        private static void Event3(DataSet newDs, int i)
        {
            string title3 = "";
            if (!newDs.Tables[0].Rows[i]["cl3st"].ToString().Equals("0"))
            {
                if (newDs.Tables[0].Rows[i]["cl3st"].ToString()[1] >= '1')
                {
                    title3 = title3 + " تاخیر";
                }

                if (newDs.Tables[0].Rows[i]["cl3st"].ToString()[2] >= '1')
                {
                    title3 = title3 + " تعجیل";
                }

                if (newDs.Tables[0].Rows[i]["cl3st"].ToString()[3] >= '1')
                {
                    title3 = title3 + " خروج غیر مجاز";
                }

                if (newDs.Tables[0].Rows[i]["cl3st"].ToString()[4] >= '1')
                {
                    title3 = title3 + " غیبت";
                }
            }

            // The holiday checks run last and assign rather than append, so on a holiday any flag
            // words are discarded.
            if (newDs.Tables[0].Rows[i]["HOLIDAY"].ToString().Equals("1"))
            {
                title3 = "تعطیل رسمی";
            }

            if (newDs.Tables[0].Rows[i]["HOLIDAY"].ToString().Equals("2"))
            {
                title3 = "تعطیل توافقی";
            }
            newDs.Tables[0].Rows[i]["Title3"] = title3;
        }

        /// <summary>
        /// Builds Title2 from cl2st. For a status of "0" it returns at once and leaves Title2 as
        /// DBNull. Otherwise it starts from the overtime label. Character 11 adds the normal or the
        /// holiday suffix, depending on whether HOLIDAY is "0". Character 10 or 6 adds the
        /// in-mission suffix, so the status needs at least twelve characters.
        /// </summary>
        private static void Event2(DataSet newDs, int i)
        {
            if (newDs.Tables[0].Rows[i]["cl2st"].ToString().Equals("0"))
                return;
            string title2 = "اضافه کار";
            if ((newDs.Tables[0].Rows[i]["cl2st"].ToString()[11] >= '1'))
            {
                if (newDs.Tables[0].Rows[i]["HOLIDAY"].ToString().Equals("0"))
                    title2 = title2 + " عادی";
                else
                {
                    title2 = title2 + " در تعطیل";
                }
            }

            if ((newDs.Tables[0].Rows[i]["cl2st"].ToString()[10] >= '1') || (newDs.Tables[0].Rows[i]["cl2st"].ToString()[6] >= '1'))
                title2 = title2 + " در ماموریت";

            // The special suffix depends on a culture-aware string comparison, so values such as
            // "5" or "15" sort after "0" and "0" itself does not. It also needs DDate, already in
            // Farsi digits by now, to be non-empty.
            if (newDs.Tables[0].Rows[i]["EW_SPECIAL"].ToString().CompareTo("0") > 0 && !string.IsNullOrEmpty(newDs.Tables[0].Rows[i]["DDate"].ToString()))
                title2 = title2 + " ویژه";
            newDs.Tables[0].Rows[i]["Title2"] = title2;
        }

        /// <summary>
        /// Builds Title1 from cl1st. The MorType and MamType names are looked up for every row,
        /// including rows whose status is "0". The codes are placed unquoted into the SQL, so they
        /// have to be numeric text. Flag 7 adds allowed lateness, flags 5 and 9 each add the leave
        /// name, flags 6 and 10 each add the mission name, and flag 8 adds allowed early leaving.
        /// The words are appended in the order 7, 5, 6, 9, 10, 8.
        /// </summary>
        private static void Event(DataSet newDs, int i)
        {
            string title1 = "";
            StringBuilder SqlCommand = new StringBuilder();
            StringBuilder SqlCommand1 = new StringBuilder();
            SqlCommand.Append(" Select Name As MorName From MorType Where Code = " + newDs.Tables[0].Rows[i]["cl1Mor"].ToString());
            // The scalar result is used as a name string; the same name can be appended twice when
            // both of its flags are set.
            string morName = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            SqlCommand1.Append(" Select Name As MamName From MamType Where Code = " + newDs.Tables[0].Rows[i]["cl1Mam"].ToString());
            string mamName = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand1.ToString());

            if (!newDs.Tables[0].Rows[i]["cl1st"].ToString().Equals("0"))
            {
                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[7] >= '1'))
                {
                    title1 = title1 + " تاخیر مجاز";
                }

                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[5] >= '1'))
                {
                    title1 = title1 + " " + morName;
                }

                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[6] >= '1'))
                {
                    title1 = title1 + " " + mamName;
                }

                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[9] >= '1'))
                {
                    title1 = title1 + " " + morName;
                }

                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[10] >= '1'))
                {
                    title1 = title1 + " " + mamName;
                }

                if ((newDs.Tables[0].Rows[i]["cl1st"].ToString()[8] >= '1'))
                {
                    title1 = title1 + " تعجیل مجاز";
                }
            }
            newDs.Tables[0].Rows[i]["Title1"] = title1;
        
        }

        /// <summary>
        /// Returns 18 totals in fixed order. First come MISSION sums for DailyMamuriat = 0 and for
        /// DailyMamuriat &gt; 0. Then come leave sums from DayMorDt split by IsDaily, IsWaged and
        /// IsOrdinary, where each IsDaily &lt;&gt; 0 figure has a TimeTab Duration with Status 18
        /// subtracted. Then come the EW_ overtime sums, the non-permitted shortfall, NW_Absent,
        /// permitted early and late time, and WWork. Entries 3, 5 and 7 are ints and the rest are
        /// strings.
        /// </summary>
        public static ArrayList PersonelWorkDetail3Summary(string perno, string beginDate, string endDate)
        {
            // For two different years, each year is summed on its own and the results are added
            // entry by entry. Each recursive call covers a single year, so recursion goes only one
            // level deep. For example "120" plus "45" gives "165", and int entries stay ints.
            if (beginDate.Substring(0, 4) != endDate.Substring(0, 4))
            {
                ArrayList first = PersonelWorkDetail3Summary(perno, beginDate, beginDate.Substring(0, 5) + "12/30");
                ArrayList second = PersonelWorkDetail3Summary(perno, endDate.Substring(0, 5) + "01/01", endDate);
                for (int i = 0; i < first.Count; i++)
                {
                    int sum = Convert.ToInt32(first[i]) + Convert.ToInt32(second[i]);
                    first[i] = first[i] is int ? (object)sum : sum.ToString();
                }
                return first;
            }
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(beginDate.Substring(0,4));

            // The number is parsed as a long and written back in invariant form, so "0042" becomes
            // "42" and non-numeric input throws FormatException. This lets it be placed unquoted
            // in the PerNo = comparisons.
            perno = long.Parse(perno, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

            // Once the database is chosen, only the "MM/dd" parts are needed for the DDate and
            // CalcDate filters.
            beginDate = beginDate.Substring(5, 5);
            endDate = endDate.Substring(5, 5);
            beginDate = EscapeSql(beginDate);
            endDate = EscapeSql(endDate);

            ArrayList arl = new ArrayList();
            StringBuilder SqlCommand = new StringBuilder();

            // Because of GROUP BY PerNo, a person with no matching rows gets no result row; the
            // code treats a null or empty scalar as "0".
            SqlCommand.Append(" Select Sum(Mission) As SumMam From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (Mission <> 0) And (DailyMamuriat = 0) Group By PerNo");
            string sumMam = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumMam)) sumMam = "0";
            arl.Add(sumMam);

            // Setting Length to 0 clears the builder so it can be reused for the next query.
            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Mission) As SumDayMam From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (Mission <> 0) And (DailyMamuriat > 0) Group By PerNo");
            string sumDayMam = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumDayMam)) sumDayMam = "0";
            arl.Add(sumDayMam);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumMor From  " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (IsDaily = 0) And (IsWaged = 1) And (IsOrdinary = 0) Group By PerNo");
            string sumMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumMor)) sumMor = "0";
            arl.Add(sumMor);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumDayMor From " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 0) Group By PerNo ");
            string sumDayMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            // The IsDaily <> 0 sum is not added to the list; it only serves as the minuend in the
            // subtraction below.
            if (string.IsNullOrEmpty(sumDayMor)) sumDayMor = "0";

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Duration) As SumPresInDMor From  " + dbName + "..TimeTab Left Outer Join MorType On (MorkhasiType = Code) Where (PerNo = " + perno +
                ") And (CalcDate >= '" + beginDate + "') And (CalcDate <=  '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 0) And (Status = 18) Group By PerNo");
            string sumPresInDMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumPresInDMor)) sumPresInDMor = "0";
            // The time recorded in TimeTab with Status 18 is subtracted from the daily leave
            // total; for example 480 minus 60 adds the int 420.
            int sumPresInDMorInt = int.Parse(sumDayMor) - int.Parse(sumPresInDMor);
            arl.Add(sumPresInDMorInt);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumOrdMor From " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (IsDaily = 0) And (IsWaged = 1) And (IsOrdinary = 1) Group By PerNo ");
            string sumOrdMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumOrdMor)) sumOrdMor = "0";
            arl.Add(sumOrdMor);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumOrdDayMor From " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 1) Group By PerNo ");
            string sumOrdDayMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumOrdDayMor)) sumOrdDayMor = "0";

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Duration) As SumPresInOrdDMor From " + dbName + "..TimeTab Left Outer Join MorType On (MorkhasiType = Code) Where (PerNo = " + perno +
                ") And (CalcDate >= '" + beginDate + "') And (CalcDate <= '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 1) And (Status = 18) Group By PerNo");
            string sumPresInOrdDMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumPresInOrdDMor)) sumPresInOrdDMor = "0";
            // Same subtraction for the IsOrdinary = 1 daily leave.
            int sumPresInOrdDMorInt = int.Parse(sumOrdDayMor) - int.Parse(sumPresInOrdDMor);
            arl.Add(sumPresInOrdDMorInt);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumNoPayMor From " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (IsDaily = 0) And (IsWaged = 0) Group By PerNo");
            string sumNoPayMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumNoPayMor)) sumNoPayMor = "0";
            arl.Add(sumNoPayMor);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Amount) As SumNoPayDayMor From " + dbName + "..DayMorDt Left Outer Join MorType On (MorkhasiCode = Code) Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 0) Group By PerNo");
            string sumNoPayDayMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumNoPayDayMor)) sumNoPayDayMor = "0";

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(Duration) As SumPresInNoPayDMor From " + dbName + "..TimeTab Left Outer Join MorType On (MorkhasiType = Code) Where (PerNo = " + perno +
                ") And (CalcDate >= '" + beginDate + "') And (CalcDate <=  '" + endDate + "') And (IsDaily <> 0) And (IsWaged = 0) And (Status = 18) Group By PerNo");
            string sumPresInNoPayDMor = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumPresInNoPayDMor)) sumPresInNoPayDMor = "0";
            // Same subtraction for the IsWaged = 0 daily leave; this filter has no IsOrdinary
            // condition.
            int sumPresInNoPayDMorInt = int.Parse(sumNoPayDayMor) - int.Parse(sumPresInNoPayDMor);
            arl.Add(sumPresInNoPayDMorInt);

            SqlCommand.Length = 0;
            // This and the next five queries sum one EW_ column each, counting only rows where
            // that column is positive.
            SqlCommand.Append(" Select Sum(EW_NormPerm) As SumEWNormPerm From " + dbName + "..Daywork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (EW_NormPerm > 0) Group By PerNo");
            string sumEWNormPerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWNormPerm)) sumEWNormPerm = "0";
            arl.Add(sumEWNormPerm);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(EW_HoliPerm) As SumEWHoliPerm From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (EW_HoliPerm > 0) Group By PerNo");
            string sumEWHoliPerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWHoliPerm)) sumEWHoliPerm = "0";
            arl.Add(sumEWHoliPerm);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(EW_InMission) As SumEWInMission From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (EW_InMission > 0) Group By PerNo");
            string sumEWInMission = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWInMission)) sumEWInMission = "0";
            arl.Add(sumEWInMission);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(EW_Special) As SumEWSpecial From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (EW_Special > 0) Group By PerNo");
            string sumEWSpecial = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWSpecial)) sumEWSpecial = "0";
            arl.Add(sumEWSpecial);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(EW_NormNotPerm) As SumEWNormNotPerm From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (EW_NormNotPerm > 0) Group By PerNo");
            string sumEWNormNotPerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWNormNotPerm)) sumEWNormNotPerm = "0";
            arl.Add(sumEWNormNotPerm);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(EW_HoliNotPerm) As SumEWHoliNotPerm From " + dbName + "..DayWork where (PerNo = " + perno +
                ") And (DDate >=  '" + beginDate + "') And (DDate <=  '" + endDate + "') And (EW_HoliNotPerm > 0) Group By PerNo");
            string sumEWHoliNotPerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEWHoliNotPerm)) sumEWHoliNotPerm = "0";
            arl.Add(sumEWHoliNotPerm);

            SqlCommand.Length = 0;
            // Adds the five early, late and leave-not-permitted columns and leaves out NW_Absent,
            // which is summed on its own next. totalKasrKar in PersonDayWorksQuery includes
            // NW_ABSENT.
            SqlCommand.Append(" Select Sum(NW_Early_First + NW_Early_Last + NW_Late_First + NW_Late_Last + NW_LeaveNotPerm) As SumNWNotPerm From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (NW_Early_First + NW_Early_Last + NW_Late_First + NW_Late_Last + NW_LeaveNotPerm > 0) Group By PerNo ");
            string sumNWNotPerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumNWNotPerm)) sumNWNotPerm = "0";
            arl.Add(sumNWNotPerm);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(NW_Absent) As SumNWAbsent From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (NW_Absent > 0) Group By PerNo ");
            string sumNWAbsent = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumNWAbsent)) sumNWAbsent = "0";
            arl.Add(sumNWAbsent);

            SqlCommand.Length = 0;
            // Permitted early and late time is summed over rows where the four columns together
            // are positive.
            SqlCommand.Append(" Select Sum(EarlyPermFirst + EarlyPermLast + LatePermFirst + LatePermLast) As SumEarlyLatePerm From " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <= '" + endDate + "') And (EarlyPermFirst + EarlyPermLast + LatePermFirst + LatePermLast > 0) Group By PerNo ");
            string sumEarlyLatePerm = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumEarlyLatePerm)) sumEarlyLatePerm = "0";
            arl.Add(sumEarlyLatePerm);

            SqlCommand.Length = 0;
            SqlCommand.Append(" Select Sum(WWork) As SumWWork From  " + dbName + "..DayWork Where (PerNo = " + perno +
                ") And (DDate >= '" + beginDate + "') And (DDate <=  '" + endDate + "') And (WWork > 0) Group By PerNo");
            string sumWWork = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            if (string.IsNullOrEmpty(sumWWork)) sumWWork = "0";
            arl.Add(sumWWork);
            return arl;
        }

        /// <summary>
        /// Returns true when the person's DAILYABSENCE = 1 days reach motanavebDay in total, or
        /// when a run of days that follow each other in the person's calendar reaches motavaliDay.
        /// The database name is built from an empty year string. Any exception, for example a null
        /// or non-numeric motanavebDay, ends in false.
        /// </summary>
        public static bool IsInAbsenceCondition(string perno, string motanavebDay, string motavaliDay)
        {
            try
            {
                string DbName = BrirariaDbConnection.CreatedWinkartDbYearName("");

                StringBuilder SqlCommand = new StringBuilder();
                SqlCommand.Append(" select DDATE from " + DbName + "..DayWork where DAILYABSENCE = 1 and perno = '" + EscapeSql(perno) + "' order by DDAte ");
                DataSet dsAbsence = BrirariaDbConnection.BrirariaExecuteReader(SqlCommand.ToString());
                // m counts every absence day, whether or not the days are next to each other.
                int m = dsAbsence.Tables[0].Rows.Count;

                if (m >= int.Parse(motanavebDay))
                    return true;

                // A null motavaliDay skips the run test, so only the total count decides.
                if(motavaliDay != null)
                    if (m >= int.Parse(motavaliDay))
                    {
                        // The person's calendar is loaded from the first absence date to the last,
                        // and the loop walks absences and calendar rows side by side.
                        DataSet dsCalendar = Personels.GetPersonCalendar(perno, dsAbsence.Tables[0].Rows[0]["DDATE"].ToString(), dsAbsence.Tables[0].Rows[m - 1]["DDATE"].ToString());
                        int l = 0;
                        int sum = 0;
                        for (int i = 0; i < dsAbsence.Tables[0].Rows.Count; i++)
                        {
                            // A match means this absence is the next calendar day after the
                            // previous match, so the run grows. On a mismatch the calendar is
                            // reloaded to start at this absence's date, the run is reset, and i is
                            // moved back one so the same absence is compared again with the new
                            // first calendar row. For example, with motavaliDay 3 and absences on
                            // calendar rows 0, 1 and 3, the run reaches 2 and is then reset.
                            if (dsAbsence.Tables[0].Rows[i]["DDATE"].Equals(dsCalendar.Tables[0].Rows[l]["DBeginDate"]))
                            {
                                sum++;
                                if (sum >= int.Parse(motavaliDay))
                                    return true;
                                l++;
                            }
                            else
                            {
                                dsCalendar = Personels.GetPersonCalendar(perno, dsAbsence.Tables[0].Rows[i]["DDATE"].ToString(), dsAbsence.Tables[0].Rows[m - 1]["DDATE"].ToString());
                                i--;
                                sum = 0;
                                l = 0;
                            }
                        }
                        // l counts the matches since the last reload, so this repeats the run test
                        // for a run that ends on the last absence. A calendar with fewer rows than
                        // l throws, and the catch returns false.
                        if (l >= int.Parse(motavaliDay))
                            return true;
                    }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the person list from AccessPersonList and removes every person who fails
        /// IsInAbsenceCondition, which runs at least one query per person.
        /// </summary>
        public static DataSet AbsentPersonelInCondition(string adminPerno, string motanavebDay, string motavaliDay)
        {
            DataSet AbsencesPerson = Personels.AccessPersonList(adminPerno, 16);

            for (int i = 0; i < AbsencesPerson.Tables[0].Rows.Count; )
            {
                if (!IsInAbsenceCondition(AbsencesPerson.Tables[0].Rows[i]["perno"].ToString(), motanavebDay, motavaliDay))
                {
                    // i is left unchanged after RemoveAt because the following rows shift up one
                    // place; it only advances when a row is kept.
                    AbsencesPerson.Tables[0].Rows.RemoveAt(i);
                }
                else
                    i++;
            }
            return AbsencesPerson;
        }

        /// <summary>
        /// Moves beginDate back one day and endDate forward one day by converting to Miladi, adding
        /// the days and converting back to Shamsi, keeping only the "MM/dd". It returns true when
        /// either of those neighboring days has a CalItem with Holiday &lt;&gt; 0 in the calendar
        /// of a work group whose PrjRule covers that day.
        /// </summary>
        public static bool IsBetweenHoliday(string perno, string beginDate, string endDate, string year)
        {
            beginDate =  BrirariaUtility.ConvertMiladiToShamsi( BrirariaUtility.ConvertShamsiToMiladi(year + "/" + beginDate).AddDays(-1))[0].ToString().Substring(5, 5);
            endDate = BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(year + "/" + endDate).AddDays( 1))[0].ToString().Substring(5, 5);
            perno = EscapeSql(perno);

            // Both shifted days are looked up in the database of the given year, whatever year the
            // shift lands in.
            string dbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);

            StringBuilder SqlCommand = new StringBuilder();
            SqlCommand.Append(" Select Count(*) from ( ");
            // WorkGrp has no database prefix, so it resolves in the connection's current database.
            SqlCommand.Append(" Select perno From " + dbName + "..PrjRule PJ      Left Outer Join WorkGrp WG On PJ.WorkGroup = WG.Code    Left Outer Join " + dbName + "..CalItem CI On WG.CalCode = CI.CalCode ");
            SqlCommand.Append(" Where PJ.PerNo = '" + perno + "' And PJ.BeginDate <= '" + beginDate + "' And PJ.EndDate >= '" + beginDate + "' And CI.DBeginDate = '" + beginDate + "'  And CI.Holiday <> 0 ");
            // UNION merges the equal perno values, so the inner result has at most one row and the
            // count is 0 or 1.
            SqlCommand.Append(" UNION ");
            SqlCommand.Append(" Select perno From " + dbName + "..PrjRule PR Left Outer Join WorkGrp WP On PR.WorkGroup = WP.Code Left Outer Join " + dbName + "..CalItem C On WP.CalCode = C.CalCode ");
            SqlCommand.Append(" Where PR.PerNo = '" + perno + "' And PR.BeginDate <= '" + endDate + "' And PR.EndDate >= '" + endDate + "'  And C.DBeginDate = '" + endDate + "'  And C.Holiday <> 0 ");
            SqlCommand.Append(" ) A ");

            string result = BrirariaDbConnection.BrirariaExecuteScalar(SqlCommand.ToString());
            // Count(*) over the derived table returns a number even when nothing matches, so the
            // result is parsed as an integer.
            return (int.Parse(result) > 0);
        }



    }
}
