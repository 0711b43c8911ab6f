IF OBJECT_ID('[@DBNAME].[dbo].[GetPeriod]') IS NULL
    EXEC('CREATE FUNCTION [dbo].[GetPeriod] (@date varchar(10))
RETURNS int
AS
BEGIN
    -- The period (1..12) of SYSTEM whose Period<n>B..Period<n>E holds the ''MM/dd'' of a
    -- ''yyyy/MM/dd'' date; 1 when none does.
    DECLARE @md varchar(5), @period int
    SET @md = SUBSTRING(@date, 6, 5)
    SELECT TOP 1 @period = CASE
        WHEN Period1B <= @md AND @md <= Period1E THEN 1
        WHEN Period2B <= @md AND @md <= Period2E THEN 2
        WHEN Period3B <= @md AND @md <= Period3E THEN 3
        WHEN Period4B <= @md AND @md <= Period4E THEN 4
        WHEN Period5B <= @md AND @md <= Period5E THEN 5
        WHEN Period6B <= @md AND @md <= Period6E THEN 6
        WHEN Period7B <= @md AND @md <= Period7E THEN 7
        WHEN Period8B <= @md AND @md <= Period8E THEN 8
        WHEN Period9B <= @md AND @md <= Period9E THEN 9
        WHEN Period10B <= @md AND @md <= Period10E THEN 10
        WHEN Period11B <= @md AND @md <= Period11E THEN 11
        WHEN Period12B <= @md AND @md <= Period12E THEN 12
        ELSE 1 END
    FROM [dbo].[SYSTEM]
    RETURN ISNULL(@period, 1)
END')
