IF COL_LENGTH('[@DBNAMEYEAR].[dbo].[IOInfo]', 'EnterFromWeb') IS NULL
    ALTER TABLE [@DBNAMEYEAR].[dbo].[IOInfo] ADD [EnterFromWeb] numeric(18,0) NULL
IF COL_LENGTH('[@DBNAMEYEAR].[dbo].[IOInfo]', 'ExitFromWeb') IS NULL
    ALTER TABLE [@DBNAMEYEAR].[dbo].[IOInfo] ADD [ExitFromWeb] numeric(18,0) NULL
