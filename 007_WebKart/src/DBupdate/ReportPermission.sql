IF OBJECT_ID('[@DBNAME].[dbo].[ReportPermission]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[ReportPermission] (
    [Perno] char(@pernoLenght) NULL,
    [ReportId] int NULL
)
