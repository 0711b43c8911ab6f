/*
 * Builds SQL Server query text for reports by joining strings, and hands it out as a shared
 * Dictionary of clause parts keyed by SelectStr, FromStr, WhereStr, GroupByStr and OrderByStr.
 * Each ScriptZone getter clears and refills the one static Query dictionary, mostly through
 * AddToQuery, and returns that same instance, so a caller must read the parts before it reads
 * another zone. Table names get the prefix FullDbName or FullDbNameYear, built from the static
 * DbName, CurYear and BaseDb, and most where clauses splice in SelectValidPersonList, so these
 * values must be set before any getter runs. Column-list properties such as PersonSelect and
 * DayWorkSelect are pasted into the select parts. The Mah* functions return per-person derived
 * tables over the current year database. The Prd* functions walk one filter per year, skip year
 * databases that do not exist, join the pieces with Union All and wrap them in a summing scalar
 * subquery.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.WinKart.Properties;

using BRIRARIA.ReportGenerator.Data;

namespace BRIRARIA.ReportGenerator.WinKart
{
    #region Strings

    /// <summary>
    /// Nearly all members are static, so every report built here shares one set of settings and one
    /// Query dictionary: whatever a caller last wrote into DbName, CurYear, SelectValidPersonList
    /// or SelectedMonth is what the next getter reads. The instance-level column lists further down
    /// can only be read through an instance of the class.
    /// </summary>
    public class ConstScripts
    {
        /// <summary>
        /// BaseDb is appended right after the bracketed database name in FullDbName and
        /// FullDbNameYear, so it must hold the text that separates a database name from a table
        /// name in a multi-part SQL name. For example, with DbName "T" and BaseDb ".dbo.", the
        /// prefix is "[T].dbo.", and appending "[Person]" gives "[T].dbo.[Person]".
        /// </summary>
        public static string BaseDb;
        /// <summary>
        /// CurYear names the per-year database used by FullDbNameYear ("DbName_CurYear").
        /// FormatDate compares it with the current Persian-calendar year, and ScriptZone2 puts it
        /// in front of CurrentDate to build clock dates. It is used as text, so "05" and "5" would
        /// name different databases.
        /// </summary>
        public static string CurYear { get; set; }
        /// <summary>
        /// The year that DayWorkSelect puts in front of DayWork.DDATE before calling ToGregorian.
        /// ScriptZone25 copies CurYear into it first. It passes through Convert.ToInt16, so it must
        /// be numeric text; a null value converts to 0.
        /// </summary>
        public static string CurYearForPeriod { get; set; }
        /// <summary>
        /// Base database name. The year database is "DbName_year", and each Prd* function builds
        /// one such name for every year it visits.
        /// </summary>
        public static string DbName { get; set; }

       
        /// <summary>
        /// Pasted right after "IN" inside an extra pair of parentheses, so it must itself be a
        /// valid IN operand in SQL text, such as "('001','002')" or a parenthesized sub-select.
        /// With that value the clause reads "(p.PerNo IN ('001','002'))". An empty value leaves "IN
        /// )", and the server rejects the query.
        /// </summary>
        public static string SelectValidPersonList { get; set; }

        public static string Month { get; set; }

        /// <summary>
        /// These values are the keys under which clause parts are stored in Query, so a reader must
        /// look parts up with the same values. They are mutable static fields, not constants. The
        /// numbered keys let one dictionary hold several select blocks at once, which ScriptZone6
        /// uses for its four parts.
        /// </summary>
        public static string SelectStr = "Select";
        public static string SelectStr2 = "Select2";
        public static string SelectStr3 = "Select3";
        public static string SelectStr4 = "Select4";
        public static string WhereStr = "Where";
        public static string WhereStr2 = "Where2";
        public static string WhereStr3 = "Where3";
        public static string WhereStr4 = "Where4";
        public static string FromStr = "From";
        public static string FromStr2 = "From2";
        public static string FromStr3 = "From3";
        public static string FromStr4 = "From4";
        /// <summary>
        /// In the shown code only ScriptZone16 writes this key, and it does so after AddToQuery.
        /// AddToQuery clears the dictionary, so the key disappears again as soon as another zone is
        /// read.
        /// </summary>
        public static string GroupByStr = "GroupBy";
        public static string GroupByStr2 = "GroupBy2";
        public static string GroupByStr3 = "GroupBy3";
        public static string GroupByStr4 = "GroupBy4";
        /// <summary>
        /// Every ScriptZone getter leaves this key present: through AddToQuery, even when the
        /// order-by text is empty, or directly in ScriptZone6. Readers can therefore fetch it
        /// without checking that it exists.
        /// </summary>
        public static string OrderByStr = "OrderBy";
        public static string OrderByStr2 = "OrderBy2";
        public static string OrderByStr3 = "OrderBy3";
        public static string OrderByStr4 = "OrderBy4";

        /// <summary>
        /// Prefix for tables and functions in the base, non-yearly database, such as Person,
        /// Section, WorkGrp, MorType and the ToGregorian function. It is built as "[" + DbName +
        /// "]" + BaseDb, so DbName "T" gives "[T]" followed by BaseDb.
        /// </summary>
        private static string FullDbName
        {
            get { return "[" + DbName + "]" + BaseDb; }
        }

        /// <summary>
        /// Prefix for per-year tables such as PrjRule, IoInfo, CalItem, DayWork, MahWork and
        /// TimeTab. DbName "T" with CurYear "5" gives "[T_5]" followed by BaseDb. A null CurYear
        /// concatenates as empty text and gives "[T_]".
        /// </summary>
        private static string FullDbNameYear
        {
            get { return "[" + DbName + "_" + CurYear + "]" + BaseDb; }
        }

       

        /// <summary>
        /// Converts DateTime.Now to a Persian date in slash format through PersianDateEx on every
        /// read, so each use inside a getter reads the clock again. The result is quoted into SQL
        /// as a string literal and compared with text date columns, so those comparisons are by
        /// text and need the same date format in the database.
        /// </summary>
        public static string CurrentDate
        {
            get { return PersianDateEx.Grigorian2Persian(DateTime.Now, Enums.PersianDateFormatType.DateWithSlash); }
        }

        /// <summary>
        /// Pasted unquoted into ScriptZone32 as a number, both in "12 - SelectedMonth" and in
        /// "MMONTH = SelectedMonth", so it must be numeric text before that zone is read.
        /// </summary>
        public static string SelectedMonth { get; set; }
        /// <summary>
        /// Backing field for Query; it stays null until Query is first read.
        /// </summary>
        private static Dictionary<string, string> _query;

        /// <summary>
        /// The getter creates an empty dictionary on first use, and again after the setter is given
        /// null, so readers never get null. Every zone returns this same instance and clears it on
        /// the next zone read, so a caller that needs two zones at once must copy the first one.
        /// </summary>
        public static Dictionary<string, string> Query
        {
            get { return _query ?? (_query = new Dictionary<string, string>()); }
            set { _query = value; }
        }
       
        

        
        /// <summary>
        /// Person details report. Person is left-joined to JobInfo, PerInfo, the year's PrjRule,
        /// WorkGrp, City (through PerInfo.BIRTHCITY) and Section. Because the where clause tests
        /// prj.BeginDate and prj.EndDate, any person without a PrjRule row spanning CurrentDate is
        /// dropped even though the join is a left join, since a NULL comparison is not true. The
        /// result has one row per PrjRule row that spans today, ordered by personnel number.
        /// </summary>
        public static Dictionary<string, string> ScriptZone1
        {
            get
            {
                // The PerInfo columns get the "PerInfo" alias prefix and the city name becomes
                // PerInfoBIRTHCITY, so the report receives a name in the field that PerInfoSelect
                // elsewhere fills with a code.
                AddToQuery("Select " + PersonSelect + ", per.Father as PerInfoFather,per.shenasno as PerInfoShenasNo,per.birthDate as PerInfobirthDate," +
                    " c.name as PerInfoBIRTHCITY ," +
                    "s.name as SectionName,wg.name as WorkGrpName ",

                    " from " + FullDbName + "[Person] as p Left JOIN " + FullDbName + "[JobInfo] as job ON p.PERNO = job.PERNO" +
                    " Left JOIN " + FullDbName + "[PerInfo] as per ON p.PERNO = per.PERNO " +
                    " Left JOIN " + FullDbNameYear + "[PrjRule] as prj ON p.PERNO = prj.PERNO" +
                    " Left JOIN " + FullDbName + "[WorkGrp] as wg ON prj.WORKGROUP = wg.CODE " +
                    " Left JOIN " + FullDbName + "[City] as c ON per.BIRTHCITY = c.CODE" +
                    " Left JOIN " + FullDbName + "[Section] as s ON prj.SECTION = s.CODE",

                    " where (p.PerNo IN " + SelectValidPersonList + ") " +
                    " and prj.BeginDate <='" + CurrentDate + "' and prj.EndDate >='" + CurrentDate + "'",

                    " Order By p.Perno");
                return Query;
            }

        }

        /// <summary>
        /// Lists persons in SelectValidPersonList whose PrjRule spans CurrentDate and who pass
        /// either of two checks against today's clock and IoInfo records. Tables are comma-joined
        /// with the join conditions in the where clause. The section test also accepts a PrjRule
        /// whose Section is blank or null.
        /// </summary>
        public static Dictionary<string, string> ScriptZone2
        {
            get
            {
                // First check: the person's latest clockdmp record dated CurYear + "/" +
                // CurrentDate has Io_Type '1', and no IoInfo row of the year database ends today
                // later than that clock time. Second check: an IoInfo row begins today with
                // EndDate '', '/' or NULL, and no clockdmp record of today with Io_Type '2' is
                // later than its BeginTime. The clockdmp table has no database prefix, so it
                // resolves in the connection's current database, unlike every other table here.
                AddToQuery
                    (
                        "Select  " + PersonSelect + ", s.name as SectionName, wg.name as WorkGrpName ",

                        " from " + FullDbName + "[Person] as p  , " +
                        FullDbNameYear + "[PrjRule] As PRJ, " + FullDbName + "[section] As s, " + FullDbName +
                        "[workgrp] As wg ",

                        " where PRJ.Perno = P.Perno and (PRJ.Section = s.code or isnull(ltrim(PRJ.Section),'') = '') and PRJ.WorkGroup = wg.code " +
                        " and '" + CurrentDate + "' between PRJ.BeginDate and PRJ.EndDate" +
                        " and (P.PerNo IN " + SelectValidPersonList + ") " +
                        " and (P.Perno In(Select A.Perno from clockdmp as A " +
                        " where (A.ClockDate = '"+CurYear+"/"+CurrentDate+"') and A.ClockTime =(select Max(B.ClockTime) from clockdmp as B where A.ClockDate=B.ClockDate and A.Perno = B.Perno) and (A.Io_Type = '1') and (0 = (Select Count(perno) from "+ FullDbNameYear +"[IoInfo] As C where C.Perno =A.Perno and C.EndDate = '"+CurrentDate+"' and C.EndTime > A.ClockTime))) or P.Perno  In(SELECT  A.PERNO FROM "+ FullDbNameYear +"[IOInfo] As A where A.BeginDate = '"+CurrentDate+"' and ((A.EndDate = '') or (A.EndDate = '/') or (A.EndDate is Null)) and (0 = (Select Count(Perno) from Clockdmp As C where C.Perno = A.Perno and C.Io_Type = '2' and C.ClockDate= '"+CurYear+"/"+CurrentDate+"' and C.ClockTime > A.BeginTime))))",

                        " Order By p.PerNo");

                return Query;
            }



        }


        /// <summary>
        /// Today's calendar item for each person. The work group's calendar is matched through
        /// wg.CalCode = Cast(cal.CalCode as integer), and the item's DBeginDate must equal
        /// CurrentDate and fall inside the person's PrjRule range. Work groups with GroupType 2 and
        /// items with Holiday other than 0 are left out. The JobInfo end date must be NULL or later
        /// than today, which compares as text. AbsentType is a constant 0 column for the report,
        /// and rows are ordered by last name, then personnel number.
        /// </summary>
        public static Dictionary<string, string> ScriptZone3
        {
            get
            {
                AddToQuery
                    (
                        "Select 0 AbsentType, " + PersonSelect + ", s.name as SectionName, wg.name as WorkGrpName  " +
                        ",Cast(cal.Holiday as integer) as CalItemHOLIDAY" +
                        ", wg.GroupType as WorkgrpGroupType" +
                        ", cal.DbeginDate as CalItemDbeginDate, cal.DBeginTime as CalItemDBeginTime " +
                        ", cal.DEndDate as CalItemDEndDate, cal.DEndTime as CalItemDEndTime" +
                        ",cal.DBeginDate as CalItemDBeginDate,cal.DBeginTime as CalItemDBeginTime ",

                        "from " + FullDbName + "[Person] as p  , " + FullDbName + "[JobInfo] as JOB , " +
                        FullDbNameYear + "[PrjRule] as prj , " + FullDbNameYear + "[CalItem] as cal" +
                        " , " + FullDbName + "[Workgrp] as  wg ," + FullDbName + "[Section] As s",

                        " where PRJ.Perno = P.Perno AND job.perno = p.perno" +
                        " and PRJ.Section = s.code and PRJ.WorkGroup = wg.code " +
                        " and Cal.DBeginDate between prj.BeginDate and prj.EndDate " +
                        " and wg.CalCode = Cast(cal.CalCode as integer) " +
                        " and Cal.DBeginDate = '" + CurrentDate + "' and wg.Grouptype <> 2 " +
                        " and cal.Holiday = 0 " +
                        " and (cal.DBeginTime <>''or cal.DBeginTime is not null) " +
                        " and (cal.DEndTime <>''or cal.DEndTime is not null) " +
                        " and (JOB.EndDate is null " +
                        " or JOB.EndDate > '" + CurrentDate + "') " +
                        " and (p.PerNo IN " + SelectValidPersonList + ") ",
                        " Order By p.LastName, p.Perno ");

                return Query;
            }

        }


        /// <summary>
        /// Pairs every IoInfo record that has non-blank begin and end times with the calendar item
        /// of the same day (cal.dbegindate = info.begindate) from the person's work-group calendar.
        /// The person's PrjRule range must cover that calendar date. Unlike ScriptZone3 it is not
        /// limited to today, so every matching record in the year database appears, ordered by
        /// date, personnel number and begin time.
        /// </summary>
        public static Dictionary<string, string> ScriptZone4
        {
            get
            {
                AddToQuery
                    (
                        "Select " + PersonSelect + " ,prj.begindate as PrjRuleBEGINDATE, info.begintime as IoInfoBEGINTIME, info.beginDate as IoInfoBEGINDATE, prj.enddate as PrjRuleENDDATE, " +

                        " cal.endtime as CalItemENDTIME " +
                        " , cal.dbegindate as CalItemDBEGINDATE, cal.dbegintime as CalItemDBEGINTIME, " +
                        " cal.denddate as CalItemDENDDATE, cal.dendtime as CalItemDENDTIME " +

                        ",s.name as SectionName, wg.name as WorkGrpName ",

                        " from " + FullDbNameYear + "[IoInfo] as info , " + FullDbName + "[Person] as p, " +
                        " " + FullDbNameYear + "[PrjRule] as prj," + FullDbName + "[Workgrp] as  wg ," +
                        FullDbNameYear + "[CalItem] as cal " +
                        " ," + FullDbName + "[section] As s",

                        " where info.perno = p.perno " +
                        " AND info.begintime <> '' and info.endtime <> '' " +
                        " and cal.dbegintime <> '' and cal.dendtime <> '' " +
                        " and prj.perno = p.perno " +
                        " and prj.begindate <= cal.dbegindate" +
                        " and prj.enddate >= cal.dbegindate " +
                        " and prj.workgroup = wg.code and PRJ.Section = s.code and wg.calcode = cast(cal.calcode as int) " +
                        " and cal.dbegindate = info.begindate" +
                        " and (p.perno in " + SelectValidPersonList + ") ",

                        " order by  info.begindate, p.perno, info.begintime");

                return Query;
            }

        }

        /// <summary>
        /// Raw clock records from the base database whose Perno is NULL or empty. There is no
        /// person-list filter, and the order-by part is empty. ClockDmpSelect supplies the columns
        /// under the CD alias.
        /// </summary>
        public static Dictionary<string, string> ScriptZone5
        {
            get
            {
                AddToQuery
                    (
                        " Select " + ClockDmpSelect,

                        " from " + FullDbName + "[ClockDmp] as CD",

                        " Where (CD.Perno Is Null or CD.Perno = '') ",

                        string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// Fills four separate select/from/where sets, one each for Morkhasi, DayMor, Mission and
        /// DayMam rows. It writes them straight into Query because AddToQuery holds only one set.
        /// Each block tags its rows with a constant MorMam value of 0, 1, 2 or 3, so rows stay
        /// traceable to their source table once the blocks are read together. All four blocks
        /// select 15 columns in the same positions.
        /// </summary>
        public static Dictionary<string, string> ScriptZone6
        {
            get
            {
                // PageNo is cast to varchar in this block and in the other three, so the first
                // column has a text type in every block.
                string select = "Select cast(mor.PageNo as varchar) as morkhasipageno, mor.perno as morkhasiperno "
                                      + ",mor.BeginDate as "
                                      + " morkhasiBeginDate,mor.EndDate as "
                                      + " morkhasiEndDate, mor.BeginTime as "
                                      + " morkhasiBeginTime, "
                                      + " mor.EndTime as "
                                      + " morkhasiEndTime," + PersonSelect + " ,prj.Section as "
                                      + " PrjRuleSection, prj.WorkGroup as "
                                      + " PrjRuleWorkGroup, "
                                      + " 0 MorMam, mor.Type as "
                                      + " MorkhasiType, "
                                      + "mt.Name as "
                                      + " MorTypeName";
                string from = " from  " + FullDbNameYear + "[Morkhasi] mor , "
                                    + (FullDbName + "[Person] p , ")
                                    + (FullDbName + "[MorType] mt  , " + FullDbNameYear + "[PrjRule] prj ");
                // Not(EndDate < X or BeginDate > X) keeps records whose BeginDate..EndDate range
                // contains the literal X, compared as text; for example, begin '12/01' and end
                // '12/30' pass, while end '12/28' fails. The Not In part drops pages whose key
                // Cast(PageNo)+'_'+PerNo, such as '15_7' for page 15 of person 7, already appears
                // in TimeTab under a MorType with Isdaily = 0.
                string where = " where Not(mor.EndDate < '12/29'  or  mor.BeginDate > '12/29') "
                                   + (" and (p.PerNo IN " + SelectValidPersonList + ")  ")
                                   + " and mor.Perno = p.Perno "
                                   + " and mt.Code = mor.Type "
                                   + " and prj.Perno = p.Perno "
                                   + " and prj.BeginDate <='" + CurrentDate + "' and prj.EndDate >='" + CurrentDate + "' "
                                   + " And Cast(mor.PageNo As Varchar(6)) + '_' + mor.PerNo Not In "
                                   + ("(Select Cast(MorkhasiSheetCode As Varchar(6)) + '_' + PerNo " +
                                      " From  " + FullDbNameYear + "[TimeTab] tt " +
                                      " Where (tt.MorkhasiType Is Not Null ) And (tt.ENDDATE >= '01/01" +
                                      "'And  tt.BeginDate <= '12/29') " +
                                      " And(tt.MorkhasiType In (Select Code From  " + FullDbName + " [MorType] mt1 Where mt1.Isdaily = 0))) ");

                // DayMor rows have no times, so constant placeholder strings fill the BeginTime
                // and EndTime positions. This keeps the DayMor block's column positions aligned
                // with the first block.
                string select2 = " Select cast(dm.PageNo as varchar) as DayMorPageNo , dm.Perno as "
                                       + " DayMorPerno, "
                                       + " dm.BeginDate as "
                                       + " DayMorBeginDate, dm.EndDate as "
                                       + " DayMorEndDate, "
                                       + " '  :   ' BeginTime , '  :   '" + "EndTime, " + PersonSelect + ", prj.Section as "
                                       + " PrjRuleSection, prj.WorkGroup as "
                                       + " PrjRuleSection, "
                                       + " 1 MorMam, dm.Type as DayMorType, "
                                       + " mt.Name as MorTypeName ";

                string from2 = " from  " + FullDbNameYear + "[DayMor] dm  , " + FullDbName 
                                     + ("[Person] p ,  " + FullDbName + "[MorType] mt  ,  " + FullDbNameYear + "[PrjRule] prj ");

                // Unlike the first block this uses In, not Not In: only DayMor pages whose
                // PageNo_PerNo key appears in TimeTab rows with Status 18 and a range covering the
                // literal are kept.
                string where2 = " where Not(dm.EndDate < '12/29'  or  dm.BeginDate > '12/29') "
                                    + (" and (p.PerNo IN " + SelectValidPersonList + ")  ")
                                    + " and dm.Perno = p.Perno "
                                    + " and mt.Code = dm.Type "
                                    + " and prj.Perno = p.Perno "
                                    + " and prj.BeginDate <='" + CurrentDate + "' and prj.EndDate >='" + CurrentDate + "' "
                                    + " And Cast(dm.PageNo As Varchar(6)) + '_' + dm.PerNo In "
                                    + ("(Select Cast(MorkhasiSheetCode As Varchar(6)) + '_' + PerNo" +
                                       " From  " + FullDbNameYear + "[TimeTab] tt Where (tt.MorkhasiType Is Not Null ) And (tt.Status = 18) " +
                                       "And (tt.ENDDATE >= '12/29'And  tt.BeginDate <= '12/29'))");

                // Mission block, tagged MorMam 2. Its columns line up with the first block, with
                // Mission times in the time positions and the MamType name last.
                string select3 = " Select cast(m.PageNo as varchar) as MissionPageNo, m.Perno as "
                                       + " MissionPerno, m.BeginDate as "
                                       + " MissionBeginDate, m.EndDate as "
                                       + " MissionEndDate, m.BeginTime as "
                                       + " MissionBeginTime, "
                                       + " m.EndTime as "
                                       + " MissionEndTime, " + PersonSelect + " ,prj.Section "
                                       + " as "
                                       + " PrjRuleSection, prj.WorkGroup "
                                       + " as "
                                       + " PrjRuleSection, "
                                       + " 2 MorMam, m.Type as "
                                       + " MissionType, "
                                       + "mat.Name as "
                                       + " MamTypeName";
                string from3 = " from  " + FullDbNameYear + "[Mission] m,  " + FullDbName + "[Person] p , " + FullDbName
                                     + " [MamType] mat  ,  " + FullDbNameYear + "[PrjRule]  prj ";
                // Mirrors the first block's filter for missions: pages whose key appears in
                // TimeTab under MamuriatSheetCode with a MamType whose Isdaily is 0 are excluded.
                string where3 = " where Not(m.EndDate < '12/29'  or  m.BeginDate > '12/29') "
                                    + (" and (p.PerNo IN " + SelectValidPersonList + ")  ")
                                    + " and m.Perno = p.Perno "
                                    + " and mat.Code = m.Type " + string.Empty
                                    + " and prj.Perno = p.Perno "
                                    + " and prj.BeginDate <='" + CurrentDate + "' and prj.EndDate >='" + CurrentDate + "' "
                                    + " And Cast(m.PageNo As Varchar(6)) + '_' + m.PerNo Not In "
                                    + ("(Select Cast(MamuriatSheetCode As Varchar(6)) + '_' + PerNo " +
                                       "From  " + FullDbNameYear + "[TimeTab] tt " +
                                       "Where (MamuriatType Is Not Null ) " +
                                       "And (tt.ENDDATE >= '01/01'And  tt.BeginDate <= '12/29') " +
                                       "And (MamuriatType In (select Code from " + FullDbName + "[MamType] where Isdaily=0))) ");


                // DayMam block, tagged MorMam 3. Like the DayMor block it uses placeholder strings
                // for the two time positions.
                string select4 = " Select cast(dmam.PageNo as varchar) as DayMamPageNo, dmam.Perno as"
                                       + " DayMamPerno,"
                                       + " dmam.BeginDate as"
                                       + " DayMamBeginDate, dmam.EndDate as"
                                       + " DayMamEndDate,"
                                       + " '  :   'BeginTime,  '  :   'EndTime, " + PersonSelect + " ,prj.Section as "
                                       + " PrjRuleSection, "
                                       + " prj.WorkGroup as "
                                       + " PrjRuleWorkGroup, "
                                       + " 3 MorMam, dmam.Type as DayMamType, mat.Name as MamTypeName ";
                string from4 = " from  " + FullDbNameYear + "[DayMam] dmam  ,  " + FullDbName + "[Person] p  ,  "
                                     + FullDbName + "[MamType] mat , " + FullDbNameYear + "[PrjRule] prj ";

                // Keeps only DayMam pages whose PageNo_PerNo key appears in TimeTab rows with
                // Status 19, the same In pattern as the DayMor block.
                string where4 = " where Not(dmam.EndDate < '12/29'  or  dmam.BeginDate > '12/29') "
                                    + (" and (p.PerNo IN " + SelectValidPersonList + " )  ")
                                    + " and dmam.Perno = p.Perno " + string.Empty
                                    + " and mat.Code = dmam.Type "
                                    + " and prj.Perno = p.Perno "
                                    + " and prj.BeginDate <='" + CurrentDate + "' and prj.EndDate >='" + CurrentDate + "' "
                                    + " And Cast(dmam.PageNo As Varchar(6)) + '_' + dmam.PerNo In "
                                    + ("(Select Cast(MamuriatSheetCode As Varchar(6)) + '_' + PerNo " +
                                     " From  " + FullDbNameYear + " [TimeTab] tt" +
                                     " Where (tt.MamuriatType Is Not Null ) And (tt.Status = 19) " +
                                     "And (tt.ENDDATE >= '12/29'And  tt.BeginDate <= '12/29')) ");
                // The dictionary must be cleared before the Adds, because Dictionary.Add throws on
                // an existing key. Clearing also drops a GroupByStr left behind by ScriptZone16.
                Query.Clear();

                Query.Add(SelectStr, select);
                Query.Add(FromStr, from);
                Query.Add(WhereStr, where);

                Query.Add(SelectStr2, select2);
                Query.Add(FromStr2, from2);
                Query.Add(WhereStr2, where2);

                Query.Add(SelectStr3, select3);
                Query.Add(FromStr3, from3);
                Query.Add(WhereStr3, where3);

                Query.Add(SelectStr4, select4);
                Query.Add(FromStr4, from4);
                Query.Add(WhereStr4, where4);

                // Only the unnumbered OrderByStr is set, and it names aliases of the first block.
                // If the blocks are combined with a SQL UNION, the combined column names come from
                // the first block, which is what this order by refers to.
                Query.Add(OrderByStr, " Order By  morkhasiBeginDate,morkhasiperno");

                return Query;
            }

        }

        /// <summary>
        /// Every IoInfo record of the year database for persons whose PrjRule covers FormatDate().
        /// That date is today when CurYear is the current Persian year, and a fixed literal
        /// otherwise. Section and work group names come through the PrjRule codes. Rows are ordered
        /// by date, personnel number and begin time.
        /// </summary>
        public static Dictionary<string, string> ScriptZone7
        {
            get
            {
                AddToQuery(
                    "Select " + PersonSelect + " , info.BeginDate as IoInfoBeginDate, info.EndDate as IoInfoEndDate, " +
                    " info.BEndDate as IoInfoBEndDate, info.BBeginTime as IoInfoBBeginTime,  info.BeginTime as IoInfoBeginTime,  " +
                    "info.EndTime as IoInfoEndTime, info.BEndTime as IoInfoBEndTime, prj.Section as PrjRuleSection, prj.WorkGroup as PrjRuleWorkGroup , " +
                    " info.BeginClock as IoInfoBeginClock, info.EndClock as IoInfoEndClock " +
                    " ,s.name as SectionName,wg.name as WorkGrpName " +

                    " , info.DURATION as IoInfoDURATION ",

                    " from " + FullDbNameYear + "[IoInfo] info  , " + FullDbName + "[Person] p , " +  FullDbNameYear + "[PrjRule] prj" +
                    "," + FullDbName + "[WorkGrp]  wg ," + FullDbName + "[Section]  s ",

                    " where info.Perno = p.Perno  and prj.Perno = p.Perno " +
                    " and prj.BeginDate <= " + FormatDate() +
                    " and prj.EndDate >= " + FormatDate() +
                    " and prj.Section = s.Code and prj.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    " Order By  info.BeginDate, p.PerNo, info.BeginTime");

                return Query;
            }


        }

        /// <summary>
        /// Only a column list under the alias info, with no Select keyword, FROM or WHERE, so the
        /// caller must supply the rest of the query. info.PERNO appears twice, as ID and as
        /// IoInfoPerno.
        /// </summary>
        public static string ScriptIoRecords
        {
            get
            {
                return
                        " info.PERNO as ID,info.BeginDate as IoInfoBeginDate, info.EndDate as IoInfoEndDate, " +
                        " info.BEndDate as IoInfoBEndDate, info.BBeginTime as IoInfoBBeginTime,  info.Perno as IoInfoPerno , info.BeginTime as IoInfoBeginTime,  " +
                        "info.EndTime as IoInfoEndTime, info.BEndTime as IoInfoBEndTime, info.BeginClock as IoInfoBeginClock, info.EndClock as IoInfoEndClock " +
                        ",info.DURATION as IoInfoDURATION ";
            }
        }

        /// <summary>
        /// Same joins and date rule as ScriptZone7, but it keeps only IoInfo rows with a
        /// trimmed-blank or NULL BeginTime or EndTime, or whose BeginDate+BeginTime text equals
        /// EndDate+EndTime.
        /// </summary>
        public static Dictionary<string, string> ScriptZone8
        {
            get
            {
                // The three alternatives sit inside one outer pair of parentheses, so the trailing
                // person-list test applies to all of them. Without those parentheses, SQL's
                // AND-before-OR precedence would let rows that satisfy only the last alternative
                // skip the person filter.
                AddToQuery(
                    "Select " + PersonSelect + " , info.BeginDate as IoInfoBeginDate, info.EndDate as IoInfoEndDate, " +
                    " info.BEndDate as IoInfoBEndDate, info.BBeginTime as IoInfoBBeginTime,  info.BeginTime as IoInfoBeginTime,  " +
                    " info.EndTime as IoInfoEndTime, info.BEndTime as IoInfoBEndTime," +
                    "s.name as SectionName,wg.name as WorkGrpName, " +
                    " info.BeginClock as IoInfoBeginClock, info.EndClock as IoInfoEndClock, " +
                    "info.DURATION as IoInfoDURATION ",

                    " from " + FullDbNameYear + "[IoInfo] info  , " + FullDbName + "[Person] p , " + FullDbNameYear + "[PrjRule] prj" + 
                    "," + FullDbName + "[WorkGrp]  wg ," + FullDbName + "[Section]  s ",

                    " where info.Perno = p.Perno  and prj.Perno = p.Perno " +
                    " and prj.BeginDate <= " + FormatDate() +
                    " and prj.EndDate >= " + FormatDate() +
                    " and prj.Section = s.Code and prj.workgroup = wg.code " +
                    " and ((LTrim(RTrim(info.BeginTime)) = '' or info.BeginTime is Null) " +
                    "or (info.EndTime is Null or  (LTrim(RTrim(info.EndTime))=''))" +
                    "or (info.BeginDate + info.BeginTime = info.EndDate + info.EndTime))" +
                    "  and p.PerNo IN " + SelectValidPersonList + " ",

                    " Order By  info.BeginDate, p.PerNo, info.BeginTime");
                return Query;
            }


        }

        /// <summary>
        /// Same joins and date rule as ScriptZone7, except that PrjRule is matched on info.Perno.
        /// It adds a chain of blank-or-NULL tests on the begin/end time and clock columns and ends
        /// with info.Endtime &lt;&gt; info.bEndtime. In SQL, &lt;&gt; with NULL on either side is
        /// not true, so rows where either of those two columns is NULL are excluded by that last
        /// test.
        /// </summary>
        public static Dictionary<string, string> ScriptZone9
        {
            get
            {
                AddToQuery(
                    "Select " + PersonSelect + " , info.BeginDate as IoInfoBeginDate, info.EndDate as IoInfoEndDate, " +
                    " info.BEndDate as IoInfoBEndDate, info.BBeginTime as IoInfoBBeginTime,  info.BeginTime as IoInfoBeginTime,  info.EndTime as IoInfoEndTime, " +
                    "info.BEndTime as IoInfoBEndTime, s.name as SectionName,wg.name as WorkGrpName , " +
                    "info.BeginClock as IoInfoBeginClock, info.EndClock as IoInfoEndClock, info.DURATION as IoInfoDURATION ",

                    " from " + FullDbNameYear + "[IoInfo] info  , " + FullDbName + "[Person] p , " + FullDbNameYear + "[PrjRule] prj" +
                    "," + FullDbName + "[WorkGrp]  wg ," + FullDbName + "[Section]  s",
                    " where info.Perno = p.Perno  and prj.Perno = info.Perno " +
                    " and prj.BeginDate <= " + FormatDate() +
                    " and prj.EndDate >= " + FormatDate() +
                    " and prj.Section = s.Code and prj.workgroup = wg.code " +
                    " and (LTrim(RTrim(info.begintime)) <> '' or " +
                    " info.begintime is null) " +
                    "and ((LTrim(RTrim(info.beginClock))= '' or " +
                    "info.beginclock is null) " +
                    "or (LTrim(RTrim(info.endTime)) <> '' or " +
                    "info.endtime is not null)) " +
                    "and ((LTrim(RTrim(info.EndClock))='' or " +
                    "info.endclock is null) " +
                    "or " +
                    "(LTrim(RTrim(info.beginTime)) <> '' or " +
                    "info.beginTime is not null)) " +
                    "and (LTrim(RTrim(info.BeginClock)) <> '' " +
                    "or info.beginclock is not null) " +
                    "and ((info.Begintime <> info.bbegintime or " +
                    "LTrim(RTrim(info.EndTime)) <> '') or info.EndTime is not null) " +
                    "  and" +
                    " (LTrim(RTrim(info.EndClock)) <> '' " +
                    "or info.Endclock is not null) and info.Endtime <> info.bEndtime" +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                   " Order By  info.BeginDate, p.PerNo, info.BeginTime");
                return Query;
            }


        }


        /// <summary>
        /// Service code name for every person with a JobInfo row whose service code exists in
        /// ServCode. There is no person-list filter, and the order-by part is empty.
        /// </summary>
        public static Dictionary<string, string> ScriptZone10
        {
            get
            {
                AddToQuery(
                    "select sc.name as ServCodeName, " + PersonSelect + " ",

                    " from "+ FullDbName +" [jobinfo] as job ," + FullDbName + " [Person] as p,"+ FullDbName +" [ServCode] as sc",

                    " where p.perno = job.perno and job.service = sc.code ",

                    string.Empty);

                return Query;
            }


        }


        public static Dictionary<string, string> ScriptZone11
        {
            get
            {
                AddToQuery(
                    "select s.name as SectionName, " + PersonSelect +
                    " ",

                    " from " + FullDbNameYear + " [PrjRule] as prj ," + FullDbName + " [Person] as p," + FullDbName + " [Section] as s",
                    " where  /*prj.BeginDate <= '12/01'*/  /*and prj.EndDate >= '12/01' and*/ " +
                    " p.perno = prj.perno and prj.section = s.code " +
                    " /*and prj.Section >= '010101' and prj.Section < '010102' */",
                    string.Empty);

                return Query;
            }


        }

        /// <summary>
        /// Work group name and PrjRule date range for every PrjRule row of every person. There is
        /// no person-list filter, and the order-by part is empty.
        /// </summary>
        public static Dictionary<string, string> ScriptZone12
        {
            get
            {
                AddToQuery(
                    "select " + PersonSelect + ",wg.name as WorkGrpName,prj.begindate as PrjRuleBEGINDATE, prj.enddate as PrjRuleENDDATE ",
                    " from " + FullDbName + "[WorkGrp] wg , " + FullDbName + "[person] p," + FullDbNameYear + "[PrjRule] as prj  ",
                    " where p.perno = prj.perno and prj.workgroup = wg.code ",
                    string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// DayMorDt detail rows, each joined to the DayWork row of the same person and date to get
        /// that day's section and work group. The MorType name is returned under the alias
        /// MorkhasiTypeCode. Names come straight from Person here, not through PersonSelect, so
        /// they are not trimmed.
        /// </summary>
        public static Dictionary<string, string> ScriptZone13
        {
            get
            {
                AddToQuery(
                    " Select p.Perno as PersonPerNo, Dt.DDate as DayMorDDate, Dt.AMOUNT as AMOUNTDailyMorDt , " +
                    " p.FirstName as PERSONFIRSTNAME, p.LastName as PERSONLASTNAME, " +
                    " s.[Name] as SectionName , wg.[Name]  as WorkGrpName,mt.[Name] as MorkhasiTypeCode ",
                    " from " + FullDbNameYear + "[DayMorDt] as Dt , " + FullDbName + "[person] as p , " + FullDbNameYear + "[DayWork] as d ," +
                    FullDbName + "[Section] as s , " + FullDbName + " [WorkGrp] as wg ," + FullDbName + "[Mortype] as mt ",

                    " where Dt.Perno = p.Perno and d.Ddate = Dt.Ddate and d.perno = dt.perno and d.section = s.code and d.workgroup = wg.code " +
                    " and dt.MORKHASICODE = mt.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    " Order By p.Perno,Dt.DDate");

                return Query;
            }

        }

        /// <summary>
        /// Monthly MahMorDt rows joined to the MahWork row of the same person and month for section
        /// and work group. The MorType name is returned under the alias MahMorDtMorkhasiCode. Rows
        /// are ordered by person, then month.
        /// </summary>
        public static Dictionary<string, string> ScriptZone14
        {
            get
            {
                AddToQuery("Select " + PersonSelect + " , MDT.MMonth AS MahMorDtMMonth, s.[name] as SectionName, wg.[Name] as WorkGrpName, MDT.Amount as MahMorDtAmount, " +
                    " MDT.Days AS MahMorDtDays ,mt.Name as MahMorDtMorkhasiCode  ",
                    " from " + FullDbNameYear + "[MahMorDt] AS MDT, " + FullDbName + "[person] as p , " + FullDbName + "[Section] as s, " + 
                    FullDbName + "[WorkGrp] as wg ," + FullDbName + "[MorType] as mt ," + FullDbNameYear + "[MahWork] as mh ",

                    " where MDT.Perno = p.Perno and mh.perno = p.perno and mh.MMONTH = MDT.MMONTH and mh.workgroup = wg.code and mh.section = s.code " +
                    " and MDT.MorkhasiCode = mt.Code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    "  Order By p.Perno,MDT.MMONTH ");
                return Query;
            }

        }

        /// <summary>
        /// PrdMorDt rows joined to the PrdWork row of the same person and period for work group and
        /// section. The order-by part is empty, so the server's row order is not fixed.
        /// </summary>
        public static Dictionary<string, string> ScriptZone15
        {
            get
            {
                AddToQuery
                    (
                        "Select  " + PersonSelect + ", PMOD.Period as PrdMorDtPeriod , " +
                        " PMOD.Amount as PrdMorDtAmount,wg.[name] as WorkGrpName,s.[name] as SectionName, " +
                        " PMOD.Days as PrdMorDtDays ,mt.Name as MorTypeName ",

                        " from " + FullDbNameYear + "[PrdMorDt] AS PMOD , " + FullDbName + "[person] as p , " + FullDbName + "[MorType] as mt, " +
                        " "+ FullDbName +"[WorkGrp]as wg ," + FullDbName + "[Section] as s, " + FullDbNameYear + "[PrdWork] as prd ",

                        " where PMOD.Perno = p.Perno and mt.Code = PMOD.MorkhasiCode and prd.perno = p.perno and prd.period = PMOD.Period " +
                        " and prd.workgroup = wg.code and prd.section = s.code " +
                        " and (p.PerNo IN " + SelectValidPersonList + ")",
                        string.Empty);
                return Query;
            }

        }

        /// <summary>
        /// TimeTab rows that carry a MamuriatType, folded to one row per person, begin/end/calc
        /// date, sheet code and MamType name. Each row carries the earliest BeginTime, the latest
        /// EndTime and the total Duration.
        /// </summary>
        public static Dictionary<string, string> ScriptZone16
        {
            get
            {
                AddToQuery(" Select " + PersonSelect + " , TT.BEGINDATE as TimeTabBEGINDATE , TT.ENDDATE as TimeTabENDDATE, " +
                    " min(TT.BeginTime) as TimeTabBeginTime , max(TT.EndTime) as TimeTabEndTime, " +
                    " TT.CALCDATE as TimeTabCALCDATE , " +
                    " sum(TT.Duration) as TimeTabDuration, " +
                    " cast(TT.MAMURIATSHEETCODE as varchar) as TimeTabMAMURIATSHEETCODE, mt.Name as MamTypeNameDaily",

                    " from " + FullDbNameYear + "[TimeTab] as TT, " + FullDbName + "[Person] as P, " + FullDbName + "[MamType] as mt ",

                    " where TT.Perno = P.Perno  and tt.MAMURIATTYPE =  mt.code " +
                    " and (p.PerNo IN "+ SelectValidPersonList +") ",
                    string.Empty);
                // This must come after AddToQuery, which clears the dictionary and sets only the
                // four other keys. The group by has to cover every non-aggregated select column;
                // PersonSelect's trimmed expressions are built only from P.Perno, P.FirstName and
                // P.LastName, which are all listed.
                Query.Add(GroupByStr, " group by P.Perno, TT.BeginDate, TT.EndDate, TT.CalcDate ,P.FirstName, P.LastName, TT.MamuriatSheetCode, mt.Name");
            return Query;
            }

        }

        /// <summary>
        /// Monthly MahMamDt amounts and days with the MamType name. It has no order by.
        /// </summary>
        public static Dictionary<string, string> ScriptZone17
        {
            get
            {
                AddToQuery(" Select " + PersonSelect + " ,MMD.DAYS as MahMamDTDAYS , mat.Name as MamuriatTypeCode, " +
                    " MMD.MMONTH as MahMamDTMMONTH , (MMD.AMOUNT) as MahMamDTAMOUNT",

                    " from " + FullDbNameYear + "[MahMamDt] as MMD, " + FullDbName + "[Person] as P, " + FullDbName + "[MamType] as mat ",

                    "where MMD.Perno = P.Perno  and MMD.MAMURIATCODE = mat.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    string.Empty);
                return Query;
            }

        }

        /// <summary>
        /// PrdMamDt rows with PERIOD and DAYS cast to varchar, ordered by period, then personnel
        /// number.
        /// </summary>
        public static Dictionary<string, string> ScriptZone18
        {
            get
            {
                AddToQuery(" Select " + PersonSelect + " , cast(PMD.PERIOD as varchar) as PrdMamDTPERIOD , " +
                    " (PMD.AMOUNT) as PrdMamDtAMOUNT, " +
                    " cast(PMD.DAYS as varchar) as PrdMamDtDAYS , mat.Name as MamuriatTypeCode ",

                    " from " + FullDbNameYear + "[PrdMamDt] as PMD, " + FullDbName + "[Person] as P, " + FullDbName + "[MamType] as mat ",

                    " where PMD.Perno = P.Perno and PMD.MAMURIATCODE = mat.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    " Order By PMD.Period, P.Perno");

                return Query;
            }

        }

        /// <summary>
        /// "Select distinct" is joined to PersonSelect with no space of its own, which works only
        /// because PersonSelect starts with one. PrjRule is joined on perno alone, so a person with
        /// several PrjRule rows would repeat each DayWork row; distinct folds such repeats. Only
        /// days with ExtraWorkTotal &gt; 0 are kept.
        /// </summary>
        public static Dictionary<string, string> ScriptZone19
        {
            get
            {
                AddToQuery("Select distinct" + PersonSelect + ",DW.DDate AS DayWorkDDate , " +
                    "(DW.ExtraWorkTotal) AS DayWorkExtraWorkTotal, " +
                    "(DW.Ew_NormNotPerm) AS DayWorkEw_NormNotPerm, " +
                    "(DW.Ew_NormPerm) AS DayWorkEw_NormPerm, " +
                    "(DW.Ew_HoliPerm) AS DayWorkEw_HoliPerm, " +
                    "(DW.Ew_HoliNotPerm) AS DayWorkEw_HoliNotPerm, " +
                    "(DW.Ew_InMission) AS DayWorkEw_InMission, " +
                    "(DW.Ew_Special) AS DayWorkEw_Special",

                    " from " + FullDbNameYear + "[DayWork] as DW , " + FullDbName + "[person] as p , " + FullDbNameYear + "[PrjRule] as prj  ",

                    " where DW.Perno = p.Perno " + 
                    " and Prj.Perno = p.Perno" +
                    " and ExtraWorkTotal > 0 " +
                    " and (p.PerNo IN " + SelectValidPersonList + ")  ",
                    string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// Same pattern as ScriptZone19, over monthly MahWork rows with ExtraWorkTotal &gt; 0.
        /// </summary>
        public static Dictionary<string, string> ScriptZone20
        {
            get
            {
                AddToQuery("Select distinct" + PersonSelect + ",MW.MMonth AS MahWorkMMonth, " +
                    "MW.ExtraWorkTotal AS MahWorkExtraWorkTotal," +
                    "MW.Ew_NormNotPerm AS MahWorkEw_NormNotPerm, " +
                    "MW.Ew_NormPerm AS MahWorkEw_NormPerm, MW.Ew_HoliPerm AS MahWorkEw_HoliPerm," +
                    "MW.Ew_HoliNotPerm AS MahWorkEw_HoliNotPerm, MW.Ew_InMission AS MahWorkEw_InMission, " +
                    "MW.Ew_Special AS MahWorkEw_Special ",

                    " from " + FullDbNameYear + "[MahWork] as MW, " + FullDbName + "[person] as p , " + FullDbNameYear + "[PrjRule] as prj  ",

                    " where MW.Perno = p.Perno  and Prj.Perno = p.Perno " +
                    "and MW.ExtraWorkTotal > 0 " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// Same pattern as ScriptZone19, over PrdWork period rows with ExtraWorkTotal &gt; 0.
        /// </summary>
        public static Dictionary<string, string> ScriptZone21
        {
            get
            {
                AddToQuery("Select distinct" + PersonSelect + ",pw.Period  AS PrdWorkPeriod , " +
                    " pw.ExtraWorkTotal AS PrdWorkExtraWorkTotal, " +
                    "pw.Ew_NormNotPerm AS PrdWorkEw_NormNotPerm, " +
                    "pw.Ew_NormPerm AS PrdWorkEw_NormPerm, pw.Ew_HoliPerm AS PrdWorkEw_HoliPerm, " +
                    "pw.Ew_HoliNotPerm AS PrdWorkEw_HoliNotPerm, pw.Ew_InMission AS PrdWorkEw_InMission, " +
                    "pw.Ew_Special AS PrdWorkEw_Special ",

                    " from " + FullDbNameYear + "[PrdWork] as pw  , " + FullDbName + "[person] as p , " + FullDbNameYear + "[PrjRule] as prj  ",

                    " where pw.Perno = p.Perno " +
                    "  and Prj.Perno = p.Perno" +
                    " and pw.ExtraWorkTotal > 0  " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);

                return Query;
            }

        }

        public static Dictionary<string, string> ScriptZone22
        {
            get
            {
                AddToQuery("Select distinct" + PersonSelect + " , DW.DDATE as DayWorkDDATE, DW.NONWORKTOTAL as DayWorkNONWORKTOTAL, " +
                    " DW.NW_EARLY_FIRST as DayWorkNW_EARLY_FIRST, DW.NW_EARLY_LAST as DayWorkNW_EARLY_LAST, " +
                    " DW.NW_LATE_FIRST as DayWorkNW_LATE_FIRST,  DW.NW_LATE_LAST as DayWorkNW_LATE_LAST, " +
                    " DW.NW_LEAVENOTPERM as DayWorkNW_LEAVENOTPERM,  DW.NW_ABSENT as DayWorkNW_ABSENT, DW.NW_SPECIAL as DayWorkNW_SPECIAL ",

                    " from " + FullDbName + "[Person] as P ," + FullDbNameYear + "[PrjRule] as PRJ ," + FullDbNameYear + "[DayWork] as DW",

                    " where DW.Perno = P.Perno and PRJ.Perno = P.Perno " +
                    " /* and PrjRule.BeginDate <= '12/01' and PrjRule.EndDate >= '12/01' " +
                    "and DayWork.DDate >= '01/01' and DayWork.DDate <= '12/29' */ " +
                    " and DW.NonWorkTotal > 0  " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);
                
                return Query;
            }

        }

        /// <summary>
        /// Monthly MahWork rows with NonWorkTotal &gt; 0, same distinct pattern.
        /// </summary>
        public static Dictionary<string, string> ScriptZone23
        {
            get
            {
                AddToQuery(" Select distinct" + PersonSelect + " , MW.MMONTH as MahWorkMMONTH,  " +
                    " MW.NONWORKTOTAL as MahWorkNONWORKTOTAL, MW.NW_EARLY as MahWorkNW_EARLY, " +
                    " MW.NW_EARLYCNT as MahWorkNW_EARLYCNT, MW.NW_LATE as MahWorkNW_LATE, MW.NW_LATECNT as MahWorkNW_LATECNT, " +
                    " MW.NW_LEAVENOTPERMCNT as MahWorkNW_LEAVENOTPERMCNT,MW.NW_ABSENT as MahWorkNW_ABSENT, MW.NW_SPECIAL as MahWorkNW_SPECIAL",

                    " from " + FullDbNameYear + "[MahWork] as MW ," + FullDbName + "[Person] as P ," + FullDbNameYear + "[PrjRule] as PRJ",

                    " where MW.Perno = P.Perno and PRJ.Perno = P.Perno  " +
                    " /* and PrjRule.BeginDate <= '12/01' and PrjRule.EndDate >= '12/01' */ /* and MW.MMonth >= '01' and MW.MMonth <= '12'  */" +
                    " and MW.NonWorkTotal > 0  " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);
                              
                return Query;
            }
        }

        /// <summary>
        /// PrdWork period rows with NonWorkTotal &gt; 0, same distinct pattern.
        /// </summary>
        public static Dictionary<string, string> ScriptZone24
        {
            get
            {
                AddToQuery(" Select distinct" + PersonSelect + " ,PW.PERIOD as PrdWorkPERIOD , PW.NONWORKTOTAL as PrdWorkNONWORKTOTAL , " +

                    " PW.NW_EARLY as PrdWorkNW_EARLY, PW.NW_EARLYCNT as PrdWorkNW_EARLYCNT, PW.NW_LATE as PrdWorkNW_LATE, PW.NW_LATECNT as PrdWorkNW_LATECNT, " +
                    "PW.NW_LEAVENOTPERM as PrdWorkNW_LEAVENOTPERM, PW.NW_ABSENT as PrdWorkNW_ABSENT, PW.NW_SPECIAL as PrdWorkNW_SPECIAL ",

                    " from " + FullDbNameYear + "[PrdWork] as PW, " + FullDbName + "[Person] as P, " + FullDbNameYear + "[PrjRule] as PRJ",

                    " where PW.Perno = P.Perno and PRJ.Perno = P.Perno  " +
                    " /* and PrjRule.BeginDate <= '12/01' and PrjRule.EndDate >= '12/01' */ /* and PW.Period >= '1' and PW.Period <= '12' */" +
                    " and PW.NonWorkTotal > 0 " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    string.Empty);
                
                return Query;
            }
        }

        /// <summary>
        /// Full DayWork detail from DayWorkSelect for the persons in the list, with section and
        /// work group names taken from the DayWork row's own codes.
        /// </summary>
        public static Dictionary<string, string> ScriptZone25
        {
            get
            {
                // Must run before the AddToQuery arguments are built, because DayWorkSelect reads
                // CurYearForPeriod while those strings are being joined. ScriptZone26 to
                // ScriptZone28 do not set it because their column lists do not use it.
                CurYearForPeriod = CurYear;
                AddToQuery(
                    "Select " + PersonSelect + " , " + DayWorkSelect + " ,s.name as SectionName, wg.name as WorkGrpName ",

                    " from  " + FullDbName + "[person] as p  , " + FullDbNameYear + "[DayWork] as DW , " +
                    FullDbName + "[WorkGrp]  as wg , " + FullDbName + "[Section]  as s ",

                    " where DW.Perno = p.Perno  and DW.Section = s.Code and DW.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    string.Empty);
                
                return Query;
            }

        }

        /// <summary>
        /// Full MahWork detail from MahWorkSelect, with section and work group names taken from the
        /// MahWork row's own codes.
        /// </summary>
        public static Dictionary<string, string> ScriptZone26
        {
            get
            {
                AddToQuery(
                    "Select " + PersonSelect + " , " + MahWorkSelect + " ,s.name as SectionName, wg.name as WorkGrpName ",

                    " from " + FullDbName + "[person] as p  , " + FullDbNameYear + "[MahWork] as MW , " +
                    FullDbName + "[WorkGrp]  as wg , " + FullDbName + "[Section]  as s ",

                    " where MW.Perno = p.Perno   and MW.Section = s.Code and MW.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    string.Empty);
                
                return Query;
            }

        }

        /// <summary>
        /// Full PrdWork detail from PrdWorkSelect, with section and work group names taken from the
        /// PrdWork row's codes.
        /// </summary>
        public static Dictionary<string, string> ScriptZone27
        {
            get
            {
                AddToQuery(
                    "Select " + PersonSelect + " , " + PrdWorkSelect + " ,s.name as SectionName, wg.name as WorkGrpName ",

                    " from " + FullDbName + "[person] as p  , " + FullDbNameYear + "[prdWork] as PW , " +
                    FullDbName + "[WorkGrp]  as wg , " + FullDbName + "[Section]  as s ",

                    " where PW.Perno = p.Perno   and PW.Section = s.Code and PW.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// Full IntrWork detail from IntrWorkSelect, with section and work group names taken from
        /// the IntrWork row's codes.
        /// </summary>
        public static Dictionary<string, string> ScriptZone28
        {
            get
            {
                AddToQuery(
                    "Select " + PersonSelect + " , " + IntrWorkSelect + " ,s.name as SectionName, wg.name as WorkGrpName ",

                    " from " + FullDbName + "[person] as p  , " + FullDbNameYear + "[IntrWork] as IW , " +
                    FullDbName + "[WorkGrp]  as wg , " + FullDbName + "[Section]  as s ",

                    " where IW.Perno = p.Perno   and IW.Section = s.Code and IW.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",
                    string.Empty);

                return Query;
            }

        }

        /// <summary>
        /// TimeTab detail that returns both the raw WorkingInterval, PresenceType and Status codes
        /// and text labels for them built with CASE. A CASE without ELSE yields NULL for any code
        /// not listed. Section and work group come through the person's DayWork rows. Rows are
        /// ordered by person, calc date and begin time.
        /// </summary>
        public static Dictionary<string, string> ScriptZone29
        {
            get
            {

                AddToQuery("Select " + PersonSelect + ", TT.BeginDate AS TimeTabBeginDate, TT.EndDate AS TimeTabEndDate, " +
                    "TT.BeginTime AS TimeTabBeginTime, TT.EndTime AS TimeTabEndTime,  " +

                "s.name as SectionName, wg.name as WorkGrpName , " +
                "TT.CalcDate AS TimeTabCalcDate,TT.PresenceType AS TimeTabPresenceType, " +
                "TT.WorkingInterval AS TimeTabWorkingInterval, TT.Status AS TimeTabStatus,  " +
                
               " (case when TT.WorkingInterval = 0 then 'عدم کار قبل' " +
               " when TT.WorkingInterval = 1 then 'اضافه کار قبل' " +
               " when TT.WorkingInterval = 2 then 'عدم کار قبلکار اول' " +
               " when TT.WorkingInterval = 3 then 'وقفه' " +
               " when TT.WorkingInterval = 4 then 'کار آخر' " +
               " when TT.WorkingInterval = 5 then 'اضافه کار بعد'" +
               " when TT.WorkingInterval = 6 then 'عدم کار بعد'" +
               " end)as WORKINGINTERVAL," +

                "(case when TT.PresenceType = 0 then 'حاضر' "+
                "when TT.PresenceType = 1 then 'غیبت' "+
                "end)as PRESENCETYPE,"+

                "(case when TT.[Status] = 1 then 'حضور به واسطه کارت زدن' "+
                "when TT.[Status] = 2 then 'مجوز مرخصی' "+
                "when TT.[Status] = 3 then 'مجوز ماموریت' "+
                "when TT.[Status] = 4 then 'مجوز اضافه کاری' "+
                "when TT.[Status] = 5 then 'مجوز تاخیر سرویس' "+
                "when TT.[Status] = 6 then 'حضورکاری در محدوده کاری مقرر' "+
                "when TT.[Status] = 7 then 'عدم حضور عادی خارج از محدوده کار' "+
                "when TT.[Status] = 8 then 'تاخیر' "+
                "when TT.[Status] = 9 then 'تعجیل' "+
                "when TT.[Status] = 10 then 'خروج غیرمجاز در محدوده کار مقرر' "+
                "when TT.[Status] = 11 then 'غیبت در محدوده کار' "+
                "when TT.[Status] = 12 then 'در مرخصی' "+
                "when TT.[Status] = 13 then 'در ماموریت' "+
                "when TT.[Status] = 14 then 'در اضافه کاری' "+
                "when TT.[Status] = 15 then 'در تاخیر سرویس' "+
                "when TT.[Status] = 16 then 'تاخیر مجاز' "+
                "when TT.[Status] = 17 then 'تعجیل مجاز' "+
                "when TT.[Status] = 18 then 'حضور در مرخصی روزانه' "+
                "when TT.[Status] = 19 then 'حضور در ماموریت روزانه' "+
                "when TT.[Status] = 20 then 'مرخصی روزانه' "+
                "when TT.[Status] = 21 then 'ماموریت روزانه' "+
                "when TT.[Status] = 22 then 'در تعلیق' "+
                "when TT.[Status] = 1 then 'تعلیق از خدمت' "+
                "end)as [STATUS] ",


                "  from " + FullDbNameYear + "[TimeTab] TT , " + FullDbName + "[person] as p, " +
                    FullDbNameYear + "[DayWork] as d , [Workgrp] as  wg ," + FullDbName + "[section] As s ",

                "  where TT.Perno = P.Perno  and d.Perno = P.Perno  and d.Section = s.code " +
                " and d.WorkGroup = wg.code " + 
                "   and (p.PerNo IN " + SelectValidPersonList + ")",
                "  Order By p.Perno,TT.CalcDate, TT.BeginTime");

                return Query;
            }
        }

        /// <summary>
        /// DayWork columns under upper-case DAYWORK-prefixed aliases, without PersonSelect. WorkGrp
        /// and Section are joined only so that the row's codes must exist; none of their columns
        /// are selected.
        /// </summary>
        public static Dictionary<string, string> ScriptZone30
        {
            get
            {
                AddToQuery(
                    " select  DW.PERNO as DAYWORKPERNO ,DW.DDATE as DAYWORKDDATE , DW.EARLYPERMFIRST as DAYWORKEARLYPERMFIRST, DW.EARLYPERMLAST as DAYWORKEARLYPERMLAST, " +
                    "DW.EW_HOLINOTPERM as DAYWORKEW_HOLINOTPERM , DW.EW_HOLIPERM as DAYWORKEW_HOLIPERM,DW.EW_INMISSION as DAYWORKEW_INMISSION "+
                    ",DW.EW_NORMNOTPERM as DAYWORKEW_NORMNOTPERM,DW.EW_NORMPERM as DAYWORKEW_NORMPERM,DW.EW_SPECIAL as DAYWORKEW_SPECIAl," +
                    "DW.EXTRAWORKTOTAL as DAYWORKEXTRAWORKTOTAL ,DW.LATEPERMFIRST as DAYWORKLATEPERMFIRST ,DW.LATEPERMLAST as DAYWORKLATEPERMLAST " +
                    ",DW.LEAVEOFABSNOPAY as DAYWORKLEAVEOFABSNOPAY,DW.LEAVEOFABSPAY as DAYWORKLEAVEOFABSPAY ,DW.MISSION as DAYWORKMISSION " +
                    ",DW.NIGHTWORK as DAYWORKNIGHTWORK ,DW.NONWORKTOTAL as DAYWORKNONWORKTOTAL ,DW.NW_ABSENT as DAYWORKNW_ABSENT" +
                    ",DW.NW_EARLY_FIRST as DAYWORKNW_EARLY_FIRST,DW.NW_EARLY_LAST as DAYWORKNW_EARLY_LAST,DW.NW_LATE_FIRST as DAYWORKNW_LATE_FIRST" +
                    ",DW.NW_LATE_LAST as DAYWORKNW_LATE_LAST,DW.NW_LEAVENOTPERM as DAYWORKNW_LEAVENOTPERM," +
                    "DW.NW_SPECIAL as DAYWORKNW_SPECIAL,DW.PRESENCEINDMAM as DAYWORKPRESENCEINDMAM,DW.PRESENCEINDMOR as DAYWORKPRESENCEINDMOR," +
                    "DW.SERVICELATE as DAYWORKSERVICELATE,DW.WORKTOTAL as DAYWORKWORKTOTAL ," +
                    "DW.WWORK as DAYWORKWWORK ",

                    " from  " + FullDbName + "[person] as p  , " + FullDbNameYear + "[DayWork] as DW , " +
                    FullDbName + "[WorkGrp]  as wg , " + FullDbName + "[Section]  as s ",
                    
                    " where DW.Perno = p.Perno  and DW.Section = s.Code and DW.workgroup = wg.code " +
                    " and (p.PerNo IN " + SelectValidPersonList + ") ",

                    string.Empty );

                return Query;
            }
        }

        /// <summary>
        /// Person columns plus a wide DayWork column list for every person, with no person-list
        /// filter and no order by.
        /// </summary>
        public static Dictionary<string, string> ScriptZone31
        {
            get
            {
                AddToQuery(" select " + PersonSelect + ", DW.PERNO as DayWorkPERNO,DW.DDATE as DayWorkDDATE, DW.EARLYPERMFIRST as DayWorkEARLYPERMFIRST, " +
                    "DW.EARLYPERMLAST as DayWorkEARLYPERMLAST, DW.EW_HOLINOTPERM as DayWorkEW_HOLINOTPERM, " +
                    "DW.EW_HOLIPERM as DayWorkEW_HOLIPERM,DW.EW_INMISSION as DayWorkEW_INMISSION,DW.EW_NORMNOTPERM as DayWorkEW_NORMNOTPERM,"+
                    "DW.EW_NORMPERM as DayWorkEW_NORMPERM,DW.EW_SPECIAL as DayWorkEW_SPECIAL,DW.EXTRAWORKTOTAL as DayWorkEXTRAWORKTOTAL,"+
                    "DW.HOLIDAY as DayWorkHOLIDAY,DW.LATEPERMFIRST as DayWorkLATEPERMFIRST,DW.LATEPERMLAST as DayWorkLATEPERMLAST " +
                    ",DW.LEAVEOFABSNOPAY as DayWorkLEAVEOFABSNOPAY,DW.LEAVEOFABSPAY as DayWorkLEAVEOFABSPAY,DW.MISSION as DayWorkMISSION,DW.NIGHTWORK as DayWorkNIGHTWORK," +
                    "DW.NONWORKTOTAL as DayWorkNONWORKTOTAL,DW.NW_ABSENT as DayWorkNW_ABSENT,DW.NW_EARLY_FIRST as DayWorkNW_EARLY_FIRST" +
                    ",DW.NW_EARLY_LAST as DayWorkNW_EARLY_LAST,DW.NW_LATE_FIRST as DayWorkNW_LATE_FIRST,DW.NW_LATE_LAST as DayWorkNW_LATE_LAST," +
                    "DW.NW_LEAVENOTPERM as DayWorkNW_LEAVENOTPERM,DW.NW_SPECIAL as DayWorkNW_SPECIAL,DW.ORDMOR as DayWorkORDMOR"+
                    ",DW.PRESENCEINDMAM as DayWorkPRESENCEINDMAM,DW.PRESENCEINDMOR as DayWorkPRESENCEINDMOR,DW.SERVICELATE as DayWorkSERVICELATE,DW.SUSPENDED as DayWorkSUSPENDED" +
                    ",DW.WORKTOTAL as DayWorkWORKTOTAL,DW.WWORK as DayWorkWWORK,DW.SERVICEPRICE as DayWorkSERVICEPRICE,DW.MEALPRICE as DayWorkMEALPRICE"+
                    ",DW.EW_HoliInMission as DayWorkEW_HoliInMission,DW.EW_NormInMission as DayWorkEW_NormInMission,DW.EW_BreakNotPerm as DayWorkEW_BreakNotPerm"+
                    ",DW.EW_BreakPerm as DayWorkEW_BreakPerm",
                    " from " + FullDbName + "[PERSON] P , " + FullDbNameYear + "[DAYWORK] dw",
                    " where p.perno = dw.perno ",
                    string.Empty);

                return Query;
            }
        }

        /// <summary>
        /// Per-person leave balance figures. Person is left-joined to JobInfo, MahWork of every
        /// month, Positions, Section and MorLMah, so a person appears once per MahWork row. The two
        /// correlated sums add Amount for ordinary MahMorDt types with isdaily 0, and Days cast to
        /// nvarchar for ordinary types with isdaily 1, over months up to 1.
        /// </summary>
        public static Dictionary<string, string> ScriptZone32
        {
            get
            {
                // MahWorkTotalMorLeft is morLmah.AMOUNT + MORKHASILEFT + (12 - SelectedMonth) *
                // MAH_ABS_OK for the MahWork row of month SelectedMonth. With SelectedMonth "3",
                // amount 100, left 50 and MAH_ABS_OK 20, that is 100 + 50 + 9*20 = 330.
                // MahWorkTotalMorLeftHour takes the same total % 480, so 330 stays 330 and 600
                // gives 120. DISTINCT keeps each subquery scalar when matching rows repeat the
                // same value.
                AddToQuery(
                    " select P.PERNO AS PersonPERNO, FIRSTNAME  AS PERSONFIRSTNAME, LASTNAME  AS PERSONLASTNAME , positions.NAME AS PositionsNAME ,  section.NAME AS SectionNAME ,"+
                    "MW.MMONTH as MahWorkMMONTH, morLmah.AMOUNT AS MORLMAHAMOUNT ,("+
                    " select sum(Amount) from "+FullDbNameYear+"[MahMorDt] mahmordt left outer join "+FullDbName+ "[mortype] mType on "+
                    " mahmordt.morkhasicode=mType.Code "+
                    " where (mType.isdaily=0) and (mType.IsOrdinary = 1) and (mahmordt.MMonth<=1) and mahmordt.perno = p.perno) "+
                    " as MahMorDtSumHourly," +
                    " cast ((select sum(Days) from "+FullDbNameYear+"[MahMorDt] mahmordt " +
                    " left outer join "+FullDbName+"[mortype] mType on " +
                    "  mahmordt.morkhasicode=mType.Code " +
                    "  where (mType.isdaily=1) and (mType.IsOrdinary = 1) and (mahmordt.MMonth<=1) and mahmordt.perno = p.perno ) "+
                    " as nvarchar) as MahMorDtSumDay, "+
                    "(SELECT  DISTINCT (morLmah.AMOUNT + MW1.MORKHASILEFT + (12 - " +SelectedMonth + ") * wg.MAH_ABS_OK) "+
                    " FROM "+FullDbNameYear+"[MAHWORK] MW1 "+
                    " LEFT OUTER JOIN "+FullDbName+"[WORKGRP] wg "+
                    " ON MW1.WORKGROUP=wg.CODE "+
                    " WHERE MW1.MMONTH=" + SelectedMonth + " and p.perno = MW1.perno and " +
                    " MW1.PERNO = morLmah.PERNO ) AS MahWorkTotalMorLeft, "+
                    " (SELECT  DISTINCT ((morLmah.AMOUNT + MW1.MORKHASILEFT + (12 - " +SelectedMonth+ ") * wg.MAH_ABS_OK)% 480) "+
                    " FROM "+FullDbNameYear+"[MAHWORK] MW1 "+
                    " LEFT OUTER JOIN "+FullDbName+"[WORKGRP] wg "+
                    " ON MW1.WORKGROUP=wg.CODE "+
                    " WHERE MW1.MMONTH=" + SelectedMonth + " and p.perno = MW1.perno and MW1.PERNO = morLmah.PERNO ) " +
                    "AS MahWorkTotalMorLeftHour",
                    " from "+FullDbName+"[PERSON] P  LEFT OUTER JOIN "+FullDbName+"[JOBINFO] job "+
                    " ON P.PERNO=job.PERNO "+
                    " LEFT OUTER JOIN "+FullDbNameYear+"[MAHWORK] MW "+
                    " ON MW.perno = p.perno " +
                    " LEFT OUTER JOIN "+FullDbName+"[POSITIONS] positions "+
                    " ON positions.CODE=job.POSITIONCODE "+
                    " LEFT OUTER JOIN "+FullDbName+"[SECTION] section "+
                    " ON section.CODE=MW.SECTION "+
                    " LEFT OUTER JOIN "+FullDbNameYear+"[MORLMAH] morLmah "+
                    " ON morLmah.PERNO=P.PERNO ",
                    " WHERE (P.PERNO IN "+ SelectValidPersonList+")",

                    string.Empty);
                return Query;
            }
        }

        /// <summary>
        /// One row per MahWork row. PrevYear is the MorLMah amount minus PYMorLeftUsed. PrevToNow
        /// is MorkhasiLeft + amount - PYMorLeftUsed. PrevToEndYear also adds Mah_Abs_Ok * (12 -
        /// mMonth). With left 40, amount 60, used 10, Mah_Abs_Ok 20 and month 9, the results are
        /// 50, 90 and 90 + 60 = 150. IsNull turns missing values into 0 before the arithmetic.
        /// </summary>
        public static Dictionary<string, string> ScriptZone33
        {
            get
            {
                // MAHWORKPREVMONTH looks up the same person's MahWork row for mMonth - 1; when the
                // current month is above 1 it returns that row's MORKHASILEFT as int. The hourly
                // and daily sums cover only MahMorDt rows of month 1 with ordinary types.
                AddToQuery(
                    " select distinct mw.Perno as MahWorkPerno,  " +
                    " (select Firstname + ' ' + LastName from "+FullDbName+"[person] as p where perno = mw.perno) as MahWorkFullName, " +
                    " isnull((select cast(IsNull(Amount,0) as int)- IsNull(mw.PYMorLeftUsed,0) from "+FullDbNameYear+ "[MorLMah] where perno = mw.perno),0) as MahWorkPrevYear , " +
                    " (Cast(IsNull(mw.MorkhasiLeft,0)+IsNull((select Amount from "+FullDbNameYear+"[MorLMah] where perno = mw.perno),0)-IsNull(mw.PYMorLeftUsed,0) as int)) as MahWorkPrevToNow , " +

                    " (Cast(IsNull(mw.MorkhasiLeft,0) + (IsNull((select Mah_Abs_Ok from "+FullDbName+"[workGrp] where code = mw.workGroup),0) * " +
                    " (12 - mw.mMonth)) + IsNull((select  Amount from "+FullDbNameYear+"[MorLMah] where perno = mw.perno),0) - IsNull(mw.PYMorLeftUsed,0) as int) ) as MahWorkPrevToEndYear , " +
                    " isnull(MORKHASIRATION,0) as MahWorkMorkhasiRation, isnull(ordmor,0) as MahWorkOrdMor, isnull(ExtraMorSpecial,0)  as MahWorkExtraMorSpecial, " +
                    " isnull(KasrMorSpecial,0) as MahWorkKasrMorSpecial,  " +
                    " (select sum(IsNull(Amount,0)) from "+FullDbNameYear+"[MahMorDt] md left outer join " +FullDbName+ "[MorType] mt on md.MorkhasiCode = mt.Code  where mt.isOrdinary = 1 " +
                    "  and mt.isDaily = 0 and md.mMonth = 1 and md.perno = mw.perno) as MahWorkSumHourlyMor ,  " +
                    " (select sum(IsNull(Days,0)) from "+ FullDbNameYear +"[MahMorDt] md left outer join "+FullDbName+"[MorType] mt on md.MorkhasiCode = mt.Code  where mt.isOrdinary = 1 " +
                    " and mt.isDaily = 1 and md.mMonth = 1 and md.perno = mw.perno) as MahWorkSumDailyMor,mw.mMonth as MMonthMorLView,  " +

                    "(select (case when mw.mMonth > 1 then cast(MORKHASILEFT as int) else ml.amount end) from "+FullDbNameYear+"[MahWork] mh "+
                    "left outer join "+FullDbNameYear+"[MorLMah] ml on ml.perno = mh.perno where mh.perno = mw.perno and mh.mMonth = mw.mMonth-1)as MAHWORKPREVMONTH ",

                    " from "+FullDbNameYear+"[MahWork] mw left outer join "+FullDbNameYear+"[MorLMah] ml on ml.perno = mw.perno ",

                    " Where (mw.PerNo IN "+SelectValidPersonList +") ",

                    "Order By mw.Perno,mw.mMonth "
                    );

                return Query;
            }
        }

        /// <summary>
        /// Same figures as ScriptZone33, computed over PrdWork and MorLPrd with Period in place of
        /// mMonth, including the (12 - Period) multiplier and the lookup of Period - 1.
        /// </summary>
        public static Dictionary<string, string> ScriptZone34
        {
            get
            {
                AddToQuery(
                    " select distinct mw.Perno as PeriodWorkPerno,  " +
                    " (select Firstname + ' ' + LastName from " + FullDbName + "[person] as p where perno = mw.perno) as PeriodWorkFullName, " +
                    " isnull((select cast(IsNull(Amount,0) as int)- IsNull(mw.PYMorLeftUsed,0) from " + FullDbNameYear + "[MorLPrd] where perno = mw.perno),0) as PeriodWorkPrevYear , " +
                    " (Cast(IsNull(mw.MorkhasiLeft,0)+IsNull((select Amount from " + FullDbNameYear + "[MorLPrd] where perno = mw.perno),0)-IsNull(mw.PYMorLeftUsed,0) as int)) as PeriodWorkPrevToNow , " +

                    " (Cast(IsNull(mw.MorkhasiLeft,0) + (IsNull((select Mah_Abs_Ok from " + FullDbName + "[workGrp] where code = mw.workGroup),0) * " +
                    " (12 - mw.Period)) + IsNull((select  Amount from " + FullDbNameYear + "[MorLPrd] where perno = mw.perno),0) - IsNull(mw.PYMorLeftUsed,0) as int) ) as PeriodWorkPrevToEndYear , " +
                    " isnull(MORKHASIRATION,0) as PeriodWorkMorkhasiRation, isnull(ordmor,0) as PeriodWorkOrdMor, isnull(ExtraMorSpecial,0)  as PeriodWorkExtraMorSpecial, " +
                    " isnull(KasrMorSpecial,0) as PeriodWorkKasrMorSpecial,  " +
                    " (select sum(IsNull(Amount,0)) from " + FullDbNameYear + "[PrdMorDt] md left outer join " + FullDbName + "[MorType] mt on md.MorkhasiCode = mt.Code  where mt.isOrdinary = 1 " +
                    "  and mt.isDaily = 0 and md.Period = 1 and md.perno = mw.perno) as PeriodWorkSumHourlyMor ,  " +
                    " (select sum(IsNull(Days,0)) from " + FullDbNameYear + "[PrdMorDt] md left outer join " + FullDbName + "[MorType] mt on md.MorkhasiCode = mt.Code  where mt.isOrdinary = 1 " +
                    " and mt.isDaily = 1 and md.Period = 1 and md.perno = mw.perno) as PeriodWorkSumDailyMor,mw.Period as PeriodMorLView,  " +

                    "(select (case when mw.Period > 1 then cast(MORKHASILEFT as int) else ml.amount end) from " + FullDbNameYear + "[PrdWork] mh " +
                    "left outer join " + FullDbNameYear + "[MorLPrd] ml on ml.perno = mh.perno where mh.perno = mw.perno and mh.Period = mw.Period-1)as PeriodWORKPREVMONTH ",

                    " from " + FullDbNameYear + "[PrdWork] mw left outer join " + FullDbNameYear + "[MorLPrd] ml on ml.perno = mw.perno ",
                    " Where (mw.PerNo IN " + SelectValidPersonList + ") ",
                    "Order By mw.Perno,mw.Period "
                    );

                return Query;
            }
        }

        /// <summary>
        /// Web absence requests from the year database. Requester names come through an inner join,
        /// so requests whose perno has no Person row are dropped. Approver names come through a
        /// left outer join, so unapproved rows keep NULL names. Status 6 to 9 becomes a label
        /// followed by 11 - status (7 gives 4, 9 gives 2); 10, 1, 2, 4, 0 and 11 have fixed labels,
        /// and any other code gets the fallback label.
        /// </summary>
        public static Dictionary<string, string> ScriptZone37
        {
            get
            {
                // In the string.Format call, {0} is FullDbName and {1} is FullDbNameYear. Each
                // prefix already ends with BaseDb, so the table name follows it directly without
                // brackets.
                AddToQuery("select cast(a.PAGENO as int) as ID,"+
                 "a.PAGENO as AskAbsenceWebPageNo,"+
                 "a.PERNO as WebAskAbsencePerno,"+
                "pe.FirstName as WebAskAbsenceEmployeeFirstName,"+
                "pe.LastName as WebAskAbsenceEmployeeLastName,"+
                "a.BEGINDATE as WebAskAbsenceBeginDate,"+
                "a.begintime as WebAskAbsenceBeginTime,"+
                "a.enddate as WebAskAbsenceEndDate,"+
                "a.endtime as WebAskAbsenceEndTime,"+
                "a.[Type] as WebAskAbsenceType,"+
                "a.RecDate as WebAskAbsenceRecDate,"+
                "a.IsTransfer as WebAskAbsenceIsTransfer,"+
                "a.userDescription as WebAskAbsenceUserDescription,"+
                "a.[status] as WebAskAbsenceStatusCode,"+
                "a.lastchangedate as WebAskAbsenceLastChangeDate,"+
                "a.Descript as WebAskAbsenceDescript,"+
                "a.approvedBy as WebAskAbsenceApprovedBy"
                + ",(case when a.[status] between 6 and 9 then 'تایید درجه '+cast((11-a.[status]) as nvarchar) when a.[status] = 10 then 'تایید نهایی' "+
                "when a.[status] = 1 then 'رد شده' when a.[status] = 2 then 'برگشت زده شده' when a.[status] = 4 then 'ارسال مجدد' "+
                "when a.[status] = 0 then 'درخواست جدید'when a.[status] = 11 then 'تعلیق' "+
                "else 'نامشخص' end)as WebAskAbsenceStatus"
                +  ",pa.FirstName as WebAskAbsenceApprovedFirstName"+
                ",pa.LastName as WebAskAbsenceApprovedLastName" + "  ",
                    string.Format(" from {1}AskAbsence a inner join {0}Person pe on pe.perno = a.perno left outer join {0}person pa on pa.perno = a.approvedBy ", FullDbName, FullDbNameYear)
               ,
                     string.Format(" where (a.perno in {0}) " , SelectValidPersonList),
                     " order by a.perno,a.begindate,a.begintime "
                     );

                return Query;
            }
        }

        /// <summary>
        /// Web mission requests from the year database. Joins and status labels are the same as
        /// ScriptZone37, and the issue date comes from ISSUEDATE.
        /// </summary>
        public static Dictionary<string, string> ScriptZone38
        {
            get
            {
                AddToQuery("select cast(a.PAGENO as int) as ID,"+
                     "a.PAGENO as AskMissionWebPageNo,"+
                     "a.PERNO as WebAskMissionPerno,"+
                    "pe.FirstName as WebAskMissionEmployeeFirstName,"+
                    "pe.LastName as WebAskMissionEmployeeLastName,"+
                    "a.BEGINDATE as WebAskMissionBeginDate,"+
                    "a.begintime as WebAskMissionBeginTime,"+
                    "a.enddate as WebAskMissionEndDate,"+
                    "a.endtime as WebAskMissionEndTime,"+
                    "a.[Type] as WebAskMissionType,"+
                    "a.ISSUEDATE as WebAskMissionIssueDate,"+
                    "a.IsTransfer as WebAskMissionIsTransfer,"+
                    "a.userDescription as WebAskMissionUserDescription,"+
                    "a.[status] as WebAskMissionStatusCode,"+
                    "a.lastchangedate as WebAskMissionLastChangeDate,"+
                    "a.Descript as WebAskMissionDescript,"+
                    "a.approvedBy as WebAskMissionApprovedBy"
                    + ",(case when a.[status] between 6 and 9 then 'تایید درجه '+cast((11-a.[status]) as nvarchar) when a.[status] = 10 then 'تایید نهایی' "+
                    " when a.[status] = 1 then 'رد شده' when a.[status] = 2 then 'برگشت زده شده' when a.[status] = 4 then 'ارسال مجدد' "+
                    "when a.[status] = 0 then 'درخواست جدید'when a.[status] = 11 then 'تعلیق' "+
                    "else 'نامشخص' end)as WebAskMissionStatus"
                + ",pa.FirstName as WebAskMissionApprovedFirstName,pa.LastName as WebAskMissionApprovedLastName   ",

                    string.Format(" from {1}AskMission a inner join {0}Person pe on pe.perno = a.perno left outer join {0}person pa on pa.perno = a.approvedBy ", FullDbName, FullDbNameYear)
               ,
                     string.Format(" where (a.perno in {0}) ", SelectValidPersonList),
                     " order by a.perno,a.begindate,a.begintime "
                     );

                return Query;
            }
        }

        /// <summary>
        /// Web clock requests. Only {0}, FullDbName, is used, so webClockDmp is read from the base
        /// database, not the year one. Rows are ordered by person, clock date and clock time, and
        /// ID comes from a.id rather than a page number.
        /// </summary>
        public static Dictionary<string, string> ScriptZone39
        {
            get
            {
                AddToQuery("select cast(a.id as int)as ID,"+
                    "a.PERNO as WebClockDmpPerno,"+
                    "pe.FirstName as WebClockDmpEmployeeFirstName,"+
                    "pe.LastName as WebClockDmpEmployeeLastName,"+
                    "a.CLOCKDATE as WebClockDmpClockDate,"+
                    "a.ClockTime as WebClockDmpClockTime,"+
                    "a.IO_Type as WebClockDmpIOType,"+
                    "a.requestDate as WebClockDmpRequestDate,"+
                    "a.requestTime as WebClockDmpRequestTime,"+
                    "a.IsTransfer as WebClockDmpIsTransfer,"+
                    "a.userDescription as WebClockDmpUserDescription,"+
                    "a.[status] as WebClockDmpStatusCode,"+
                    "a.lastchangedate as WebClockDmpLastChangeDate,"+
                    "a.adminDescription as WebClockDmpAdminDescription,"+
                    "a.approvedBy as WebClockDmpApprovedBy"
                    + ",(case when a.[status] between 6 and 9 then 'تایید درجه '+cast((11-a.[status]) as nvarchar) when a.[status] = 10 then 'تایید نهایی' "+
                    "when a.[status] = 1 then 'رد شده' when a.[status] = 2 then 'برگشت زده شده' when a.[status] = 4 then 'ارسال مجدد' "+
                    "when a.[status] = 0 then 'درخواست جدید'when a.[status] = 11 then 'تعلیق' "+
                    "else 'نامشخص' end)as WebClockDmpStatus"
               + ",pa.FirstName as WebClockDmpApprovedFirstName,pa.LastName as WebClockDmpApprovedLastName ",
                    string.Format(" from {0}webClockDmp a inner join {0}Person pe on pe.perno = a.perno left outer join {0}person pa on pa.perno = a.approvedBy " ,FullDbName)
               ,
                     string.Format(" where (a.perno in {0}) " , SelectValidPersonList),
                     " order by a.perno,a.CLOCKDATE,a.ClockTime "
                     );

                return Query;
            }
        }

        /// <summary>
        /// Web extra-work requests from the year database, with the same joins, status labels and
        /// ordering as ScriptZone37.
        /// </summary>
        public static Dictionary<string, string> ScriptZone40
        {
            get
            {
                AddToQuery("select cast(a.PAGENO as int) as ID,"+
                    "a.PAGENO as ExtraWorkWebPageNo,"+
                    "a.PERNO as WebExtraWorkPerno,"+
                    "pe.FirstName as WebExtraWorkEmployeeFirstName,"+
                    "pe.LastName as WebExtraWorkEmployeeLastName,"+
                    "a.BEGINDATE as WebExtraWorkBeginDate,"+
                    "a.begintime as WebExtraWorkBeginTime,"+
                    "a.enddate as WebExtraWorkEndDate,"+
                    "a.endtime as WebExtraWorkEndTime,"+
                    "a.requestDate as WebExtraWorkRequestDate,"+
                    "a.IsTransfer as WebExtraWorkIsTransfer,"+
                    "a.userDescription as WebExtraWorkUserDescription,"+
                    "a.[status] as WebExtraWorkStatusCode,"+
                    "a.lastchangedate as WebExtraWorkLastChangeDate,"+
                    "a.adminDescription as WebExtraWorkAdminDescription,"+
                    "a.approvedBy as WebExtraWorkApprovedBy"
                    + ",(case when a.[status] between 6 and 9 then 'تایید درجه '+cast((11-a.[status]) as nvarchar) when a.[status] = 10 then 'تایید نهایی' "+
                    "when a.[status] = 1 then 'رد شده' when a.[status] = 2 then 'برگشت زده شده' when a.[status] = 4 then 'ارسال مجدد' "+
                    "when a.[status] = 0 then 'درخواست جدید'when a.[status] = 11 then 'تعلیق' "+
                    "else 'نامشخص' end)as WebExtraWorkStatus"
                + ",pa.FirstName as WebExtraWorkApprovedFirstName"+
                ",pa.LastName as WebExtraWorkApprovedLastName ",
                   string.Format(" from {1}webExtraWorkRequest a inner join {0}Person pe on pe.perno = a.perno left outer join {0}person pa on pa.perno = a.approvedBy ", FullDbName, FullDbNameYear)
               ,
                 string.Format(" where (a.perno in {0}) ", SelectValidPersonList),
                 " order by a.perno,a.begindate,a.begintime "
                 );

                return Query;
            }
        }
       







        /// <summary>
        /// The four person columns, trimmed on both sides. The leading space lets callers write
        /// "Select distinct" + PersonSelect. FullEmployeeName joins the names with +, which in SQL
        /// Server's default CONCAT_NULL_YIELDS_NULL mode gives NULL when either name is NULL.
        /// </summary>
        public static string PersonSelect
        {
            get
            {

                return " ltrim(rtrim(P.PERNO)) as PersonPERNO,ltrim(rtrim(P.FIRSTNAME)) as PERSONFIRSTNAME,ltrim(rtrim(P.LASTNAME)) as PERSONLASTNAME,(ltrim(rtrim(P.FIRSTNAME))+' '+ltrim(rtrim(P.LASTNAME))) as FullEmployeeName ";

            }
        }

        /// <summary>
        /// Unlike the other column lists this one includes the select keyword. It expects the
        /// caller's FROM to provide aliases pa and p.
        /// </summary>
        public static string WebPageLogSelect
        {
            get
            {

                return "select cast(pa.pageNo as int) as ID,pa.requestId as WebPageLogRequestId,pa.pageType as WebPageLogType," +
                        "pa.registerDate as WebPageLogRegisterDate, " +
                        "pa.perno as WebPageLogPerno,pa.pageNo as WebPageLogPageNo,pa.comment as WebPageLogComment," +
                        "p.FirstName as WebPageLogFirstName, p.LastName as WebPageLogLastName ";
            }
        }


        /// <summary>
        /// JobInfo column list for alias JOB, with no leading space or select keyword.
        /// </summary>
        public static string JobInfoSelect
        {
            get
            {
                return "JOB.PERNO as JobInfoPERNO ,JOB.BASE_PAY as JobInfoBASE_PAY ,JOB.BEGINDATE as JobInfoBEGINDATE ," +
                       "JOB.DAFT_KAR as JobInfoDAFT_KAR ,JOB.DESCRIPT as JobInfoDESCRIPT ,JOB.EMPLOYMENT as JobInfoEMPLOYMENT ,JOB.ENDDATE as JobInfoENDDATE ,JOB.INSURE_NO as JobInfoINSURE_NO" +
                       " ,JOB.JOB as JobInfoJOB ,JOB.MON_SRVD as JobInfoMON_SRVD ,JOB.SERVICE as JobInfoSERVICE ,JOB.TOTAL_PAY as JobInfoTOTAL_PAY " +
                       ",JOB.PositionCode as JobInfoPositionCode ,JOB.Waiter_No as JobInfoWaiter_No ,JOB.Insure_Kind as JobInfoInsure_Kind" +
                       " ,JOB.Account_No as JobInfoAccount_No ,JOB.Group_ as JobInfoGroup_ ,JOB.Base as JobInfoBase";
            }


        }

        /// <summary>
        /// PerInfo column list for alias PER; the caller must provide the FROM.
        /// </summary>
        public static string PerInfoSelect
        {
            get
            {
                return "PER.PERNO as PerInfoPERNO ,PER.BIRTHCITY as PerInfoBIRTHCITY ,PER.BLOODTYPE as PerInfoBLOODTYPE ," +
                       "PER.DAUGHTERS as PerInfoDAUGHTERS ,PER.EYECOLOR as PerInfoEYECOLOR ,PER.HEIGHT as PerInfoHEIGHT ,PER.MAZHAB as PerInfoMAZHAB" +
                       " ,PER.MILITARY as PerInfoMILITARY ,PER.NATIONALIT as PerInfoNATIONALIT ,PER.POSTCODE as PerInfoPOSTCODE ,PER.RESIDENCE as PerInfoRESIDENCE" +
                       " ,PER.S_KAFSH as PerInfoS_KAFSH ,PER.S_LEBAS as PerInfoS_LEBAS ,PER.S_SHALVAR as PerInfoS_SHALVAR ,PER.SEX as PerInfoSEX ,PER.SHENASDATE as PerInfoSHENASDATE" +
                       " ,PER.SONS as PerInfoSONS ,PER.TAAHOL as PerInfoTAAHOL ,PER.TAKAFOL as PerInfoTAKAFOL ,PER.TEL_EM as PerInfoTEL_EM ,PER.TELEPHONE as PerInfoTELEPHONE" +
                       " ,PER.WEIGHT as PerInfoWEIGHT ,PER.SHENASNO as PerInfoSHENASNO ,PER.FATHER as PerInfoFATHER ,PER.BIRTHDATE as PerInfoBIRTHDATE" +
                       " ,PER.SHENASCITY as PerInfoSHENASCITY ,PER.MeliCode as PerInfoMeliCode ,PER.ADDRESS as PerInfoADDRESS";
            }

        }


        /// <summary>
        /// PrjRule column list for alias PRJ.
        /// </summary>
        public static string PrjRuleSelect
        {
            get
            {
                return "PRJ.PERNO as PrjRulePERNO ,PRJ.BEGINDATE as PrjRuleBEGINDATE ,PRJ.RULENO as PrjRuleRULENO ,PRJ.ENDDATE as PrjRuleENDDATE " +
                       ",PRJ.KARTNO as PrjRuleKARTNO ,PRJ.REGDATE as PrjRuleREGDATE ,PRJ.SECTION as PrjRuleSECTION ,PRJ.WORKGROUP as PrjRuleWORKGROUP" +
                       " ,PRJ.KartNo2 as PrjRuleKartNo2";
            }


        }

        /// <summary>
        /// IoInfo column list for alias INFO. It is an instance property, so it can only be read
        /// through an instance of ConstScripts.
        /// </summary>
        public string IoInfoSelect
        {
            get
            {
                return
                       " INFO.PERNO as IOInfoPERNO ,INFO.BEGINDATE as IOInfoBEGINDATE ,INFO.BEGINTIME as IOInfoBEGINTIME ,INFO.ENDDATE as IOInfoENDDATE " +
                       ",INFO.ENDTIME as IOInfoENDTIME , INFO.BBEGINTIME as IOInfoBBEGINTIME ,INFO.BENDDATE as IOInfoBENDDATE ,INFO.BENDTIME as IOInfoBENDTIME" +
                       " ,INFO.BEGINCLOCK as IOInfoBEGINCLOCK ,INFO.ENDCLOCK as IOInfoENDCLOCK ,  INFO.DURATION as IOInfoENDCLOCK " +
                       ",INFO.BeginComCode as IOInfoBeginComCode ,INFO.EndComCode as IOInfoEndComCode ,INFO.FPM as IOInfoFPM ,INFO.EnterPicId as IOInfoEnterPicId "+
                       ",  INFO.ExitPicId as IOInfoExitPicId ,INFO.LastEditUserCode as IOInfoLastEditUserCode ,INFO.LastEditDate as IOInfoLastEditDate ,INFO.Descript as IOInfoDescript";
            }
        }

        /// <summary>
        /// ClockDmp column list for alias CD; ScriptZone5 uses it with that alias.
        /// </summary>
        public static string ClockDmpSelect
        {
            get
            {
                return "CD.KARTNO as ClockDmpKARTNO ,CD.CLOCKDATE as ClockDmpCLOCKDATE ,CD.CLOCKTIME as ClockDmpCLOCKTIME ," +
                       "CD.PERNO as ClockDmpPERNO ,CD.REC as ClockDmpREC ,CD.TRANSFERED as ClockDmpTRANSFERED" +
                       " ,CD.SPCARDTYPE as ClockDmpSPCARDTYPE ,CD.DECEMBER as ClockDmpDECEMBER ,CD.INTELLIGENTLYANALYSED as ClockDmpINTELLIGENTLYANALYSED" +
                       " ,CD.IO_TYPE as ClockDmpIO_TYPE ,CD.MASHINNO as ClockDmpMASHINNO ,CD.SPECCARDNO as ClockDmpSPECCARDNO ,CD.UNCERTAIN as ClockDmpUNCERTAIN" +
                       " ,CD.ComCode as ClockDmpComCode ,CD.ClockKey as ClockDmpClockKey ,CD.FPM as ClockDmpFPM ,CD.PicId as ClockDmpPicId";
            }
        }

        /// <summary>
        /// CalItem column list for alias CAL; an instance property.
        /// </summary>
        public string CallItemSelect
        {

            get
            {
                return
                   "CAL.CALCODE as CalItemCALCODE ,CAL.DBEGINDATE as CalItemDBEGINDATE ,CAL.BBEGINDATE as CalItemBBEGINDATE ,CAL.BBEGINTIME as CalItemBBEGINTIME" +
                   " ,CAL.BENDDATE as CalItemBENDDATE  ,CAL.BENDTIME as CalItemBENDTIME ,CAL.DBEGINTIME as CalItemDBEGINTIME " +
                   ",CAL.DENDDATE as CalItemDENDDATE ,CAL.DENDTIME as CalItemDENDTIME ,CAL.EBEGINDATE as CalItemEBEGINDATE" +
                   " ,CAL.EBEGINTIME as CalItemEBEGINTIME ,CAL.EENDDATE as CalItemEENDDATE ,CAL.EENDTIME as CalItemEENDTIME ,CAL.ENDDATE as CalItemENDDATE" +
                   " ,CAL.ENDTIME as CalItemENDTIME ,CAL.HOLIDAY as CalItemHOLIDAY";

            }
        }

        /// <summary>
        /// Full WorkGrp column list for alias WG; an instance property.
        /// </summary>
        public string WorkGrpSelect
        {
            get
            {

                return
                    "WG.CODE as WorkGrpCODE  ,WG.ADDPERMIT as WorkGrpADDPERMIT ,WG.GMR_PRIO as WorkGrpGMR_PRIO " +
                    ",WG.CALCODE as WorkGrpCALCODE ,WG.E_DAY_RATE as WorkGrpE_DAY_RATE " +
                    ",WG.E_MAH_RATE as WorkGrpE_MAH_RATE ,WG.EARLY_OUT as WorkGrpEARLY_OUT ,WG.EDR_PRIO as WorkGrpEDR_PRIO " +
                    ",WG.EMR_PRIO as WorkGrpEMR_PRIO ,WG.FLOATCAL as WorkGrpFLOATCAL ,WG.FLOATVAL as WorkGrpFLOATVAL " +
                    ",WG.GROUPTYPE as WorkGrpGROUPTYPE ,WG.KASR_M_DAY as WorkGrpKASR_M_DAY ,WG.KASR_MOR as WorkGrpKASR_MOR " +
                    ",WG.KASR_TAT as WorkGrpKASR_TAT ,WG.LATE_IN as WorkGrpLATE_IN,WG.M_PARAM1 as WorkGrpM_PARAM1,WG.M_PARAM2 as WorkGrpM_PARAM2" +
                    ",WG.M_PARAM3 as WorkGrpM_PARAM3,WG.M_PARAM4 as WorkGrpM_PARAM4,WG.M_PARAM5 as WorkGrpM_PARAM5,WG.M_PARAM6 as WorkGrpM_PARAM6" +
                    ",WG.M_PARAM7 as WorkGrpM_PARAM7,WG.M_PARAM8 as WorkGrpM_PARAM8,WG.M_PARAM9 as WorkGrpM_PARAM9,WG.M_PARAM10 as WorkGrpM_PARAM10" +
                    ",WG.M_PARAM11 as WorkGrpM_PARAM11,WG.M_PARAM12 as WorkGrpM_PARAM12,WG.MAH_ABS_OK as WorkGrpMAH_ABS_OK,WG.NAME as WorkGrpNAME" +
                    ",WG.MAX_KARKARD as WorkGrpMAX_KARKARD,WG.MIN_KARKARD as WorkGrpMIN_KARKARD,WG.PPERCENT as WorkGrpPPERCENT,WG.T_DAY_RATE as WorkGrpT_DAY_RATE" +
                    ",WG.T_MAH_RATE as WorkGrpT_MAH_RATE,WG.TAKHIR_AMOUNT as WorkGrpTAKHIR_AMOUNT,WG.TAKHIRCNT as WorkGrpTAKHIRCNT,WG.TAKHIRSTAT as WorkGrpTAKHIRSTAT" +
                    ",WG.TAKHIRTOT as WorkGrpTAKHIRTOT,WG.TATS_IN_MORKHASI as WorkGrpTATS_IN_MORKHASI,WG.TMR_PRIO as WorkGrpTMR_PRIO,WG.TDR_PRIO as WorkGrpTDR_PRIO" +
                    ",WG.E_N_MINBEFORE as WorkGrpE_N_MINBEFORE,WG.E_N_MINAFTER as WorkGrpE_N_MINAFTER,WG.E_H_MIN as WorkGrpE_H_MIN,WG.MAXTRANS as WorkGrpMAXTRANS" +
                    ",WG.CALCMEAL as WorkGrpCALCMEAL,WG.CALCMEALEBEFORE as WorkGrpCALCMEALEBEFORE,WG.CALCMEALEAFTER as WorkGrpCALCMEALEAFTER" +
                    ",WG.CALCMEALEHOLIDAY as WorkGrpCALCMEALEHOLIDAY,WG.CALCSERVICE as WorkGrpCALCSERVICE,WG.T_Day_Bound as WorkGrpT_Day_Bound" +
                    ",WG.T_Day_Condition as WorkGrpT_Day_Condition,WG.E_Day_Bound as WorkGrpE_Day_Bound,WG.E_Day_Condition as WorkGrpE_Day_Condition" +
                    ",WG.T_Mah_Bound as WorkGrpT_Mah_Bound,WG.T_Mah_Condition as WorkGrpT_Mah_Condition,WG.E_Mah_Bound as WorkGrpE_Mah_Bound" +
                    ",WG.E_Mah_Condition as WorkGrpE_Mah_Condition,WG.G_Mah_Rate as WorkGrpG_Mah_Rate,WG.G_Mah_Bound as WorkGrpG_Mah_Bound" +
                    ",WG.G_Mah_Condition as WorkGrpG_Mah_Condition,WG.Atten_In_Break as WorkGrpAtten_In_Break,WG.MealDuration as WorkGrpMealDuration" +
                    ",WG.Dec_Meal_Absence as WorkGrpDec_Meal_Absence,WG.MMaxTrans as WorkGrpMMaxTrans,WG.MMinTrans as WorkGrpMMinTrans" +
                    ",WG.IntelligentType as WorkGrpIntelligentType,WG.ta_Ramezan as WorkGrpta_Ramezan,WG.SumAbsent as WorkGrpSumAbsent" +
                    ",WG.AbsentOption as WorkGrpAbsentOption,WG.MaxMPNonWork as WorkGrpMaxMPNonWork,WG.MinTrans as WorkGrpMinTrans" +
                    ",WG.Imp_HurOrdMor as WorkGrpImp_HurOrdMor,WG.MaxMPNonWorkState as WorkGrpMaxMPNonWorkState,WG.PatternCode as WorkGrpPatternCode" +
                    ",WG.WorkBound1 as WorkGrpWorkBound1,WG.WorkBound2 as WorkGrpWorkBound2,WG.WorkBound3 as WorkGrpWorkBound3,WG.WorkBound4 as WorkGrpWorkBound4" +
                    ",WG.WorkBound5 as WorkGrpWorkBound5,WG.WorkBound6 as WorkGrpWorkBound6,WG.WorkBound7 as WorkGrpWorkBound7,WG.WorkBound8 as WorkGrpWorkBound8" +
                    ",WG.WorkBound9 as WorkGrpWorkBound9,WG.WorkBound10 as WorkGrpWorkBound10,WG.WorkBound11 as WorkGrpWorkBound11" +
                    ",WG.WorkBound12 as WorkGrpWorkBound12,WG.SMR_PRIO as WorkGrpSMR_PRIO,WG.S_Mah_Rate as WorkGrpS_Mah_Rate,WG.S_Mah_Bound as WorkGrpS_Mah_Bound" +
                    ",WG.S_Mah_Condition as WorkGrpS_Mah_Condition,WG.SDR_PRIO as WorkGrpSDR_PRIO,WG.S_Day_Rate as WorkGrpS_Day_Rate,WG.S_Day_Bound as WorkGrpS_Day_Bound" +
                    ",WG.S_Day_Condition as WorkGrpS_Day_Condition,WG.OverFloat as WorkGrpOverFloat,WG.IOPairing as WorkGrpIOPairing" +
                    ",WG.LastExitEndDay as WorkGrpLastExitEndDay,WG.AdjustMaxMinTrans as WorkGrpAdjustMaxMinTrans";
            }

        }

        /// <summary>
        /// Morkhasi column list for alias mor, the same alias ScriptZone6 uses for that table.
        /// </summary>
        public string MorakhasiSelect
        {
            get
            {
                return
                    " mor.PAGENO AS MorakhasiPAGENO,mor.PERNO AS MorakhasiPERNO,mor.BEGINDATE AS MorakhasiBEGINDATE,mor.BEGINTIME AS MorakhasiBEGINTIME,mor.Descript AS MorakhasiDescript,mor.ENDDATE AS MorakhasiENDDATE,mor.ENDTIME AS MorakhasiENDTIME,mor.INDECISIVE AS MorakhasiINDECISIVE,mor.RECDATE AS MorakhasiRECDATE,mor.TYPE AS MorakhasiTYPE";
            }


        }

        /// <summary>
        /// MorType column list for alias MT.
        /// </summary>
        public string MorTypeSelect
        {
            get
            {
                return
                     " MT.CODE as MorTypeCODE,MT.HOLIDAYSCOUNTED as MorTypeHOLIDAYSCOUNTED,MT.ISDAILY as MorTypeISDAILY,MT.ISORDINARY as MorTypeISORDINARY" +
                     ",MT.ISWAGED as MorTypeISWAGED,MT.NAME as MorTypeNAME,MT.REDUCEMORKHASI as MorTypeREDUCEMORKHASI,MT.REDUCEHOLIDAY as MorTypeREDUCEHOLIDAY" +
                     ",MT.Dec_Meal as MorTypeDec_Meal,MT.Education as MorTypeEducation";
            }
        }

        /// <summary>
        /// TimeTab column list for alias TT.
        /// </summary>
        public string TimeTabSelect
        {
            get
            {
                return
                     " TT.PerNo as TimeTabPerNo,TT.CALCDATE as TimeTabCALCDATE,TT.BEGINDATE as TimeTabBEGINDATE,TT.BEGINTIME as TimeTabBEGINTIME,TT.STATUS as TimeTabSTATUS" +
                     ",TT.DDESC as TimeTabDDESC,TT.DURATION as TimeTabDURATION,TT.ENDDATE as TimeTabENDDATE,TT.ENDTIME as TimeTabENDTIME,TT.EXTRAWORKSHEETCODE as TimeTabEXTRAWORKSHEETCODE" +
                     ",TT.MAMURIATSHEETCODE as TimeTabMAMURIATSHEETCODE,TT.MAMURIATTYPE as TimeTabMAMURIATTYPE,TT.MORKHASISHEETCODE as TimeTabMORKHASISHEETCODE" +
                     ",TT.MORKHASITYPE as TimeTabMORKHASITYPE,TT.PRESENCETYPE as TimeTabPRESENCETYPE,TT.SERVICELATESHEETCODE as TimeTabSERVICELATESHEETCODE" +
                     ",TT.SUSPENSIONSHEETCODE as TimeTabSUSPENSIONSHEETCODE,TT.WORKINGINTERVAL as TimeTabWORKINGINTERVAL";
            }

        }

        /// <summary>
        /// Mission column list for alias M.
        /// </summary>
        public string MissionSelect
        {
            get
            {

                return
                    " M.PAGENO as MissionPAGENO,M.PERNO as MissionPERNO,M.BEGINDATE as MissionBEGINDATE,M.BEGINTIME as MissionBEGINTIME" +
                    ",M.CITY as MissionCITY,M.Descript as MissionDescript,M.ENDDATE as MissionENDDATE,M.ENDTIME as MissionENDTIME" +
                    ",M.INDECISIVE as MissionINDECISIVE,M.ISSUEDATE as MissionISSUEDATE,M.LOCATION as MissionLOCATION,M.TYPE as MissionTYPE";
            }



        }

        /// <summary>
        /// DayMor column list for alias DM.
        /// </summary>
        public string DayMorSelect
        {
            get
            {
                return
                    " DM.PAGENO as DayMorPAGENO,DM.PERNO as DayMorPERNO,DM.BEGINDATE as DayMorBEGINDATE,DM.ENDDATE as DayMorENDDATE" +
                    ",DM.Descript as DayMorDescript,DM.RECDATE as DayMorRECDATE,DM.TYPE as DayMorTYPE";
            }
        }


        /// <summary>
        /// MamType column list for alias MAT.
        /// </summary>
        public string MamTypeSelect
        {
            get
            {
                return
                  " MAT.CODE as MamTypeCODE,MAT.HOLIDAYSCOUNTED as MamTypeHOLIDAYSCOUNTED,MAT.ISDAILY as MamTypeISDAILY" +
                  ",MAT.NAME as MamTypeNAME,MAT.Dec_Meal as MamTypeDec_Meal";
            }

        }

        /// <summary>
        /// MahMamDt column list for alias MMD, the alias ScriptZone17 uses.
        /// </summary>
        public string MahMamDtSelect
        {
            get
            {
                return
                    " MMD.PERNO as MahMamDTPERNO,MMD.MMONTH as MahMamDTMMONTH,MMD.MAMURIATCODE as MahMamDTMAMURIATCODE" +
                    ",MMD.AMOUNT as MahMamDTAMOUNT,MMD.DAYS as MahMamDTDAYS";
            }


        }

        /// <summary>
        /// PrdMamDt column list for alias PMD, the alias ScriptZone18 uses.
        /// </summary>
        public string PrdMamDtSelect
        {
            get
            {
                return " PMD.PERNO as PrdMamDTPERNO,PMD.PERIOD as PrdMamDTPERIOD" +
                        ",PMD.MAMURIATCODE as PrdMamDTMAMURIATCODE,PMD.AMOUNT as PrdMamDTAMOUNT,PMD.DAYS as PrdMamDTDAYS";
            }

        }

        /// <summary>
        /// MahMorDt column list for alias MMOD; ScriptZone14 uses MDT for that table, so this list
        /// needs a FROM that uses MMOD.
        /// </summary>
        public string MahMorDtSelect
        {
            get
            {
                return
                    " MMOD.PERNO as MahMorDTPERNO,MMOD.MMONTH as MahMorDTMMONTH" +
                     ",MMOD.MORKHASICODE as MahMorDTMORKHASICODE,MMOD.AMOUNT as MahMorDTAMOUNT,MMOD.DAYS as MahMorDTDAYS";
            }


        }

        /// <summary>
        /// PrdMorDt column list for alias PMOD, the alias ScriptZone15 uses.
        /// </summary>
        public string PrdMorDtSelect
        {
            get
            {
                return
                    " PMOD.PERNO as PrdMorDTPERNO,PMOD.PERIOD as PrdMorDTPERIOD" +
                     ",PMOD.MORKHASICODE as PrdMorDTMORKHASICODE,PMOD.AMOUNT as PrdMorDTAMOUNT,PMOD.DAYS as PrdMorDTDAYS";
            }


        }


        /// <summary>
        /// DayMamDt column list for alias DMD.
        /// </summary>
        public string DayMamDtSelect
        {
            get
            {
                return
                   " DMD.PERNO as DayMamDTPERNO,DMD.DDATE as DayMamDTDDATE" +
                   ",DMD.MAMURIATCODE as DayMamDTMAMURIATCODE,DMD.AMOUNT as DayMamDTAMOUNT";
            }

        }

        /// <summary>
        /// DayWork column list for alias DW. It builds a full date as the CurYearForPeriod year
        /// (normalised through Convert.ToInt16, so "05" becomes "5") + '/' + DDATE, returned as
        /// FullDayWorkDDATE. It also passes that date through the base database's ToGregorian
        /// function to DATEPART(dw), whose number, which depends on the server's DATEFIRST setting,
        /// is returned raw and mapped to a fixed label. HOLIDAY 1 and 2 get labels and other values
        /// ''. Flag columns go through ConvertToBool.
        /// </summary>
        public static string DayWorkSelect
        {
            get
            {
                return
                    " DW.PERNO as ID,DW.PERNO as DayWorkPERNO,DW.DDATE as DayWorkDDATE, " +
                    "(case DATEPART(dw,"+ FullDbName +"ToGregorian('"+Convert.ToInt16(CurYearForPeriod).ToString()+"'+'/'+DW.DDATE)) when 1 then 'یکشنبه' " +
                    "when 2 then 'دوشنبه' when 3 then 'سه شنبه' when 4 then 'چهارشنبه' when 5 then 'پنجشنبه' when 6 then 'جمعه'  " +
                    "when 7 then 'شنبه' end) as DayOfWeek "+
                    ",DATEPART(dw,"+ FullDbName +"ToGregorian('"+Convert.ToInt16(CurYearForPeriod).ToString()+"'+'/'+DW.DDATE)) as DayOfWeekId,'"+Convert.ToInt16(CurYearForPeriod).ToString()+ "/'+DW.DDATE as FullDayWorkDDATE, " +
                    ConvertToBool("DW.DAILYABSENCE") + " as DayWorkDAILYABSENCE, DW.DAILYMAMURIAT as DayWorkDAILYMAMURIAT " +
                    ",DW.DAILYMORKHASI as DayWorkDAILYMORKHASI,DW.EARLYPERMFIRST as DayWorkEARLYPERMFIRST ,DW.EARLYPERMLAST as DayWorkEARLYPERMLAST " +
                    ",DW.EW_HOLINOTPERM as DayWorkEW_HOLINOTPERM ,DW.EW_HOLIPERM as DayWorkEW_HOLIPERM ,DW.EW_INMISSION as DayWorkEW_INMISSION " +
                    ",DW.EW_NORMNOTPERM as DayWorkEW_NORMNOTPERM ,DW.EW_NORMPERM as DayWorkEW_NORMPERM , DW.EW_SPECIAL as DayWorkEW_SPECIAL " +
                    ",DW.EXTRAWORKTOTAL as DayWorkEXTRAWORKTOTAL " +
                    ",(case DW.HOLIDAY when  1 then 'رسمی' when 2 then 'توافقی' else '' end) as DayWorkHOLIDAY " +
                    ",DW.HOLIDAY as DayWorkHOLIDAYType," +
                    "DW.KASRMOR as DayWorkKASRMOR " +
                    ",DW.LATEPERMFIRST as DayWorkLATEPERMFIRST, DW.LATEPERMLAST as DayWorkLATEPERMLAST " +
                    ",DW.LEAVEOFABSNOPAY as DayWorkLEAVEOFABSNOPAY " +
                    ",DW.LEAVEOFABSPAY as DayWorkLEAVEOFABSPAY " +
                    ",DW.MISSION as DayWorkMISSION " +
                    ",DW.NIGHTWORK as DayWorkNIGHTWORK " +
                    ",DW.NONWORKTOTAL as DayWorkNONWORKTOTAL " +
                    ",DW.NW_ABSENT as DayWorkNW_ABSENT " +
                    ",DW.NW_EARLY_FIRST as DayWorkNW_EARLY_FIRST, DW.NW_EARLY_LAST as DayWorkNW_EARLY_LAST" +
                    ",DW.NW_LATE_FIRST as DayWorkNW_LATE_FIRST, DW.NW_LATE_LAST as DayWorkNW_LATE_LAST" +
                    ", DW.NW_LEAVENOTPERM as DayWorkNW_LEAVENOTPERM " +
                    ",DW.NW_SPECIAL as DayWorkNW_SPECIAL" +
                    ",DW.ORDMOR as DayWorkORDMOR " +
                    ",DW.PRESENCEINDMAM as DayWorkPRESENCEINDMAM " +
                    ",DW.PRESENCEINDMOR as DayWorkPRESENCEINDMOR" +
                    ", DW.SERVICELATE as DayWorkSERVICELATE" +
                    "," + ConvertToBool("DW.SUSPENDED") + " as DayWorkSUSPENDED " +
                    ",DW.WORKTOTAL as DayWorkWORKTOTAL" +
                    ", DW.WWORK as DayWorkWWORK" +
                    ", DW.SERVICEPRICE as DayWorkSERVICEPRICE" +
                    ", DW.MEALPRICE as DayWorkMEALPRICE" +
                    "," + ConvertToBool("DW.EDITED") + " as DayWorkEDITED " +
                    ",DW.BeginStr as DayWorkBeginStr " +
                    ",DW.EndStr as DayWorkEndStr " +
                    ",DW.FirstBeginDate as DayWorkFirstBeginDate" +
                    ", DW.FirstBeginTime as DayWorkFirstBeginTime" +
                    ",DW.LastEndDate as DayWorkLastEndDate, DW.LastEndTime as DayWorkLastEndTime, DW.WorkGroup as DayWorkWorkGroup" +
                    @", " + ConvertToBool("DW.ReduceHoliday") + " as DayWorkReduceHoliday," + ConvertToBool("DW.HolidaysCounted") +
                    @" as DayWorkHolidaysCounted, DW.Section as DayWorkSection ,DW.CalWork as DayWorkCalWork" +
                    ", DW.EW_HoliInMission as DayWorkEW_HoliInMission,DW.EW_NormInMission as DayWorkEW_NormInMission" +
                    ", DW.EW_BreakNotPerm as DayWorkEW_BreakNotPerm" +
                    ", DW.EW_BreakPerm as DayWorkEW_BreakPerm, DW.PPercent  as DayWorkPPercent" +
                    ",DW.CalCode as DayWorkCalCode ";
                    
            }

        }

        /// <summary>
        /// MahWork column list for alias MW. Month numbers 1 to 12 map to twelve fixed names, and
        /// any other value gives ''. EDITED is shown as the Yes/No resource text through
        /// ConvertToBool.
        /// </summary>
        public static string MahWorkSelect
        {
            get
            {
                return
                    " MW.PERNO as MahWorkPERNO,MW.MMONTH as MahWorkMMONTH,"+ 
                    "(case MW.MMONTH when  1 then 'فروردین' when 2 then 'اردیبهشت' when 3 then 'خرداد' when 4 then 'تیر' "+
                    "when 5 then 'مرداد' when 6 then 'شهریور' when 7 then 'مهر' when 8 then 'آبان' when 9 then 'آذر' "+
                    "when 10 then 'دی' when 11 then 'بهمن' when 12 then 'اسفند' else '' end) as MahWorkMMONTHName, " +
                     
                    "MW.DAYSPRESENT as MahWorkDAYSPRESENT " +
                    ",MW.DAYSWORKED as MahWorkDAYSWORKED " +
                    ", MW.EARLYPERMAMOUNT as MahWorkEARLYPERMAMOUNT" +
                    ",MW.EARLYPERMCOUNT as MahWorkEARLYPERMCOUNT " +
                    ", MW.EW_HOLINOTPERM as MahWorkEW_HOLINOTPERM " +
                    ", MW.EW_HOLIPERM as MahWorkEW_HOLIPERM " +
                    ", MW.EW_INMISSION as MahWorkEW_INMISSION" +
                    ",MW.EW_NORMNOTPERM as MahWorkEW_NORMNOTPERM " +
                    ", MW.EW_NORMPERM as MahWorkEW_NORMPERM " +
                    ", MW.EW_SPECIAL as MahWorkEW_SPECIAL " +
                    ", MW.EXTRAWORKTOTAL as MahWorkEXTRAWORKTOTAL" +
                    ",MW.FORGIVEN_LATEAMOUNT as MahWorkFORGIVEN_LATEAMOUNT " +
                    ", MW.FORGIVEN_LATECOUNT as MahWorkFORGIVEN_LATECOUNT " +
                    ", MW.HG_DAYS as MahWorkHG_DAYS " +
                    ", MW.HG_MINUTES as MahWorkHG_MINUTES" +
                    ",MW.HT_DAYS as MahWorkHT_DAYS " +
                    ", MW.HT_MINUTES as MahWorkHT_MINUTES " +
                    ", MW.KASRMOR as MahWorkKASRMOR " +
                    ", MW.LATEPERMAMOUNT as MahWorkLATEPERMAMOUNT " +
                    ", MW.LATEPERMCOUNT as MahWorkLATEPERMCOUNT" +
                    ",MW.LEAVEOFABSALLOTED as MahWorkLEAVEOFABSALLOTED " +
                    ",MW.LEAVEOFABSNOPAY as MahWorkLEAVEOFABSNOPAY " +
                    ", MW.LEAVEOFABSPAY as MahWorkLEAVEOFABSPAY " +
                    ", MW.MISSION as MahWorkMISSION" +
                    ",MW.MORKHASILEFT as MahWorkMORKHASILEFT " +
                    ", MW.MORKHASIRATION as MahWorkMORKHASIRATION " +
                    ", MW.NIGHTWORK as MahWorkNIGHTWORK " +
                    ", MW.NONWORKTOTAL as MahWorkNONWORKTOTAL" +
                    ",MW.NW_ABSENT as MahWorkNW_ABSENT " +
                    ", MW.NW_ABSENTCNT as MahWorkNW_ABSENTCNT " +
                    ", MW.NW_EARLY as MahWorkNW_EARLY " +
                    ", MW.NW_EARLYCNT as MahWorkNW_EARLYCNT" +
                    ",MW.NW_LEAVENOTPERM as MahWorkNW_LEAVENOTPERM " +
                    ", MW.NW_LATE as MahWorkNW_LATE " +
                    ", MW.NW_LATECNT as MahWorkNW_LATECNT " +
                    ", MW.NW_LEAVENOTPERMCNT as MahWorkNW_LEAVENOTPERMCNT" +
                    ",MW.NW_SPECIAL as MahWorkNW_SPECIAL " +
                    ", MW.ORDMOR as MahWorkORDMOR " +
                    ", MW.PAYINGDAYS as MahWorkPAYINGDAYS" +
                    ",MW.PRESENCEINDMAM as MahWorkPRESENCEINDMAM" +
                    ",MW.PRESENCEINDMOR as MahWorkPRESENCEINDMOR " +
                    ", MW.SERVICELATE as MahWorkSERVICELATE " +
                    ", MW.WORKTOTAL as MahWorkWORKTOTAL" +
                    ",MW.WWORK as MahWorkWWORK" +
                    ",MW.SERVICEPRICE as MahWorkSERVICEPRICE" +
                    ",MW.MEALPRICE as MahWorkMEALPRICE" +
                    ", " + ConvertToBool("MW.EDITED") + " as MahWorkEDITED" +
                    ",MW.UseHoliday as MahWorkUseHoliday" +
                    ", MW.ExtraMorSpecial as MahWorkExtraMorSpecial" +
                    ",MW.KasrMorSpecial as MahWorkKasrMorSpecial" +
                    ", MW.WorkGroup as MahWorkWorkGroup" +
                    ", MW.Section as MahWorkSection" +
                    ", MW.CalWork as MahWorkCalWork" +
                    ", MW.EW_HoliInMission as MahWorkEW_HoliInMission" +
                    ",MW.EW_NormInMission as MahWorkEW_NormInMission" +
                    ", MW.EW_BreakNotPerm as MahWorkEW_BreakNotPerm" +
                    ", MW.EW_BreakPerm as MahWorkEW_BreakPerm" +
                    ", MW.Work_Over as MahWorkWork_Over" +
                    ",MW.Work_Less as MahWorkWork_Less" +
                    ", MW.WorkBound as MahWorkWorkBound" +
                    ", MW.PYMorLeftUsed as MahWorkPYMorLeftUsed" +
                    ", MW.PPERCENT1Cnt as MahWorkPPERCENT1Cnt" + 
                    ",MW.PPERCENT2Cnt as MahWorkPPERCENT2Cnt" +
                    ",MW.PPERCENT3Cnt as MahWorkPPERCENT3Cnt, MW.PPERCENT4Cnt as MahWorkPPERCENT4Cnt" +
                    ", MW.CalCode as MahWorkCalCode" +
                    ",MW.LastEditUserCode as MahWorkLastEditUserCode,MW.LastEditDate as MahWorkLastEditDate";
            }

        }

        /// <summary>
        /// PrdWork column list for alias PW. PERIOD 1 to 12 maps to the same twelve fixed names as
        /// MahWorkSelect, and EDITED goes through ConvertToBool.
        /// </summary>
        public static string PrdWorkSelect
        {
            get
            {
                return
                    " PW.PERNO as PrdWorkPERNO,PW.PERIOD as PrdWorkPERIOD," + 
                    "(case PW.PERIOD when  1 then 'فروردین' when 2 then 'اردیبهشت' when 3 then 'خرداد' when 4 then 'تیر' "+
                    " when 5 then 'مرداد' when 6 then 'شهریور' when 7 then 'مهر' when 8 then 'آبان' when 9 then 'آذر'"+
                    " when 10 then 'دی' when 11 then 'بهمن' when 12 then 'اسفند' else '' end) as PrdWorkPERIODName," +

                    "PW.DAYSPRESENT as PrdWorkDAYSPRESENT " +
                    ",PW.DAYSWORKED as PrdWorkDAYSWORKED " +
                    ", PW.EARLYPERMAMOUNT as PrdWorkEARLYPERMAMOUNT " +
                    ",PW.EARLYPERMCOUNT as PrdWorkEARLYPERMCOUNT " +
                    ", PW.EW_HOLIPERM as PrdWorkEW_HOLIPERM " +
                    ", PW.EW_HOLINOTPERM as PrdWorkEW_HOLINOTPERM " +
                    ", PW.EW_INMISSION as PrdWorkEW_INMISSION " +
                    ",PW.EW_NORMPERM as PrdWorkEW_NORMPERM " +
                    ", PW.EW_NORMNOTPERM as PrdWorkEW_NORMNOTPERM " +
                    ", PW.EW_SPECIAL as PrdWorkEW_SPECIAL " +
                    ",PW.EXTRAWORKTOTAL as PrdWorkEXTRAWORKTOTAL" +
                    ", PW.FORGIVEN_LATEAMOUNT as PrdWorkFORGIVEN_LATEAMOUNT " +
                    ",PW.FORGIVEN_LATECOUNT as PrdWorkFORGIVEN_LATECOUNT " +
                    ",PW.HG_MINUTES as PrdWorkHG_MINUTES" +
                    ",PW.HG_DAYS as PrdWorkHG_DAYS" +
                    ",PW.HT_MINUTES as PrdWorkHT_MINUTES " +
                    ", PW.HT_DAYS as PrdWorkHT_DAYS " +
                    ", PW.KASRMOR as PrdWorkKASRMOR" +
                    ",PW.LATEPERMAMOUNT as PrdWorkLATEPERMAMOUNT" +
                    ",PW.LATEPERMCOUNT as PrdWorkLATEPERMCOUNT" +
                    ",PW.LEAVEOFABSALLOTED as PrdWorkLEAVEOFABSALLOTED " +
                    ", PW.LEAVEOFABSNOPAY as PrdWorkLEAVEOFABSNOPAY" +
                    ",PW.LEAVEOFABSPAY as PrdWorkLEAVEOFABSPAY" +
                    ",PW.MISSION as PrdWorkMISSION" +
                    ",PW.MORKHASILEFT as PrdWorkMORKHASILEFT " +
                    ", PW.MORKHASIRATION as PrdWorkMORKHASIRATION" +
                    ",PW.NIGHTWORK as PrdWorkNIGHTWORK" +
                    ",PW.NONWORKTOTAL as PrdWorkNONWORKTOTAL" +
                    ",PW.NW_ABSENT as PrdWorkNW_ABSENT" +
                    ",PW.NW_ABSENTCNT as PrdWorkNW_ABSENTCNT" +
                    ",PW.NW_EARLY as PrdWorkNW_EARLY " +
                    ", PW.NW_EARLYCNT as PrdWorkNW_EARLYCNT" +
                    ",PW.NW_LATE as PrdWorkNW_LATE" +
                    ",PW.NW_LATECNT as PrdWorkNW_LATECNT" +
                    ", PW.NW_LEAVENOTPERM as PrdWorkNW_LEAVENOTPERM " +
                    ", PW.NW_LEAVENOTPERMCNT as PrdWorkNW_LEAVENOTPERMCNT" +
                    ", PW.NW_SPECIAL as PrdWorkNW_SPECIAL" +
                    ",PW.ORDMOR as PrdWorkORDMOR" +
                    ", PW.PAYINGDAYS as PrdWorkPAYINGDAYS" +
                    ", PW.PRESENCEINDMAM as PrdWorkPRESENCEINDMAM" +
                    ", PW.PRESENCEINDMOR as PrdWorkPRESENCEINDMOR" +
                    ",PW.SERVICELATE as PrdWorkSERVICELATE" +
                    ", PW.WORKTOTAL as PrdWorkWORKTOTAL" +
                    ",PW.WWORK as PrdWorkWWORK" +
                    ",PW.SERVICEPRICE as PrdWorkSERVICEPRICE" +
                    ",PW.MEALPRICE as PrdWorkMEALPRICE" +
                    "," + ConvertToBool("PW.EDITED") + " as PrdWorkEDITED" +
                    ", PW.UseHoliday as PrdWorkUseHoliday" +
                    ", PW.KasrMorSpecial as PrdWorkKasrMorSpecial" +
                    ", PW.ExtraMorSpecial as PrdWorkExtraMorSpecial" +
                    ",PW.WorkGroup as PrdWorkWorkGroup" +
                    ",PW.Section as PrdWorkSection" +
                    ", PW.CalWork as PrdWorkCalWork" +
                    ",PW.EW_HoliInMission as PrdWorkEW_HoliInMission" +
                    ",PW.EW_NormInMission as PrdWorkEW_NormInMission" +
                    ", PW.EW_BreakNotPerm as PrdWorkEW_BreakNotPerm" +
                    ", PW.EW_BreakPerm as PrdWorkEW_BreakPerm" +
                    ", PW.Work_Over as PrdWorkWork_Over" +
                    ",PW.Work_Less as PrdWorkWork_Less" +
                    ", PW.WorkBound as PrdWorkWorkBound" +
                    ",PW.PYMorLeftUsed as PrdWorkPYMorLeftUsed" +
                    ",PW.PPERCENT1Cnt as PrdWorkPPERCENT1Cnt" +
                    ",PW.PPERCENT2Cnt as PrdWorkPPERCENT2Cnt" +
                    ",PW.PPERCENT3Cnt as PrdWorkPPERCENT3Cnt" +
                    ",PW.PPERCENT4Cnt as PrdWorkPPERCENT4Cnt" +
                    ",PW.CalCode as PrdWorkCalCode" +
                    ",PW.LastEditUserCode as PrdWorkLastEditUserCode" +
                    ",PW.LastEditDate as PrdWorkLastEditDate";
            }

        }

        /// <summary>
        /// IntrWork column list for alias IW. Section is cast to nvarchar, and EDITED and CalWork
        /// go through ConvertToBool.
        /// </summary>
        public static string IntrWorkSelect
        {
            get
            {
                return " IW.PERNO as IntrWorkPERNO, IW.BEGINDATE as IntrWorkBEGINDATE " +
                       ", IW.DAYSPRESENT as IntrWorkDAYSPRESENT " +
                       ", IW.DAYSWORKED as IntrWorkDAYSWORKED " +
                       ", IW.ENDDATE as IntrWorkENDDATE" +
                       ",IW.EARLYPERMAMOUNT as IntrWorkEARLYPERMAMOUNT " +
                       ", IW.EARLYPERMCOUNT as IntrWorkEARLYPERMCOUNT " +
                       ", IW.EW_HOLINOTPERM as IntrWorkEW_HOLINOTPERM " +
                       ", IW.EW_HOLIPERM as IntrWorkEW_HOLIPERM " +
                       ", IW.EW_INMISSION as IntrWorkEW_INMISSION" +
                       ", IW.EW_NORMPERM as IntrWorkEW_NORMPERM " +
                       ", IW.EW_NORMNOTPERM as IntrWorkEW_NORMNOTPERM " +
                       ", IW.EW_SPECIAL as IntrWorkEW_SPECIAL" +
                       ",IW.EXTRAWORKTOTAL as IntrWorkEXTRAWORKTOTAL" +
                       ", IW.FORGIVEN_LATEAMOUNT as IntrWorkFORGIVEN_LATEAMOUNT " +
                       ", IW.FORGIVEN_LATECOUNT as IntrWorkFORGIVEN_LATECOUNT" +
                       ",IW.HG_DAYS as IntrWorkHG_DAYS" +
                       ",IW.HG_MINUTES as IntrWorkHG_MINUTES " +
                       ", IW.HT_DAYS as IntrWorkHT_DAYS " +
                       ", IW.HT_MINUTES as IntrWorkHT_MINUTES " +
                       ", IW.KASRMOR as IntrWorkKASRMOR " +
                       ", IW.LEAVEOFABSALLOTED as IntrWorkLEAVEOFABSALLOTED" +
                       ",IW.LEAVEOFABSNOPAY as IntrWorkLEAVEOFABSNOPAY " +
                       ", IW.LEAVEOFABSPAY as IntrWorkLEAVEOFABSPAY " +
                       ", IW.LATEPERMAMOUNT as IntrWorkLATEPERMAMOUNT " +
                       ", IW.LATEPERMCOUNT as IntrWorkLATEPERMCOUNT" +
                       ",IW.MISSION as IntrWorkMISSION " +
                       ", IW.MORKHASILEFT as IntrWorkMORKHASILEFT " +
                       ", IW.MORKHASIRATION as IntrWorkMORKHASIRATION " +
                       ", IW.NIGHTWORK as IntrWorkNIGHTWORK" +
                       ",IW.NONWORKTOTAL as IntrWorkNONWORKTOTAL " +
                       ", IW.NW_EARLY as IntrWorkNW_EARLY " +
                       ", IW.NW_ABSENT as IntrWorkNW_ABSENT " +
                       ", IW.NW_ABSENTCNT as IntrWorkNW_ABSENTCNT" +
                       ",IW.NW_EARLYCNT as IntrWorkNW_EARLYCNT " +
                       ", IW.NW_LATE as IntrWorkNW_LATE " +
                       ", IW.NW_LATECNT as IntrWorkNW_LATECNT " +
                       ", IW.NW_LEAVENOTPERM as IntrWorkNW_LEAVENOTPERM" +
                       ",IW.NW_LEAVENOTPERMCNT as IntrWorkNW_LEAVENOTPERMCNT " +
                       ", IW.NW_SPECIAL as IntrWorkNW_SPECIAL " +
                       ", IW.ORDMOR as IntrWorkORDMOR " +
                       ", IW.PAYINGDAYS as IntrWorkPAYINGDAYS" +
                       ",IW.PRESENCEINDMAM as IntrWorkPRESENCEINDMAM" +
                       ",IW.PRESENCEINDMOR as IntrWorkPRESENCEINDMOR " +
                       ", IW.SERVICELATE as IntrWorkSERVICELATE " +
                       ", IW.WORKTOTAL as IntrWorkWORKTOTAL" +
                       ",IW.WWORK as IntrWorkWWORK" +
                       ", IW.SERVICEPRICE as IntrWorkSERVICEPRICE " +
                       ", IW.MEALPRICE as IntrWorkMEALPRICE " +
                       ", " + ConvertToBool("IW.EDITED") + " as IntrWorkEDITED " +
                       ", IW.WorkGroup as IntrWorkWorkGroup" +
                       ",cast(IW.Section as nvarchar) as IntrWorkSection " +
                       ", " + ConvertToBool("IW.CalWork") + " as IntrWorkCalWork " +
                       ", IW.EW_HoliInMission as IntrWorkEW_HoliInMission " +
                       ", IW.EW_NormInMission as IntrWorkEW_NormInMission" +
                       ",IW.EW_BreakPerm as IntrWorkEW_BreakPerm" +
                       ",IW.EW_BreakNotPerm as IntrWorkEW_BreakNotPerm" +
                       ",IW.PPERCENT1Cnt as IntrWorkPPERCENT1Cnt" +
                       ", IW.PPERCENT2Cnt as IntrWorkPPERCENT2Cnt" +
                       ",IW.PPERCENT3Cnt as IntrWorkPPERCENT3Cnt" +
                       ",IW.PPERCENT4Cnt as IntrWorkPPERCENT4Cnt" +
                       ",IW.CalCode as IntrWorkCalCode";
            }
        }

        /// <summary>
        /// Reads the aliases produced by MahTotalAmountFridayWork, MahFridayWorkAmount,
        /// MahFridayWorkDays and MahTotalDaysFridayWork, so the outer query's FROM must include
        /// those derived tables. IsNull turns a missing value, for example from an outer join, into
        /// 0.
        /// </summary>
        public static string MahFridayWorkingSelect
        {
            get
            {
                return "IsNull(MahWorkTotalAmountFridayWorking , 0)as MahWorkTotalAmountFridayWorking, " +
                       "IsNUll(MahWorkFridayWorkingAmount , 0) as MahWorkFridayWorkingAmount," +
                       "Isnull(MahWorkFridayWorkingDays , 0) as MahWorkFridayWorkingDays," +
                       "IsNull(MahWorkTotalDaysFridayWorking , 0) as MahWorkTotalDaysFridayWorking ";
            }
        }

        /// <summary>
        /// Same IsNull pattern over the aliases from the four Mah holiday-working derived tables.
        /// </summary>
        public static string MahHolidayWorkingSelect
        {
            get
            {
                return "IsNull(MahWorkHolidayWorkingAmount , 0) as MahWorkHolidayWorkingAmount," +
                       "IsNull(MahWorkTotalAmountHolidayWorking , 0) as MahWorkTotalAmountHolidayWorking," +
                       "IsNull(MahWorkHolidayWorkingDays , 0) as MahWorkHolidayWorkingDays," +
                       "IsNull(MahWorkTotalDaysHolidayWorking , 0) as MahWorkTotalDaysHolidayWorking ";
            }
        }

        /// <summary>
        /// Same IsNull pattern over the four MahWorkTotalEwHoli* derived tables.
        /// </summary>
        public static string MahEwHoliDayGroupByTypeSelect
        {
            get
            {
                return "IsNull(MahWorkTotalEwHoliPerm1 , 0) as MahWorkTotalEwHoliPerm1," +
                       "IsNull(MahWorkTotalEwHoliNotPerm1 , 0) as MahWorkTotalEwHoliNotPerm1," +
                       "IsNull(MahWorkTotalEwHoliPerm2 , 0) as MahWorkTotalEwHoliPerm2," +
                       "IsNull(MahWorkTotalEwHoliNotPerm2 , 0) as MahWorkTotalEwHoliNotPerm2 ";
            }
        }

        /// <summary>
        /// Starts with a comma, unlike the lists above, so it must be appended directly after
        /// another column. It reads the aliases of the four Mah mission derived tables.
        /// </summary>
        public static string MahMissionDetailsSelect
        {
            get
            {
                return
                    " , IsNull(MahWorkTotalAmountMissionInHoliday , 0) as MahWorkTotalAmountMissionInHoliday  " +
                    ", IsNull(MahWorkTotalAmountMissionInWorkday , 0) as MahWorkTotalAmountMissionInWorkday  " +
                    ", IsNull(MahWorkTotalDaysMissionInHoliday , 0) as MahWorkTotalDaysMissionInHoliday  " +
                    ", IsNull(MahWorkTotalDaysMissionInWorkday , 0) as MahWorkTotalDaysMissionInWorkday ";
            }
        }

        /// <summary>
        /// Starts with a comma and uses alias job, so it can only be appended after other columns
        /// in a query that joins JobInfo as job.
        /// </summary>
        public static string JobInfoNeededFieldsSelect
        {
            get
            {
                return @" , job.BeginDate as JobInfoBeginDate,job.EndDate as JobInfoEndDate ";
            }
        }

       
        
        

        /// <summary>
        /// Clearing first is required because Dictionary.Add throws on a key that already exists.
        /// Clearing also removes any numbered keys ScriptZone6 left and the GroupByStr ScriptZone16
        /// added. An empty orderBy is still stored under OrderByStr.
        /// </summary>
        private static void AddToQuery(string select, string from, string where, string orderBy)
        {
            Query.Clear();

            Query.Add(SelectStr, select);
            Query.Add(FromStr, from);
            Query.Add(WhereStr, where);


            Query.Add(OrderByStr, orderBy);
        }
        
        #region Functions

        /// <summary>
        /// Derived table df1, one row per perno, summing
        /// worktotal+extraworktotal-ew_special-ew_inmission over the year's DayWork rows whose
        /// converted date has DATEPART(dw) = 6 and that pass the caller's filterDate. curYear goes
        /// through Convert.ToInt16 before being placed in front of d.ddate, so it must be numeric
        /// text.
        /// </summary>
        public static string MahTotalAmountFridayWork(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(worktotal+extraworktotal-ew_special-ew_inmission) as MahWorkTotalAmountFridayWorking " +
                                 "from {0}[daywork] d " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                 " and ({3}) group by perno) as df1 ",
                                 FullDbNameYear, FullDbName, Convert.ToInt16(curYear),filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalAmountFridayWork. filterDateList holds one filter per
        /// year, oldest first, ending at curYear, and each year is read from its own DbName_year
        /// database. The result is either a select-list item or a bare scalar expression, chosen by
        /// isUseSelect.
        /// </summary>
        public static string PrdTotalAmountFridayWork(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)  
        {
            // i starts at 1 - count so that the first filter maps to the oldest year. With three
            // filters and curYear "5", i runs -2, -1, 0, so the databases are DbName_3, DbName_4
            // and DbName_5, and ToGregorian receives years 3, 4 and 5.
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                // Years whose database does not exist are skipped. Incrementing i before continue
                // keeps each later filter paired with its own year; without it, every later filter
                // would shift to the wrong database.
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                // " Union All " goes only between pieces, so the first piece that exists starts
                // the text without a separator.
                if (! string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                // Each piece is correlated through Perno = p.Perno, so the outer query must alias
                // the person table as p. The "dbName..[daywork]" form uses the default schema of
                // that year database.
                all += string.Format("select perno,sum(worktotal+extraworktotal-ew_special-ew_inmission) as " +
                                     "PrdWorkTotalAmountFridayWorking from {0}..[daywork] d " +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                    dbName, FullDbName, shCurYear + i, str);

                i++;

            }

            // If the list is empty or no year database exists, all stays empty and the method
            // returns "", so callers must handle an empty string.
            if (! string.IsNullOrEmpty(all.Trim()))
            {
                // Grouping by Perno inside a sum that is already filtered to one person yields at
                // most one row, so the scalar subquery is valid, and isnull turns "no rows" into
                // 0. With isUseSelect true, the result carries its own "as" alias for a select
                // list; otherwise it is a parenthesized value that can be used inside expressions.
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalAmountFridayWorking) from ({0}) as df1 Group By Perno),0) as PrdWorkTotalAmountFridayWorking ", all)
                    : string.Format(" (select isnull((Select Sum(PrdWorkTotalAmountFridayWorking) from ({0}) as df1 Group By Perno),0) ) ", all);
            }
            return all;
        }

        /// <summary>
        /// Derived table df2, summing worktotal+ew_normperm+ew_holiperm per perno over DayWork rows
        /// with DATEPART(dw) = 6 that pass filterDate.
        /// </summary>
        public static string MahFridayWorkAmount(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(worktotal+ew_normperm+ew_holiperm) as MahWorkFridayWorkingAmount " +
                                 "from {0}[daywork] d " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                 " and ({3}) group by perno) as df2 ",
                                 FullDbNameYear, FullDbName, Convert.ToInt16(curYear),filterDate);
        }

        /// <summary>
        /// Cross-year version of MahFridayWorkAmount. It uses the same year walk and skipping as
        /// PrdTotalAmountFridayWork, with the summed column PrdWorkFridayWorkingAmount.
        /// </summary>
        public static string PrdFridayWorkAmount(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect) 
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno," + "sum(worktotal+ew_normperm+ew_holiperm) as " +
                                     "PrdWorkFridayWorkingAmount from {0}..[daywork] d " +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                     dbName, FullDbName, shCurYear + i,  str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkFridayWorkingAmount) from ({0}) as df2 Group By Perno),0) as PrdWorkFridayWorkingAmount ", all)
                    : string.Format("(Select isnull((Select Sum(PrdWorkFridayWorkingAmount) from ({0}) as df2 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table df4, counting DayWork rows with DATEPART(dw) = 6 whose
        /// worktotal+ew_normperm+ew_holiperm is above 0. For example, three such days with sums 60,
        /// 0 and 30 count 2.
        /// </summary>
        public static string MahFridayWorkDays(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "Sum(Case When (worktotal+ew_normperm+ew_holiperm) > 0 Then 1 Else 0 End) as MahWorkFridayWorkingDays " +
                                 "from {0}[daywork] d " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                 " and ({3}) group by perno) as df4 ",
                                 FullDbNameYear, FullDbName,Convert.ToInt16(curYear),filterDate);
        }
        /// <summary>
        /// Cross-year version of MahFridayWorkDays, following the same loop as
        /// PrdTotalAmountFridayWork.
        /// </summary>
        public static string PrdFridayWorkDays(List<string> filterDateList, string curYear, string connectionString, bool isuseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno," +
                                     "Sum(Case When (worktotal+ew_normperm+ew_holiperm) > 0 Then 1 Else 0 End) as PrdWorkFridayWorkingDays " +
                                     "from {0}..[daywork] d " +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                     dbName, FullDbName, shCurYear + i,  str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isuseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkFridayWorkingDays) from ({0}) as df4 Group By Perno),0) as PrdWorkFridayWorkingDays ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkFridayWorkingDays) from ({0}) as df4 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table df3, counting weekday-6 DayWork rows whose
        /// worktotal+extraworktotal-ew_special-ew_inmission is above 0.
        /// </summary>
        public static string MahTotalDaysFridayWork(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "Sum(Case When (worktotal+extraworktotal-ew_special-ew_inmission) > 0 then 1 else 0 end) " +
                                 "as MahWorkTotalDaysFridayWorking " +
                                 "from {0}[daywork] d " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                 " and ({3}) group by perno) as df3 ",
                                 FullDbNameYear, FullDbName,Convert.ToInt16(curYear),filterDate);
        }
        /// <summary>
        /// Cross-year version of MahTotalDaysFridayWork, following the same loop as
        /// PrdTotalAmountFridayWork.
        /// </summary>
        public static string PrdTotalDaysFridayWork(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno," +
                                     "Sum(Case When (worktotal+extraworktotal-ew_special-ew_inmission) > 0 then 1 else 0 end) as" +
                                     " PrdWorkTotalDaysFridayWorking from {0}..[daywork] d  " +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) = 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                     dbName, FullDbName, shCurYear + i,  str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalDaysFridayWorking) from ({0}) as df3 Group By Perno),0) as PrdWorkTotalDaysFridayWorking ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalDaysFridayWorking) from ({0}) as df3 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dh3. The inner join to the year's holidays table keeps only DayWork dates
        /// listed there, and the weekday test excludes dates with DATEPART(dw) = 6. It sums
        /// worktotal+ew_normperm+ew_holiperm where isholiday &gt; 0 and adds 0 otherwise.
        /// </summary>
        public static string MahHolidayWorkingAmount(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(Case When isholiday > 0 then (worktotal+ew_normperm+ew_holiperm) else 0 end) as" +
                                 " MahWorkHolidayWorkingAmount " +
                                 "from {0}[daywork] d inner join {0}holidays h on h.ddate = d.ddate " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                 " and ({3}) group by perno) as dh3 ",
                                 FullDbNameYear, FullDbName, Convert.ToInt16(curYear), filterDate);
        }

        /// <summary>
        /// Cross-year version of MahHolidayWorkingAmount. Each year joins its own holidays table
        /// through the dbName.. prefix.
        /// </summary>
        public static string PrdHolidayWorkingAmount(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno," +
                                     "sum(Case When isholiday > 0 then (worktotal+ew_normperm+ew_holiperm) else 0 end) as " +
                                     "PrdWorkHolidayWorkingAmount from {0}..[daywork] d inner join {0}..holidays h on " +
                                     "h.ddate = d.ddate  where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                    dbName, FullDbName, shCurYear + i, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkHolidayWorkingAmount) from ({0}) as dh3 Group By Perno),0) as PrdWorkHolidayWorkingAmount ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkHolidayWorkingAmount) from ({0}) as dh3 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dh4, counting holiday-table days outside weekday 6 where isholiday &gt; 0
        /// and worktotal+ew_normperm+ew_holiperm &gt; 0.
        /// </summary>
        public static string MahHolidayWorkingDays(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(Case When (isholiday > 0) and (worktotal+ew_normperm+ew_holiperm) > 0 Then 1 else 0" +
                                 " end) as MahWorkHolidayWorkingDays " +
                                 "from {0}[daywork] d inner join {0}holidays h on h.ddate = d.ddate " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                 " and ({3}) group by perno) as dh4 ",
                                 FullDbNameYear, FullDbName,Convert.ToInt16(curYear),filterDate);
        }

        /// <summary>
        /// Cross-year version of MahHolidayWorkingDays. Its non-select form wraps the scalar in one
        /// more Isnull(..., 0) than the sibling methods, which gives the same value.
        /// </summary>
        public static string PrdHolidayWorkingDays(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (isholiday > 0) and (worktotal+ew_normperm+ew_holiperm) > 0 Then 1 " +
                                        "else 0 end) as PrdWorkHolidayWorkingDays from {0}..[daywork] d inner join {0}..holidays h on " +
                                        "h.ddate = d.ddate  where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                        " and ({3}) and Perno = p.Perno group by perno ",
                                        dbName, FullDbName, shCurYear + i,  str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkHolidayWorkingDays) from ({0}) as dh4 Group By Perno),0) as PrdWorkHolidayWorkingDays ", all)
                    : string.Format(" Isnull( (select isnull((Select Sum(PrdWorkHolidayWorkingDays) from ({0}) as dh4 Group By Perno),0) ) , 0) ", all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dh1, summing worktotal+extraworktotal-ew_special-ew_inmission on
        /// holiday-table days outside weekday 6 where isholiday &gt; 0.
        /// </summary>
        public static string MahTotalAmountHolidayWorking(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(Case When isholiday > 0 then (worktotal+extraworktotal-ew_special-ew_inmission) else 0" +
                                 " end) as MahWorkTotalAmountHolidayWorking from {0}[daywork] d inner join {0}holidays h on h.ddate = d.ddate " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                 " and ({3}) group by perno) as dh1 ",
                                 FullDbNameYear, FullDbName,Convert.ToInt16(curYear),filterDate);
        }
        /// <summary>
        /// Cross-year version of MahTotalAmountHolidayWorking, following the same loop as
        /// PrdTotalAmountFridayWork.
        /// </summary>
        public static string PrdTotalAmountHolidayWorking(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When isholiday > 0 then (worktotal+extraworktotal-ew_special-ew_inmission) else 0 end) as" +
                                     " PrdWorkTotalAmountHolidayWorking " +
                                     "from {0}..[daywork] d inner join {0}..holidays h on h.ddate = d.ddate " +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                     dbName, FullDbName, shCurYear + i, 
                                     str);
                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalAmountHolidayWorking) from ({0}) as dh1 Group By Perno),0) as PrdWorkTotalAmountHolidayWorking ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalAmountHolidayWorking) from ({0}) as dh1 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dh2, counting holiday-table days outside weekday 6 where isholiday &gt; 0
        /// and the total-work expression is above 0.
        /// </summary>
        public static string MahTotalDaysHolidayWorking(string filterDate ,string curYear)
        {
            return string.Format("(select perno," +
                                 "sum(Case When (isholiday > 0) and (worktotal+extraworktotal-ew_special-ew_inmission) > 0 Then 1" +
                                 " else 0 end) as MahWorkTotalDaysHolidayWorking " +
                                 "from {0}[daywork] d inner join {0}holidays h on h.ddate = d.ddate " +
                                 " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6 " +
                                 " and ({3}) group by perno) as dh2 ",
                                 FullDbNameYear, FullDbName,Convert.ToInt16(curYear),filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalDaysHolidayWorking, following the same loop as
        /// PrdTotalAmountFridayWork.
        /// </summary>
        public static string PrdTotalDaysHolidayWorking(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            short shCurYear = Convert.ToInt16(curYear);
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno," +
                                     "sum(Case When (isholiday > 0) and (worktotal+extraworktotal-ew_special-ew_inmission) > 0 Then 1" +
                                     " else 0 end) as PrdWorkTotalDaysHolidayWorking  " +
                                     "from {0}..[daywork] d inner join {0}..holidays h on h.ddate = d.ddate" +
                                     " where datepart(dw,{1}ToGregorian('{2}'+'/'+d.ddate)) <> 6  " +
                                     " and ({3}) and Perno = p.Perno group by perno ",
                                     dbName, FullDbName, shCurYear + i, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalDaysHolidayWorking) from ({0}) as dh2 Group By Perno),0) as PrdWorkTotalDaysHolidayWorking ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalDaysHolidayWorking) from ({0}) as dh2 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dm1, summing TimeTab duration per person for rows with status 13 or 21
        /// whose DayWork day has holiday &gt; 0. DayWork is left-joined, so a TimeTab row without a
        /// DayWork row has a NULL holiday, fails "&gt; 0", and adds 0. MamType is joined as m only
        /// so that missionFilter can refer to its columns.
        /// </summary>
        public static string MahTotalAmountMissionInHoliday(string filterDate, string missionFilter)
        {
            // A non-blank filter becomes " and (filter)" inside the CASE condition, and a blank
            // one adds nothing. A null missionFilter throws NullReferenceException at Trim, so
            // pass "" when no extra filter is wanted.
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            return string.Format("(select t.perno,sum(case when t.[status] in (13,21) and d.holiday > 0 {0}" +
                                 " then duration else 0 end) as MahWorkTotalAmountMissionInHoliday from {1}timetab t " +
                                 "left outer join {2}mamtype m on m.code = t.MamuriatType" +
                                 " left outer join {1}dayWork d on d.ddate = t.calcdate and d.perno = t.perno " +
                                 "where ({3}) group by t.perno) as dm1 ",
                                 mission, FullDbNameYear, FullDbName, filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalAmountMissionInHoliday. curYear is used only to name the
        /// year databases, because no date conversion happens here. Every year's TimeTab and
        /// DayWork are read through the dbName.. prefix, while mamtype stays in the base database.
        /// </summary>
        public static string PrdTotalAmountMissionInHoliday(List<string> filterDateList,string curYear, string connectionString, string missionFilter, bool isUseSelect)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {

                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select t.perno,sum(case when t.[status] in (13,21) and d.holiday > 0 {0} " +
                                     " then duration else 0 end) as PrdWorkTotalAmountMissionInHoliday " +
                                     "from {1}..timetab t left outer join {2}mamtype m on m.code = t.MamuriatType " +
                                     "left outer join {1}..dayWork d on d.ddate = t.calcdate and d.perno = t.perno  " +
                                     "Where ({3}) and t.Perno = p.Perno group by t.perno ",
                                      mission,  dbName, FullDbName,  str);
                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalAmountMissionInHoliday) from ({0}) as dm1 Group By Perno),0) as PrdWorkTotalAmountMissionInHoliday ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalAmountMissionInHoliday) from ({0}) as dm1 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dm2. It is the same as MahTotalAmountMissionInHoliday but requires
        /// d.holiday = 0, so TimeTab rows without a DayWork row add 0 here too.
        /// </summary>
        public static string MahTotalAmountMissionInWorkday(string filterDate, string missionFilter)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            return string.Format("(select t.perno,sum(case when t.[status] in (13,21) and d.holiday = 0 {0}" +
                                 " then duration else 0 end) as MahWorkTotalAmountMissionInWorkday from {1}timetab t " +
                                 "left outer join {2}mamtype m on m.code = t.MamuriatType" +
                                 " left outer join {1}dayWork d on d.ddate = t.calcdate and d.perno = t.perno " +
                                 "where ({3}) group by t.perno) as dm2 ",
                                 mission, FullDbNameYear, FullDbName, filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalAmountMissionInWorkday, using the same loop and filter
        /// handling as PrdTotalAmountMissionInHoliday.
        /// </summary>
        public static string PrdTotalAmountMissionInWorkday(List<string> filterDateList, string curYear, string connectionString, string missionFilter, bool isUseSelect)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {

                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select t.perno,sum(case when t.[status] in (13,21) and d.holiday = 0 {0} " +
                                     " then duration else 0 end) as PrdWorkTotalAmountMissionInWorkday " +
                                     "from {1}..timetab t left outer join {2}mamtype m on m.code = t.MamuriatType " +
                                     "left outer join {1}..dayWork d on d.ddate = t.calcdate and d.perno = t.perno  " +
                                     "Where ({3}) and t.Perno = p.Perno group by t.perno ",
                                      mission, dbName, FullDbName, str);
                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalAmountMissionInWorkday) from ({0}) as dm2 Group By Perno),0) as PrdWorkTotalAmountMissionInWorkday ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalAmountMissionInWorkday) from ({0}) as dm2 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dm4, counting DayWork days with holiday = 0, DailyMamuriat &gt; 0 and
        /// Mission + Ew_InMission &gt; 0. The mission filter is ANDed into the count condition and
        /// can refer only to DayWork columns here, because no other table is joined.
        /// </summary>
        public static string MahTotalDaysMissionInWorkday(string filterDate, string missionFilter)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            return string.Format("(select perno," +
                                 "sum(Case When (holiday = 0) {0} and DailyMamuriat > 0 and (Mission+Ew_InMission) > 0 Then 1" +
                                 " else 0 end)  as MahWorkTotalDaysMissionInWorkday " +
                                 "from {1}[daywork] d  where ({2}) group by perno) as dm4 ", mission,FullDbNameYear, filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalDaysMissionInWorkday, correlated through d.Perno = p.Perno
        /// and grouped by d.perno.
        /// </summary>
        public static string PrdTotalDaysMissionInWorkday(List<string> filterDateList, string curYear, string connectionString, string missionFilter, bool isUseSelect)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {

                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday = 0) {0} and DailyMamuriat > 0 and" +
                                        " (Mission+Ew_InMission) > 0 Then 1 else 0" +
                                        " end)  as PrdWorkTotalDaysMissionInWorkday " +
                                        "from {1}..[daywork] d  Where ({2}) and d.Perno = p.Perno group by d.perno ",
                                        mission,  dbName, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalDaysMissionInWorkday) from ({0}) as dm4 Group By Perno),0) as PrdWorkTotalDaysMissionInWorkday ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalDaysMissionInWorkday) from ({0}) as dm4 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table dm3, the holiday &gt; 0 counterpart of MahTotalDaysMissionInWorkday.
        /// </summary>
        public static string MahTotalDaysMissionInHoliday(string filterDate, string missionFilter)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            return string.Format("(select perno," +
                                 "sum(Case When (holiday > 0) {0} and DailyMamuriat > 0 and (Mission+Ew_InMission) > 0 Then 1" +
                                 " else 0 end)  as MahWorkTotalDaysMissionInHoliday " +
                                 "from {1}[daywork] d  where ({2}) group by perno) as dm3 ",
                                 mission, FullDbNameYear, filterDate);
        }

        /// <summary>
        /// Cross-year version of MahTotalDaysMissionInHoliday, using the same loop as
        /// PrdTotalAmountMissionInHoliday.
        /// </summary>
        public static string PrdTotalDaysMissionInHoliday(List<string> filterDateList, string curYear, string connectionString, string missionFilter, bool isUseSelect)
        {
            string mission = missionFilter;
            if (!string.IsNullOrEmpty(mission.Trim()))
            {
                mission = string.Format(" and ({0})", mission);
            }
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {

                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday > 0) {0} and DailyMamuriat > 0 and" +
                                        " (Mission+Ew_InMission) > 0 Then 1 else 0 end)" +
                                        "  as PrdWorkTotalDaysMissionInHoliday from {1}..[daywork] d  Where ({2}) and d.Perno = p.Perno group by d.perno ",
                                        mission,dbName,  str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalDaysMissionInHoliday) from ({0}) as dm3 Group By Perno),0) as PrdWorkTotalDaysMissionInHoliday ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalDaysMissionInHoliday) from ({0}) as dm3 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Cross-year sum of Ew_Holiperm over DayWork days with holiday = 1. It uses no date
        /// conversion, so curYear only names the year databases. The d5 alias is local to each
        /// scalar subquery, so the four EwHoli methods can share it.
        /// </summary>
        public static string PrdWorkTotalEwHoliPermType1(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday = 1) Then Ew_Holiperm else 0 end) " +
                                     " as PrdWorkTotalEwHoliPerm1 from {0}..[daywork] d " +
                                     " Where ({1}) and d.Perno = p.Perno group by d.perno ",
                                     dbName, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalEwHoliPerm1) from ({0}) as d5 Group By Perno),0) as PrdWorkTotalEwHoliPerm1 ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalEwHoliPerm1) from ({0}) as d5 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Cross-year sum of Ew_HoliNotPerm over days with holiday = 1, built with the same loop.
        /// </summary>
        public static string PrdWorkTotalEwHoliNotPermType1(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday = 1) Then Ew_HoliNotPerm else 0 end) " +
                                     " as PrdWorkTotalEwHoliNotPerm1 from {0}..[daywork] d " +
                                     " Where ({1}) and d.Perno = p.Perno group by d.perno ",
                                     dbName, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalEwHoliNotPerm1) from ({0}) as d5 Group By Perno),0) as PrdWorkTotalEwHoliNotPerm1 ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalEwHoliNotPerm1) from ({0}) as d5 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Cross-year sum of Ew_Holiperm over days with holiday = 2.
        /// </summary>
        public static string PrdWorkTotalEwHoliPermType2(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday = 2) Then Ew_Holiperm else 0 end) " +
                                     " as PrdWorkTotalEwHoliPerm2 from {0}..[daywork] d " +
                                     " Where ({1}) and d.Perno = p.Perno group by d.perno ",
                                     dbName, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalEwHoliPerm2) from ({0}) as d5 Group By Perno),0) as PrdWorkTotalEwHoliPerm2 ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalEwHoliPerm2) from ({0}) as d5 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Cross-year sum of Ew_HoliNotPerm over days with holiday = 2.
        /// </summary>
        public static string PrdWorkTotalEwHoliNotPermType2(List<string> filterDateList, string curYear, string connectionString, bool isUseSelect)
        {
            int i = 1 - filterDateList.Count;
            string all = string.Empty;
            foreach (string str in filterDateList)
            {
                string dbName = DbName + "_" + (Convert.ToInt16(curYear) + i).ToString();
                if (!RepGenHelper.ExistDbName(connectionString, dbName))
                {
                    i++;
                    continue;
                }

                if (!string.IsNullOrEmpty(all))
                {
                    all += " Union All ";
                }
                all += string.Format("select perno,sum(Case When (holiday = 2) Then Ew_HoliNotPerm else 0 end) " +
                                     " as PrdWorkTotalEwHoliNotPerm2 from {0}..[daywork] d " +
                                     " Where ({1}) and d.Perno = p.Perno group by d.perno ",
                                     dbName, str);

                i++;

            }

            if (!string.IsNullOrEmpty(all.Trim()))
            {
                all = isUseSelect
                    ? string.Format("isnull((Select Sum(PrdWorkTotalEwHoliNotPerm2) from ({0}) as d5 Group By Perno),0) as PrdWorkTotalEwHoliNotPerm2 ", all)
                    : string.Format("(select isnull((Select Sum(PrdWorkTotalEwHoliNotPerm2) from ({0}) as d5 Group By Perno),0) )",all);
            }
            return all;
        }

        /// <summary>
        /// Derived table d1 over the current year's DayWork, summing Ew_HoliPerm on days with
        /// holiday = 1. The distinct aliases d1 to d4 let all four of these tables sit in one FROM
        /// clause.
        /// </summary>
        public static string MahWorkTotalEwHoliPermType1(string filterDate)
        {
            return string.Format("(select perno,sum(Case When (holiday = 1) Then Ew_HoliPerm else 0 end) " +
                                 " as MahWorkTotalEwHoliPerm1 from {0}[daywork] d " +
                                 " where ({1}) group by perno) as d1 ",
                                 FullDbNameYear, filterDate);
        }
        /// <summary>
        /// Derived table d2, summing Ew_HoliNotPerm on days with holiday = 1.
        /// </summary>
        public static string MahWorkTotalEwHoliNotPermType1(string filterDate)
        {
            return string.Format("(select perno,sum(Case When (holiday = 1) Then Ew_HoliNotPerm else 0 end) " +
                                 " as MahWorkTotalEwHoliNotPerm1 from {0}[daywork] d " +
                                 " where ({1}) group by perno) as d2 ",
                                 FullDbNameYear, filterDate);
        }
        /// <summary>
        /// Derived table d3, summing Ew_HoliPerm on days with holiday = 2.
        /// </summary>
        public static string MahWorkTotalEwHoliPermType2(string filterDate)
        {
            return string.Format("(select perno,sum(Case When (holiday = 2) Then Ew_HoliPerm else 0 end) " +
                                 " as MahWorkTotalEwHoliPerm2 from {0}[daywork] d " +
                                 " where ({1}) group by perno) as d3 ",
                                 FullDbNameYear, filterDate);
        }
        /// <summary>
        /// Derived table d4, summing Ew_HoliNotPerm on days with holiday = 2.
        /// </summary>
        public static string MahWorkTotalEwHoliNotPermType2(string filterDate)
        {
            return string.Format("(select perno,sum(Case When (holiday = 2) Then Ew_HoliNotPerm else 0 end) " +
                                 " as MahWorkTotalEwHoliNotPerm2 from {0}[daywork] d " +
                                 " where ({1}) group by perno) as d4 ",
                                 FullDbNameYear, filterDate);
        }

        /// <summary>
        /// Returns a SQL CASE expression that shows the Yes resource text when the column equals
        /// '1' and the No text for every other value, NULL included. The resource strings are
        /// placed inside single quotes as SQL literals.
        /// </summary>
        public static string ConvertToBool(string value)
        {
            return string.Format("case when  {0} = '1' then '{1}' else '{2}' end ",
                value,Resources.Yes,Resources.No);
        }

        #endregion

        #region PrivateFunctions

        /// <summary>
        /// Returns a quoted date literal for the PrjRule range tests in ScriptZone7 to ScriptZone9:
        /// today's Persian date when CurYear is the current Persian year, and the fixed '12/29'
        /// literal for any other year.
        /// </summary>
        private static string FormatDate()
        {
            var curDate = PersianDateEx.Grigorian2Persian(DateTime.Now, Enums.PersianDateFormatType.DateWithSlash);

            // CurYear is compared as text with PersianCalendar's year formatted in the invariant
            // culture. A CurYear with a leading zero or surrounding spaces never matches, so it
            // always takes the literal branch.
            if (CurYear != new PersianCalendar().GetYear(DateTime.Now).ToString(CultureInfo.InvariantCulture))
            {
                return "'12/29'";
            }

            return "'" + curDate + "'";
        }

        #endregion
    }
    #endregion
	}
