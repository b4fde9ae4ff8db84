-- Schema of the ZENMEMEX database, as the mapping attributes in src/ name it.
CREATE TABLE [dbo].[CIND] (
    [IndexID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [IndexCode] NVARCHAR(5) NULL,
    [EN] NVARCHAR(70) NULL,
    [CN] NVARCHAR(30) NULL,
    [CN3] NVARCHAR(20) NULL,
    [CategoryID] INT NULL,
    [EN1] NVARCHAR(30) NULL,
    [EN2] NVARCHAR(30) NULL,
    [EN3] NVARCHAR(30) NULL,
    [CN1] NVARCHAR(20) NULL,
    [CN2] NVARCHAR(20) NULL,
    [EOrder] SMALLINT NULL,
    [COrder] NVARCHAR(5) NULL,
    [PageNo] INT NULL,
    [ListCount] INT NOT NULL,
    [ListCountSCA] INT NULL,
    [ListCountNCA] INT NULL,
    [TDKNo] SMALLINT NULL
)
GO

CREATE TABLE [dbo].[Category] (
    [CategoryID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [OtherName] NVARCHAR(50) NULL,
    [SimplifiedName] NVARCHAR(50) NULL,
    [EnglishName] NVARCHAR(50) NULL,
    [CategoryOrder] SMALLINT NULL,
    [BANNER1] NVARCHAR(20) NULL,
    [BANNER2] NVARCHAR(20) NULL,
    [BANNER3] NVARCHAR(20) NULL,
    [BANNER4] NVARCHAR(20) NULL,
    [BANNER_LINK1] NVARCHAR(100) NULL,
    [BANNER_LINK2] NVARCHAR(100) NULL,
    [BANNER_LINK3] NVARCHAR(100) NULL,
    [BANNER_LINK4] NVARCHAR(100) NULL
)
GO

CREATE TABLE [dbo].[DALNORIAIndex] (
    [IndexID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [ListID] INT NOT NULL,
    [IndexCode] NVARCHAR(5) NOT NULL,
    [FilenameCYP] NVARCHAR(20) NULL,
    [SmartListingAmount] FLOAT NULL,
    [IsSmartListing] BIT NULL,
    [IndexOrder] INT NULL
)
GO

CREATE TABLE [dbo].[ZenmemexRegion] (
    [RegionId] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [RegionType] VARCHAR(50) NULL,
    [Name] VARCHAR(50) NULL,
    [Latitude] DECIMAL(32,12) NULL,
    [Longitude] DECIMAL(32,12) NULL,
    [Bounds] VARCHAR(100) NULL,
    [Polygon] VARCHAR(MAX) NULL,
    [NameCn] NVARCHAR(50) NULL,
    [ParentRegionId] INT NULL,
    [AdminAreaLevel] INT NULL,
    [AdminArea] NVARCHAR(10) NULL,
    [RetsArea] NVARCHAR(50) NULL
)
GO

CREATE TABLE [dbo].[DALNORIABranch] (
    [BranchID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [ListID] INT NULL,
    [Street] NVARCHAR(50) NULL,
    [City] NVARCHAR(50) NULL,
    [State] NVARCHAR(5) NULL,
    [ZipCode] NVARCHAR(10) NULL,
    [County] NVARCHAR(50) NULL,
    [Phone] NVARCHAR(14) NULL,
    [Fax] NVARCHAR(14) NULL,
    [OpenHour] NVARCHAR(100) NULL,
    [Latitude] FLOAT NULL,
    [Longitude] FLOAT NULL,
    [BranchOrder] INT NULL,
    [Priority] INT NULL
)
GO

CREATE TABLE [dbo].[DALNORIA] (
    [ListID] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [ListIDOld] INT NULL,
    [ContractNo] NVARCHAR(50) NULL,
    [ContractNoCYP] NVARCHAR(50) NULL,
    [EnglishName] NVARCHAR(80) NULL,
    [OtherName] NVARCHAR(40) NULL,
    [SimplifiedName] NVARCHAR(40) NULL,
    [Note] NVARCHAR(140) NULL,
    [Filename] NVARCHAR(20) NULL,
    [FilenameCYP] NVARCHAR(20) NULL,
    [WebURL] NVARCHAR(100) NULL,
    [WebEmail] NVARCHAR(100) NULL,
    [Description] NVARCHAR(80) NULL,
    [WebYoutube] NVARCHAR(50) NULL,
    [WebKeyword] NVARCHAR(200) NULL,
    [AboutUsTitle] NVARCHAR(80) NULL,
    [AboutUsDesc] NVARCHAR(1200) NULL,
    [AboutUsFilename] NVARCHAR(20) NULL,
    [PageType] INT NULL,
    [PushQty] INT NULL,
    [BrowseQty] INT NULL,
    [InternetOnly] BIT NULL,
    [Area] NVARCHAR(10) NULL,
    [VendorID] INT NULL,
    [Tags] NVARCHAR(20) NULL,
    [CommentBlock] INT NULL,
    [StreetViewBlock] INT NULL,
    [HomePageStyle] INT NULL,
    [BoldListing] NVARCHAR(5) NULL,
    [BoldListingCYP] NVARCHAR(5) NULL
)
GO
