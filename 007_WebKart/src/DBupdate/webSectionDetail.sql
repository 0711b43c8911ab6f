IF OBJECT_ID('[@DBNAME].[dbo].[webSectionDetail]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[webSectionDetail] (
    [webSectionID] int NOT NULL,
    [pageKind] int NULL,
    [Code] int NULL,
    [statusCode] int NULL
)
