/*
 * Reads per-period attendance records from a year-specific database (the PrdWork table and its
 * detail tables) and turns minute amounts into display text, using
 * BrirariaUtility.ConvertMinuteToHour followed by Farsi digit conversion. Year databases are named
 * by YearDbName or by BrirariaDbConnection.CreatedWinkartDbYearName, while lookup tables such as
 * MorType, MamType, Person and webSection come from the database named by WinKartDBname. Several
 * methods build on each other. PersonelPeriodWork calls MandeMorakhasiTaknon once per result row,
 * and that method in turn calls PersonPeriodWork and reads MorLPrd. vacationDetail combines
 * MandeMorakhasiAzSaleGhabl, getdata and MandeMorakhasiTaknon. ExecuteScalarWithParams turns a
 * missing value into an empty string, which some callers then read as 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Transactions;



namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Every member is static and the class has no fields, so calls share no state other than what
    /// is in the database.
    /// </summary>
    public class PeriodWork
    {
        /// <summary>
        /// Returns the distinct PERIOD values found in the PrdWork table of the given year's
        /// database, in ascending order.
        /// </summary>
        public static DataSet BrirariaPeriod(string year)
        {
            StringBuilder str = new StringBuilder();
            str.Append("SELECT distinct PERIOD FROM " + YearDbName(year) + "..PrdWork  order by PERIOD");
            DataSet dsPeriodes = BrirariaDbConnection.BrirariaExecuteReader(str.ToString());
            return dsPeriodes;
        }
        /// <summary>
        /// Returns the PrdWork row for one person and period, with every column wrapped in ISNULL
        /// so that a null becomes 0. MandeMorakhasiTaknon reads Rows[0] of this result directly, so
        /// a row must exist for that person and period when it is called.
        /// </summary>
        public static DataSet PersonPeriodWork(string perno , string month ,string year)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"
SELECT     PERNO, PERIOD, ISNULL(DAYSPRESENT, 0) AS DAYSPRESENT, ISNULL(DAYSWORKED, 0) AS DAYSWORKED, ISNULL(EARLYPERMAMOUNT, 0) 
                      AS EARLYPERMAMOUNT, ISNULL(EARLYPERMCOUNT, 0) AS EARLYPERMCOUNT, ISNULL(EW_HOLIPERM, 0) AS EW_HOLIPERM, ISNULL(EW_HOLINOTPERM, 0) 
                      AS EW_HOLINOTPERM, ISNULL(EW_INMISSION, 0) AS EW_INMISSION, ISNULL(EW_NORMPERM, 0) AS EW_NORMPERM, ISNULL(EW_NORMNOTPERM, 0) 
                      AS EW_NORMNOTPERM, ISNULL(EW_SPECIAL, 0) AS EW_SPECIAL, ISNULL(EXTRAWORKTOTAL, 0) AS EXTRAWORKTOTAL, ISNULL(FORGIVEN_LATEAMOUNT, 0) 
                      AS FORGIVEN_LATEAMOUNT, ISNULL(FORGIVEN_LATECOUNT, 0) AS FORGIVEN_LATECOUNT, ISNULL(HG_MINUTES, 0) AS HG_MINUTES, ISNULL(HG_DAYS, 0) 
                      AS HG_DAYS, ISNULL(HT_MINUTES, 0) AS HT_MINUTES, ISNULL(HT_DAYS, 0) AS HT_DAYS, ISNULL(KASRMOR, 0) AS KASRMOR, ISNULL(LATEPERMAMOUNT, 0) 
                      AS LATEPERMAMOUNT, ISNULL(LATEPERMCOUNT, 0) AS LATEPERMCOUNT, ISNULL(LEAVEOFABSALLOTED, 0) AS LEAVEOFABSALLOTED, 
                      ISNULL(LEAVEOFABSNOPAY, 0) AS LEAVEOFABSNOPAY, ISNULL(LEAVEOFABSPAY, 0) AS LEAVEOFABSPAY, ISNULL(MISSION, 0) AS MISSION, 
                      ISNULL(MORKHASILEFT, 0) AS MORKHASILEFT, ISNULL(MORKHASIRATION, 0) AS MORKHASIRATION, ISNULL(NIGHTWORK, 0) AS NIGHTWORK, 
                      ISNULL(NONWORKTOTAL, 0) AS NONWORKTOTAL, ISNULL(NW_ABSENT, 0) AS NW_ABSENT, ISNULL(NW_ABSENTCNT, 0) AS NW_ABSENTCNT, 
                      ISNULL(NW_EARLY, 0) AS NW_EARLY, ISNULL(NW_EARLYCNT, 0) AS NW_EARLYCNT, ISNULL(NW_LATE, 0) AS NW_LATE, ISNULL(NW_LATECNT, 0) 
                      AS NW_LATECNT, ISNULL(NW_LEAVENOTPERM, 0) AS NW_LEAVENOTPERM, ISNULL(NW_LEAVENOTPERMCNT, 0) AS NW_LEAVENOTPERMCNT, 
                      ISNULL(NW_SPECIAL, 0) AS NW_SPECIAL, ISNULL(ORDMOR, 0) AS ORDMOR, ISNULL(PAYINGDAYS, 0) AS PAYINGDAYS, ISNULL(PRESENCEINDMAM, 0) 
                      AS PRESENCEINDMAM, ISNULL(PRESENCEINDMOR, 0) AS PRESENCEINDMOR, ISNULL(SERVICELATE, 0) AS SERVICELATE, ISNULL(WORKTOTAL, 0) 
                      AS WORKTOTAL, ISNULL(WWORK, 0) AS WWORK, ISNULL(SERVICEPRICE, 0) AS SERVICEPRICE, ISNULL(MEALPRICE, 0) AS MEALPRICE, ISNULL(EDITED, 0) 
                      AS EDITED, ISNULL(UseHoliday, 0) AS UseHoliday, ISNULL(KasrMorSpecial, 0) AS KasrMorSpecial, ISNULL(ExtraMorSpecial, 0) AS ExtraMorSpecial, 
                      ISNULL(WorkGroup, 0) AS WorkGroup, ISNULL(Section, 0) AS Section, ISNULL(CalWork, 0) AS CalWork, ISNULL(EW_HoliInMission, 0) AS EW_HoliInMission, 
                      ISNULL(EW_NormInMission, 0) AS EW_NormInMission, ISNULL(EW_BreakNotPerm, 0) AS EW_BreakNotPerm, ISNULL(EW_BreakPerm, 0) AS EW_BreakPerm, 
                      ISNULL(Work_Over, 0) AS Work_Over, ISNULL(Work_Less, 0) AS Work_Less, ISNULL(WorkBound, 0) AS WorkBound, ISNULL(PYMorLeftUsed, 0) AS PYMorLeftUsed, 
                      ISNULL(PPERCENT1Cnt, 0) AS PPERCENT1Cnt, ISNULL(PPERCENT2Cnt, 0) AS PPERCENT2Cnt, ISNULL(PPERCENT3Cnt, 0) AS PPERCENT3Cnt, 
                      ISNULL(PPERCENT4Cnt, 0) AS PPERCENT4Cnt, ISNULL(CalCode, 0) AS CalCode
From " + YearDbName(year) + "..PrdWork  WHERE     (PERNO = @Perno) AND (PERIOD = @Period)");

            // The month argument is bound to @Period, so callers pass the period number under that
            // name.
            DataSet dsPeriodes = BrirariaDbConnection.BrirariaExecuteReaderWithParams(str.ToString(),
                new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", month) });
           return dsPeriodes;
        }
        /// <summary>
        /// Adds the period's MORKHASILEFT to the AMOUNT stored in MorLPrd for the person. An empty
        /// string on either side counts as 0. For example, MORKHASILEFT 480 and AMOUNT -120 give
        /// 360. The result can be negative, and each caller formats the sign itself.
        /// </summary>
        public static int MandeMorakhasiTaknon(string perno, string period , string year)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" SELECT AMOUNT  FROM " + YearDbName(year) + "..MorLPrd where perno=@Perno" );
            // When MorLPrd has no row for the person, ExecuteScalarWithParams returns "", which
            // the sum below treats as 0.
            string mandeEzdevajSalGhbl = ExecuteScalarWithParams(str.ToString(), new[] { new SqlParameter("Perno", perno) });
            DataSet ds = PersonPeriodWork(perno, period, year);
            // Because of the ISNULL in PersonPeriodWork, a null column arrives here as "0" rather
            // than "".
            string sahimMorakhasi = ds.Tables[0].Rows[0]["MORKHASILEFT"].ToString();
            int sahim = (sahimMorakhasi.Equals("")? 0 : int.Parse(sahimMorakhasi))+(mandeEzdevajSalGhbl.Equals("") ? 0 : int.Parse(mandeEzdevajSalGhbl));
            return sahim;
        }
        /// <summary>
        /// Runs the same MorLPrd AMOUNT lookup as MandeMorakhasiTaknon, but without adding the
        /// period's PrdWork value. A missing row returns 0.
        /// </summary>
        public static int MandeMorakhasiAzSaleGhabl(string perno, string year)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" SELECT AMOUNT  FROM " + YearDbName(year) + "..MorLPrd where perno=@Perno");
            string mandeEzdevajSalGhbl = ExecuteScalarWithParams(str.ToString(), new[] { new SqlParameter("Perno", perno) });
            return mandeEzdevajSalGhbl.Equals("") ? 0 : int.Parse(mandeEzdevajSalGhbl);
        }
        /// <summary>
        /// Joins the person's PrdMordt rows for the period with MorType, matching on code to get
        /// each NAME. It then adds a text column "mizan" that holds AMOUNT converted from minutes
        /// to hour text with Farsi digits.
        /// </summary>
        public static DataSet RizMorakhasi(string perno, string year, string period)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" Select MORKHASICODE,AMOUNT,DAYS,mt.NAME from " + YearDbName(year) + "..PrdMordt pm ");
            str.Append(" inner join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType mt on  pm.MORKHASICODE = mt.Code ");
            str.Append(" where perno = @Perno and  period=@Period");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(str.ToString(),
                new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", period) });
            // The added column has no DataType set, so it takes formatted strings. The Caption is
            // only a display label, and the code reads the column by ColumnName.
            var myCol = new DataColumn() { ColumnName = "mizan", Caption = "میزان مرخصی" };
            ds.Tables[0].Columns.Add(myCol);
            if (ds != null && ds.Tables[0].Rows.Count>0)
            {
                // Each row is filled in place, so the returned DataSet carries both the raw AMOUNT
                // and its display form.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ds.Tables[0].Rows[i]["mizan"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[i]["AMOUNT"].ToString()));
                }
            }
            return ds;
        }

        /// <summary>
        /// Uses the same pattern as RizMorakhasi, applied to the PrdMamDt rows and the MamType
        /// names for the person and period.
        /// </summary>
        public static DataSet RizMamoriat(string perno, string year, string period)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" Select MAMURIATCODE,AMOUNT,DAYS,mt.NAME from " + YearDbName(year) + "..PrdMamDt pm ");
            str.Append(" inner join " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MamType mt on  pm.MAMURIATCODE = mt.Code ");
            str.Append(" where perno = @Perno and  period=@Period");
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(str.ToString(),
                new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", period) });
            // The rows are filled below the same way as in RizMorakhasi, with the raw AMOUNT kept
            // alongside the display column.
            var myCol = new DataColumn() { ColumnName = "mizan", Caption = "میزان ماموریت" };
            ds.Tables[0].Columns.Add(myCol);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ds.Tables[0].Rows[i]["mizan"] = BrirariaUtility.ConevertLatinNumberToFarsi(
                        BrirariaUtility.ConvertMinuteToHour(ds.Tables[0].Rows[i]["AMOUNT"].ToString()));
                }
            }
            return ds;
        }

        /// <summary>
        /// Builds the period's work list for a section. The first SELECT takes PrdWork rows joined
        /// to PrjRule and Person, filtered by the caller's access to sections. The UNION adds
        /// people whose own webSection code sits one level below the section. The outer SELECT
        /// DISTINCT then sorts by PERNO, and the loop adds display columns of padded, Farsi-digit
        /// hour text.
        /// </summary>
        public static DataSet PersonelPeriodWork(string sectionCode, string year, string period,string perno)
        {
            string winKartDBName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            // Passing year gives the database for the requested year. The string.Empty call below
            // gives the database whose PrjRule the UNION branch joins.
            string winKartDBOldYrName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            string winKartDBNewYrName = BrirariaDbConnection.CreatedWinkartDbYearName(string.Empty);
            // int.Parse normalises the period, so "03" becomes "3". That text then matches the
            // numeric PERIOD and forms the System column names Period3B and Period3E. A
            // non-numeric period throws a FormatException.
            string periodNo = int.Parse(period).ToString();
            StringBuilder str = new StringBuilder();
            // The PeriodTable derived table takes this period's begin and end columns from System.
            // The join keeps only PrjRule rows whose BeginDate..EndDate range contains the
            // period's end date, so rules that ended earlier or start later drop out. The opening
            // parenthesis after FROM is closed by ") as result" further down.
            str.Append(string.Format(@"
SELECT DISTINCT 
                      PERNO, PERIOD, SECTION, DAYSWORKED, EXTRAWORKTOTAL, LEAVEOFABSALLOTED, NONWORKTOTAL, EW_NORMPERM, EW_NormInMission, EW_HOLIPERM, 
                      EW_SPECIAL, EW_HoliInMission, personName, MISSION, MORKHASILEFT, LEAVEOFABSNOPAY, WORKTOTAL, NIGHTWORK
FROM         (SELECT     pw.PERNO, pw.PERIOD, pr.SECTION, pw.DAYSWORKED, pw.EXTRAWORKTOTAL, pw.LEAVEOFABSALLOTED, pw.NONWORKTOTAL, 
                                              ISNULL(pw.EW_NORMPERM, 0) AS EW_NORMPERM, ISNULL(pw.EW_NormInMission, 0) AS EW_NormInMission, ISNULL(pw.EW_HOLIPERM, 0) 
                                              AS EW_HOLIPERM, ISNULL(pw.EW_SPECIAL, 0) AS EW_SPECIAL, ISNULL(pw.EW_HoliInMission, 0) AS EW_HoliInMission, 
                                              LTRIM(RTRIM(person.LASTNAME)) + ' ' + LTRIM(RTRIM(person.FIRSTNAME)) AS personName, pw.MISSION, pw.MORKHASILEFT, pw.LEAVEOFABSNOPAY, 
                                              pw.WORKTOTAL, pw.NIGHTWORK
                        FROM         {0}..PrdWork AS pw INNER JOIN
                                              {0}..PrjRule AS pr ON pw.PERNO = pr.PERNO INNER JOIN
                                              {1}..Person AS person ON person.PERNO = pw.PERNO

                                              INNER JOIN 
                                              ( Select {2} as PeriodNo,Period{2}B as BeginDate,Period{2}E As EndDate 
                                                         FROM [System]
                                              ) as PeriodTable
                                                         ON  pw.Period = PeriodTable.PeriodNo 
                                                         AND PeriodTable.EndDate >= pr.BeginDate AND PeriodTable.EndDate <=pr.EndDate

                        WHERE     (pw.PERIOD = {2})", winKartDBOldYrName, winKartDBName, periodNo));

            // For a WebKart admin, the only filter is a section prefix. A SectionTrim of "12"
            // matches sections "12", "123" and "1204".
            if (Personels.isWebKartAdmin(perno))
            {
                str.Append(" and (pr.section like @SectionTrim + '%')");
            }
            else
                if (!string.IsNullOrEmpty(sectionCode) && sectionCode != "-1")
                {
                    // A non-admin who chose a section gets six alternatives. Each one reads the
                    // second character of adminPermission from their webSection row, first for
                    // that exact section code, then for a '-1' row, then for any of their rows. A
                    // 0 allows a prefix match and a 1 allows only an exact match. If sectionCode
                    // is empty or "-1", no section condition is added for non-admins.
                    str.Append("and ( (  pr.section like @SectionTrim + '%' AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno and sectionCode = @SectionCode)=0)");
                    str.Append(" OR ");
                    str.Append(@"(pr.section = @SectionTrim  AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno and sectionCode = @SectionCode)=1) ");
                    str.Append(" OR ");
                    str.Append(" (  pr.section like @SectionTrim + '%' AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno and LTRIM(RTRIM(sectionCode)) = '-1')=0)");
                    str.Append(" OR ");
                    str.Append(@"(pr.section = @SectionTrim  AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno and LTRIM(RTRIM(sectionCode)) = '-1')=1)  ");
                    str.Append(" OR ");
                    str.Append(" (  pr.section like @SectionTrim + '%' AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno  and sectionCode in (select sectionCode from " + winKartDBName + @"..webSection Where perno = @Perno))=0)");
                    str.Append(" OR ");
                    str.Append(@" (LTRIM(RTRIM(pr.section)) = @SectionTrim  AND (select  top 1 SubString(adminPermission,2,1) from " + winKartDBName + @"..webSection where perno = @Perno  and sectionCode in (select sectionCode from " + winKartDBName + @"..webSection Where perno = @Perno))=1))");
                }
            // UNION also removes duplicate rows between the two branches before the outer DISTINCT
            // runs.
            str.Append(" union ");
            str.Append(" SELECT  pw.PERNO as PERNO, PERIOD, pr.SECTION, DAYSWORKED,EXTRAWORKTOTAL,LEAVEOFABSALLOTED,NONWORKTOTAL,ISNULL(EW_NORMPERM,0) as EW_NORMPERM,IsNULL(EW_NormInMission,0) as EW_NormInMission,ISNULL(EW_HOLIPERM,0) as EW_HOLIPERM, ISNULL(EW_SPECIAL,0) as EW_SPECIAL,ISNULL(EW_HoliInMission,0) as EW_HoliInMission, ");
            str.Append(" LTRIM(RTRIM(person.LastName)) + ' ' + LTRIM(RTRIM(person.FirstName)) as personName , MISSION,MORKHASILEFT,  LEAVEOFABSNOPAY, WORKTOTAL,NIGHTWORK ");
            // This branch joins webSection on the listed person themselves, and it applies neither
            // the admin check nor the adminPermission conditions above.
            str.Append(" FROM  " + winKartDBOldYrName + "..PrdWork pw INNER JOIN  " + winKartDBNewYrName + "..PrjRule pr ON pw.PERNO = pr.PERNO INNER JOIN  " + winKartDBName + "..Person person ON person.perno = pw.perno inner join " + winKartDBName + "..webSection ws on ws.perno = person.perno ");
            str.Append(string.Format(@" INNER JOIN 
                                              ( Select {0} as PeriodNo,Period{0}B as BeginDate,Period{0}E As EndDate 
                                                         FROM [System]
                                              ) as PeriodTable
                                                         ON  pw.Period = PeriodTable.PeriodNo 
                                                         AND PeriodTable.EndDate >= pr.BeginDate AND PeriodTable.EndDate <=pr.EndDate", periodNo));
            // periodNo is the output of int.Parse, so only digit text is placed in the SQL. The
            // pattern @SectionTrim + '__' needs exactly two more characters, so with "12" it
            // matches "1201" but not "12" or "123".
            str.Append(" WHERE  (pw.PERIOD = " + periodNo + ") and ws.sectionCode like @SectionTrim + '__' and ws.sectionCode not like @SectionTrim");
            // The ordering happens on the raw PERNO values, before the loop below rewrites them
            // with Farsi digits.
            str.Append(" ) as result order by perno");
            // SectionTrim is built with sectionCode.Trim(), so sectionCode must not be null even
            // when it plays no part in the filter.
            SqlParameter[] parameters = new[]
                                            {
                                                new SqlParameter("Perno", perno),
                                                new SqlParameter("SectionCode", sectionCode),
                                                new SqlParameter("SectionTrim", sectionCode.Trim())
                                            };
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(str.ToString(), parameters);
            DataTable dtResults = ds.Tables[0];
            // These are untyped display columns. The numeric source columns stay in the table
            // unchanged, apart from PERNO.
            dtResults.Columns.Add(new DataColumn("days"));
            dtResults.Columns.Add(new DataColumn("extraWorkMojaz"));
            dtResults.Columns.Add(new DataColumn("nonWork"));
            dtResults.Columns.Add(new DataColumn("missionKol"));
            dtResults.Columns.Add(new DataColumn("vacationEstehghaghi"));
            dtResults.Columns.Add(new DataColumn("vacationBihoghogh"));
            dtResults.Columns.Add(new DataColumn("koleKarkard"));
            dtResults.Columns.Add(new DataColumn("shabKar"));
            dtResults.Columns.Add(new DataColumn("mandeMorakhasi"));
            dtResults.Columns.Add(new DataColumn("totalMorakhasi"));
            dtResults.Columns.Add(new DataColumn("totalEzafeKar"));
            DataRowCollection drPeriodWork = dtResults.Rows;
            for (int i = 0; i < drPeriodWork.Count; i++)
            {
                // PERNO is overwritten with Farsi digits here, so the MandeMorakhasiTaknon call
                // below first converts it back with ConevertFarsiNumberToLatin before querying. If
                // this order changes, the lookup uses the wrong text.
                drPeriodWork[i]["PERNO"] = BrirariaUtility.ConevertLatinNumberToFarsi(drPeriodWork[i]["PERNO"].ToString());
                // Days are padded on the left to width 4, while every hour column below is padded
                // to width 10, which right-aligns the text.
                drPeriodWork[i]["days"] = BrirariaUtility.ConevertLatinNumberToFarsi(drPeriodWork[i]["DAYSWORKED"].ToString()).PadLeft(4, ' ');
                // The five EW_ columns, all ISNULL-wrapped in the query, are added in minutes
                // before conversion. For example, 60 + 0 + 30 + 0 + 0 gives "90", which is passed
                // to ConvertMinuteToHour.
                drPeriodWork[i]["extraWorkMojaz"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((int.Parse(drPeriodWork[i]["EW_NORMPERM"].ToString()) + int.Parse(
                    drPeriodWork[i]["EW_NormInMission"].ToString()) + int.Parse(drPeriodWork[i]["EW_HOLIPERM"].ToString()) +
                    int.Parse(drPeriodWork[i]["EW_SPECIAL"].ToString()) + int.Parse(drPeriodWork[i]["EW_HoliInMission"].ToString())).ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["nonWork"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["NONWORKTOTAL"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["missionKol"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["MISSION"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["vacationEstehghaghi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["LEAVEOFABSALLOTED"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["vacationBihoghogh"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["LEAVEOFABSNOPAY"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["koleKarkard"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["WORKTOTAL"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["shabKar"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["NIGHTWORK"].ToString())).PadLeft(10, ' ');
                // Each row runs two more queries through MandeMorakhasiTaknon, so the number of
                // database calls grows with the number of rows. The original period string and
                // year are passed on as received.
                int mande = MandeMorakhasiTaknon(BrirariaUtility.ConevertFarsiNumberToLatin(drPeriodWork[i]["PERNO"].ToString()), period, year);

                // The sign is removed before conversion and put in front of the padded text. A
                // value of -150 becomes "-" followed by the padded hour text for 150.
                // vacationDetail adds the "-" at the end instead.
                if (mande < 0)
                {
                    mande = mande * -1;
                    drPeriodWork[i]["mandeMorakhasi"] = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mande.ToString())).PadLeft(10, ' ');
                }
                else
                    drPeriodWork[i]["mandeMorakhasi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mande.ToString())).PadLeft(10, ' ');

                // Uses the same LEAVEOFABSALLOTED conversion as vacationEstehghaghi, stored under
                // a second column name.
                drPeriodWork[i]["totalMorakhasi"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["LEAVEOFABSALLOTED"].ToString())).PadLeft(10, ' ');
                drPeriodWork[i]["totalEzafeKar"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(drPeriodWork[i]["EXTRAWORKTOTAL"].ToString())).PadLeft(10, ' ');
            }
            return ds;
        }

        /// <summary>
        /// Returns display strings under fixed keys: MandeAzSaleGhabl, MandeTapayanSal,
        /// MandeAzMaheGhabl, MandeTakonon and four values from the period's PrdWork row. Negative
        /// values in the signed entries are shown as their absolute hour text followed by "-". It
        /// throws InvalidOperationException when BrirariaUtility.IsMonth(perno) returns true.
        /// </summary>
        public static Dictionary<string, string> vacationDetail(string year, int period, string perno)
        {
            if (BrirariaUtility.IsMonth(perno))
                throw new InvalidOperationException("Invalid Usage.");
            string oldWinkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            // StartMorLeft is read from System without a database prefix and is later parsed with
            // int.Parse, so it must hold integer text.
            string StartMorLeft = BrirariaDbConnection.BrirariaExecuteScalar("select StartMorLeft from System");
            int mandeAzSaleGhabl = MandeMorakhasiAzSaleGhabl(perno, year);
            if (mandeAzSaleGhabl < 0)
            {
                int value = (mandeAzSaleGhabl * -1);
                dicResult.Add("MandeAzSaleGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(value.ToString())) + "-");
            }
            else
                dicResult.Add("MandeAzSaleGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeAzSaleGhabl.ToString())));

            // Index 3 of getdata's list is x4, the projected total. The date argument is element 6
            // of BrirariaUtility.TodayDate() turned into a string. getdata reads the string.Empty
            // year database, not the year passed in here.
            int mandeTapayanSal = int.Parse(getdata(period, perno, BrirariaUtility.TodayDate()[6].ToString())[3].ToString());

            if (mandeTapayanSal < 0)
                dicResult.Add("MandeTapayanSal", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(mandeTapayanSal).ToString())) + "-");
            else
                dicResult.Add("MandeTapayanSal", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeTapayanSal.ToString())));
            
            // Reads the row of the previous period, period - 1. For period 1 this queries period
            // 0.
            var dsPrdWorkPrevPeriod = BrirariaDbConnection.BrirariaExecuteReaderWithParams(string.Format("Select MorkhasiLeft, PYMorLeftUsed from {0}..PrdWork where (Perno = @Perno) and (Period =@Period)",
                                                oldWinkartDbName),
                                                new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", (period - 1)) });
            var dsMorLPrd =
                            BrirariaDbConnection.BrirariaExecuteReaderWithParams(
                                string.Format(
                                    "SELECT ISNULL(Amount, 0) AS Amount, ISNULL(InitialValue, 0) AS InitialValue FROM {0}..MorLPrd WHERE (Perno = @Perno)",
                                    oldWinkartDbName),
                                new[] { new SqlParameter("Perno", perno) });
            // When period is after StartMorLeft, the value is the previous MorkhasiLeft plus the
            // MorLPrd Amount minus the previous PYMorLeftUsed, for example 600 + 120 - 60 = 660.
            // When period equals StartMorLeft, it is Amount plus InitialValue, for example 120 +
            // 300 = 420, and a previous-period row must still exist. In every other case it is 0.
            int mandeAzMaheGhabl;
            //if current period is greater from ((startmorleft))
            if (period > int.Parse(StartMorLeft) && dsMorLPrd.Tables[0].Rows.Count>0 && dsPrdWorkPrevPeriod.Tables[0].Rows.Count > 0)
            {
                mandeAzMaheGhabl = int.Parse(dsPrdWorkPrevPeriod.Tables[0].Rows[0]["MorkhasiLeft"].ToString())
                                          + int.Parse(dsMorLPrd.Tables[0].Rows[0]["Amount"].ToString())
                                          - int.Parse(dsPrdWorkPrevPeriod.Tables[0].Rows[0]["PYMorLeftUsed"].ToString());
            }
            else
                if (period == int.Parse(StartMorLeft) && dsPrdWorkPrevPeriod.Tables[0].Rows.Count > 0 && dsMorLPrd.Tables[0].Rows.Count > 0)
                {
                    mandeAzMaheGhabl =   int.Parse(dsMorLPrd.Tables[0].Rows[0]["Amount"].ToString()) +
                                        int.Parse(dsMorLPrd.Tables[0].Rows[0]["InitialValue"].ToString());
                               
                }
                else
                {
                    mandeAzMaheGhabl = 0;
                }
            dicResult.Add("MandeAzMaheGhabl", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeAzMaheGhabl.ToString())));
            int mandeTakonon = MandeMorakhasiTaknon(perno, period.ToString(), year);
            if (mandeTakonon < 0)
            {
                int value = (mandeTakonon * -1);
                dicResult.Add("MandeTakonon",BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(value.ToString())) + "-");
            }
            else
                dicResult.Add("MandeTakonon", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mandeTakonon.ToString())));
            
            // Rows[0] is read directly, so the person must have a PrdWork row for this period in
            // the requested year's database.
            var dr =BrirariaDbConnection.BrirariaExecuteReaderWithParams(string.Format( @"
            SELECT     ISNULL(MORKHASIRATION, 0) AS MORKHASIRATION, ISNULL(ORDMOR, 0) AS ORDMOR, ISNULL(ExtraMorSpecial, 0) AS ExtraMorSpecial, ISNULL(KasrMorSpecial,
                                0) AS KasrMorSpecial
            From {0}..PrdWork
            Where (Period = @Period) And (PerNo = @Perno)",oldWinkartDbName),
                new[] { new SqlParameter("Period", period), new SqlParameter("Perno", perno) }).Tables[0].Rows[0];
            // Column names such as MorkhasiRation differ in case from the aliases in the query.
            // DataRow lookup by name falls back to a case-insensitive match, so these reads still
            // find the columns.
            dicResult.Add("SahmieMorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["MorkhasiRation"].ToString())));
            dicResult.Add("morakhasiEstefadeshode", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["OrdMor"].ToString())));
            dicResult.Add("afzayeshemorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["ExtraMorSpecial"].ToString())));
            dicResult.Add("kasremorakhasi", BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dr["KasrMorSpecial"].ToString())));
            return dicResult;
        }
        /// <summary>
        /// Returns an ArrayList of four ints in this order: x, x1, x2 and x4. x is the period's
        /// MORKHASILEFT, x1 is the MorLPrd amount, and x2 is their sum. x4 adds x3, the work
        /// group's MAH_ABS_OK, once for each period left up to 12. For example, x = 300, x1 = 0, x3
        /// = 150 and period 9 give x4 = 300 + 150 * 3 = 750.
        /// </summary>
        static ArrayList getdata(int period, string perno, string iDate)
        {
            int x = 0, x1 = 0, x2 = 0, x3 = 0, x4 = 0;
            string oldWinkartDbName = BrirariaDbConnection.CreatedWinkartDbYearName(string.Empty);

            ArrayList ar = new ArrayList();

            // The outer ISNULL turns a missing PrdWork row into 0, so int.Parse receives "0"
            // instead of "".
            x = int.Parse(ExecuteScalarWithParams(string.Format(@"
SELECT     ISNULL
                          ((SELECT     ISNULL(MORKHASILEFT, 0)
                              FROM          {0}..PrdWork
                              WHERE      (perno = @Perno) AND (PERIOD = @Period)), 0)",
                                                            oldWinkartDbName),
                                                            new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", period) }));
            // If the carry-over query returns nothing or text that is not an integer, x1 falls
            // back to 0 instead of failing the whole projection.
            try
            {
                // InitialValue is added only when System.StartMorLeft equals the period. Amount
                // 120 and InitialValue 300 give 420 in that period and 120 in any other.
                x1 = int.Parse(ExecuteScalarWithParams(string.Format(@"
SELECT     ISNULL(Amount, 0) + CASE WHEN
                          (SELECT     StartMorLeft
                             FROM         SYSTEM) = @Period THEN isnull(InitialValue, 0) ELSE 0 END AS Expr1
FROM         {0}..MorLPrd
WHERE     (PERNO = @Perno)", oldWinkartDbName),
                    new[] { new SqlParameter("Perno", perno), new SqlParameter("Period", period) }));
            }
            catch
            {
                x1 = 0;
            }

            x2 = x1 + x;
            // There is no fallback here. The person needs a PrjRule row covering iDate whose
            // WorkGroup matches a WorkGrp CODE, or int.Parse receives "" and throws.
            x3 = int.Parse(ExecuteScalarWithParams(string.Format(@"
SELECT     wg.MAH_ABS_OK
FROM         {0}..PrjRule AS pj LEFT OUTER JOIN
                      {1}..WorkGrp AS wg ON wg.CODE = pj.WorkGroup
WHERE     (pj.PERNO = @Perno) AND (pj.BEGINDATE <= @Date) AND (pj.ENDDATE >= @Date)", 
                                                            oldWinkartDbName, 
                                                            BrirariaDbConnection.CreatedConnectionSting().WinKartDBname),
                                                            new[] { new SqlParameter("Perno", perno), new SqlParameter("Date", iDate) }));
            // For period 12 the multiplier is 0, so x4 equals x2.
            x4 = x2 + (x3 * (12 - period));
            // The order of these Add calls fixes the indices callers rely on. vacationDetail reads
            // index 3 (x4), and x3 itself is not returned.
            ar.Add(x);
            ar.Add(x1);
            ar.Add(x2);
            ar.Add(x4);
            return ar;
        }
        public static DataSet TotalVacationRemainDataSet(string year, int period, string perno)
        {
            SqlParameter[] parameters = new[]
                                            {
                                                new SqlParameter("Perno",perno), 
                                                new SqlParameter("Period",period)
                                            };

            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(@"
SELECT     1 AS Sort, Name, AmountPeriod, CASE DaysPeriod WHEN 0 THEN '' ELSE DaysPeriod END AS DaysPeriod, AmountYear, 
                      CASE DaysYear WHEN 0 THEN '' ELSE DaysYear END AS DaysYear
FROM         (SELECT     M.NAME, COALESCE (CONVERT(varchar, P.AmountPeriod), '') AS AmountPeriod, COALESCE (CONVERT(varchar, P.DaysPeriod), '') AS DaysPeriod, 
                                              COALESCE (CONVERT(varchar, PG.AmountYear), '') AS AmountYear, COALESCE (CONVERT(varchar, PG.DaysYear), '') AS DaysYear
                        FROM         " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + @"..MorType AS M LEFT OUTER JOIN
                                                  (SELECT     MORKHASICODE, SUM(AMOUNT) AS AmountYear, SUM(DAYS) AS DaysYear
                                                     FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..PrdMorDt AS PrdMorDt_1
                                                     WHERE     (PERIOD <= @Period) AND (PERNO = @Perno)
                                                     GROUP BY MORKHASICODE) AS PG ON M.CODE = PG.MORKHASICODE LEFT OUTER JOIN
                                                  (SELECT     MORKHASICODE, AMOUNT AS AmountPeriod, DAYS AS DaysPeriod
                                                     FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..PrdMorDt
                                                     WHERE     (PERIOD = @Period) AND (PERNO = @Perno)) AS P ON M.CODE = P.MORKHASICODE) AS r
UNION
SELECT     2 AS Sort, N'حضور در مرخصی روزانه' AS Name, COALESCE (CONVERT(varchar,
                          (SELECT     PRESENCEINDMOR AS PresencePeriod
                             FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..PrdWork
                             WHERE     (PERNO = @Perno) AND (PERIOD = @Period))), '') AS AmountPeriod, '' AS DaysPeriod, COALESCE (CONVERT(varchar,
                          (SELECT     SUM(PRESENCEINDMOR) AS PresenceYear
                             FROM         " + BrirariaDbConnection.CreatedWinkartDbYearName(year) + @"..PrdWork
                             WHERE     (PERNO = @Perno) AND (PERIOD <= @Period))), '') AS AmountYear, '' AS DaysYear
ORDER BY Sort, NAME",parameters);
            // Every row is rewritten in place. Amount columns are treated as minutes and converted
            // to hour text, while day columns only get their digits converted.
            ds.Tables[0].Rows.OfType<DataRow>().ToList().ForEach(x =>
                                                                     {
                                                                         x["AmountPeriod"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(x["AmountPeriod"].ToString()));
                                                                         x["DaysPeriod"] = BrirariaUtility.ConevertLatinNumberToFarsi(x["DaysPeriod"].ToString());
                                                                         x["AmountYear"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(x["AmountYear"].ToString()));
                                                                         x["DaysYear"] = BrirariaUtility.ConevertLatinNumberToFarsi(x["DaysYear"].ToString());
                                                                     });
            return ds;
        }

        /// <summary>
        /// Adds up the PrdMorDt AMOUNT for the person and period, counting only MorType rows with
        /// ISDAILY = 0, in the string.Empty year database. The sum is returned as hour text with
        /// Farsi digits. Period is an int, so only digits are placed into the SQL. With no matching
        /// rows, SUM is NULL, which becomes "" before conversion.
        /// </summary>
        public static string totalHourly(int period, string perno)
        {
            var sb = new StringBuilder();
            sb.Append("SELECT     SUM(p.AMOUNT) AS AmountPeriod ");
            sb.Append("FROM " + BrirariaDbConnection.CreatedWinkartDbYearName(string.Empty) + "..PrdMorDt AS p ");
            sb.Append("INNER JOIN " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..MorType AS m ON p.MORKHASICODE = m.CODE ");
            sb.Append("WHERE (p.PERIOD = " + period + ") AND (p.PERNO = @Perno ) " +
                        "AND (m.ISDAILY = 0) ");
            return BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(ExecuteScalarWithParams(sb.ToString(), new[] { new SqlParameter("Perno", perno) })));
        }

        /// <summary>
        /// Joins WinKartDBname, "_" and year, then wraps the result in brackets, doubling any ']'
        /// so the whole thing stays one quoted identifier. A database name "Kart" with year "5"
        /// gives "[Kart_5]", and "a]b" becomes "[a]]b]".
        /// </summary>
        private static string YearDbName(string year)
        {
            string name = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "_" + year;
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the first cell of the first row as a string. A null DataSet, no tables or no
        /// rows all give "", and a DBNull cell also gives "" through ToString. MandeMorakhasiTaknon
        /// and MandeMorakhasiAzSaleGhabl read "" as 0, while getdata's int.Parse calls do not.
        /// </summary>
        private static string ExecuteScalarWithParams(string query, SqlParameter[] parameters)
        {
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReaderWithParams(query, parameters);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return string.Empty;
            return ds.Tables[0].Rows[0][0].ToString();
        }
    }
}
