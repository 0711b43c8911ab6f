IF OBJECT_ID('[@DBNAME].[dbo].[webClockDmp]') IS NULL
CREATE TABLE [@DBNAME].[dbo].[webClockDmp] (
    [id] int IDENTITY(1,1) NOT NULL,
    [KARTNO] varchar(20) NOT NULL,
    [CLOCKDATE] varchar(10) NOT NULL,
    [CLOCKTIME] char(5) NOT NULL,
    [PERNO] char(@pernoLenght) NULL,
    [IO_TYPE] nvarchar(100) NULL,
    [status] int NULL,
    [requestDate] varchar(10) NULL,
    [requestTime] char(5) NULL,
    [lastChangeDate] varchar(10) NULL,
    [isTransfer] bit NULL,
    [userDescription] nvarchar(500) NULL,
    [adminDescription] nvarchar(500) NULL,
    [approvedBy] varchar(20) NULL,
    [ComCode] int NULL,
    [ClockCode] int NULL,
    [SystemName] nvarchar(100) NULL,
    [EvacuationSystem] int NULL
)
