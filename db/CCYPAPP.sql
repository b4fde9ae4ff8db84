-- Schema of the CCYPAPP database, as the mapping attributes in src/ name it.
CREATE TABLE [dbo].[Images] (
    [ID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [BranchID] INT NULL,
    [ListID] INT NULL,
    [UserID] INT NULL,
    [PublishTime] DATETIME NULL,
    [ImageName] VARCHAR(50) NULL
)
GO

CREATE TABLE [dbo].[Reviews] (
    [ID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [UserID] INT NOT NULL,
    [BranchID] INT NULL,
    [ListID] INT NULL,
    [PublishTime] DATETIME NOT NULL,
    [ReviewContent] NVARCHAR(MAX) NULL,
    [Taste] INT NULL,
    [Service] INT NULL,
    [Amb] INT NULL,
    [Avg] FLOAT NULL
)
GO

CREATE TABLE [dbo].[ReviewStats] (
    [ID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [BranchID] INT NULL,
    [ReviewCount] INT NULL,
    [RateAVG] FLOAT NULL
)
GO

CREATE TABLE [dbo].[Business] (
    [BranchID] INT NULL,
    [ListID] INT NULL,
    [ChineseName] NVARCHAR(80) NULL,
    [EnglishName] NVARCHAR(80) NULL,
    [Street] NVARCHAR(50) NULL,
    [City] NVARCHAR(50) NULL,
    [State] NVARCHAR(5) NULL,
    [ZipCode] NVARCHAR(10) NULL,
    [Phone] NVARCHAR(14) NULL,
    [Fax] NVARCHAR(14) NULL,
    [Email] NVARCHAR(100) NULL,
    [Website] NVARCHAR(100) NULL,
    [OpenHour] NVARCHAR(100) NULL,
    [Tags] NVARCHAR(100) NULL,
    [Latitude] FLOAT NULL,
    [Longitude] FLOAT NULL
)
GO

CREATE TABLE [dbo].[SearchList] (
    [ID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(100) NULL,
    [SearchTime] DATETIME NULL,
    [NoResult] BIT NULL
)
GO

CREATE TABLE [dbo].[ReportLog] (
    [ID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [branchID] INT NULL,
    [mark] NVARCHAR(50) NULL,
    [comment] NVARCHAR(500) NULL
)
GO
