IF OBJECT_ID('[@DBNAME].[dbo].[webSection]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[webSection] (
    [id] int IDENTITY(1,1) NOT NULL,
    [sectionCode] nvarchar(100) NULL,
    [sectionName] nvarchar(100) NULL,
    [perno] char(@pernoLenght) NULL,
    [MorApproveCode] int NULL,
    [MamApproveCode] int NULL,
    [IOApproveCode] int NULL,
    [ExtraWorkApproveCode] int NULL,
    [adminPermission] varchar(100) NULL,
    [isManager] bit NULL,
    [PatternId] int NULL
)
