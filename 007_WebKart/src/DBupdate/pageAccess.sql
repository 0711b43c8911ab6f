IF OBJECT_ID('[@DBNAME].[dbo].[pageAccess]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[pageAccess] (
    [PageAccessId] int IDENTITY(1,1) NOT NULL,
    [Url] varchar(200) NULL,
    [Title] nvarchar(200) NULL,
    [AdminAllowAccess] bit NULL,
    [ManagerAllowAccess] bit NULL,
    [EmployeeAllowAccess] bit NULL
)
