/*
 * Supplies a fixed catalogue that pairs SQL column references or expressions with report-side
 * field names, grouped under a table label. Callers read the static MappStructList, whose getter
 * builds a new list of MappStruct values on every access, so the catalogue has no shared mutable
 * state and no call order to respect. Each entry's MasterFeildName carries a table alias such as
 * P., JOB., MW. or a., which the surrounding query must define. A few entries embed whole SQL
 * Server expressions instead of a column. Nothing here runs a query; the code only returns data.
 */
using System.Collections.Generic;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Has no fields, constructors or instance methods, so an instance gives nothing to work with;
    /// all data comes from the static MappStructList below. To add a mapping, append another
    /// MappStruct to that initializer. The getter rebuilds the list from the literal on every read,
    /// so any change made at runtime to a returned list is gone on the next access.
    /// </summary>
    public class MappedFiled
    {

        /// <summary>
        /// A value type with four string properties, so each element read from a
        /// List&lt;MappStruct&gt; is an independent copy. The list indexer returns a copy, so
        /// assigning a property through list[i] does not compile; read the element into a local,
        /// change it, and store it back. A default MappStruct has all four strings null, which
        /// differs from the empty-string MasterTableName some entries use, so checks meant to treat
        /// both alike need string.IsNullOrEmpty. The setters are internal, so code outside this
        /// assembly can read entries but cannot set their properties.
        /// </summary>
        public struct MappStruct
        {
            /// <summary>
            /// Label of the table an entry belongs to, used as a grouping key. It does not always
            /// match the surrounding #region: the PrdZone35 region fills EntityZone36, the DayMorDt
            /// region holds a MorType entry, and web request regions hold Person entries. Entries
            /// whose MasterFeildName is a whole expression leave this empty. MahWorkPrevYear and
            /// PeriodWorkPrevYear compute IsNull(ml.Amount,0) cast to int minus
            /// IsNull(mw.PYMorLeftUsed,0): an Amount of 120 with 30 used gives 90, and a NULL
            /// Amount with 30 used gives -30. Both expressions need ml and mw defined by the query.
            /// </summary>
            public string MasterTableName { get; internal set; }
            /// <summary>
            /// SQL text for the value, normally alias.column such as P.PERNO or JOB.BASE_PAY, so it
            /// resolves only inside a query that declares that alias for the right table. Aliases
            /// are shared across groups: a. serves AskAbsence, AskMission, webClockDmp and
            /// webExtraWorkRequest; pa. serves both the approver Person columns and WebPageLog; mw.
            /// appears in both the MahWork and PrdWork regions. The EntityZone35 and EntityZone36
            /// entries hold a bare name with no alias, equal to their VirtualFeildName. One column
            /// can feed several entries: TT.MamuriatType and MMD.MAMURIATCODE each map to two
            /// virtual names.
            /// </summary>
            public string MasterFeildName { get; internal set; }
            /// <summary>
            /// No entry built by MappStructList assigns this property, so it is null on every
            /// element the list returns. Code that reads it from this list must allow for null;
            /// calling Length or an instance Equals on it would throw NullReferenceException.
            /// </summary>
            public string VirtualTableName { get; internal set; }
            /// <summary>
            /// Report-side name the value is exposed under, usually the table label followed by the
            /// column, as in JobInfoBASE_PAY for JOB.BASE_PAY. Some names break that pattern, such
            /// as PRESENCETYPE, STATUS, WorkGrpName, SectionName and MMonthMorLView, and letter
            /// case varies, as in calitemendtime or morkhasiperno. Values repeat across the list:
            /// MamTypeName comes from both a MamType and a DayMam entry, DayMorPageNo from both
            /// DayMor and Mission, and DayWorkEARLYPERMLAST appears in two identical entries. A
            /// lookup by this name can therefore match more than one element.
            /// </summary>
            public string VirtualFeildName { get; internal set; }
        }

        /// <summary>
        /// A static property with no setter. Each read returns a brand-new List&lt;MappStruct&gt;,
        /// so a caller may sort, filter or add to the list it gets without affecting other callers
        /// or later reads. In return, each access allocates and fills hundreds of elements again,
        /// so a caller that searches the list repeatedly, such as once per report column, should
        /// keep the returned list in a local. Element order follows the initializer text, so Find
        /// or FirstOrDefault returns the earliest entry written when names repeat.
        /// </summary>
        public static List<MappStruct> MappStructList
        {
            // Runs the whole initializer on every call and keeps no cache or static field, so
            // there is no state shared between threads and no initialization order to manage. The
            // getter takes no input and has nothing to validate; its only cost is allocation.
            // Callers can mutate the list they receive, so any future caching would need to hand
            // out a copy or a read-only view to keep that behaviour.
            get
            {
                // The collection initializer calls Add once per entry, in the order written, and
                // the #region blocks have no effect on the compiled list. SQL Server evaluates the
                // AttendanceAmount entry: if info.BeginTime or info.EndTime is an empty string, it
                // yields NULL. Otherwise it casts both times to datetime, subtracts them, and
                // formats the result with style 108 cut to five characters. BeginTime 08:15 and
                // EndTime 16:45 give 08:30. EndTime 06:00 with BeginTime 22:00 gives a negative
                // span that lands on the previous day at 08:00, so it prints 08:00.
                return new List<MappStruct>()
                {

         #region Person
                    new MappStruct {MasterTableName="Person",MasterFeildName="P.PERNO",VirtualFeildName="PersonPERNO"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="P.FIRSTNAME",VirtualFeildName="PERSONFIRSTNAME"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="P.LASTNAME",VirtualFeildName="PERSONLASTNAME"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="P.SortLastName",VirtualFeildName="PersonSortLastName"},
            #endregion

            #region JobInfo
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.PERNO",VirtualFeildName="JobInfoPERNO"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.BASE_PAY",VirtualFeildName="JobInfoBASE_PAY"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.BEGINDATE",VirtualFeildName="JobInfoBEGINDATE"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.DAFT_KAR",VirtualFeildName="JobInfoDAFT_KAR"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.DESCRIPT",VirtualFeildName="JobInfoDESCRIPT"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.EMPLOYMENT",VirtualFeildName="JobInfoEMPLOYMENT"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.ENDDATE",VirtualFeildName="JobInfoENDDATE"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.INSURE_NO",VirtualFeildName="JobInfoINSURE_NO"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.JOB",VirtualFeildName="JobInfoJOB"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.MON_SRVD",VirtualFeildName="JobInfoMON_SRVD"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.SERVICE",VirtualFeildName="JobInfoSERVICE"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.TOTAL_PAY",VirtualFeildName="JobInfoTOTAL_PAY"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.PositionCode",VirtualFeildName="JobInfoPositionCode"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.Waiter_No",VirtualFeildName="JobInfoWaiter_No"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.Insure_Kind",VirtualFeildName="JobInfoInsure_Kind"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.Account_No",VirtualFeildName="JobInfoAccount_No"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.Group_",VirtualFeildName="JobInfoGroup_"},
                    new MappStruct {MasterTableName="JobInfo",MasterFeildName="JOB.Base",VirtualFeildName="JobInfoBase"},
            #endregion

            #region PerInfo
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.PERNO",VirtualFeildName="PerInfoPERNO"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.BIRTHCITY",VirtualFeildName="PerInfoBIRTHCITY"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.BLOODTYPE",VirtualFeildName="PerInfoBLOODTYPE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.DAUGHTERS",VirtualFeildName="PerInfoDAUGHTERS"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.EYECOLOR",VirtualFeildName="PerInfoEYECOLOR"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.HEIGHT",VirtualFeildName="PerInfoHEIGHT"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.MAZHAB",VirtualFeildName="PerInfoMAZHAB"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.MILITARY",VirtualFeildName="PerInfoMILITARY"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.NATIONALIT",VirtualFeildName="PerInfoNATIONALIT"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.POSTCODE",VirtualFeildName="PerInfoPOSTCODE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.RESIDENCE",VirtualFeildName="PerInfoRESIDENCE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.S_KAFSH",VirtualFeildName="PerInfoS_KAFSH"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.S_LEBAS",VirtualFeildName="PerInfoS_LEBAS"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.S_SHALVAR",VirtualFeildName="PerInfoS_SHALVAR"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.SEX",VirtualFeildName="PerInfoSEX"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.SHENASDATE",VirtualFeildName="PerInfoSHENASDATE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.SONS",VirtualFeildName="PerInfoSONS"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.TAAHOL",VirtualFeildName="PerInfoTAAHOL"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.TAKAFOL",VirtualFeildName="PerInfoTAKAFOL"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.TEL_EM",VirtualFeildName="PerInfoTEL_EM"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.TELEPHONE",VirtualFeildName="PerInfoTELEPHONE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.WEIGHT",VirtualFeildName="PerInfoWEIGHT"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.SHENASNO",VirtualFeildName="PerInfoSHENASNO"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.FATHER",VirtualFeildName="PerInfoFATHER"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.BIRTHDATE",VirtualFeildName="PerInfoBIRTHDATE"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.SHENASCITY",VirtualFeildName="PerInfoSHENASCITY"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.MeliCode",VirtualFeildName="PerInfoMeliCode"},
                    new MappStruct {MasterTableName="PerInfo",MasterFeildName="PER.ADDRESS",VirtualFeildName="PerInfoADDRESS"},
            #endregion

            #region PrjRule
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.PERNO",VirtualFeildName="PrjRulePERNO"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.BEGINDATE",VirtualFeildName="PrjRuleBEGINDATE"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.RULENO",VirtualFeildName="PrjRuleRULENO"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.ENDDATE",VirtualFeildName="PrjRuleENDDATE"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.KARTNO",VirtualFeildName="PrjRuleKARTNO"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.REGDATE",VirtualFeildName="PrjRuleREGDATE"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.SECTION",VirtualFeildName="PrjRuleSECTION"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.WORKGROUP",VirtualFeildName="PrjRuleWORKGROUP"},
                    new MappStruct {MasterTableName="PrjRule",MasterFeildName="PRJ.KartNo2",VirtualFeildName="PrjRuleKartNo2"},
             #endregion

                    #region CalItem
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.Holiday",VirtualFeildName="CalItemHoliday"},
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.DbeginDate",VirtualFeildName="CalItemDbeginDate"},
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.DBeginTime",VirtualFeildName="CalItemDBeginTime"},
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.DEndDate",VirtualFeildName="CalItemDEndDate"},
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.DEndTime",VirtualFeildName="CalItemDEndTime"},
                    new MappStruct {MasterTableName="CalItem",MasterFeildName="cal.endtime",VirtualFeildName="calitemendtime"},

                    #endregion

                    #region Workgrp
                    new MappStruct {MasterTableName="Workgrp",MasterFeildName="wg.GroupType",VirtualFeildName="WorkgrpGroupType"},
                    #endregion
                    #region WorkGrp
                    new MappStruct {MasterTableName="Workgrp",MasterFeildName="wg.Code",VirtualFeildName="WorkGrpName"},
                    #endregion
                    #region Section
                    new MappStruct {MasterTableName="Section",MasterFeildName="s.Code",VirtualFeildName="SectionName"},
                    #endregion

                    #region info
                    new MappStruct { MasterTableName = "",MasterFeildName ="(case when info.BeginTime ='' or info.EndTime ='' then convert(varchar(5), null, 108) else convert(varchar(5),(cast(INFO.ENDTIME as datetime) - cast(INFO.BEGINTIME as datetime)) , 108) end)", VirtualFeildName = "AttendanceAmount" },
                    #endregion
                    #region ServCode
                    new MappStruct {MasterTableName="ServCode",MasterFeildName="sc.Code",VirtualFeildName="ServCodeName"},

                    #endregion

                    #region MahWork
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="mw.mMonth",VirtualFeildName="MMonthMorLView"},
                    new MappStruct {MasterTableName="",MasterFeildName="(isnull((select cast(IsNull(ml.Amount,0) as int)- IsNull(mw.PYMorLeftUsed,0)),0))",VirtualFeildName="MahWorkPrevYear"},
                    #endregion
                      #region PrdWork
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="mw.Period",VirtualFeildName="PeriodMorLView"},
                    new MappStruct {MasterTableName="",MasterFeildName="(isnull((select cast(IsNull(ml.Amount,0) as int)- IsNull(mw.PYMorLeftUsed,0)),0))",VirtualFeildName="PeriodWorkPrevYear"},
                    #endregion
                    #region IoInfo
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.BeginDate",VirtualFeildName="IoInfoBeginDate"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.begintime",VirtualFeildName="IoInfobegintime"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.EndDate",VirtualFeildName="IoInfoEndDate"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.BEndDate",VirtualFeildName="IoInfoBEndDate"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.BBeginTime",VirtualFeildName="IoInfoBBeginTime"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.EndTime",VirtualFeildName="IoInfoEndTime"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.BEndTime",VirtualFeildName="IoInfoBEndTime"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.BeginClock",VirtualFeildName="IoInfoBeginClock"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.EndClock",VirtualFeildName="IoInfoEndClock"},
                    new MappStruct {MasterTableName="IoInfo",MasterFeildName="info.DURATION",VirtualFeildName="IoInfoDURATION"},
                    #endregion
                    #region ClockDmp
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.KARTNO",VirtualFeildName="ClockDmpKARTNO"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.CLOCKDATE",VirtualFeildName="ClockDmpCLOCKDATE"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.CLOCKTIME",VirtualFeildName="ClockDmpCLOCKTIME"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.PERNO",VirtualFeildName="ClockDmpPERNO"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.REC",VirtualFeildName="ClockDmpREC"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.TRANSFERED",VirtualFeildName="ClockDmpTRANSFERED"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.SPCARDTYPE",VirtualFeildName="ClockDmpSPCARDTYPE"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.DECEMBER",VirtualFeildName="ClockDmpDECEMBER"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.INTELLIGENTLYANALYSED",VirtualFeildName="ClockDmpINTELLIGENTLYANALYSED"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.IO_TYPE",VirtualFeildName="ClockDmpIO_TYPE"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.MASHINNO",VirtualFeildName="ClockDmpMASHINNO"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.SPECCARDNO",VirtualFeildName="ClockDmpSPECCARDNO"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.UNCERTAIN",VirtualFeildName="ClockDmpUNCERTAIN"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.ComCode",VirtualFeildName="ClockDmpComCode"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.ClockKey",VirtualFeildName="ClockDmpClockKey"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.FPM",VirtualFeildName="ClockDmpFPM"},
                    new MappStruct {MasterTableName="ClockDmp",MasterFeildName="CD.PicId",VirtualFeildName="ClockDmpPicId"},
                    #endregion
                    #region Morkhasi
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.PageNo",VirtualFeildName="morkhasipageno"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.perno",VirtualFeildName="morkhasiperno"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.BeginDate",VirtualFeildName="morkhasiBeginDate"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.EndDate",VirtualFeildName="morkhasiEndDate"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.BeginTime",VirtualFeildName="morkhasiBeginTime"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.EndTime",VirtualFeildName="morkhasiEndTime"},
                    new MappStruct {MasterTableName="Morkhasi",MasterFeildName="mor.Type",VirtualFeildName="MorkhasiType"},

                    #endregion
                    #region TimeTab
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.BeginTime",VirtualFeildName="TimeTabBeginTime"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.EndTime",VirtualFeildName="TimeTabEndTime"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.CalcDate",VirtualFeildName="TimeTabCalcDate"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.Duration",VirtualFeildName="TimeTabDuration"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.MorkhasiSheetCode",VirtualFeildName="TimeTabMorkhasiSheetCode"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.MorkhasiType",VirtualFeildName="TimeTabMorkhasiType"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.MamuriatSheetCode",VirtualFeildName="TimeTabMamuriatSheetCode"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.MamuriatType",VirtualFeildName="TimeTabMamuriatType"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.BeginDate",VirtualFeildName="TimeTabBeginDate"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.EndDate",VirtualFeildName="TimeTabEndDate"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.PresenceType",VirtualFeildName="PRESENCETYPE"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.WorkingInterval",VirtualFeildName="WORKINGINTERVAL"},
                    new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.Status",VirtualFeildName="STATUS"},
                     new MappStruct {MasterTableName="TimeTab",MasterFeildName="TT.MamuriatType",VirtualFeildName="MamTypeNameDaily"},
                    #endregion
                    #region MahMorDt
                    new MappStruct {MasterTableName="MahMorDt",MasterFeildName="MDT.MMonth",VirtualFeildName="MahMorDtMMonth"},
                    new MappStruct {MasterTableName="MahMorDt",MasterFeildName="MDT.Amount",VirtualFeildName="MahMorDtAmount"},
                    new MappStruct {MasterTableName="MahMorDt",MasterFeildName="MDT.Days",VirtualFeildName="MahMorDtDays"},
                    new MappStruct {MasterTableName="MahMorDt",MasterFeildName="MDT.MorkhasiCode",VirtualFeildName="MahMorDtMorkhasiCode"},
                    #endregion
                    #region PrdMorDt
                    new MappStruct {MasterTableName="PrdMorDt",MasterFeildName="PMOD.Period",VirtualFeildName="PrdMorDtPeriod"},
                    new MappStruct {MasterTableName="PrdMorDt",MasterFeildName="",VirtualFeildName=""},
                    new MappStruct {MasterTableName="PrdMorDt",MasterFeildName="PMOD.Amount",VirtualFeildName="PrdMorDtAmount"},
                    new MappStruct {MasterTableName="PrdMorDt",MasterFeildName="PMOD.Days",VirtualFeildName="PrdMorDtDays"},
                    new MappStruct {MasterTableName="PrdMorDt",MasterFeildName="PMOD.MorkhasiCode",VirtualFeildName="PrdMorDtMorkhasiCode"},
                    #endregion
                    #region MahMamDt
                    new MappStruct {MasterTableName="MahMamDt",MasterFeildName="MMD.MMONTH",VirtualFeildName="MahMamDTMMONTH"},
                    new MappStruct {MasterTableName="MahMamDt",MasterFeildName="MMD.AMOUNT",VirtualFeildName="MahMamDTAMOUNT"},
                    new MappStruct {MasterTableName="MahMamDt",MasterFeildName="MMD.DAYS",VirtualFeildName="MahMamDTDAYS"},
                    new MappStruct {MasterTableName="MahMamDt",MasterFeildName="MMD.MAMURIATCODE",VirtualFeildName="MahMamDTMAMURIATCODE"},
                    new MappStruct {MasterTableName="MahMamDt",MasterFeildName="MMD.MAMURIATCODE",VirtualFeildName="MamTypeNameMah"},
                    #endregion
                    #region PrdMamDt
                    new MappStruct {MasterTableName="PrdMamDt",MasterFeildName="PMD.PERIOD",VirtualFeildName="PrdMamDTPERIOD"},
                    new MappStruct {MasterTableName="PrdMamDt",MasterFeildName="PMD.AMOUNT",VirtualFeildName="PrdMamDtAMOUNT"},
                    new MappStruct {MasterTableName="PrdMamDt",MasterFeildName="PMD.DAYS",VirtualFeildName="PrdMamDtDAYS"},
                    new MappStruct {MasterTableName="PrdMamDt",MasterFeildName="PMD.MAMURIATCODE",VirtualFeildName="PrdMamDtMAMURIATCODE"},
                    #endregion
                    #region DayWork
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.DDate",VirtualFeildName="DayWorkDDate"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.ExtraWorkTotal",VirtualFeildName="DayWorkExtraWorkTotal"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_NormNotPerm",VirtualFeildName="DayWorkEw_NormNotPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_NormPerm",VirtualFeildName="DayWorkEw_NormPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_HoliPerm",VirtualFeildName="DayWorkEw_HoliPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_HoliNotPerm",VirtualFeildName="DayWorkEw_HoliNotPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_InMission",VirtualFeildName="DayWorkEw_InMission"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Ew_Special",VirtualFeildName="DayWorkEw_Special"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NONWORKTOTAL",VirtualFeildName="DayWorkNONWORKTOTAL"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_EARLY_FIRST",VirtualFeildName="DayWorkNW_EARLY_FIRST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_EARLY_LAST",VirtualFeildName="DayWorkNW_EARLY_LAST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_LATE_FIRST",VirtualFeildName="DayWorkNW_LATE_FIRST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_LATE_LAST",VirtualFeildName="DayWorkNW_LATE_LAST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_LEAVENOTPERM",VirtualFeildName="DayWorkNW_LEAVENOTPERM"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_ABSENT",VirtualFeildName="DayWorkNW_ABSENT"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NW_SPECIAL",VirtualFeildName="DayWorkNW_SPECIAL"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.PERNO",VirtualFeildName="DayWorkPERNO"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.DAILYABSENCE",VirtualFeildName="DayWorkDAILYABSENCE"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.DAILYMAMURIAT",VirtualFeildName="DayWorkDAILYMAMURIAT"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.DAILYMORKHASI",VirtualFeildName="DayWorkDAILYMORKHASI"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EARLYPERMFIRST",VirtualFeildName="DayWorkEARLYPERMFIRST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EARLYPERMLAST",VirtualFeildName="DayWorkEARLYPERMLAST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EARLYPERMLAST",VirtualFeildName="DayWorkEARLYPERMLAST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.HOLIDAY",VirtualFeildName="DayWorkHOLIDAY"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.KASRMOR",VirtualFeildName="DayWorkKASRMOR"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LATEPERMFIRST",VirtualFeildName="DayWorkLATEPERMFIRST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LATEPERMLAST",VirtualFeildName="DayWorkLATEPERMLAST"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LEAVEOFABSNOPAY",VirtualFeildName="DayWorkLEAVEOFABSNOPAY"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LEAVEOFABSPAY",VirtualFeildName="DayWorkLEAVEOFABSPAY"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.MISSION",VirtualFeildName="DayWorkMISSION"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.NIGHTWORK",VirtualFeildName="DayWorkNIGHTWORK"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.ORDMOR",VirtualFeildName="DayWorkORDMOR"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.PRESENCEINDMAM",VirtualFeildName="DayWorkPRESENCEINDMAM"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.PRESENCEINDMOR",VirtualFeildName="DayWorkPRESENCEINDMOR"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.SERVICELATE",VirtualFeildName="DayWorkSERVICELATE"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.SUSPENDED",VirtualFeildName="DayWorkSUSPENDED"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.WORKTOTAL",VirtualFeildName="DayWorkWORKTOTAL"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.WWORK",VirtualFeildName="DayWorkWWORK"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.SERVICEPRICE",VirtualFeildName="DayWorkSERVICEPRICE"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.MEALPRICE",VirtualFeildName="DayWorkMEALPRICE"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EDITED",VirtualFeildName="DayWorkEDITED"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.BeginStr",VirtualFeildName="DayWorkBeginStr"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EndStr",VirtualFeildName="DayWorkEndStr"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.FirstBeginDate",VirtualFeildName="DayWorkFirstBeginDate"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.FirstBeginTime",VirtualFeildName="DayWorkFirstBeginTime"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LastEndDate",VirtualFeildName="DayWorkLastEndDate"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.LastEndTime",VirtualFeildName="DayWorkLastEndTime"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.WorkGroup",VirtualFeildName="DayWorkWorkGroup"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.ReduceHoliday",VirtualFeildName="DayWorkReduceHoliday"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.HolidaysCounted",VirtualFeildName="DayWorkHolidaysCounted"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.Section",VirtualFeildName="DayWorkSection"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.CalWork",VirtualFeildName="DayWorkCalWork"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EW_HoliInMission",VirtualFeildName="DayWorkEW_HoliInMission"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EW_NormInMission",VirtualFeildName="DayWorkEW_NormInMission"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EW_BreakNotPerm",VirtualFeildName="DayWorkEW_BreakNotPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.EW_BreakPerm",VirtualFeildName="DayWorkEW_BreakPerm"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.PPercent",VirtualFeildName="DayWorkPPercent"},
                    new MappStruct {MasterTableName="DayWork",MasterFeildName="DW.CalCode",VirtualFeildName="DayWorkCalCode"},


                    #endregion
                    #region MahWork
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.MMonth",VirtualFeildName="MahWorkMMonth"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.ExtraWorkTotal",VirtualFeildName="MahWorkExtraWorkTotal"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_NormNotPerm",VirtualFeildName="MahWorkEw_NormNotPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_NormPerm",VirtualFeildName="MahWorkEw_NormPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_HoliPerm",VirtualFeildName="MahWorkEw_HoliPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_HoliNotPerm",VirtualFeildName="MahWorkEw_HoliNotPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_InMission",VirtualFeildName="MahWorkEw_InMission"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Ew_Special",VirtualFeildName="MahWorkEw_Special"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NONWORKTOTAL",VirtualFeildName="MahWorkNONWORKTOTAL"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_EARLY",VirtualFeildName="MahWorkNW_EARLY"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_EARLYCNT",VirtualFeildName="MahWorkNW_EARLYCNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_LATE",VirtualFeildName="MahWorkNW_LATE"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_LATECNT",VirtualFeildName="MahWorkNW_LATECNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_LEAVENOTPERMCNT",VirtualFeildName="MahWorkNW_LEAVENOTPERMCNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_ABSENT",VirtualFeildName="MahWorkNW_ABSENT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_SPECIAL",VirtualFeildName="MahWorkNW_SPECIAL"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PERNO",VirtualFeildName="MahWorkPERNO"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.DAYSPRESENT",VirtualFeildName="MahWorkDAYSPRESENT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.DAYSWORKED",VirtualFeildName="MahWorkDAYSWORKED"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EARLYPERMAMOUNT",VirtualFeildName="MahWorkEARLYPERMAMOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EARLYPERMCOUNT",VirtualFeildName="MahWorkEARLYPERMCOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.FORGIVEN_LATEAMOUNT",VirtualFeildName="MahWorkFORGIVEN_LATEAMOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.FORGIVEN_LATECOUNT",VirtualFeildName="MahWorkFORGIVEN_LATECOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.HG_DAYS",VirtualFeildName="MahWorkHG_DAYS"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.HG_MINUTES",VirtualFeildName="MahWorkHG_MINUTES"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.HT_DAYS",VirtualFeildName="MahWorkHT_DAYS"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.HT_MINUTES",VirtualFeildName="MahWorkHT_MINUTES"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.KASRMOR",VirtualFeildName="MahWorkKASRMOR"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LATEPERMAMOUNT",VirtualFeildName="MahWorkLATEPERMAMOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LATEPERMCOUNT",VirtualFeildName="MahWorkLATEPERMCOUNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LEAVEOFABSALLOTED",VirtualFeildName="MahWorkLEAVEOFABSALLOTED"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LEAVEOFABSNOPAY",VirtualFeildName="MahWorkLEAVEOFABSNOPAY"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LEAVEOFABSPAY",VirtualFeildName="MahWorkLEAVEOFABSPAY"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.MISSION",VirtualFeildName="MahWorkMISSION"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.MORKHASILEFT",VirtualFeildName="MahWorkMORKHASILEFT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.MORKHASIRATION",VirtualFeildName="MahWorkMORKHASIRATION"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NIGHTWORK",VirtualFeildName="MahWorkNIGHTWORK"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_ABSENTCNT",VirtualFeildName="MahWorkNW_ABSENTCNT"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.NW_LEAVENOTPERM",VirtualFeildName="MahWorkNW_LEAVENOTPERM"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.ORDMOR",VirtualFeildName="MahWorkORDMOR"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PAYINGDAYS",VirtualFeildName="MahWorkPAYINGDAYS"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PRESENCEINDMAM",VirtualFeildName="MahWorkPRESENCEINDMAM"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PRESENCEINDMOR",VirtualFeildName="MahWorkPRESENCEINDMOR"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.SERVICELATE",VirtualFeildName="MahWorkSERVICELATE"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.WORKTOTAL",VirtualFeildName="MahWorkWORKTOTAL"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.WWORK",VirtualFeildName="MahWorkWWORK"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.SERVICEPRICE",VirtualFeildName="MahWorkSERVICEPRICE"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.MEALPRICE",VirtualFeildName="MahWorkMEALPRICE"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EDITED",VirtualFeildName="MahWorkEDITED"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.UseHoliday",VirtualFeildName="MahWorkUseHoliday"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.ExtraMorSpecial",VirtualFeildName="MahWorkExtraMorSpecial"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.KasrMorSpecial",VirtualFeildName="MahWorkKasrMorSpecial"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.WorkGroup",VirtualFeildName="MahWorkWorkGroup"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Section",VirtualFeildName="MahWorkSection"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.CalWork",VirtualFeildName="MahWorkCalWork"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EW_HoliInMission",VirtualFeildName="MahWorkEW_HoliInMission"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EW_NormInMission",VirtualFeildName="MahWorkEW_NormInMission"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EW_BreakNotPerm",VirtualFeildName="MahWorkEW_BreakNotPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.EW_BreakPerm",VirtualFeildName="MahWorkEW_BreakPerm"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Work_Over",VirtualFeildName="MahWorkWork_Over"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.Work_Less",VirtualFeildName="MahWorkWork_Less"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.WorkBound",VirtualFeildName="MahWorkWorkBound"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PYMorLeftUsed",VirtualFeildName="MahWorkPYMorLeftUsed"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PPERCENT1Cnt",VirtualFeildName="MahWorkPPERCENT1Cnt"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PPERCENT2Cnt",VirtualFeildName="MahWorkPPERCENT2Cnt"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PPERCENT3Cnt",VirtualFeildName="MahWorkPPERCENT3Cnt"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.PPERCENT4Cnt",VirtualFeildName="MahWorkPPERCENT4Cnt"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.CalCode",VirtualFeildName="MahWorkCalCode"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LastEditUserCode",VirtualFeildName="MahWorkLastEditUserCode"},
                    new MappStruct {MasterTableName="MahWork",MasterFeildName="MW.LastEditDate",VirtualFeildName="MahWorkLastEditDate"},

                    #endregion
                    #region PrdWork
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Period",VirtualFeildName="PrdWorkPeriod"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.ExtraWorkTotal",VirtualFeildName="PrdWorkExtraWorkTotal"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_NormNotPerm",VirtualFeildName="PrdWorkEw_NormNotPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_NormPerm",VirtualFeildName="PrdWorkEw_NormPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_HoliPerm",VirtualFeildName="PrdWorkEw_HoliPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_HoliNotPerm",VirtualFeildName="PrdWorkEw_HoliNotPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_InMission",VirtualFeildName="PrdWorkEw_InMission"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="pw.Ew_Special",VirtualFeildName="PrdWorkEw_Special"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NONWORKTOTAL",VirtualFeildName="PrdWorkNONWORKTOTAL"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_EARLY",VirtualFeildName="PrdWorkNW_EARLY"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_EARLYCNT",VirtualFeildName="PrdWorkNW_EARLYCNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_LATE",VirtualFeildName="PrdWorkNW_LATE"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_LATECNT",VirtualFeildName="PrdWorkNW_LATECNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_LEAVENOTPERM",VirtualFeildName="PrdWorkNW_LEAVENOTPERM"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_ABSENT",VirtualFeildName="PrdWorkNW_ABSENT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_SPECIAL",VirtualFeildName="PrdWorkNW_SPECIAL"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PERNO",VirtualFeildName="PrdWorkPERNO"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.DAYSPRESENT",VirtualFeildName="PrdWorkDAYSPRESENT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.DAYSWORKED",VirtualFeildName="PrdWorkDAYSWORKED"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EARLYPERMAMOUNT",VirtualFeildName="PrdWorkEARLYPERMAMOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EARLYPERMCOUNT",VirtualFeildName="PrdWorkEARLYPERMCOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.FORGIVEN_LATEAMOUNT",VirtualFeildName="PrdWorkFORGIVEN_LATEAMOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.FORGIVEN_LATECOUNT",VirtualFeildName="PrdWorkFORGIVEN_LATECOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.HG_MINUTES",VirtualFeildName="PrdWorkHG_MINUTES"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.HG_DAYS",VirtualFeildName="PrdWorkHG_DAYS"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.HT_MINUTES",VirtualFeildName="PrdWorkHT_MINUTES"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.HT_DAYS",VirtualFeildName="PrdWorkHT_DAYS"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.KASRMOR",VirtualFeildName="PrdWorkKASRMOR"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LATEPERMAMOUNT",VirtualFeildName="PrdWorkLATEPERMAMOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LATEPERMCOUNT",VirtualFeildName="PrdWorkLATEPERMCOUNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LEAVEOFABSALLOTED",VirtualFeildName="PrdWorkLEAVEOFABSALLOTED"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LEAVEOFABSNOPAY",VirtualFeildName="PrdWorkLEAVEOFABSNOPAY"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LEAVEOFABSPAY",VirtualFeildName="PrdWorkLEAVEOFABSPAY"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.MISSION",VirtualFeildName="PrdWorkMISSION"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.MORKHASILEFT",VirtualFeildName="PrdWorkMORKHASILEFT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.MORKHASIRATION",VirtualFeildName="PrdWorkMORKHASIRATION"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NIGHTWORK",VirtualFeildName="PrdWorkNIGHTWORK"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_ABSENTCNT",VirtualFeildName="PrdWorkNW_ABSENTCNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.NW_LEAVENOTPERMCNT",VirtualFeildName="PrdWorkNW_LEAVENOTPERMCNT"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.ORDMOR",VirtualFeildName="PrdWorkORDMOR"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PAYINGDAYS",VirtualFeildName="PrdWorkPAYINGDAYS"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PRESENCEINDMAM",VirtualFeildName="PrdWorkPRESENCEINDMAM"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PRESENCEINDMOR",VirtualFeildName="PrdWorkPRESENCEINDMOR"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.SERVICELATE",VirtualFeildName="PrdWorkSERVICELATE"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.WORKTOTAL",VirtualFeildName="PrdWorkWORKTOTAL"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.WWORK",VirtualFeildName="PrdWorkWWORK"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.SERVICEPRICE",VirtualFeildName="PrdWorkSERVICEPRICE"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.MEALPRICE",VirtualFeildName="PrdWorkMEALPRICE"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EDITED",VirtualFeildName="PrdWorkEDITED"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.UseHoliday",VirtualFeildName="PrdWorkUseHoliday"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.KasrMorSpecial",VirtualFeildName="PrdWorkKasrMorSpecial"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.ExtraMorSpecial",VirtualFeildName="PrdWorkExtraMorSpecial"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.WorkGroup",VirtualFeildName="PrdWorkWorkGroup"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.Section",VirtualFeildName="PrdWorkSection"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.CalWork",VirtualFeildName="PrdWorkCalWork"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EW_HoliInMission",VirtualFeildName="PrdWorkEW_HoliInMission"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EW_NormInMission",VirtualFeildName="PrdWorkEW_NormInMission"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EW_BreakNotPerm",VirtualFeildName="PrdWorkEW_BreakNotPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.EW_BreakPerm",VirtualFeildName="PrdWorkEW_BreakPerm"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.Work_Over",VirtualFeildName="PrdWorkWork_Over"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.Work_Less",VirtualFeildName="PrdWorkWork_Less"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.WorkBound",VirtualFeildName="PrdWorkWorkBound"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PYMorLeftUsed",VirtualFeildName="PrdWorkPYMorLeftUsed"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PPERCENT1Cnt",VirtualFeildName="PrdWorkPPERCENT1Cnt"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PPERCENT2Cnt",VirtualFeildName="PrdWorkPPERCENT2Cnt"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PPERCENT3Cnt",VirtualFeildName="PrdWorkPPERCENT3Cnt"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.PPERCENT4Cnt",VirtualFeildName="PrdWorkPPERCENT4Cnt"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.CalCode",VirtualFeildName="PrdWorkCalCode"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LastEditUserCode",VirtualFeildName="PrdWorkLastEditUserCode"},
                    new MappStruct {MasterTableName="PrdWork",MasterFeildName="PW.LastEditDate",VirtualFeildName="PrdWorkLastEditDate"},

                    #endregion
                    #region IntrWork
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PERNO",VirtualFeildName="IntrWorkPERNO"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.BEGINDATE",VirtualFeildName="IntrWorkBEGINDATE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.DAYSPRESENT",VirtualFeildName="IntrWorkDAYSPRESENT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.DAYSWORKED",VirtualFeildName="IntrWorkDAYSWORKED"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.ENDDATE",VirtualFeildName="IntrWorkENDDATE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EARLYPERMAMOUNT",VirtualFeildName="IntrWorkEARLYPERMAMOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EARLYPERMCOUNT",VirtualFeildName="IntrWorkEARLYPERMCOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_HOLINOTPERM",VirtualFeildName="IntrWorkEW_HOLINOTPERM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_HOLIPERM",VirtualFeildName="IntrWorkEW_HOLIPERM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_INMISSION",VirtualFeildName="IntrWorkEW_INMISSION"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_NORMPERM",VirtualFeildName="IntrWorkEW_NORMPERM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_NORMNOTPERM",VirtualFeildName="IntrWorkEW_NORMNOTPERM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_SPECIAL",VirtualFeildName="IntrWorkEW_SPECIAL"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EXTRAWORKTOTAL",VirtualFeildName="IntrWorkEXTRAWORKTOTAL"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.FORGIVEN_LATEAMOUNT",VirtualFeildName="IntrWorkFORGIVEN_LATEAMOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.FORGIVEN_LATECOUNT",VirtualFeildName="IntrWorkFORGIVEN_LATECOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.HG_DAYS",VirtualFeildName="IntrWorkHG_DAYS"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.HG_MINUTES",VirtualFeildName="IntrWorkHG_MINUTES"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.HT_DAYS",VirtualFeildName="IntrWorkHT_DAYS"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.HT_MINUTES",VirtualFeildName="IntrWorkHT_MINUTES"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.KASRMOR",VirtualFeildName="IntrWorkKASRMOR"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.LEAVEOFABSALLOTED",VirtualFeildName="IntrWorkLEAVEOFABSALLOTED"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.LEAVEOFABSNOPAY",VirtualFeildName="IntrWorkLEAVEOFABSNOPAY"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.LEAVEOFABSPAY",VirtualFeildName="IntrWorkLEAVEOFABSPAY"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.LATEPERMAMOUNT",VirtualFeildName="IntrWorkLATEPERMAMOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.LATEPERMCOUNT",VirtualFeildName="IntrWorkLATEPERMCOUNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.MISSION",VirtualFeildName="IntrWorkMISSION"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.MORKHASILEFT",VirtualFeildName="IntrWorkMORKHASILEFT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.MORKHASIRATION",VirtualFeildName="IntrWorkMORKHASIRATION"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NIGHTWORK",VirtualFeildName="IntrWorkNIGHTWORK"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NONWORKTOTAL",VirtualFeildName="IntrWorkNONWORKTOTAL"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_EARLY",VirtualFeildName="IntrWorkNW_EARLY"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_ABSENT",VirtualFeildName="IntrWorkNW_ABSENT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_ABSENTCNT",VirtualFeildName="IntrWorkNW_ABSENTCNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_EARLYCNT",VirtualFeildName="IntrWorkNW_EARLYCNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_LATE",VirtualFeildName="IntrWorkNW_LATE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_LATECNT",VirtualFeildName="IntrWorkNW_LATECNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_LEAVENOTPERM",VirtualFeildName="IntrWorkNW_LEAVENOTPERM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_LEAVENOTPERMCNT",VirtualFeildName="IntrWorkNW_LEAVENOTPERMCNT"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.NW_SPECIAL",VirtualFeildName="IntrWorkNW_SPECIAL"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.ORDMOR",VirtualFeildName="IntrWorkORDMOR"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PAYINGDAYS",VirtualFeildName="IntrWorkPAYINGDAYS"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PRESENCEINDMAM",VirtualFeildName="IntrWorkPRESENCEINDMAM"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PRESENCEINDMOR",VirtualFeildName="IntrWorkPRESENCEINDMOR"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.SERVICELATE",VirtualFeildName="IntrWorkSERVICELATE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.WORKTOTAL",VirtualFeildName="IntrWorkWORKTOTAL"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.WWORK",VirtualFeildName="IntrWorkWWORK"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.SERVICEPRICE",VirtualFeildName="IntrWorkSERVICEPRICE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.MEALPRICE",VirtualFeildName="IntrWorkMEALPRICE"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EDITED",VirtualFeildName="IntrWorkEDITED"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.WorkGroup",VirtualFeildName="IntrWorkWorkGroup"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.Section",VirtualFeildName="IntrWorkSection"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.CalWork",VirtualFeildName="IntrWorkCalWork"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_HoliInMission",VirtualFeildName="IntrWorkEW_HoliInMission"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_NormInMission",VirtualFeildName="IntrWorkEW_NormInMission"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_BreakPerm",VirtualFeildName="IntrWorkEW_BreakPerm"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.EW_BreakNotPerm",VirtualFeildName="IntrWorkEW_BreakNotPerm"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PPERCENT1Cnt",VirtualFeildName="IntrWorkPPERCENT1Cnt"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PPERCENT2Cnt",VirtualFeildName="IntrWorkPPERCENT2Cnt"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PPERCENT3Cnt",VirtualFeildName="IntrWorkPPERCENT3Cnt"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.PPERCENT4Cnt",VirtualFeildName="IntrWorkPPERCENT4Cnt"},
                    new MappStruct {MasterTableName="IntrWork",MasterFeildName="IW.CalCode",VirtualFeildName="IntrWorkCalCode"},
                    #endregion
                    #region DayMor

                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.PageNo",VirtualFeildName="DayMorPageNo"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.Perno",VirtualFeildName="DayMorPerno"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.BeginDate",VirtualFeildName="DayMorBeginDate"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.EndDate",VirtualFeildName="DayMorEndDate"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.BeginTime",VirtualFeildName="DayMorBeginTime"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.EndTime",VirtualFeildName="DayMorEndTime"},
                    new MappStruct {MasterTableName="DayMor",MasterFeildName="dm.Type",VirtualFeildName="DayMorType"},

                    #endregion
                    #region Mission

                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.PageNo",VirtualFeildName="DayMorPageNo"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.Perno",VirtualFeildName="MissionPerno"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.BeginDate",VirtualFeildName="MissionBeginDate"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.EndDate",VirtualFeildName="MissionEndDate"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.BeginTime",VirtualFeildName="MissionBeginTime"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.EndTime",VirtualFeildName="MissionEndTime"},
                    new MappStruct {MasterTableName="Mission",MasterFeildName="m.Type",VirtualFeildName="MissionType"},

                    #endregion
                    #region MorType

                    new MappStruct {MasterTableName="MorType",MasterFeildName="mt.Name",VirtualFeildName="MorTypeName"},

                    #endregion
                    #region MamType

                    new MappStruct {MasterTableName="MamType",MasterFeildName="mat.Name",VirtualFeildName="MamTypeName"},
                    new MappStruct {MasterTableName="MamType",MasterFeildName="mat.CODE",VirtualFeildName="MamuriatTypeCode"},

                    #endregion
                    #region DayMam

                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.PageNo",VirtualFeildName="DayMamPageNo"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.Perno",VirtualFeildName="DayMamPerno"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.BeginDate",VirtualFeildName="DayMamBeginDate"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.EndDate",VirtualFeildName="DayMamEndDate"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.BeginTime",VirtualFeildName="DayMamBeginTime"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="mat.Name",VirtualFeildName="MamTypeName"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.EndTime",VirtualFeildName="DayMamEndTime"},
                    new MappStruct {MasterTableName="DayMam",MasterFeildName="dmam.Type",VirtualFeildName="DayMamType"},

                    #endregion
                    #region DayMorDt

                    new MappStruct {MasterTableName="DayMorDt",MasterFeildName="Dt.DDate",VirtualFeildName="DayMorDDate"},
                    new MappStruct {MasterTableName="MorType",MasterFeildName="mt.CODE",VirtualFeildName="MorkhasiTypeCode"},
                    new MappStruct {MasterTableName="DayMorDt",MasterFeildName="Dt.AMOUNT",VirtualFeildName="AMOUNTDailyMorDt"},

                    #endregion
                    #region ask absence
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.PAGENO",VirtualFeildName="AskAbsenceWebPageNo"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.PERNO",VirtualFeildName="WebAskAbsencePerno"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.FirstName",VirtualFeildName="WebAskAbsenceEmployeeFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.LastNAme",VirtualFeildName="WebAskAbsenceEmployeeLastName"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.BEGINDATE",VirtualFeildName="WebAskAbsenceBeginDate"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.BEGINTIME",VirtualFeildName="WebAskAbsenceBeginTime"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.ENDDATE",VirtualFeildName="WebAskAbsenceEndDate"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.ENDTIME",VirtualFeildName="WebAskAbsenceEndTime"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.[Type]",VirtualFeildName="WebAskAbsenceType"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.RecDate",VirtualFeildName="WebAskAbsenceRecDate"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.IsTransfer",VirtualFeildName="WebAskAbsenceIsTransfer"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.userDescription",VirtualFeildName="WebAskAbsenceUserDescription"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.[status]",VirtualFeildName="WebAskAbsenceStatusCode"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.LastChangeDate",VirtualFeildName="WebAskAbsenceLastChangeDate"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.Descript",VirtualFeildName="WebAskAbsenceDescript"},
                    new MappStruct {MasterTableName="AskAbsence",MasterFeildName="a.approvedBy",VirtualFeildName="WebAskAbsenceApprovedBy"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.FirstName",VirtualFeildName="WebAskAbsenceApprovedFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.LastName",VirtualFeildName="WebAskAbsenceApprovedLastName"},


                    #endregion

                    #region ask mission
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.PAGENO",VirtualFeildName="AskMissionWebPageNo"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.PERNO",VirtualFeildName="WebAskMissionPerno"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.FirstName",VirtualFeildName="WebAskMissionEmployeeFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.LastName",VirtualFeildName="WebAskMissionEmployeeLastName"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.BEGINDATE",VirtualFeildName="WebAskMissionBeginDate"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.BEGINTIME",VirtualFeildName="WebAskMissionBeginTime"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.ENDDATE",VirtualFeildName="WebAskMissionEndDate"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.ENDTIME",VirtualFeildName="WebAskMissionEndTime"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.[Type]",VirtualFeildName="WebAskMissionType"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.ISSUEDATE",VirtualFeildName="WebAskMissionIssueDate"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.IsTransfer",VirtualFeildName="WebAskMissionIsTransfer"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.userDescription",VirtualFeildName="WebAskMissionUserDescription"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.[status]",VirtualFeildName="WebAskMissionStatusCode"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.LastChangeDate",VirtualFeildName="WebAskMissionLastChangeDate"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.Descript",VirtualFeildName="WebAskMissionDescript"},
                    new MappStruct {MasterTableName="AskMission",MasterFeildName="a.approvedBy",VirtualFeildName="WebAskMissionApprovedBy"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.FirstName",VirtualFeildName="WebAskMissionApprovedFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.LastName",VirtualFeildName="WebAskMissionApprovedLastName"},

                    #endregion


                    #region webClockDmp
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.PERNO",VirtualFeildName="WebClockDmpPerno"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.FirstName",VirtualFeildName="WebClockDmpEmployeeFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.LastName",VirtualFeildName="WebClockDmpEmployeeLastName"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.CLOCKDATE",VirtualFeildName="WebClockDmpClockDate"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.ClockTime",VirtualFeildName="WebClockDmpClockTime"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.IO_Type",VirtualFeildName="WebClockDmpIOType"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.requestDate",VirtualFeildName="WebClockDmpRequestDate"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.requestTime",VirtualFeildName="WebClockDmpRequestTime"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.IsTransfer",VirtualFeildName="WebClockDmpIsTransfer"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.userDescription",VirtualFeildName="WebClockDmpUserDescription"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.[status]",VirtualFeildName="WebClockDmpStatusCode"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.lastchangedate",VirtualFeildName="WebClockDmpLastChangeDate"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.adminDescription",VirtualFeildName="WebClockDmpAdminDescription"},
                    new MappStruct {MasterTableName="webClockDmp",MasterFeildName="a.approvedBy",VirtualFeildName="WebClockDmpApprovedBy"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.FirstName",VirtualFeildName="WebClockDmpApprovedFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.LastName",VirtualFeildName="WebClockDmpApprovedLastName"},
                    #endregion

                    #region webExtraWorkRequest

                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.PAGENO",VirtualFeildName="ExtraWorkWebPageNo"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.PERNO",VirtualFeildName="WebExtraWorkPerno"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.FirstName",VirtualFeildName="WebExtraWorkEmployeeFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pe.LastName",VirtualFeildName="WebExtraWorkEmployeeLastName"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.BEGINDATE",VirtualFeildName="WebExtraWorkBeginDate"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.BEGINTIME",VirtualFeildName="WebExtraWorkBeginTime"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.ENDDATE",VirtualFeildName="WebExtraWorkEndDate"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.ENDTIME",VirtualFeildName="WebExtraWorkEndTime"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.RecDate",VirtualFeildName="WebExtraWorkRecDate"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.IsTransfer",VirtualFeildName="WebExtraWorkIsTransfer"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.userDescription",VirtualFeildName="WebExtraWorkUserDescription"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.[status]",VirtualFeildName="WebExtraWorkStatusCode"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.LastChangeDate",VirtualFeildName="WebExtraWorkLastChangeDate"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.Descript",VirtualFeildName="WebExtraWorkDescript"},
                    new MappStruct {MasterTableName="webExtraWorkRequest",MasterFeildName="a.approvedBy",VirtualFeildName="WebExtraWorkApprovedBy"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.FirstName",VirtualFeildName="WebExtraWorkApprovedFirstName"},
                    new MappStruct {MasterTableName="Person",MasterFeildName="pa.LastName",VirtualFeildName="WebExtraWorkApprovedLastName"},

                    #endregion

                    #region EntityZone35
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkFridayWorkingAmount",VirtualFeildName="MahWorkFridayWorkingAmount"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkFridayWorkingDays",VirtualFeildName="MahWorkFridayWorkingDays"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalDaysFridayWorking",VirtualFeildName="MahWorkTotalDaysFridayWorking"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkHolidayWorkingAmount",VirtualFeildName="MahWorkHolidayWorkingAmount"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalAmountHolidayWorking",VirtualFeildName="MahWorkTotalAmountHolidayWorking"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkHolidayWorkingDays",VirtualFeildName="MahWorkHolidayWorkingDays"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalDaysHolidayWorking",VirtualFeildName="MahWorkTotalDaysHolidayWorking"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalAmountMissionInHoliday",VirtualFeildName="MahWorkTotalAmountMissionInHoliday"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalAmountMissionInWorkday",VirtualFeildName="MahWorkTotalAmountMissionInWorkday"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalDaysMissionInHoliday",VirtualFeildName="MahWorkTotalDaysMissionInHoliday"},
                    new MappStruct {MasterTableName="EntityZone35",MasterFeildName="MahWorkTotalDaysMissionInWorkday",VirtualFeildName="MahWorkTotalDaysMissionInWorkday"},
                    #endregion

                    #region PrdZone35
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkFridayWorkingAmount",VirtualFeildName="PrdWorkFridayWorkingAmount"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkFridayWorkingDays",VirtualFeildName="PrdWorkFridayWorkingDays"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalDaysFridayWorking",VirtualFeildName="PrdWorkTotalDaysFridayWorking"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkHolidayWorkingAmount",VirtualFeildName="PrdWorkHolidayWorkingAmount"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalAmountHolidayWorking",VirtualFeildName="PrdWorkTotalAmountHolidayWorking"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkHolidayWorkingDays",VirtualFeildName="PrdWorkHolidayWorkingDays"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalDaysHolidayWorking",VirtualFeildName="PrdWorkTotalDaysHolidayWorking"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalAmountMissionInHoliday",VirtualFeildName="PrdWorkTotalAmountMissionInHoliday"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalAmountMissionInWorkday",VirtualFeildName="PrdWorkTotalAmountMissionInWorkday"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalDaysMissionInHoliday",VirtualFeildName="PrdWorkTotalDaysMissionInHoliday"},
                    new MappStruct {MasterTableName="EntityZone36",MasterFeildName="PrdWorkTotalDaysMissionInWorkday",VirtualFeildName="PrdWorkTotalDaysMissionInWorkday"},
                    #endregion


                    #region
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.requestId",VirtualFeildName= "WebPageLogRequestId" },
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.pageType",VirtualFeildName= "WebPageLogType" },
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.registerDate",VirtualFeildName= "WebPageLogRegisterDate" },
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.perno",VirtualFeildName= "WebPageLogPerno" },
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.pageNo",VirtualFeildName= "WebPageLogPageNo" },
                    new MappStruct {  MasterTableName ="WebPageLog", MasterFeildName ="pa.comment",VirtualFeildName= "WebPageLogComment" }
                    #endregion






                };
            }
        }



    }
}
