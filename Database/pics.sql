-- Pictures: WKIOPics, taken by the clocks at each punch (ClockDmp.PicId and IOInfo.EnterPicId/ExitPicId
-- point here), and PersonPics, the personnel photos.
CREATE DATABASE [BRIRARIAPics]
GO
USE [BRIRARIAPics]
GO
CREATE TABLE [dbo].[WKIOPics] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Pic] varbinary(max) NULL
)
GO
CREATE TABLE [dbo].[PersonPics] (
    [PerNo] char(10) NOT NULL,
    [Pic] varbinary(max) NULL
)
GO
