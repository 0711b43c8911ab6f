IF OBJECT_ID('[@DBNAME].[dbo].[brirariaPermission]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[brirariaPermission] (
    [permissionID] int NOT NULL,
    [permissionName] nvarchar(200) NULL
)
