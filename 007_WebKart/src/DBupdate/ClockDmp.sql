IF COL_LENGTH('[@DBNAME].[dbo].[ClockDmp]', 'FromWeb') IS NULL
    ALTER TABLE [@DBNAME].[dbo].[ClockDmp] ADD [FromWeb] numeric(18,0) NULL
