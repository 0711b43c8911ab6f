IF COL_LENGTH('[@DBNAMEYEAR].[dbo].[DayMor]', 'WebKartPageNo') IS NULL
    ALTER TABLE [@DBNAMEYEAR].[dbo].[DayMor] ADD [WebKartPageNo] numeric(18,0) NULL
IF COL_LENGTH('[@DBNAMEYEAR].[dbo].[MORKHASI]', 'WebKartPageNo') IS NULL
    ALTER TABLE [@DBNAMEYEAR].[dbo].[MORKHASI] ADD [WebKartPageNo] numeric(18,0) NULL
IF COL_LENGTH('[@DBNAMEYEAR].[dbo].[MSExtDef]', 'WebKartPageNo') IS NULL
    ALTER TABLE [@DBNAMEYEAR].[dbo].[MSExtDef] ADD [WebKartPageNo] numeric(18,0) NULL
