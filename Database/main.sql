-- Main WinKart database: the tables the desktop program makes and the portal, the report
-- generator and the services read, the single SYSTEM row, and the date functions.
-- Load like sqlcmd: batches split on GO, $(DBNAME) = main database name (e.g. WinKart).
CREATE DATABASE [$(DBNAME)]
GO
USE [$(DBNAME)]
GO
CREATE TABLE [dbo].[Person] (
    [PERNO] char(10) NOT NULL,
    [FIRSTNAME] nvarchar(100) NULL,
    [LASTNAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[PerInfo] (
    [PERNO] char(10) NOT NULL,
    [BIRTHCITY] numeric(18,0) NULL,
    [BLOODTYPE] numeric(18,0) NULL,
    [DAUGHTERS] numeric(18,0) NULL,
    [EYECOLOR] numeric(18,0) NULL,
    [HEIGHT] numeric(18,0) NULL,
    [MAZHAB] numeric(18,0) NULL,
    [MILITARY] numeric(18,0) NULL,
    [NATIONALIT] numeric(18,0) NULL,
    [POSTCODE] nvarchar(100) NULL,
    [RESIDENCE] numeric(18,0) NULL,
    [S_KAFSH] numeric(18,0) NULL,
    [S_LEBAS] numeric(18,0) NULL,
    [S_SHALVAR] numeric(18,0) NULL,
    [SEX] numeric(18,0) NULL,
    [SHENASDATE] varchar(10) NULL,
    [SONS] numeric(18,0) NULL,
    [TAAHOL] numeric(18,0) NULL,
    [TAKAFOL] numeric(18,0) NULL,
    [TEL_EM] nvarchar(100) NULL,
    [TELEPHONE] nvarchar(100) NULL,
    [WEIGHT] numeric(18,0) NULL,
    [SHENASNO] nvarchar(100) NULL,
    [FATHER] nvarchar(100) NULL,
    [BIRTHDATE] varchar(10) NULL,
    [SHENASCITY] numeric(18,0) NULL,
    [MeliCode] nvarchar(100) NULL,
    [ADDRESS] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[JobInfo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [PERNO] char(10) NOT NULL,
    [BASE_PAY] numeric(18,0) NULL,
    [BEGINDATE] varchar(10) NULL,
    [DAFT_KAR] nvarchar(100) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [EMPLOYMENT] numeric(18,0) NULL,
    [ENDDATE] varchar(10) NULL,
    [INSURE_NO] nvarchar(100) NULL,
    [JOB] numeric(18,0) NULL,
    [MON_SRVD] numeric(18,0) NULL,
    [SERVICE] numeric(18,0) NULL,
    [TOTAL_PAY] numeric(18,0) NULL,
    [PositionCode] numeric(18,0) NULL,
    [Waiter_No] numeric(18,0) NULL,
    [Insure_Kind] numeric(18,0) NULL,
    [Account_No] nvarchar(100) NULL,
    [Group_] nvarchar(100) NULL,
    [Base] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Section] (
    [CODE] nvarchar(100) NOT NULL,
    [NAME] nvarchar(100) NULL,
    [HAZCODE] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[WorkGrp] (
    [CODE] numeric(18,0) NOT NULL,
    [ADDPERMIT] numeric(18,0) NULL,
    [GMR_PRIO] nvarchar(100) NULL,
    [CALCODE] numeric(18,0) NULL,
    [E_DAY_RATE] numeric(18,2) NULL,
    [E_MAH_RATE] numeric(18,2) NULL,
    [EARLY_OUT] numeric(18,0) NULL,
    [EDR_PRIO] nvarchar(100) NULL,
    [EMR_PRIO] nvarchar(100) NULL,
    [FLOATCAL] numeric(18,0) NULL,
    [FLOATVAL] nvarchar(100) NULL,
    [GROUPTYPE] numeric(18,0) NULL,
    [KASR_M_DAY] numeric(18,0) NULL,
    [KASR_MOR] numeric(18,0) NULL,
    [KASR_TAT] numeric(18,0) NULL,
    [LATE_IN] numeric(18,0) NULL,
    [M_PARAM1] numeric(18,0) NULL,
    [M_PARAM2] numeric(18,0) NULL,
    [M_PARAM3] numeric(18,0) NULL,
    [M_PARAM4] numeric(18,0) NULL,
    [M_PARAM5] numeric(18,0) NULL,
    [M_PARAM6] numeric(18,0) NULL,
    [M_PARAM7] numeric(18,0) NULL,
    [M_PARAM8] numeric(18,0) NULL,
    [M_PARAM9] numeric(18,0) NULL,
    [M_PARAM10] numeric(18,0) NULL,
    [M_PARAM11] numeric(18,0) NULL,
    [M_PARAM12] numeric(18,0) NULL,
    [MAH_ABS_OK] numeric(18,0) NULL,
    [NAME] nvarchar(100) NULL,
    [MAX_KARKARD] numeric(18,0) NULL,
    [MIN_KARKARD] numeric(18,0) NULL,
    [PPERCENT] numeric(18,2) NULL,
    [T_DAY_RATE] numeric(18,2) NULL,
    [T_MAH_RATE] numeric(18,2) NULL,
    [TAKHIR_AMOUNT] numeric(18,0) NULL,
    [TAKHIRCNT] numeric(18,0) NULL,
    [TAKHIRSTAT] numeric(18,0) NULL,
    [TAKHIRTOT] numeric(18,0) NULL,
    [TATS_IN_MORKHASI] numeric(18,0) NULL,
    [TMR_PRIO] nvarchar(100) NULL,
    [TDR_PRIO] nvarchar(100) NULL,
    [E_N_MINBEFORE] numeric(18,0) NULL,
    [E_N_MINAFTER] numeric(18,0) NULL,
    [E_H_MIN] numeric(18,0) NULL,
    [MAXTRANS] numeric(18,0) NULL,
    [CALCMEAL] numeric(18,0) NULL,
    [CALCMEALEBEFORE] numeric(18,0) NULL,
    [CALCMEALEAFTER] numeric(18,0) NULL,
    [CALCMEALEHOLIDAY] numeric(18,0) NULL,
    [CALCSERVICE] numeric(18,0) NULL,
    [T_Day_Bound] numeric(18,0) NULL,
    [T_Day_Condition] numeric(18,0) NULL,
    [E_Day_Bound] numeric(18,0) NULL,
    [E_Day_Condition] numeric(18,0) NULL,
    [T_Mah_Bound] numeric(18,0) NULL,
    [T_Mah_Condition] numeric(18,0) NULL,
    [E_Mah_Bound] numeric(18,0) NULL,
    [E_Mah_Condition] numeric(18,0) NULL,
    [G_Mah_Rate] numeric(18,2) NULL,
    [G_Mah_Bound] numeric(18,0) NULL,
    [G_Mah_Condition] numeric(18,0) NULL,
    [Atten_In_Break] numeric(18,0) NULL,
    [MealDuration] numeric(18,0) NULL,
    [Dec_Meal_Absence] numeric(18,0) NULL,
    [MMaxTrans] numeric(18,0) NULL,
    [MMinTrans] numeric(18,0) NULL,
    [IntelligentType] numeric(18,0) NULL,
    [ta_Ramezan] numeric(18,0) NULL,
    [SumAbsent] numeric(18,0) NULL,
    [AbsentOption] numeric(18,0) NULL,
    [MaxMPNonWork] numeric(18,0) NULL,
    [MinTrans] numeric(18,0) NULL,
    [Imp_HurOrdMor] numeric(18,0) NULL,
    [MaxMPNonWorkState] nvarchar(100) NULL,
    [PatternCode] numeric(18,0) NULL,
    [WorkBound1] numeric(18,0) NULL,
    [WorkBound2] numeric(18,0) NULL,
    [WorkBound3] numeric(18,0) NULL,
    [WorkBound4] numeric(18,0) NULL,
    [WorkBound5] numeric(18,0) NULL,
    [WorkBound6] numeric(18,0) NULL,
    [WorkBound7] numeric(18,0) NULL,
    [WorkBound8] numeric(18,0) NULL,
    [WorkBound9] numeric(18,0) NULL,
    [WorkBound10] numeric(18,0) NULL,
    [WorkBound11] numeric(18,0) NULL,
    [WorkBound12] numeric(18,0) NULL,
    [SMR_PRIO] nvarchar(100) NULL,
    [S_Mah_Rate] numeric(18,2) NULL,
    [S_Mah_Bound] numeric(18,0) NULL,
    [S_Mah_Condition] numeric(18,0) NULL,
    [SDR_PRIO] nvarchar(100) NULL,
    [S_Day_Rate] numeric(18,2) NULL,
    [S_Day_Bound] numeric(18,0) NULL,
    [S_Day_Condition] numeric(18,0) NULL,
    [OverFloat] numeric(18,0) NULL,
    [IOPairing] numeric(18,0) NULL,
    [LastExitEndDay] numeric(18,0) NULL,
    [AdjustMaxMinTrans] numeric(18,0) NULL,
    [MandeMorFromSysP] numeric(18,0) NULL,
    [GShCode] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[Calendar] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[MorType] (
    [CODE] numeric(18,0) NOT NULL,
    [HOLIDAYSCOUNTED] numeric(18,0) NULL,
    [ISDAILY] numeric(18,0) NULL,
    [ISORDINARY] numeric(18,0) NULL,
    [ISWAGED] numeric(18,0) NULL,
    [NAME] nvarchar(100) NULL,
    [REDUCEMORKHASI] numeric(18,0) NULL,
    [REDUCEHOLIDAY] numeric(18,0) NULL,
    [Dec_Meal] numeric(18,0) NULL,
    [Education] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MamType] (
    [CODE] numeric(18,0) NOT NULL,
    [HOLIDAYSCOUNTED] numeric(18,0) NULL,
    [ISDAILY] numeric(18,0) NULL,
    [NAME] nvarchar(100) NULL,
    [Dec_Meal] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[City] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Coms] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL,
    [COMNO] nvarchar(100) NULL,
    [BAUDRATE] numeric(18,2) NULL,
    [ISRS_232] numeric(18,0) NULL,
    [PHONE] nvarchar(100) NULL,
    [ISACTIVE] numeric(18,0) NULL,
    [ClockType] numeric(18,0) NULL,
    [Port] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[Clocks] (
    [CODE] numeric(18,0) NOT NULL,
    [MACHINENO] nvarchar(100) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[ClockDmp] (
    [KARTNO] varchar(20) NOT NULL,
    [CLOCKDATE] varchar(10) NOT NULL,
    [CLOCKTIME] char(5) NOT NULL,
    [PERNO] char(10) NULL,
    [REC] numeric(18,0) NOT NULL,
    [TRANSFERED] numeric(18,0) NULL,
    [SPCARDTYPE] numeric(18,0) NULL,
    [DECEMBER] numeric(18,0) NULL,
    [INTELLIGENTLYANALYSED] numeric(18,0) NULL,
    [IO_TYPE] nvarchar(100) NULL,
    [MASHINNO] nvarchar(100) NULL,
    [SPECCARDNO] varchar(20) NULL,
    [UNCERTAIN] numeric(18,0) NULL,
    [ComCode] numeric(18,0) NULL,
    [CLOCKKEY] varchar(20) NULL,
    [FPM] nvarchar(100) NULL,
    [PicId] int NULL
)
GO

CREATE TABLE [dbo].[Users] (
    [Code] nvarchar(100) NOT NULL,
    [Name] nvarchar(100) NULL,
    [Password] varchar(200) NULL,
    [Begindate] varchar(10) NULL,
    [BeginTime] char(5) NULL,
    [EndDate] varchar(10) NULL,
    [EndTime] char(5) NULL,
    [Access] varchar(200) NULL,
    [ScrFCharset] numeric(18,0) NULL,
    [ScrFName] nvarchar(100) NULL,
    [ScrFSize] numeric(18,0) NULL,
    [ScrFStyle] numeric(18,0) NULL,
    [RePFCharset] numeric(18,0) NULL,
    [RepFName] nvarchar(100) NULL,
    [RepFSize] numeric(18,0) NULL,
    [RepFStyle] numeric(18,0) NULL,
    [IsOpen] numeric(18,0) NULL,
    [FPID] nvarchar(100) NULL,
    [FPImage] nvarchar(100) NULL,
    [HostName] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[PerUser] (
    [Code] nvarchar(100) NOT NULL,
    [Perno] char(10) NOT NULL
)
GO

CREATE TABLE [dbo].[CalLog] (
    [UserName] nvarchar(100) NOT NULL,
    [DDate] varchar(10) NOT NULL,
    [Memo] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[SYSTEM] (
    [Dir] nvarchar(100) NULL,
    [Round] numeric(18,0) NULL,
    [RoundVal] numeric(18,0) NULL,
    [RoundBound] numeric(18,0) NULL,
    [Elapse] numeric(18,0) NOT NULL,
    [NightBegin] char(5) NULL,
    [NightEnd] char(5) NULL,
    [Period1B] char(5) NULL,
    [Period1E] char(5) NULL,
    [Period2B] char(5) NULL,
    [Period2E] char(5) NULL,
    [Period3B] char(5) NULL,
    [Period3E] char(5) NULL,
    [Period4B] char(5) NULL,
    [Period4E] char(5) NULL,
    [Period5B] char(5) NULL,
    [Period5E] char(5) NULL,
    [Period6B] char(5) NULL,
    [Period6E] char(5) NULL,
    [Period7B] char(5) NULL,
    [Period7E] char(5) NULL,
    [Period8B] char(5) NULL,
    [Period8E] char(5) NULL,
    [Period9B] char(5) NULL,
    [Period9E] char(5) NULL,
    [Period10B] char(5) NULL,
    [Period10E] char(5) NULL,
    [Period11B] char(5) NULL,
    [Period11E] char(5) NULL,
    [Period12B] char(5) NULL,
    [Period12E] char(5) NULL,
    [Hushmand] numeric(18,0) NULL,
    [Usekeys] numeric(18,0) NULL,
    [NumYears] numeric(18,0) NULL,
    [Years] varchar(200) NULL,
    [A_Type] nvarchar(100) NULL,
    [B_Type] nvarchar(100) NULL,
    [C_Type] nvarchar(100) NULL,
    [D_Type] nvarchar(100) NULL,
    [A_Code] numeric(18,0) NULL,
    [B_Code] numeric(18,0) NULL,
    [C_Code] numeric(18,0) NULL,
    [D_Code] numeric(18,0) NULL,
    [StartMorLeft] numeric(18,0) NULL,
    [LBackupDate] varchar(10) NULL,
    [LBackupTime] char(5) NULL,
    [RamezanStart] char(5) NULL,
    [RamezanEnd] char(5) NULL,
    [Mor_Code1] nvarchar(100) NULL,
    [Mor_Code2] nvarchar(100) NULL,
    [Mor_Code3] nvarchar(100) NULL,
    [Mor_Code4] nvarchar(100) NULL,
    [Mor_Code5] nvarchar(100) NULL,
    [Mor_Code6] nvarchar(100) NULL,
    [Mor_Code7] nvarchar(100) NULL,
    [Mor_Code8] nvarchar(100) NULL,
    [Mam_Code1] nvarchar(100) NULL,
    [Mam_Code2] nvarchar(100) NULL,
    [Mam_Code3] nvarchar(100) NULL,
    [Mam_Code4] nvarchar(100) NULL,
    [Mam_Code5] nvarchar(100) NULL,
    [Mam_Code6] nvarchar(100) NULL,
    [Mam_Code7] nvarchar(100) NULL,
    [Mam_Code8] nvarchar(100) NULL,
    [ContinueDumping] bit NULL,
    [Timeout] numeric(18,0) NULL,
    [BackGroundPic] varbinary(max) NULL,
    [BackGroundPicVisible] bit NULL,
    [MaxServiceLate] numeric(18,0) NULL,
    [MaxMor] numeric(18,0) NULL,
    [MaxPresence] numeric(18,0) NULL,
    [MaxAbsence] numeric(18,0) NULL,
    [MinAbsence] numeric(18,0) NULL,
    [BeforeEnter] numeric(18,0) NULL,
    [AfterEnter] numeric(18,0) NULL,
    [BeforeExit] numeric(18,0) NULL,
    [AfterExit] numeric(18,0) NULL,
    [PReadInterval] numeric(18,0) NULL,
    [Exd] nvarchar(100) NULL,
    [PDumpWithImage] numeric(18,0) NULL,
    [PNotDumpFingImage] numeric(18,0) NULL,
    [AddressURL] nvarchar(100) NULL,
    [TextURL] nvarchar(100) NULL,
    [MorTransfer] nvarchar(100) NULL,
    [MisTransfer] nvarchar(100) NULL,
    [EnableSystemLog] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[Country] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Course] (
    [PERNO] char(10) NOT NULL,
    [TARTIB] numeric(18,0) NOT NULL,
    [ADD_INS] nvarchar(100) NULL,
    [BEGINDATE] varchar(10) NULL,
    [DEGREE] numeric(18,0) NULL,
    [DISC] nvarchar(500) NULL,
    [ENDDATE] varchar(10) NULL,
    [NAME] nvarchar(100) NULL,
    [NAME_INS] nvarchar(100) NULL,
    [MOADEL] numeric(18,0) NULL,
    [SANAD] nvarchar(100) NULL,
    [TEL] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Degree] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Employ] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[FrgnLang] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[InsuType] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Job] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[LANGUAGE] (
    [PERNO] char(10) NOT NULL,
    [TARTIB] numeric(18,0) NOT NULL,
    [BEGINDATE] varchar(10) NULL,
    [COURSE] nvarchar(100) NULL,
    [DISC] nvarchar(500) NULL,
    [ENDDATE] varchar(10) NULL,
    [LANGUAGE1] numeric(18,0) NULL,
    [MOADEL] numeric(18,0) NULL,
    [PCOMPRE] numeric(18,0) NULL,
    [PCONVER] numeric(18,0) NULL,
    [PREAD] numeric(18,0) NULL,
    [PWRITE] numeric(18,0) NULL,
    [SANAD] nvarchar(100) NULL,
    [SCOMPRE] numeric(18,0) NULL,
    [SCONVER] numeric(18,0) NULL,
    [SREAD] numeric(18,0) NULL,
    [SWRITE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[MajField] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Military] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Positions] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[Resmue] (
    [PERNO] char(10) NOT NULL,
    [TARTIB] numeric(18,0) NOT NULL,
    [ACTIVITY] nvarchar(100) NULL,
    [ADDRESS] nvarchar(500) NULL,
    [BEGINDATE] varchar(10) NULL,
    [DEFECT] nvarchar(100) NULL,
    [EMPTYPE] numeric(18,0) NULL,
    [ENDDATE] varchar(10) NULL,
    [DISC] nvarchar(500) NULL,
    [INSSURANCE] numeric(18,0) NULL,
    [JOB] numeric(18,0) NULL,
    [JOBPPERCENT] numeric(18,2) NULL,
    [L_SALLARY] numeric(18,0) NULL,
    [NAME_INS] nvarchar(100) NULL,
    [NONINSU] numeric(18,0) NULL,
    [POSSEOSION] nvarchar(100) NULL,
    [SANAD] nvarchar(100) NULL,
    [TEL] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[ServCode] (
    [CODE] numeric(18,0) NOT NULL,
    [NAME] nvarchar(100) NULL,
    [FullWayPrice] numeric(18,2) NULL
)
GO

CREATE TABLE [dbo].[SpecCard] (
    [CardNo] varchar(20) NOT NULL,
    [PERMITCODE] numeric(18,0) NULL,
    [PERMITTYPE] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[TAHSIL] (
    [PERNO] char(10) NOT NULL,
    [TARTIB] numeric(18,0) NOT NULL,
    [BEGINDATE] varchar(10) NULL,
    [DEGREE] numeric(18,0) NULL,
    [DISC] nvarchar(500) NULL,
    [ENDDATE] varchar(10) NULL,
    [MAHAL_A] nvarchar(100) NULL,
    [MAHAL_T] nvarchar(100) NULL,
    [MAJFIELD] numeric(18,0) NULL,
    [MOADEL] numeric(18,0) NULL,
    [SANAD] nvarchar(100) NULL,
    [TEL] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[TAKAFOL] (
    [PERNO] char(10) NOT NULL,
    [TARTIB] numeric(18,0) NOT NULL,
    [BDATECOURSE] nvarchar(100) NULL,
    [BIMEH] nvarchar(100) NULL,
    [BIRTHCITY] numeric(18,0) NULL,
    [BIRTHDATE] varchar(10) NULL,
    [DEGREE] numeric(18,0) NULL,
    [DISC] nvarchar(500) NULL,
    [EDATECOURSE] nvarchar(100) NULL,
    [FAMILY] nvarchar(100) NULL,
    [JOB] numeric(18,0) NULL,
    [NAME] nvarchar(100) NULL,
    [NESBAT] numeric(18,0) NULL,
    [SHENASCITY] numeric(18,0) NULL,
    [SHENASDATE] varchar(10) NULL,
    [SEX] numeric(18,0) NULL
)
GO

CREATE TABLE [dbo].[WorkShifts] (
    [Code] numeric(18,0) NOT NULL,
    [Name] nvarchar(100) NULL,
    [BBEGINTIME] char(5) NULL,
    [BENDTIME] char(5) NULL,
    [DBEGINTIME] char(5) NULL,
    [DENDTIME] char(5) NULL,
    [EBEGINTIME] char(5) NULL,
    [EENDTIME] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [HOLIDAY] numeric(18,0) NULL,
    [ShiftStatus] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[WorkGroupFactor] (
    [WorkGroupId] int NOT NULL,
    [BeginDate] varchar(10) NULL,
    [EndDate] varchar(10) NULL,
    [Amount] int NULL
)
GO

CREATE TABLE [dbo].[WinkartLocalUpdate] (
    [Version] varchar(20) NULL
)
GO

CREATE TABLE [dbo].[GeoLocation] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NULL,
    [Lat] float NULL,
    [Long] float NULL,
    [Radius] float NULL
)
GO

CREATE TABLE [dbo].[GeoLocationPersonel] (
    [GeoLocationId] int NOT NULL,
    [Perno] char(10) NOT NULL
)
GO

CREATE TABLE [dbo].[GeoLocationSection] (
    [GeoLocationId] int NOT NULL,
    [Section] nvarchar(100) NOT NULL
)
GO

CREATE TABLE [dbo].[GeoLocationIoRecord] (
    [PageNo] numeric(18,0) NULL,
    [Lat] float NULL,
    [Long] float NULL,
    [Image] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[RepGen_Report] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ReportName] nvarchar(200) NULL,
    [Type] int NULL,
    [AssignDateTime] datetime NULL,
    [LastModifyDate] datetime NULL
)
GO

CREATE TABLE [dbo].[RepGenSectionAccess] (
    [SectionCode] nvarchar(100) NULL,
    [ReportId] int NULL
)
GO

CREATE TABLE [dbo].[RepGenAdminAccess] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Perno] char(10) NULL,
    [ReportId] int NULL
)
GO

CREATE TABLE [dbo].[RepGenPersonelAccess] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [SectionCode] nvarchar(100) NULL,
    [ReportId] int NULL
)
GO

-- The one settings row: twelve monthly periods of the Persian year ('MM/dd'), no year yet
-- (each year database script appends its year to Years and counts it in NumYears).
INSERT INTO [dbo].[SYSTEM] (Elapse, NumYears, Years, StartMorLeft,
    Period1B, Period1E, Period2B, Period2E, Period3B, Period3E, Period4B, Period4E,
    Period5B, Period5E, Period6B, Period6E, Period7B, Period7E, Period8B, Period8E,
    Period9B, Period9E, Period10B, Period10E, Period11B, Period11E, Period12B, Period12E)
VALUES (0, 0, '', 1,
    '01/01', '01/31', '02/01', '02/31', '03/01', '03/31', '04/01', '04/31',
    '05/01', '05/31', '06/01', '06/31', '07/01', '07/30', '08/01', '08/30',
    '09/01', '09/30', '10/01', '10/30', '11/01', '11/30', '12/01', '12/30')
GO

-- The desktop program's administrator '000' (password '000'); the portal signs it in to Config.
INSERT INTO [dbo].[Users] (Code, Name, Password) VALUES ('000', N'admin', '000')
GO

-- Previous day of a Persian 'MM/dd' in the same year; the day before 01/01 is '00/00'.
CREATE FUNCTION [dbo].[decDate] (@date varchar(5))
RETURNS varchar(5)
AS
BEGIN
    DECLARE @m int, @d int
    SET @m = CAST(SUBSTRING(@date, 1, 2) AS int)
    SET @d = CAST(SUBSTRING(@date, 4, 2) AS int)
    IF @d > 1
        SET @d = @d - 1
    ELSE
    BEGIN
        SET @m = @m - 1
        IF @m = 0 SET @d = 0
        ELSE IF @m <= 6 SET @d = 31
        ELSE SET @d = 30
    END
    RETURN SUBSTRING(CAST(100 + @m AS varchar(3)), 2, 2) + '/' + SUBSTRING(CAST(100 + @d AS varchar(3)), 2, 2)
END
GO

-- Next day of a Persian 'MM/dd' in the same year (month 12 runs to 30); the day after the
-- last day of the year is '13/01'.
CREATE FUNCTION [dbo].[incDate] (@date varchar(5))
RETURNS varchar(5)
AS
BEGIN
    DECLARE @m int, @d int, @last int
    SET @m = CAST(SUBSTRING(@date, 1, 2) AS int)
    SET @d = CAST(SUBSTRING(@date, 4, 2) AS int)
    IF @m <= 6 SET @last = 31 ELSE SET @last = 30
    IF @d < @last
        SET @d = @d + 1
    ELSE
    BEGIN
        SET @m = @m + 1
        SET @d = 1
    END
    RETURN SUBSTRING(CAST(100 + @m AS varchar(3)), 2, 2) + '/' + SUBSTRING(CAST(100 + @d AS varchar(3)), 2, 2)
END
GO

-- Persian 'yyyy/MM/dd' to the Gregorian date (33-year cycle arithmetic).
CREATE FUNCTION [dbo].[ToGregorian] (@date varchar(10))
RETURNS datetime
AS
BEGIN
    DECLARE @jy int, @jm int, @jd int, @days int, @gy int, @gm int, @gd int, @ml int
    SET @jy = CAST(SUBSTRING(@date, 1, 4) AS int) + 1595
    SET @jm = CAST(SUBSTRING(@date, 6, 2) AS int)
    SET @jd = CAST(SUBSTRING(@date, 9, 2) AS int)
    SET @days = -355668 + 365 * @jy + (@jy / 33) * 8 + ((@jy % 33) + 3) / 4 + @jd
    IF @jm < 7 SET @days = @days + (@jm - 1) * 31
    ELSE SET @days = @days + (@jm - 7) * 30 + 186
    SET @gy = 400 * (@days / 146097)
    SET @days = @days % 146097
    IF @days > 36524
    BEGIN
        SET @days = @days - 1
        SET @gy = @gy + 100 * (@days / 36524)
        SET @days = @days % 36524
        IF @days >= 365 SET @days = @days + 1
    END
    SET @gy = @gy + 4 * (@days / 1461)
    SET @days = @days % 1461
    IF @days > 365
    BEGIN
        SET @gy = @gy + (@days - 1) / 365
        SET @days = (@days - 1) % 365
    END
    SET @gd = @days + 1
    SET @gm = 1
    SET @ml = 31
    WHILE @gd > @ml
    BEGIN
        SET @gd = @gd - @ml
        SET @gm = @gm + 1
        IF @gm = 2
        BEGIN
            IF (@gy % 4 = 0 AND @gy % 100 <> 0) OR @gy % 400 = 0 SET @ml = 29 ELSE SET @ml = 28
        END
        ELSE IF @gm IN (4, 6, 9, 11) SET @ml = 30
        ELSE SET @ml = 31
    END
    RETURN CAST(CAST(@gy * 10000 + @gm * 100 + @gd AS varchar(8)) AS datetime)
END
GO
