IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[pageLog]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[pageLog] (
    [requestID] int IDENTITY(1,1) NOT NULL,
    [pageType] int NULL,
    [pageNo] numeric(18,0) NULL,
    [registerDate] varchar(10) NULL,
    [perno] varchar(20) NULL,
    [comment] nvarchar(500) NULL
)
