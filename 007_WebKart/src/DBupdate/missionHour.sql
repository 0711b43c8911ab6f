IF OBJECT_ID('[@DBNAMEYEAR].[dbo].[webMissionHour]') IS NULL
CREATE TABLE [@DBNAMEYEAR].[dbo].[webMissionHour] (
    [PAGENO] numeric(18,0) NOT NULL,
    [PERNO] char(@pernoLenght) NOT NULL,
    [BEGINDATE] char(5) NULL,
    [BEGINTIME] char(5) NULL,
    [ENDDATE] char(5) NULL,
    [ENDTIME] char(5) NULL
)
