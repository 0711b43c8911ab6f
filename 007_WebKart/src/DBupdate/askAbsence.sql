IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[AskAbsence]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[AskAbsence] (
    [PAGENO] numeric(18,0) IDENTITY(1,1) NOT NULL,
    [PERNO] char(@pernoLenght) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [TYPE] numeric(18,0) NULL,
    [ISDAILY] bit NULL,
    [RECDATE] varchar(10) NULL,
    [USERDESCRIPTION] nvarchar(500) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [STATUS] int NULL,
    [LASTCHANGEDATE] varchar(10) NULL,
    [APPROVEDBY] varchar(20) NULL,
    [ISAPPROVED] bit NULL,
    [REJECTCOMMAND] nvarchar(500) NULL,
    [ISTRANSFER] bit NULL
)
