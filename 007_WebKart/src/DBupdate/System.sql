IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'SystemPasswordPolicy') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [SystemPasswordPolicy] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ChangePassFirstLogin') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ChangePassFirstLogin] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MinDayCredit') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MinDayCredit] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxDayCredit') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxDayCredit] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxDayExist') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxDayExist] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'DayMessageCredit') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [DayMessageCredit] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ManagerMaxDayCredit') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ManagerMaxDayCredit] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ManagerMaxDayExist') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ManagerMaxDayExist] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ManagerDayMessageCredit') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ManagerDayMessageCredit] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxTryMinutes') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxTryMinutes] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxTryActiveMinutes') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxTryActiveMinutes] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxTryCountDeactive') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxTryCountDeactive] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxTryExist') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxTryExist] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxRepeatPassCount') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxRepeatPassCount] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'MaxPassChangePerDay') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [MaxPassChangePerDay] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'LongLifePassDays') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [LongLifePassDays] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'UserPassMinLength') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [UserPassMinLength] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'UserPassCharTypeCount') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [UserPassCharTypeCount] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ManagerPassMinLength') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ManagerPassMinLength] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'ManagerPassCharTypeCount') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [ManagerPassCharTypeCount] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'HasRepeatChar') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [HasRepeatChar] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'HasPersonalityInformation') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [HasPersonalityInformation] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[SYSTEM]', 'IsRepeatPassInRangeDate') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[SYSTEM] ADD [IsRepeatPassInRangeDate] bit NULL
