IF OBJECT_ID('[@DBNAME].[dbo].[Message]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[Message] (
    [MessageId] int IDENTITY(1,1) NOT NULL,
    [FromId] varchar(20) NULL,
    [ToId] varchar(20) NULL,
    [Subject] nvarchar(200) NULL,
    [Message] nvarchar(max) NULL,
    [SentDate] varchar(20) NULL,
    [ReadDate] varchar(20) NULL,
    [IsForced] bit NULL
)
