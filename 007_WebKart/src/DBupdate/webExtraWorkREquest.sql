IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[webExtraWorkRequest]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[webExtraWorkRequest] (
    [PAGENO] numeric(18,0) IDENTITY(1,1) NOT NULL,
    [PERNO] char(@pernoLenght) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL,
    [REQUESTDATE] varchar(10) NULL,
    [USERDESCRIPTION] nvarchar(500) NULL,
    [ADMINDESCRIPTION] nvarchar(500) NULL,
    [STATUS] int NULL,
    [LASTCHANGEDATE] varchar(10) NULL,
    [APPROVEDBY] varchar(20) NULL,
    [ISTRANSFER] bit NULL,
    [PersonelsPerno] varchar(2000) NULL,
    [PersonelsName] nvarchar(2000) NULL
)
