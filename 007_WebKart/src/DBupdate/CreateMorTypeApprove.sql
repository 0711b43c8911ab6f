IF OBJECT_ID('[@DBNAME].[dbo].[MorTypeApprove]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[MorTypeApprove] (
    [CODE] numeric(18,0) NOT NULL,
    [IsApprove] bit NOT NULL
)
