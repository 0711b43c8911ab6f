IF OBJECT_ID('[@DBNAME].[dbo].[RepGenAdminAccess]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[RepGenAdminAccess] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Perno] char(@pernoLenght) NULL,
    [ReportId] int NULL
)
