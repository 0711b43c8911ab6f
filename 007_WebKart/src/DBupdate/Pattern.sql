IF OBJECT_ID('[@DBNAME].[dbo].[Pattern]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[Pattern] (
    [PatternId] int IDENTITY(1,1) NOT NULL,
    [PatternName] nvarchar(100) NULL,
    [PatternPermission] varchar(100) NULL
)
