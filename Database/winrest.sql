-- Meal reservation database (the WinRestDBName setting, e.g. WinRest): the portal cancels a
-- person's reservations over the days of an approved daily leave.
-- Load like sqlcmd: $(WINREST) = the WinRest database name.
CREATE DATABASE [$(WINREST)]
GO
USE [$(WINREST)]
GO
CREATE TABLE [dbo].[PersonReserve] (
    [PerNo] varchar(10) NOT NULL,
    [ReserveDate] varchar(10) NOT NULL,
    [MealCode] varchar(10) NULL
)
GO
-- Deletes the person's reservations from @beginDate to @endDate ('yyyy/MM/dd'); an empty
-- @mealCode means every meal.
CREATE PROCEDURE [dbo].[sp_DeletePersonReserveWithDate]
    @perno varchar(20),
    @beginDate varchar(20),
    @endDate varchar(20),
    @mealCode varchar(20)
AS
BEGIN
    DELETE FROM [dbo].[PersonReserve]
    WHERE LTRIM(RTRIM(PerNo)) = LTRIM(RTRIM(@perno))
      AND ReserveDate >= @beginDate AND ReserveDate <= @endDate
      AND (@mealCode = '' OR MealCode = @mealCode)
END
GO
