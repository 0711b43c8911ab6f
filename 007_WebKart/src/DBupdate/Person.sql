IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'PwdLastChangeDate') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [PwdLastChangeDate] varchar(10) NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'DomainLoginName') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [DomainLoginName] nvarchar(100) NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'PassChangePerDayCount') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [PassChangePerDayCount] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'EncryptionType') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [EncryptionType] smallint NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'LoginFailedCount') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [LoginFailedCount] int NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'LoginLastDateTime') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [LoginLastDateTime] varchar(20) NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'UseActiveDirectory') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [UseActiveDirectory] bit NULL
