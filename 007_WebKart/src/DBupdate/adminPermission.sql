IF OBJECT_ID('[@DBNAME].[dbo].[AdminPermission]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[AdminPermission] (
    [PermissionID] int NOT NULL,
    [PermissionName] nvarchar(200) NULL
)
