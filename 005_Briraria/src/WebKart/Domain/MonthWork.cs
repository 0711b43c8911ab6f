/*
 * Reads one person's or one section's monthly work and leave figures from SQL Server and reshapes
 * them for display. Each method is static and keeps no state. It concatenates a T-SQL query, runs
 * it through BrirariaDbConnection (BrirariaExecuteReader for DataSets, BrirariaExecuteScalar for
 * single values), then rewrites numeric columns with BrirariaUtility.ConvertMinuteToHour and
 * ConevertLatinNumberToFarsi. Per-year tables such as MahWork, MorLMah, MahMorDt and MahMamDt live
 * in a database named from the base WinKartDBname plus a year suffix, while MorType, MamType,
 * WorkGrp and Person come from the base database. The methods build on each other:
 * PersonelMonthWork calls MandeMorakhasiTaknon for every row, which reruns PersonMonthWork, and
 * vacationDetail merges MandeMorakhasiAzSaleGhabl, getData and MandeMorakhasiTaknon into one
 * dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Holds no fields, so every call builds and runs its own queries. Perno and month strings go
    /// into the query text through SqlText. The year goes through SqlName wherever a method builds
    /// the database name itself. TotalVacationRemainDataSet instead passes perno and month as
    /// SqlParameters.
    /// </summary>
    public class MonthWork
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between single quotes in a T-SQL
        /// literal; for example O'Neil becomes O''Neil. Null comes back as null, and C# string
        /// concatenation turns that null into empty text, so the literal becomes ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only characters for which char.IsLetterOrDigit is true, because the year is
        /// spliced into a database name where it can't be quoted as a literal; for example "13 99"
        /// becomes "1399". Non-Latin letters and digits also pass. A null year yields null, so the
        /// database name ends at the underscore.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? null : new string(value.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Sets the briraria month.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DataSet BrirariaMonth(string year)
        {
            // Lists the distinct MMONTH values present in MahWork of the year database, in
            // ascending order. The ".." form addresses the default schema of that database.
            var SB = new StringBuilder();
            SB.Append("SELECT DISTINCT MMONTH FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MahWork Order By MMONTH");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(SB.ToString());
            return ds;
        }

        /// <summary>
        /// Gets the type of the person work group.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="month">The month.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static string GetPersonWorkGroupType(string perno, string month, string year)
        {
            // Resolves the group type in two steps: first the person's WorkGroup code for the
            // month from the year database, then that code's GROUPTYPE from WorkGrp in the base
            // database.
            var SB = new StringBuilder();
            SB.Append("SELECT mw.WorkGroup FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MahWork mw ");
            // Both sides are trimmed: the stored perno through ltrim(rtrim) in SQL and the
            // argument through Trim(), so padded values still match. A null perno throws here
            // before any query runs.
            SB.AppendLine("Where ltrim(rtrim(perno)) = '" + SqlText(perno.Trim()) + "'");
            SB.AppendLine(" and mmonth = '" + SqlText(month) + "'");
            string workGroup = BrirariaDbConnection.BrirariaExecuteScalar(SB.ToString());
            // Reuses the builder for the second query; without Clear the WorkGrp text would be
            // appended to the first SELECT.
            SB.Clear();
            SB.Append("SELECT wg.GROUPTYPE FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..WorkGrp wg");
            // The scalar from the first query is inserted unquoted, so the second query depends on
            // the first having run and on its text.
            SB.AppendLine(" where code = " + workGroup);
            string result = BrirariaDbConnection.BrirariaExecuteScalar(SB.ToString());
            return result;
        }

        /// <summary>
        /// Persons the month work.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="month">The month.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DataSet PersonMonthWork(string perno, string month, string year)
        {
           
           // Fetches the whole MahWork row for one person and month. ISNULL(...,0) on every column
           // lets callers such as MandeMorakhasiTaknon parse values without null checks. Unlike
           // GetPersonWorkGroupType, PERNO is matched exactly, with no trimming, so padding must
           // agree.
           var SB = new StringBuilder();
           SB.Append(@"
SELECT     ISNULL(MMONTH, 0) AS MMONTH, ISNULL(DAYSPRESENT, 0) AS DAYSPRESENT, ISNULL(EW_HOLINOTPERM, 0) AS EW_HOLINOTPERM, ISNULL(EW_HOLIPERM, 
                      0) AS EW_HOLIPERM, ISNULL(EW_INMISSION, 0) AS EW_INMISSION, ISNULL(EW_NORMNOTPERM, 0) AS EW_NORMNOTPERM, ISNULL(EW_NORMPERM, 0) 
                      AS EW_NORMPERM, ISNULL(EW_SPECIAL, 0) AS EW_SPECIAL, ISNULL(EXTRAWORKTOTAL, 0) AS EXTRAWORKTOTAL, ISNULL(FORGIVEN_LATEAMOUNT, 0) 
                      AS FORGIVEN_LATEAMOUNT, ISNULL(FORGIVEN_LATECOUNT, 0) AS FORGIVEN_LATECOUNT, ISNULL(HG_DAYS, 0) AS HG_DAYS, ISNULL(HG_MINUTES, 0) 
                      AS HG_MINUTES, ISNULL(HT_DAYS, 0) AS HT_DAYS, ISNULL(HT_MINUTES, 0) AS HT_MINUTES, ISNULL(KASRMOR, 0) AS KASRMOR, ISNULL(LATEPERMAMOUNT, 
                      0) AS LATEPERMAMOUNT, ISNULL(LATEPERMCOUNT, 0) AS LATEPERMCOUNT, ISNULL(LEAVEOFABSALLOTED, 0) AS LEAVEOFABSALLOTED, 
                      ISNULL(LEAVEOFABSNOPAY, 0) AS LEAVEOFABSNOPAY, ISNULL(LEAVEOFABSPAY, 0) AS LEAVEOFABSPAY, ISNULL(MISSION, 0) AS MISSION, 
                      ISNULL(MORKHASILEFT, 0) AS MORKHASILEFT, ISNULL(MORKHASIRATION, 0) AS MORKHASIRATION, ISNULL(NIGHTWORK, 0) AS NIGHTWORK, 
                      ISNULL(NONWORKTOTAL, 0) AS NONWORKTOTAL, ISNULL(NW_ABSENT, 0) AS NW_ABSENT, ISNULL(NW_ABSENTCNT, 0) AS NW_ABSENTCNT, 
                      ISNULL(NW_EARLY, 0) AS NW_EARLY, ISNULL(NW_EARLYCNT, 0) AS NW_EARLYCNT, ISNULL(NW_LEAVENOTPERM, 0) AS NW_LEAVENOTPERM, 
                      ISNULL(NW_LATE, 0) AS NW_LATE, ISNULL(NW_LATECNT, 0) AS NW_LATECNT, ISNULL(NW_LEAVENOTPERMCNT, 0) AS NW_LEAVENOTPERMCNT, 
                      ISNULL(NW_SPECIAL, 0) AS NW_SPECIAL, ISNULL(ORDMOR, 0) AS ORDMOR, ISNULL(PAYINGDAYS, 0) AS PAYINGDAYS, ISNULL(PRESENCEINDMAM, 0) 
                      AS PRESENCEINDMAM, ISNULL(PRESENCEINDMOR, 0) AS PRESENCEINDMOR, ISNULL(SERVICELATE, 0) AS SERVICELATE, ISNULL(WORKTOTAL, 0) 
                      AS WORKTOTAL, ISNULL(WWORK, 0) AS WWORK, ISNULL(SERVICEPRICE, 0) AS SERVICEPRICE, ISNULL(MEALPRICE, 0) AS MEALPRICE, ISNULL(EDITED, 0) 
                      AS EDITED, ISNULL(UseHoliday, 0) AS UseHoliday, ISNULL(ExtraMorSpecial, 0) AS ExtraMorSpecial, ISNULL(KasrMorSpecial, 0) AS KasrMorSpecial, 
                      ISNULL(WorkGroup, 0) AS WorkGroup, ISNULL(Section, 0) AS Section, ISNULL(CalWork, 0) AS CalWork, ISNULL(EW_HoliInMission, 0) AS EW_HoliInMission, 
                      ISNULL(EW_NormInMission, 0) AS EW_NormInMission, ISNULL(EW_BreakNotPerm, 0) AS EW_BreakNotPerm, ISNULL(EW_BreakPerm, 0) AS EW_BreakPerm, 
                      ISNULL(Work_Over, 0) AS Work_Over, ISNULL(Work_Less, 0) AS Work_Less, ISNULL(WorkBound, 0) AS WorkBound, ISNULL(PYMorLeftUsed, 0) AS PYMorLeftUsed, 
                      ISNULL(PPERCENT1Cnt, 0) AS PPERCENT1Cnt, ISNULL(PPERCENT2Cnt, 0) AS PPERCENT2Cnt, ISNULL(PPERCENT3Cnt, 0) AS PPERCENT3Cnt, 
                      ISNULL(PPERCENT4Cnt, 0) AS PPERCENT4Cnt, ISNULL(CalCode, 0) AS CalCode, ISNULL(PERNO, 0) AS PERNO, ISNULL(EARLYPERMAMOUNT, 0) 
                      AS EARLYPERMAMOUNT, ISNULL(DAYSWORKED, 0) AS DAYSWORKED, ISNULL(EARLYPERMCOUNT, 0) AS EARLYPERMCOUNT
FROM   " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MahWork  WHERE     (PERNO = '" + SqlText(perno) + "') AND (MMONTH = '" + SqlText(month) + "')");
           return BrirariaDbConnection.BrirariaExecuteReader(SB.ToString()); 
        }

        /// <summary>
        /// Mandes the morakhasi taknon.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="month">The month.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static int MandeMorakhasiTaknon(string perno, string month, string year)
        {
            // Adds the MorLMah AMOUNT for the person in the year database to that month's
            // MORKHASILEFT from PersonMonthWork. For example MORKHASILEFT 480 and AMOUNT -120 give
            // 360. Callers pass the sum to ConvertMinuteToHour.
            var SB = new StringBuilder();
            SB.Append(" SELECT AMOUNT  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MorLMah where perno='" + SqlText(perno) + "'");
            string initialAmount = BrirariaDbConnection.BrirariaExecuteScalar(SB.ToString());
            // Rows[0] is read unconditionally, so a person with no MahWork row for that month
            // makes this method throw.
            DataSet personMonthWork = PersonMonthWork(perno, month, year);
            string morkhasiLeft = personMonthWork.Tables[0].Rows[0]["MORKHASILEFT"].ToString();//-- باقی مانده مرخصی
            // Empty text counts as 0 on either side. Any other text must be an integer string, or
            // int.Parse throws FormatException.
            int totalMorkhasi = (morkhasiLeft.Equals("") ? 0 : int.Parse(morkhasiLeft)) + (initialAmount.Equals("") ? 0 : int.Parse(initialAmount));
            return totalMorkhasi;
            
        }

        /// <summary>
        /// Mandes the morakhasi az sale ghabl.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static int MandeMorakhasiAzSaleGhabl(string perno, string year)
        {
            // Runs the same MorLMah AMOUNT query as the first half of MandeMorakhasiTaknon, with
            // no month involved. Empty text gives 0.
            var SB = new StringBuilder();
            SB.Append(" SELECT AMOUNT  FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MorLMah where perno='" + SqlText(perno) + "'");
            string initialAmount = BrirariaDbConnection.BrirariaExecuteScalar(SB.ToString());
            return initialAmount.Equals("") ? 0 : int.Parse(initialAmount);
        }

        /// <summary>
        /// Rizes the morakhasi.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <returns></returns>
        public static DataSet RizMorakhasi(string perno, string year, string month)
        {
            // Lists the month's leave detail rows from MahMorDt in the year database, each joined
            // to its MorType name in the base database by MORKHASICODE.
            var SB = new StringBuilder();
            SB.Append(" Select MORKHASICODE,AMOUNT,DAYS,mt.NAME from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MahMorDt pm ");
            SB.Append(" inner join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType mt on  pm.MORKHASICODE = mt.Code ");
            SB.Append(" where perno = '" + SqlText(perno) + "' and  MMONTH='" + SqlText(month) + "'");
            DataSet result = BrirariaDbConnection.BrirariaExecuteReader(SB.ToString());
            // The added column has no DataType set, so it defaults to string and can hold the
            // formatted text. The caption is what a bound grid can show as its header.
            DataColumn Mizan = new DataColumn { ColumnName = "mizan", Caption = "میزان مرخصی" };
            result.Tables[0].Columns.Add(Mizan);
            if (result != null && result.Tables[0].Rows.Count > 0)
            {
                for (int rowCount = 0; rowCount < result.Tables[0].Rows.Count; rowCount++)
                {
                    // Turns the stored AMOUNT into display text: ConvertMinuteToHour first, then
                    // Latin digits are swapped for Farsi digits.
                    result.Tables[0].Rows[rowCount]["mizan"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(result.Tables[0].Rows[rowCount]["AMOUNT"].ToString()));
                }

            }
            return result;
        }

        /// <summary>
        /// Rizes the mamoriat.
        /// </summary>
        /// <param name="perno">The perno.</param>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <returns></returns>
        public static DataSet RizMamoriat(string perno, string year, string month)
        {
            // Mirrors RizMorakhasi for MahMamDt rows, joined to MamType names by MAMURIATCODE, and
            // fills the same kind of mizan display column.
            var SB = new StringBuilder();
            SB.Append(" Select MAMURIATCODE,AMOUNT,DAYS,mt.NAME from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + SqlName(year) + "..MahMamDt pm ");
            SB.Append(" inner join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MamType mt on  pm.MAMURIATCODE = mt.Code ");
            SB.Append(" where perno = '" + SqlText(perno) + "' and  MMONTH='" + SqlText(month) + "'");
            DataSet result = BrirariaDbConnection.BrirariaExecuteReader(SB.ToString());
            DataColumn Mizan = new DataColumn { ColumnName = "mizan", Caption = "میزان ماموریت" };
            result.Tables[0].Columns.Add(Mizan);
            if(result != null && result.Tables[0].Rows.Count > 0)
            {
                for(int rowCount = 0; rowCount < result.Tables[0].Rows.Count; rowCount++)
                {
                    result.Tables[0].Rows[rowCount]["mizan"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(result.Tables[0].Rows[rowCount]["AMOUNT"].ToString()));
                }

            }
            return result;
        }


        /// <summary>
        /// Personels the month work.
        /// </summary>
        /// <param name="sectionCode">The section code.</param>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DataSet PersonelMonthWork(string sectionCode, string year, string month, string perno)
        {
            // Uses three database names: the base one, the year one from
            // CreatedWinkartDbYearName(year), and the one CreatedWinkartDbYearName returns for an
            // empty year. That last name is used only for PrjRule in the second UNION branch.
            var winkartName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            var winkartYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var winkartNowName = BrirariaDbConnection.CreatedWinkartDbYearName("");
            // Only the element at index 1 is used below, as the single date that a PrjRule period
            // must cover.
            var dates = BrirariaUtility.GetBeginEndOfMonth(month);
            var SB = new StringBuilder();
            // The first UNION branch joins MahWork and PrjRule from the year database with Person
            // from the base database for the month. The outer SELECT DISTINCT wraps a derived
            // table that is closed with ") as result" further down, so every later Append lands
            // inside it.
            SB.Append(string.Format(@"
                        SELECT DISTINCT 
                                              PERNO, MMonth, SECTION, DAYSWORKED, EXTRAWORKTOTAL, LEAVEOFABSALLOTED, NONWORKTOTAL, EW_NORMPERM, EW_NormInMission, EW_HOLIPERM, 
                                              EW_SPECIAL, EW_HoliInMission, personName, MISSION, MORKHASILEFT, LEAVEOFABSNOPAY, WORKTOTAL, NIGHTWORK
                        FROM         (SELECT     pw.PERNO, pw.MMonth, pr.SECTION, pw.DAYSWORKED, pw.EXTRAWORKTOTAL, pw.LEAVEOFABSALLOTED, pw.NONWORKTOTAL, 
                                              ISNULL(pw.EW_NORMPERM, 0) AS EW_NORMPERM, ISNULL(pw.EW_NormInMission, 0) AS EW_NormInMission, ISNULL(pw.EW_HOLIPERM, 0) 
                                              AS EW_HOLIPERM, ISNULL(pw.EW_SPECIAL, 0) AS EW_SPECIAL, ISNULL(pw.EW_HoliInMission, 0) AS EW_HoliInMission, 
                                              LTRIM(RTRIM(person.LASTNAME)) + ' ' + LTRIM(RTRIM(person.FIRSTNAME)) AS personName, pw.MISSION, pw.MORKHASILEFT, pw.LEAVEOFABSNOPAY, 
                                              pw.WORKTOTAL, pw.NIGHTWORK
                        FROM         {0}..MahWork AS pw INNER JOIN
                                              {0}..PrjRule AS pr ON pw.PERNO = pr.PERNO INNER JOIN
                                              {1}..Person AS person ON person.PERNO = pw.PERNO
                        WHERE     (pw.MMonth = '{2}')", winkartYearName, winkartName ,SqlText(month)));
            // perno here is the caller's number, not a row's. Admins get a plain prefix match:
            // sectionCode "12" matches sections "12", "123" and "1299". A null sectionCode throws
            // at Trim().
            if (Personels.isWebKartAdmin(perno))
            {
                SB.Append(" and (pr.section like '" + SqlText(sectionCode.Trim()) + "%')");
            }
            else if(!string.IsNullOrEmpty(sectionCode) && sectionCode  != "-1")
            {
                            SB.Append("and ( (  pr.section like '" + SqlText(sectionCode.Trim()) + "%' AND (select  top 1 SubString(adminPermission,2,1) from "+winkartName+"..webSection where perno = '" + SqlText(perno) + "' and sectionCode = '" + SqlText(sectionCode) + "')=0)");
                SB.Append(" OR ");
                SB.Append("(pr.section = '" + SqlText(sectionCode.Trim()) + "'  AND (select  top 1 SubString(adminPermission,2,1) from " + winkartName + "..webSection where perno = '" + SqlText(perno) + "' and sectionCode = '" + SqlText(sectionCode) + "')=1) ");
                SB.Append(" OR ");
                SB.Append(" (  pr.section like '" + SqlText(sectionCode.Trim()) + "%' AND (select  top 1 SubString(adminPermission,2,1) from "+winkartName+"..webSection where perno = '" + SqlText(perno) + "' and LTRIM(RTRIM(sectionCode)) = '-1')=0)");
                SB.Append(" OR ");
                SB.Append("(pr.section = '" + SqlText(sectionCode.Trim()) + "'  AND (select  top 1 SubString(adminPermission,2,1) from "+winkartName+"..webSection where perno = '" + SqlText(perno) + "' and LTRIM(RTRIM(sectionCode)) = '-1')=1)  ");
                SB.Append(" OR ");
                SB.Append(" (  pr.section like '" + SqlText(sectionCode.Trim()) + "%' AND (select  top 1 SubString(adminPermission,2,1) from "+winkartName+"..webSection where perno = '" + SqlText(perno) + "'  and sectionCode in (select sectionCode from "+winkartName+"..webSection Where perno = '"+SqlText(perno)+"'))=0)");
                SB.Append(" OR ");
                SB.Append(" (LTRIM(RTRIM(pr.section)) = '" + SqlText(sectionCode.Trim()) + "'  AND (select  top 1 SubString(adminPermission,2,1) from "+winkartName+"..webSection where perno = '" + SqlText(perno) + "'  and sectionCode in (select sectionCode from "+winkartName+"..webSection Where perno = '"+SqlText(perno)+"'))=1))");
            }
             // Applies to both paths above. It keeps only PrjRule rows whose BEGINDATE to EndDATE
             // period contains the chosen date.
             SB.Append(" and (pr.BEGINDATE <= '" + dates[1] + "'  and pr.EndDATE >= '" + dates[1] + "') ");
             // UNION pairs columns by position, so both branches list the same 18 columns in the
             // same order. It also drops duplicate rows.
             SB.Append(" union ");
            // The second branch runs regardless of the admin check and adds the people listed in
            // webSection under sub-sections of sectionCode.
            SB.Append(" SELECT mw.PERNO as PERNO, MMONTH, pr.SECTION, DAYSWORKED, EXTRAWORKTOTAL, LEAVEOFABSALLOTED, NONWORKTOTAL, ISNULL(EW_NORMPERM,0) as EW_NORMPERM, ISNULL(EW_NormInMission,0) as EW_NormInMission, ISNULL(EW_HOLIPERM,0) as EW_HOLIPERM, ISNULL(EW_SPECIAL,0) as EW_SPECIAL,ISNULL(EW_HoliInMission,0) as EW_HoliInMission, ");
            SB.Append(" LTRIM(RTRIM(person.LastName)) + ' ' + LTRIM(RTRIM(person.FirstName)) as personName , MISSION,MORKHASILEFT, LEAVEOFABSNOPAY, WORKTOTAL,NIGHTWORK ");
            SB.Append(" FROM  " + winkartYearName + "..MahWork mw INNER JOIN  " + winkartNowName + "..PrjRule pr ON mw.PERNO = pr.PERNO INNER JOIN  " + winkartName + "..Person person ON person.perno = mw.perno inner join " + winkartName + "..webSection ws on ws.perno = person.perno ");
            // Each '_' matches exactly one character, so sectionCode "12" matches ws.sectionCode
            // "1234" but not "12" or "123". The sectionCode.Trim() calls here throw on a null
            // sectionCode even when the non-admin filter was skipped.
            SB.Append(" WHERE  (mw.MMONTH = '" + SqlText(month) + "') and ws.sectionCode like '" + SqlText(sectionCode.Trim()) + "__' and ws.sectionCode not like '" + SqlText(sectionCode.Trim()) + "'" );
            SB.Append(" and (pr.BEGINDATE <= '" + dates[1] + "'  and pr.EndDATE >= '" + dates[1] + "') ");
            SB.Append(" ) as result order by perno");
            DataSet result = BrirariaDbConnection.BrirariaExecuteReader(SB.ToString());

            // Adds 11 string columns that hold display text. The source numeric columns stay in
            // place.
            var resultDataTable = result.Tables[0];
            resultDataTable.Columns.Add(new DataColumn("days"));
            resultDataTable.Columns.Add(new DataColumn("extraWorkMojaz"));
            resultDataTable.Columns.Add(new DataColumn("nonWork"));
            resultDataTable.Columns.Add(new DataColumn("missionKol"));
            resultDataTable.Columns.Add(new DataColumn("vacationEstehghaghi"));
            resultDataTable.Columns.Add(new DataColumn("vacationBihoghogh"));
            resultDataTable.Columns.Add(new DataColumn("koleKarkard"));
            resultDataTable.Columns.Add(new DataColumn("shabKar"));
            resultDataTable.Columns.Add(new DataColumn("mandeMorakhasi"));
            resultDataTable.Columns.Add(new DataColumn("totalMorakhasi"));
            resultDataTable.Columns.Add(new DataColumn("totalEzafeKar"));

            var dataRows = resultDataTable.Rows;

            for(int i = 0; i < dataRows.Count; i++)
            {
                // PERNO is overwritten in place with Farsi digits, which is why the leave lookup
                // further down converts it back to Latin digits before querying.
                dataRows[i]["PERNO"] = BrirariaUtility.ConevertLatinNumberToFarsi(dataRows[i]["PERNO"].ToString());
                // PadLeft pads with spaces to a fixed width so values line up: width 4 here and 10
                // for the time columns. Longer text is left as is.
                dataRows[i]["days"] = BrirariaUtility.ConevertLatinNumberToFarsi(dataRows[i]["DAYSWORKED"].ToString()).PadLeft(4, ' ');
                // Sums the five EW_ columns, which ISNULL made numeric in the query, before
                // converting. For example 60 + 0 + 30 + 0 + 0 gives 90, which is passed to
                // ConvertMinuteToHour as "90".
                dataRows[i]["extraWorkMojaz"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(
                    (int.Parse(dataRows[i]["EW_NORMPERM"].ToString()) + int.Parse(dataRows[i]["EW_NormInMission"].ToString()) + int.Parse(dataRows[i]["EW_HOLIPERM"].ToString()) + int.Parse(dataRows[i]["EW_SPECIAL"].ToString()) + int.Parse(dataRows[i]["EW_HoliInMission"].ToString())).ToString())).PadLeft(10, ' ');
                dataRows[i]["nonWork"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["NONWORKTOTAL"].ToString())).PadLeft(10, ' ');
                dataRows[i]["missionKol"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["MISSION"].ToString())).PadLeft(10, ' ');
                dataRows[i]["vacationEstehghaghi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["LEAVEOFABSALLOTED"].ToString())).PadLeft(10, ' ');
                dataRows[i]["vacationBihoghogh"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["LEAVEOFABSNOPAY"].ToString())).PadLeft(10, ' ');
                dataRows[i]["koleKarkard"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["WORKTOTAL"].ToString())).PadLeft(10, ' ');
                dataRows[i]["shabKar"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["NIGHTWORK"].ToString())).PadLeft(10, ' ');
                // Each row costs two more round trips: the MorLMah scalar and the full
                // PersonMonthWork query for the same month and year. It throws if that person has
                // no MahWork row for the month.
                int mandeMorakhasi = MandeMorakhasiTaknon(BrirariaUtility.ConevertFarsiNumberToLatin(dataRows[i]["PERNO"].ToString()), month, year);
                
                // Negative balances are converted as positive numbers and then given a leading
                // "-"; for example -90 becomes "-" plus the text for 90. vacationDetail puts the
                // sign at the end instead.
                if (mandeMorakhasi  < 0)
                {
                    mandeMorakhasi = mandeMorakhasi * -1;
                    dataRows[i]["mandeMorakhasi"] = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeMorakhasi.ToString()));
                }
                else
                dataRows[i]["mandeMorakhasi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeMorakhasi.ToString()));
                // These two columns get no PadLeft, unlike the other display columns.
                dataRows[i]["totalMorakhasi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["LEAVEOFABSALLOTED"].ToString()));
                dataRows[i]["totalEzafeKar"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dataRows[i]["EXTRAWORKTOTAL"].ToString()));
            }

            return result;
        }

        /// <summary>
        /// Vacations the detail.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <param name="perno">The perno.</param>
        /// <returns></returns>
        public static Dictionary<string, string> vacationDetail(string year, int month, string perno)
        {
            // Throws InvalidOperationException unless BrirariaUtility.IsMonth returns true for
            // perno, before any query runs.
            if (!BrirariaUtility.IsMonth(perno))
                throw new InvalidOperationException("Invalid Usage.");
            var winkartYearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var resultDic = new Dictionary<string, string>();
            // The System table is named without a database prefix, so it resolves in the
            // connection's current database. Its StartMorLeft value must be integer text for the
            // int.Parse calls below.
            string startMorLeft = BrirariaDbConnection.BrirariaExecuteScalar("select StartMorLeft from System");
            // A negative carry-over is shown as its absolute value with "-" appended after the
            // Farsi text.
            var mandeAzSaleGhabl = MandeMorakhasiAzSaleGhabl(perno, year);
            if(mandeAzSaleGhabl < 0)
            {
                int mandeAzSaleGhabl1 = mandeAzSaleGhabl * -1;
                resultDic.Add("MandeAzSaleGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeAzSaleGhabl1.ToString()))+"-");
            }
            else
                resultDic.Add("MandeAzSaleGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeAzSaleGhabl.ToString())));

            // Index 3 of getData's list is its year-end projection. The seventh element of
            // TodayDate() is passed as the date that the active PrjRule row must cover.
            var mandeTaponyae = int.Parse(getData(month, perno, BrirariaUtility.TodayDate()[6].ToString())[3].ToString());
            if (mandeTaponyae < 0)
                resultDic.Add("MandeTapayanSal", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(mandeTaponyae).ToString()))+"-");
            else
                resultDic.Add("MandeTapayanSal", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeTaponyae.ToString())));
            // Reads the previous month's row (month - 1, inserted unquoted as a number), so for
            // month 1 it looks up MMONTH 0.
            var mandeAzMaheGhablResultSet = BrirariaDbConnection.BrirariaExecuteReader(string.Format("Select MorkhasiLeft, PYMorLeftUsed From {0}..MahWork Where (Perno = '{1}') AND (MMONTH ={2})", winkartYearName, SqlText(perno), month-1));
            var morLMahResultSet = BrirariaDbConnection.BrirariaExecuteReader(string.Format("SELECT ISNULL(Amount, 0) AS Amount, ISNULL(InitialValue, 0) AS InitialValue FROM {0}..MorLMah WHERE (Perno = '{1}')", winkartYearName, SqlText(perno)));
            int mandeAzMaheGhabl;

            // Three cases, each needing both result sets non-empty. After StartMorLeft, the
            // balance is last month's MorkhasiLeft + Amount - PYMorLeftUsed, so 600 + 120 - 60
            // gives 660. In the StartMorLeft month itself, it is Amount + InitialValue, although
            // the previous-month row must still exist. Otherwise it is 0.
            if (month > int.Parse(startMorLeft) && morLMahResultSet.Tables[0].Rows.Count > 0 && mandeAzMaheGhablResultSet.Tables[0].Rows.Count > 0)
            {
                mandeAzMaheGhabl = int.Parse(mandeAzMaheGhablResultSet.Tables[0].Rows[0]["MorkhasiLeft"].ToString()) + int.Parse(morLMahResultSet.Tables[0].Rows[0]["Amount"].ToString()) - int.Parse(mandeAzMaheGhablResultSet.Tables[0].Rows[0]["PYMorLeftUsed"].ToString());
            }
            else if (month == int.Parse(startMorLeft) && morLMahResultSet.Tables[0].Rows.Count > 0 && mandeAzMaheGhablResultSet.Tables[0].Rows.Count > 0)
            {
				mandeAzMaheGhabl = int.Parse(morLMahResultSet.Tables[0].Rows[0]["Amount"].ToString()) + int.Parse(morLMahResultSet.Tables[0].Rows[0]["InitialValue"].ToString());
			}
			else
				mandeAzMaheGhabl = 0;
            // This value goes to ConvertMinuteToHour without the sign handling used for the other
            // balances.
            resultDic.Add("MandeAzMaheGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeAzMaheGhabl.ToString())));

            // Throws if the person has no MahWork row for this month, because MandeMorakhasiTaknon
            // reads Rows[0].
            int mandeTakononIndex = MandeMorakhasiTaknon(perno, month.ToString(), year);
            if (mandeTakononIndex < 0)
            {
                int mandeTakononIndex1 = mandeTakononIndex * -1;
                resultDic.Add("MandeTakonon", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeTakononIndex1.ToString()))+"-");
            }
            else
                resultDic.Add("MandeTakonon", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeTakononIndex.ToString())));

            // Rows[0] is taken directly, so a missing MahWork row for the month throws here.
            var vacationDetail = BrirariaDbConnection.BrirariaExecuteReader(string.Format(@"
            SELECT     ISNULL(MORKHASIRATION, 0) AS MORKHASIRATION, ISNULL(ORDMOR, 0) AS ORDMOR, ISNULL(ExtraMorSpecial, 0) AS ExtraMorSpecial, ISNULL(KasrMorSpecial,
                                0) AS KasrMorSpecial
            From {0}..MahWork
            Where (MMONTH = {1}) And (PerNo = '{2}')", winkartYearName, month, SqlText(perno))).Tables[0].Rows[0];
            // The names used here differ in case from the aliases in the query (MorkhasiRation vs
            // MORKHASIRATION). DataColumnCollection falls back to a case-insensitive match, so the
            // lookups still find the columns.
            resultDic.Add("SahmieMorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((vacationDetail["MorkhasiRation"].ToString()))));
            resultDic.Add("morakhasiEstefadeshode", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((vacationDetail["OrdMor"].ToString()))));
            resultDic.Add("afzayeshemorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((vacationDetail["ExtraMorSpecial"].ToString()))));
            resultDic.Add("kasremorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((vacationDetail["KasrMorSpecial"].ToString()))));
            // Holds eight entries under fixed, case-sensitive keys that callers must look up
            // exactly as written.
            return resultDic;
        }
        /// <summary>
        /// Vacations the detail year.
        /// </summary>
        /// <param name="month">The month.</param>
        /// <param name="perno">The perno.</param>
        /// <param name="iDate">The i date.</param>
        /// <returns></returns>
        private static ArrayList getData(int month, string perno, string iDate)
        {
            // Returns four boxed ints in fixed order: index 0 is the month's MORKHASILEFT, 1 the
            // MorLMah carry-over, 2 their sum, and 3 the projection to month 12. It reads the
            // database that CreatedWinkartDbYearName gives for an empty year, not the caller's
            // year.
            int mandeAzMaheGhabl = 0;
            int mandeAzSaleGhabl = 0;
            int mandeAll = 0;
            int mandeTaponyae = 0;
            int mandeTaKomahFarvardin = 0;
            string winkartName = BrirariaDbConnection.CreatedWinkartDbYearName("");

            ArrayList resultArray = new ArrayList();
            // The outer ISNULL returns 0 both when no MahWork row matches and when MORKHASILEFT is
            // null, so int.Parse receives numeric text. The month matched is the one passed in,
            // not the one before it.
            mandeAzMaheGhabl =  int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(string.Format(@"
SELECT     ISNULL
                          ((SELECT     ISNULL(MORKHASILEFT, 0)
                              FROM          {0}..MahWork
                              WHERE      (perno = '{1}') AND (MMonth = {2})), 0)", winkartName, SqlText(perno), month)));
            // Any exception from this query or from int.Parse leaves the carry-over at 0.
            // InitialValue is added only when System.StartMorLeft equals month.
            try
            {
                mandeAzSaleGhabl = int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(string.Format(@"
SELECT     ISNULL(Amount, 0) + CASE WHEN
                          (SELECT     StartMorLeft
                             FROM         SYSTEM) = {2} THEN isnull(InitialValue, 0) ELSE 0 END
FROM         {0}..MorLMah
WHERE     (PERNO = '{1}')", winkartName, SqlText(perno), month)));
            }
            catch
            {
                mandeAzSaleGhabl = 0;
            }
            mandeAll = mandeAzSaleGhabl + mandeAzMaheGhabl;
            // Takes MAH_ABS_OK from the WorkGrp of the PrjRule row active on iDate. There is no
            // try here, so a failure while running or parsing this scalar reaches the caller.
            mandeTaponyae = int.Parse(BrirariaDbConnection.BrirariaExecuteScalar(string.Format(@"
SELECT     wg.MAH_ABS_OK
FROM         {0}..PrjRule AS pj LEFT OUTER JOIN
                      {1}..WorkGrp AS wg ON wg.CODE = pj.WorkGroup
WHERE     (pj.PERNO = '{2}') AND (pj.BEGINDATE <= '{3}') AND (pj.ENDDATE >= '{3}')", winkartName, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, SqlText(perno), iDate)));
            // Adds the per-month amount for each month left after this one. For example mandeAll
            // 300, MAH_ABS_OK 150 and month 9 give 300 + 150 * 3 = 750. For month 12 the result is
            // just mandeAll.
            mandeTaKomahFarvardin = mandeAll + mandeTaponyae * (12 - month);
            resultArray.Add(mandeAzMaheGhabl);
            resultArray.Add(mandeAzSaleGhabl);
            resultArray.Add(mandeAll);
            resultArray.Add(mandeTaKomahFarvardin);
            return resultArray;

        }

        /// <summary>
        /// Totals the vacation remain data set.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <param name="perno">The perno.</param>
        /// <returns></returns>
        public static DataSet TotalVacationRemainDataSet(string year, int month, string perno)
        {
            // Perno and Month travel as SqlParameters. The database names can't be parameters, so
            // they are still concatenated into the text, and the year is used only for those
            // names.
            var param = new System.Data.SqlClient.SqlParameter[]{ new SqlParameter("Perno",perno), new SqlParameter("Month",month)};
            // Sort-1 rows list every MorType, and the LEFT JOINs keep types with no usage. Each
            // row shows that month's amount and days next to totals for months up to and including
            // @Month. CONVERT plus COALESCE turns missing values into '', and zero day counts are
            // also shown as ''. One Sort-2 row adds PRESENCEINDMOR for the month and for the year
            // so far. ORDER BY Sort, NAME puts it after the types.
            var ds=BrirariaDbConnection.BrirariaExecuteReaderWithParams(@"
SELECT     1 AS Sort, Name, AmountMonth, CASE DaysMonth WHEN 0 THEN '' ELSE DaysMonth END AS DaysMonth, AmountYear, 
                      CASE DaysYear WHEN 0 THEN '' ELSE DaysYear END AS DaysYear
FROM         (SELECT     M.NAME, COALESCE (CONVERT(varchar, P.AmountMonth), '') AS AmountMonth, COALESCE (CONVERT(varchar, P.DaysMonth), '') AS DaysMonth, 
                                              COALESCE (CONVERT(varchar, PG.AmountYear), '') AS AmountYear, COALESCE (CONVERT(varchar, PG.DaysYear), '') AS DaysYear
                        FROM         " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + @"..MorType AS M LEFT OUTER JOIN
                                                  (SELECT     MORKHASICODE, SUM(AMOUNT) AS AmountYear, SUM(DAYS) AS DaysYear
                                                     FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..MAhMorDt AS MahMorDt_1
                                                     WHERE     (MMONTH <= @Month) AND (PERNO = @Perno)
                                                     GROUP BY MORKHASICODE) AS PG ON M.CODE = PG.MORKHASICODE LEFT OUTER JOIN
                                                  (SELECT     MORKHASICODE, AMOUNT AS AmountMonth, DAYS AS DaysMonth
                                                     FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..MahMorDt
                                                     WHERE     (MMONTH = @Month) AND (PERNO = @Perno)) AS P ON M.CODE = P.MORKHASICODE) AS r
UNION
SELECT     2 AS Sort, N'حضور در مرخصی روزانه' AS Name, COALESCE (CONVERT(varchar,
                          (SELECT     PRESENCEINDMOR AS PresenceMonth
                             FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..MahWork
                             WHERE     (PERNO = @Perno) AND (MMONTH = @Month))), '') AS AmountMonth, '' AS DaysMonth, COALESCE (CONVERT(varchar,
                          (SELECT     SUM(PRESENCEINDMOR) AS PresenceYear
                             FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..MahWork
                             WHERE     (PERNO = @Perno) AND (MMONTH <= @Month))), '') AS AmountYear, '' AS DaysYear
ORDER BY Sort, NAME", param);
            // ToList copies the rows first, then each row's four display fields are rewritten in
            // place. Amounts go through ConvertMinuteToHour and then Farsi digits. Day counts only
            // get Farsi digits.
            ds.Tables[0].Rows.OfType<System.Data.DataRow>().ToList().ForEach(x =>
                                                                             {
                                                                                 x["AmountMonth"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(x["AmountMonth"].ToString()));
                                                     x["DaysMonth"] = BrirariaUtility.ConevertLatinNumberToFarsi(x["DaysMonth"].ToString());
                                                     x["AmountYear"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(x["AmountYear"].ToString()));
                                                     x["DaysYear"] = BrirariaUtility.ConevertLatinNumberToFarsi(x["DaysYear"].ToString());
                                                                             });
            return ds;
        }
    }
}
