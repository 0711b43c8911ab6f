IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[AskMission]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[AskMission] (
    [PAGENO] numeric(18,0) IDENTITY(1,1) NOT NULL,
    [PERNO] char(@pernoLenght) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [TYPE] numeric(18,0) NULL,
    [ISDAILY] bit NULL,
    [ISSUEDATE] varchar(10) NULL,
    [LOCATION] nvarchar(100) NULL,
    [CITY] numeric(18,0) NULL,
    [USERDESCRIPTION] nvarchar(500) NULL,
    [DESCRIPT] nvarchar(500) NULL,
    [STATUS] int NULL,
    [LASTCHANGEDATE] varchar(10) NULL,
    [APPROVEDBY] varchar(20) NULL,
    [REJECTCOMMAND] nvarchar(500) NULL,
    [ISTRANSFER] bit NULL
)
