IF OBJECT_ID('[@DBNAME].[dbo].[PatternDetail]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[PatternDetail] (
    [PatternID] int NOT NULL,
    [PageKind] int NOT NULL,
    [Code] int NOT NULL,
    [StatusCode] int NOT NULL
)
