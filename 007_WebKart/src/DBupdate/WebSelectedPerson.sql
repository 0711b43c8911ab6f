IF OBJECT_ID('[@DBNAME].[dbo].[WebSelectedPerson]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[WebSelectedPerson] (
    [UserId] char(@pernoLenght) NULL,
    [Perno] char(@pernoLenght) NULL
)
