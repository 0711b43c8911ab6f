IF OBJECT_ID('[@DBNAME].[dbo].[MamTypeApprove]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[MamTypeApprove] (
    [CODE] numeric(18,0) NOT NULL,
    [IsApprove] bit NOT NULL
)
