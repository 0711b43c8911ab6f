IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[WebSpecificExtraWork]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[WebSpecificExtraWork] (
    [PAGENO] numeric(18,0) IDENTITY(1,1) NOT NULL,
    [PERNO] char(@pernoLenght) NOT NULL,
    [SECTION] nvarchar(100) NULL,
    [PERIOD] int NULL,
    [BEGINPERIOD] varchar(10) NULL,
    [ENDPERIOD] varchar(10) NULL,
    [AMOUNT] varchar(10) NULL,
    [RECDATE] varchar(10) NULL,
    [STATUS] int NULL,
    [LASTCHANGEDATE] varchar(10) NULL,
    [APPROVEDBY] varchar(20) NULL,
    [ISTRANSFER] bit NULL
)
