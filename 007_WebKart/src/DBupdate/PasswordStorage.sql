IF OBJECT_ID('[@DBNAME].[dbo].[PasswordStorage]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[PasswordStorage] (
    [PERNO] char(@pernoLenght) NULL,
    [Password] nvarchar(200) NULL,
    [ORDER] int NULL,
    [PersistOn] datetime NULL
)
