IF OBJECT_ID('[@DBNAME].[dbo].[RepGenPersonelAccess]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[RepGenPersonelAccess] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [SectionCode] nvarchar(100) NULL,
    [ReportId] int NULL
)
