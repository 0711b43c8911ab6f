IF OBJECT_ID('[@DBNAME].[dbo].[RepGen_Report]') IS NOT NULL
BEGIN
IF COL_LENGTH('[@DBNAME].[dbo].[RepGen_Report]', 'Type') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[RepGen_Report] ADD [Type] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[RepGen_Report]', 'AssignDateTime') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[RepGen_Report] ADD [AssignDateTime] datetime NULL
END
