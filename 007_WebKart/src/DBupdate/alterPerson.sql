IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'pwdp') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [pwdp] varchar(200) NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'userPermission') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [userPermission] varchar(100) NULL
IF COL_LENGTH('[@DBNAME].[dbo].[person]', 'Theme') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[person] ADD [Theme] varchar(50) NULL
