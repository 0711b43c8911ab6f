-- One Persian year's WinKart database, [$(DBNAME)_$(YEAR)]: rules, calendar, clock pairs,
-- requests and the calculated results, the view V_GetCalItem and the function intSt_3.
-- Dates inside the year are 'MM/dd' (char(5)), times 'HH:mm' (char(5)).
-- Load like sqlcmd after main.sql: $(DBNAME) = main database name, $(YEAR) = Persian year (yyyy).
CREATE DATABASE [$(DBNAME)_$(YEAR)]
GO
USE [$(DBNAME)_$(YEAR)]
GO
CREATE TABLE [dbo].[PrjRule] (
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NOT NULL,
    [RULENO] numeric(18,0) NULL,
    [ENDDATE] char(5) NULL,
    [KARTNO] varchar(20) NULL,
    [REGDATE] varchar(10) NULL,
    [SECTION] nvarchar(100) NULL,
    [WORKGROUP] numeric(18,0) NULL,
    [KartNo2] varchar(20) NULL
)
GO

CREATE TABLE [dbo].[CalItem] (
    [CALCODE] numeric(18,0) NOT NULL,
    [DBEGINDATE] char(5) NOT NULL,
    [BBEGINDATE] char(5) NULL,
    [BBEGINTIME] char(5) NULL,
    [BENDDATE] char(5) NULL,
    [BENDTIME] char(5) NULL,
    [DBEGINTIME] char(5) NULL,
    [DENDDATE] char(5) NULL,
    [DENDTIME] char(5) NULL,
    [EBEGINDATE] char(5) NULL,
    [EBEGINTIME] char(5) NULL,
    [EENDDATE] char(5) NULL,
    [EENDTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [HOLIDAY] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[IOInfo] (
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NOT NULL,
    [BEGINTIME] char(5) NOT NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [BBEGINTIME] char(5) NULL,
    [BENDDATE] char(5) NULL,
    [BENDTIME] char(5) NULL,
    [BEGINCLOCK] nvarchar(100) NULL,
    [ENDCLOCK] nvarchar(100) NULL,
    [DURATION] numeric(18,0) NULL,
    [BeginComCode] numeric(18,0) NULL,
    [EndComCode] numeric(18,0) NULL,
    [FPM] nvarchar(100) NULL,
    [EnterPicId] int NULL,
    [ExitPicId] int NULL,
    [LastEditUserCode] nvarchar(100) NULL,
    [LastEditDate] varchar(10) NULL,
    [Descript] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[MORKHASI] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [Descript] nvarchar(500) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [INDECISIVE] numeric(18,0) NULL,
    [RECDATE] varchar(10) NULL,
    [TYPE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayMor] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [Descript] nvarchar(500) NULL,
    [RECDATE] varchar(10) NULL,
    [TYPE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[Mission] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [CITY] numeric(18,0) NULL,
    [Descript] nvarchar(500) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [INDECISIVE] numeric(18,0) NULL,
    [ISSUEDATE] varchar(10) NULL,
    [LOCATION] nvarchar(100) NULL,
    [TYPE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayWork] (
    [PERNO] char(10) NOT NULL,
    [DDATE] char(5) NOT NULL,
    [DAILYABSENCE] numeric(18,0) NULL,
    [DAILYMAMURIAT] numeric(18,0) NULL,
    [DAILYMORKHASI] numeric(18,0) NULL,
    [EARLYPERMFIRST] numeric(18,0) NULL,
    [EARLYPERMLAST] numeric(18,0) NULL,
    [EW_HOLINOTPERM] numeric(18,0) NULL,
    [EW_HOLIPERM] numeric(18,0) NULL,
    [EW_INMISSION] numeric(18,0) NULL,
    [EW_NORMNOTPERM] numeric(18,0) NULL,
    [EW_NORMPERM] numeric(18,0) NULL,
    [EW_SPECIAL] numeric(18,0) NULL,
    [EXTRAWORKTOTAL] numeric(18,0) NULL,
    [HOLIDAY] numeric(18,0) NULL,
    [KASRMOR] numeric(18,0) NULL,
    [LATEPERMFIRST] numeric(18,0) NULL,
    [LATEPERMLAST] numeric(18,0) NULL,
    [LEAVEOFABSNOPAY] numeric(18,0) NULL,
    [LEAVEOFABSPAY] numeric(18,0) NULL,
    [MISSION] numeric(18,0) NULL,
    [NIGHTWORK] numeric(18,0) NULL,
    [NONWORKTOTAL] numeric(18,0) NULL,
    [NW_ABSENT] numeric(18,0) NULL,
    [NW_EARLY_FIRST] numeric(18,0) NULL,
    [NW_EARLY_LAST] numeric(18,0) NULL,
    [NW_LATE_FIRST] numeric(18,0) NULL,
    [NW_LATE_LAST] numeric(18,0) NULL,
    [NW_LEAVENOTPERM] numeric(18,0) NULL,
    [NW_SPECIAL] numeric(18,0) NULL,
    [ORDMOR] numeric(18,0) NULL,
    [PRESENCEINDMAM] numeric(18,0) NULL,
    [PRESENCEINDMOR] numeric(18,0) NULL,
    [SERVICELATE] numeric(18,0) NULL,
    [SUSPENDED] numeric(18,0) NULL,
    [WORKTOTAL] numeric(18,0) NULL,
    [WWORK] numeric(18,0) NULL,
    [SERVICEPRICE] numeric(18,2) NULL,
    [MEALPRICE] numeric(18,2) NULL,
    [EDITED] numeric(18,0) NULL,
    [BeginStr] nvarchar(100) NULL,
    [EndStr] nvarchar(100) NULL,
    [FirstBeginDate] char(5) NULL,
    [FirstBeginTime] char(5) NULL,
    [LastEndDate] char(5) NULL,
    [LastEndTime] char(5) NULL,
    [WorkGroup] numeric(18,0) NULL,
    [ReduceHoliday] numeric(18,0) NULL,
    [HolidaysCounted] numeric(18,0) NULL,
    [Section] nvarchar(100) NULL,
    [CalWork] numeric(18,0) NULL,
    [EW_HoliInMission] numeric(18,0) NULL,
    [EW_NormInMission] numeric(18,0) NULL,
    [EW_BreakNotPerm] numeric(18,0) NULL,
    [EW_BreakPerm] numeric(18,0) NULL,
    [PPercent] numeric(18,2) NULL,
    [CalCode] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MahWork] (
    [PERNO] char(10) NOT NULL,
    [MMONTH] numeric(18,0) NOT NULL,
    [DAYSPRESENT] numeric(18,0) NULL,
    [DAYSWORKED] numeric(18,0) NULL,
    [EARLYPERMAMOUNT] numeric(18,0) NULL,
    [EARLYPERMCOUNT] numeric(18,0) NULL,
    [EW_HOLINOTPERM] numeric(18,0) NULL,
    [EW_HOLIPERM] numeric(18,0) NULL,
    [EW_INMISSION] numeric(18,0) NULL,
    [EW_NORMNOTPERM] numeric(18,0) NULL,
    [EW_NORMPERM] numeric(18,0) NULL,
    [EW_SPECIAL] numeric(18,0) NULL,
    [EXTRAWORKTOTAL] numeric(18,0) NULL,
    [FORGIVEN_LATEAMOUNT] numeric(18,0) NULL,
    [FORGIVEN_LATECOUNT] numeric(18,0) NULL,
    [HG_DAYS] numeric(18,0) NULL,
    [HG_MINUTES] numeric(18,0) NULL,
    [HT_DAYS] numeric(18,0) NULL,
    [HT_MINUTES] numeric(18,0) NULL,
    [KASRMOR] numeric(18,0) NULL,
    [LATEPERMAMOUNT] numeric(18,0) NULL,
    [LATEPERMCOUNT] numeric(18,0) NULL,
    [LEAVEOFABSALLOTED] numeric(18,0) NULL,
    [LEAVEOFABSNOPAY] numeric(18,0) NULL,
    [LEAVEOFABSPAY] numeric(18,0) NULL,
    [MISSION] numeric(18,0) NULL,
    [MORKHASILEFT] numeric(18,0) NULL,
    [MORKHASIRATION] numeric(18,0) NULL,
    [NIGHTWORK] numeric(18,0) NULL,
    [NONWORKTOTAL] numeric(18,0) NULL,
    [NW_ABSENT] numeric(18,0) NULL,
    [NW_ABSENTCNT] numeric(18,0) NULL,
    [NW_EARLY] numeric(18,0) NULL,
    [NW_EARLYCNT] numeric(18,0) NULL,
    [NW_LEAVENOTPERM] numeric(18,0) NULL,
    [NW_LATE] numeric(18,0) NULL,
    [NW_LATECNT] numeric(18,0) NULL,
    [NW_LEAVENOTPERMCNT] numeric(18,0) NULL,
    [NW_SPECIAL] numeric(18,0) NULL,
    [ORDMOR] numeric(18,0) NULL,
    [PAYINGDAYS] numeric(18,0) NULL,
    [PRESENCEINDMAM] numeric(18,0) NULL,
    [PRESENCEINDMOR] numeric(18,0) NULL,
    [SERVICELATE] numeric(18,0) NULL,
    [WORKTOTAL] numeric(18,0) NULL,
    [WWORK] numeric(18,0) NULL,
    [SERVICEPRICE] numeric(18,2) NULL,
    [MEALPRICE] numeric(18,2) NULL,
    [EDITED] numeric(18,0) NULL,
    [UseHoliday] numeric(18,0) NULL,
    [ExtraMorSpecial] numeric(18,0) NULL,
    [KasrMorSpecial] numeric(18,0) NULL,
    [WorkGroup] numeric(18,0) NULL,
    [Section] nvarchar(100) NULL,
    [CalWork] numeric(18,0) NULL,
    [EW_HoliInMission] numeric(18,0) NULL,
    [EW_NormInMission] numeric(18,0) NULL,
    [EW_BreakNotPerm] numeric(18,0) NULL,
    [EW_BreakPerm] numeric(18,0) NULL,
    [Work_Over] numeric(18,0) NULL,
    [Work_Less] numeric(18,0) NULL,
    [WorkBound] numeric(18,0) NULL,
    [PYMorLeftUsed] numeric(18,0) NULL,
    [PPERCENT1Cnt] numeric(18,0) NULL,
    [PPERCENT2Cnt] numeric(18,0) NULL,
    [PPERCENT3Cnt] numeric(18,0) NULL,
    [PPERCENT4Cnt] numeric(18,0) NULL,
    [CalCode] numeric(18,0) NULL,
    [LastEditUserCode] nvarchar(100) NULL,
    [LastEditDate] varchar(10) NULL
)
GO

CREATE TABLE [dbo].[PrdWork] (
    [PERNO] char(10) NOT NULL,
    [PERIOD] numeric(18,0) NOT NULL,
    [DAYSPRESENT] numeric(18,0) NULL,
    [DAYSWORKED] numeric(18,0) NULL,
    [EARLYPERMAMOUNT] numeric(18,0) NULL,
    [EARLYPERMCOUNT] numeric(18,0) NULL,
    [EW_HOLIPERM] numeric(18,0) NULL,
    [EW_HOLINOTPERM] numeric(18,0) NULL,
    [EW_INMISSION] numeric(18,0) NULL,
    [EW_NORMPERM] numeric(18,0) NULL,
    [EW_NORMNOTPERM] numeric(18,0) NULL,
    [EW_SPECIAL] numeric(18,0) NULL,
    [EXTRAWORKTOTAL] numeric(18,0) NULL,
    [FORGIVEN_LATEAMOUNT] numeric(18,0) NULL,
    [FORGIVEN_LATECOUNT] numeric(18,0) NULL,
    [HG_MINUTES] numeric(18,0) NULL,
    [HG_DAYS] numeric(18,0) NULL,
    [HT_MINUTES] numeric(18,0) NULL,
    [HT_DAYS] numeric(18,0) NULL,
    [KASRMOR] numeric(18,0) NULL,
    [LATEPERMAMOUNT] numeric(18,0) NULL,
    [LATEPERMCOUNT] numeric(18,0) NULL,
    [LEAVEOFABSALLOTED] numeric(18,0) NULL,
    [LEAVEOFABSNOPAY] numeric(18,0) NULL,
    [LEAVEOFABSPAY] numeric(18,0) NULL,
    [MISSION] numeric(18,0) NULL,
    [MORKHASILEFT] numeric(18,0) NULL,
    [MORKHASIRATION] numeric(18,0) NULL,
    [NIGHTWORK] numeric(18,0) NULL,
    [NONWORKTOTAL] numeric(18,0) NULL,
    [NW_ABSENT] numeric(18,0) NULL,
    [NW_ABSENTCNT] numeric(18,0) NULL,
    [NW_EARLY] numeric(18,0) NULL,
    [NW_EARLYCNT] numeric(18,0) NULL,
    [NW_LATE] numeric(18,0) NULL,
    [NW_LATECNT] numeric(18,0) NULL,
    [NW_LEAVENOTPERM] numeric(18,0) NULL,
    [NW_LEAVENOTPERMCNT] numeric(18,0) NULL,
    [NW_SPECIAL] numeric(18,0) NULL,
    [ORDMOR] numeric(18,0) NULL,
    [PAYINGDAYS] numeric(18,0) NULL,
    [PRESENCEINDMAM] numeric(18,0) NULL,
    [PRESENCEINDMOR] numeric(18,0) NULL,
    [SERVICELATE] numeric(18,0) NULL,
    [WORKTOTAL] numeric(18,0) NULL,
    [WWORK] numeric(18,0) NULL,
    [SERVICEPRICE] numeric(18,2) NULL,
    [MEALPRICE] numeric(18,2) NULL,
    [EDITED] numeric(18,0) NULL,
    [UseHoliday] numeric(18,0) NULL,
    [KasrMorSpecial] numeric(18,0) NULL,
    [ExtraMorSpecial] numeric(18,0) NULL,
    [WorkGroup] numeric(18,0) NULL,
    [Section] nvarchar(100) NULL,
    [CalWork] numeric(18,0) NULL,
    [EW_HoliInMission] numeric(18,0) NULL,
    [EW_NormInMission] numeric(18,0) NULL,
    [EW_BreakNotPerm] numeric(18,0) NULL,
    [EW_BreakPerm] numeric(18,0) NULL,
    [Work_Over] numeric(18,0) NULL,
    [Work_Less] numeric(18,0) NULL,
    [WorkBound] numeric(18,0) NULL,
    [PYMorLeftUsed] numeric(18,0) NULL,
    [PPERCENT1Cnt] numeric(18,0) NULL,
    [PPERCENT2Cnt] numeric(18,0) NULL,
    [PPERCENT3Cnt] numeric(18,0) NULL,
    [PPERCENT4Cnt] numeric(18,0) NULL,
    [CalCode] numeric(18,0) NULL,
    [LastEditUserCode] nvarchar(100) NULL,
    [LastEditDate] varchar(10) NULL
)
GO

CREATE TABLE [dbo].[IntrWork] (
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [DAYSPRESENT] numeric(18,0) NULL,
    [DAYSWORKED] numeric(18,0) NULL,
    [ENDDATE] char(5) NULL,
    [EARLYPERMAMOUNT] numeric(18,0) NULL,
    [EARLYPERMCOUNT] numeric(18,0) NULL,
    [EW_HOLINOTPERM] numeric(18,0) NULL,
    [EW_HOLIPERM] numeric(18,0) NULL,
    [EW_INMISSION] numeric(18,0) NULL,
    [EW_NORMPERM] numeric(18,0) NULL,
    [EW_NORMNOTPERM] numeric(18,0) NULL,
    [EW_SPECIAL] numeric(18,0) NULL,
    [EXTRAWORKTOTAL] numeric(18,0) NULL,
    [FORGIVEN_LATEAMOUNT] numeric(18,0) NULL,
    [FORGIVEN_LATECOUNT] numeric(18,0) NULL,
    [HG_DAYS] numeric(18,0) NULL,
    [HG_MINUTES] numeric(18,0) NULL,
    [HT_DAYS] numeric(18,0) NULL,
    [HT_MINUTES] numeric(18,0) NULL,
    [KASRMOR] numeric(18,0) NULL,
    [LEAVEOFABSALLOTED] numeric(18,0) NULL,
    [LEAVEOFABSNOPAY] numeric(18,0) NULL,
    [LEAVEOFABSPAY] numeric(18,0) NULL,
    [LATEPERMAMOUNT] numeric(18,0) NULL,
    [LATEPERMCOUNT] numeric(18,0) NULL,
    [MISSION] numeric(18,0) NULL,
    [MORKHASILEFT] numeric(18,0) NULL,
    [MORKHASIRATION] numeric(18,0) NULL,
    [NIGHTWORK] numeric(18,0) NULL,
    [NONWORKTOTAL] numeric(18,0) NULL,
    [NW_EARLY] numeric(18,0) NULL,
    [NW_ABSENT] numeric(18,0) NULL,
    [NW_ABSENTCNT] numeric(18,0) NULL,
    [NW_EARLYCNT] numeric(18,0) NULL,
    [NW_LATE] numeric(18,0) NULL,
    [NW_LATECNT] numeric(18,0) NULL,
    [NW_LEAVENOTPERM] numeric(18,0) NULL,
    [NW_LEAVENOTPERMCNT] numeric(18,0) NULL,
    [NW_SPECIAL] numeric(18,0) NULL,
    [ORDMOR] numeric(18,0) NULL,
    [PAYINGDAYS] numeric(18,0) NULL,
    [PRESENCEINDMAM] numeric(18,0) NULL,
    [PRESENCEINDMOR] numeric(18,0) NULL,
    [SERVICELATE] numeric(18,0) NULL,
    [WORKTOTAL] numeric(18,0) NULL,
    [WWORK] numeric(18,0) NULL,
    [SERVICEPRICE] numeric(18,2) NULL,
    [MEALPRICE] numeric(18,2) NULL,
    [EDITED] numeric(18,0) NULL,
    [WorkGroup] numeric(18,0) NULL,
    [Section] nvarchar(100) NULL,
    [CalWork] numeric(18,0) NULL,
    [EW_HoliInMission] numeric(18,0) NULL,
    [EW_NormInMission] numeric(18,0) NULL,
    [EW_BreakPerm] numeric(18,0) NULL,
    [EW_BreakNotPerm] numeric(18,0) NULL,
    [PPERCENT1Cnt] numeric(18,0) NULL,
    [PPERCENT2Cnt] numeric(18,0) NULL,
    [PPERCENT3Cnt] numeric(18,0) NULL,
    [PPERCENT4Cnt] numeric(18,0) NULL,
    [CalCode] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[TimeTab] (
    [PerNo] char(10) NOT NULL,
    [CALCDATE] char(5) NOT NULL,
    [BEGINDATE] char(5) NOT NULL,
    [BEGINTIME] char(5) NOT NULL,
    [STATUS] numeric(18,0) NOT NULL,
    [DDESC] nvarchar(500) NULL,
    [DURATION] numeric(18,0) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [EXTRAWORKSHEETCODE] numeric(18,0) NULL,
    [MAMURIATSHEETCODE] numeric(18,0) NULL,
    [MAMURIATTYPE] numeric(18,0) NULL,
    [MORKHASISHEETCODE] numeric(18,0) NULL,
    [MORKHASITYPE] numeric(18,0) NULL,
    [PRESENCETYPE] numeric(18,0) NULL,
    [SERVICELATESHEETCODE] numeric(18,0) NULL,
    [SUSPENSIONSHEETCODE] numeric(18,0) NULL,
    [WORKINGINTERVAL] numeric(18,0) NULL,
    [MorkhasiCode] numeric(18,0) NULL,
    [Amount] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayMorDt] (
    [PERNO] char(10) NOT NULL,
    [DDATE] char(5) NOT NULL,
    [MORKHASICODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayMamDt] (
    [PERNO] char(10) NOT NULL,
    [DDATE] char(5) NOT NULL,
    [MAMURIATCODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MahMorDt] (
    [PERNO] char(10) NOT NULL,
    [MMONTH] numeric(18,0) NOT NULL,
    [MORKHASICODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [DAYS] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MahMamDt] (
    [PERNO] char(10) NOT NULL,
    [MMONTH] numeric(18,0) NOT NULL,
    [MAMURIATCODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [DAYS] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[PrdMorDt] (
    [PERNO] char(10) NOT NULL,
    [PERIOD] numeric(18,0) NOT NULL,
    [MORKHASICODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [DAYS] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[PrdMamDt] (
    [PERNO] char(10) NOT NULL,
    [PERIOD] numeric(18,0) NOT NULL,
    [MAMURIATCODE] numeric(18,0) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [DAYS] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayMam] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [Descript] nvarchar(500) NULL,
    [ISSUEDATE] varchar(10) NULL,
    [TYPE] numeric(18,0) NULL,
    [LOCATION] nvarchar(100) NULL,
    [CITY] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[DayExPrm] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [RECDATE] varchar(10) NULL
)
GO

CREATE TABLE [dbo].[MahExPrm] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [MAH] numeric(18,0) NULL,
    [PERMITTED] char(6) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [ISSUEDATE] varchar(10) NULL
)
GO

CREATE TABLE [dbo].[DSExtDef] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [DDATE] char(5) NULL,
    [KIND] numeric(18,0) NULL,
    [AMOUNT] char(6) NULL,
    [Descript] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[MSExtDef] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [MAH] numeric(18,0) NULL,
    [KIND] numeric(18,0) NULL,
    [AMOUNT] char(6) NULL,
    [Descript] nvarchar(500) NULL,
    [SECTION] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[MSMorDef] (
    [PERNO] char(10) NOT NULL,
    [MAH] numeric(18,0) NULL,
    [KIND] numeric(18,0) NULL,
    [AMOUNT] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MaxSecMSExtDef] (
    [SECTIONCODE] nvarchar(100) NOT NULL,
    [MAH] numeric(18,0) NULL,
    [AMOUNT] char(6) NULL
)
GO

CREATE TABLE [dbo].[MorLMah] (
    [PERNO] char(10) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [INITIALVALUE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MorLPrd] (
    [PERNO] char(10) NOT NULL,
    [AMOUNT] numeric(18,0) NULL,
    [INITIALVALUE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[RRule] (
    [PERNO] char(10) NOT NULL,
    [RULENO] numeric(18,0) NULL,
    [BEGINDATE] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [KARTNO] varchar(20) NULL,
    [KARTNO2] varchar(20) NULL,
    [REGDATE] varchar(10) NULL,
    [SECTION] nvarchar(100) NULL,
    [WORKGROUP] numeric(18,0) NULL,
    [ISSHIFTKAR] numeric(18,0) NULL,
    [PATTERNCODE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[ServLate] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [RECDATE] varchar(10) NULL,
    [SHIFTTYPE] numeric(18,0) NULL,
    [INDECISIVE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[holidays] (
    [DDATE] char(5) NOT NULL,
    [ISHOLIDAY] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[present] (
    [PERNO] char(10) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ABSENTTYPE] numeric(18,0) NULL,
    [ABSENTTYPENAME] nvarchar(100) NULL
)
GO

-- Working shift days of each person: the non-holiday calendar items of the work group's
-- calendar inside the person's rule, with the group's shift code.
CREATE VIEW [dbo].[V_GetCalItem]
AS
SELECT pr.PERNO AS PerNo, wg.GShCode AS GShCode, ci.DBEGINDATE AS DBeginDate, ci.DBEGINTIME AS dBeginTime,
       ci.DENDTIME AS dEndTime, ci.DENDDATE AS dEndDate
FROM [dbo].[PrjRule] pr
INNER JOIN [$(DBNAME)].[dbo].[WorkGrp] wg ON wg.CODE = pr.WORKGROUP
INNER JOIN [dbo].[CalItem] ci ON ci.CALCODE = wg.CALCODE
WHERE ci.DBEGINDATE >= pr.BEGINDATE AND ci.DBEGINDATE <= pr.ENDDATE AND ci.HOLIDAY = 0
GO

-- State of one clock pair of a day, read from the day's time table (TimeTab, the calculated
-- intervals of the person on CALCDATE = @dDate). The pair owns the intervals from its entry
-- (or the start of the day when it is the day's first pair) up to the next pair's entry (or
-- the end of the day). Result '<flags>a<duration>b<leave type>c<mission type>d':
-- flags has one '0'/'1' per status of the fixed layout 6,8,9,10,11,12,13,16,17,20,21,14
-- (presence, late, early exit, exit, absence, hourly leave, hourly mission, permitted late,
-- permitted early exit, daily leave, daily mission, overtime); duration is the sum of the
-- minutes of the intervals whose status is in @statusList; the types are those of the first
-- such interval. When no interval of @statusList is there, the state is '0' ('0a0b0c0d').
-- The calendar and overtime-limit arguments are taken for the callers' shape and not needed here.
CREATE FUNCTION [dbo].[intSt_3] (
    @ioBD varchar(5), @ioBT varchar(5), @ioED varchar(5), @ioET varchar(5),
    @ioBDN varchar(5), @ioBTN varchar(5), @ioEDN varchar(5), @ioETN varchar(5),
    @ioBDP varchar(5), @ioBTP varchar(5), @ioEDP varchar(5), @ioETP varchar(5),
    @ciEndDate varchar(5), @ciEndTime varchar(5), @ciBEndDate varchar(5), @ciBEndTime varchar(5),
    @ciDBeginDate varchar(5), @ciDBeginTime varchar(5), @dDate varchar(5), @statusList varchar(100),
    @perno varchar(10), @holiday numeric(18,0), @minBefore numeric(18,0), @minAfter numeric(18,0), @minHoliday numeric(18,0))
RETURNS varchar(100)
AS
BEGIN
    DECLARE @from varchar(10), @to varchar(10), @layout varchar(100), @flags varchar(20), @code varchar(10), @pos int
    DECLARE @duration numeric(18,0), @mor numeric(18,0), @mam numeric(18,0)
    SET @from = ''
    SET @to = '99/9999:99'
    IF @ioBD <> ''
    BEGIN
        IF @ioBDP = @ioBD SET @from = @ioBD + @ioBT
        IF @ioBDN = @ioBD SET @to = @ioBDN + @ioBTN
    END
    SELECT @duration = SUM(DURATION)
    FROM [dbo].[TimeTab]
    WHERE PerNo = @perno AND CALCDATE = @dDate
      AND BEGINDATE + BEGINTIME < @to AND ISNULL(ENDDATE, BEGINDATE) + ISNULL(ENDTIME, BEGINTIME) >= @from
      AND ',' + @statusList + ',' LIKE '%,' + CAST(STATUS AS varchar(10)) + ',%'
    IF @duration IS NULL
        RETURN '0a0b0c0d'
    SELECT TOP 1 @mor = ISNULL(MORKHASITYPE, 0), @mam = ISNULL(MAMURIATTYPE, 0)
    FROM [dbo].[TimeTab]
    WHERE PerNo = @perno AND CALCDATE = @dDate
      AND BEGINDATE + BEGINTIME < @to AND ISNULL(ENDDATE, BEGINDATE) + ISNULL(ENDTIME, BEGINTIME) >= @from
      AND ',' + @statusList + ',' LIKE '%,' + CAST(STATUS AS varchar(10)) + ',%'
    ORDER BY BEGINDATE, BEGINTIME
    SET @flags = ''
    SET @layout = '6,8,9,10,11,12,13,16,17,20,21,14,'
    WHILE @layout <> ''
    BEGIN
        SET @pos = CHARINDEX(',', @layout)
        SET @code = SUBSTRING(@layout, 1, @pos - 1)
        SET @layout = SUBSTRING(@layout, @pos + 1, 100)
        IF EXISTS (SELECT * FROM [dbo].[TimeTab]
                   WHERE PerNo = @perno AND CALCDATE = @dDate AND CAST(STATUS AS varchar(10)) = @code
                     AND BEGINDATE + BEGINTIME < @to AND ISNULL(ENDDATE, BEGINDATE) + ISNULL(ENDTIME, BEGINTIME) >= @from)
            SET @flags = @flags + '1'
        ELSE
            SET @flags = @flags + '0'
    END
    RETURN @flags + 'a' + CAST(@duration AS varchar(20)) + 'b' + CAST(@mor AS varchar(20)) + 'c' + CAST(@mam AS varchar(20)) + 'd'
END
GO

-- Record the year in the main database's list of years.
UPDATE [$(DBNAME)].[dbo].[SYSTEM] SET Years = RTRIM(ISNULL(Years, '')) + '$(YEAR)', NumYears = ISNULL(NumYears, 0) + 1
WHERE CHARINDEX('$(YEAR)', ISNULL(Years, '')) = 0
GO
