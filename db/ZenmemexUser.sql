-- Schema of the ZenmemexUser database, as the mapping attributes in src/ name it.
CREATE TABLE [dbo].[ZenmemexUser] (
    [Id] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
    [UserName] NVARCHAR(256) NOT NULL,
    [Email] NVARCHAR(256) NULL,
    [EmailConfirmed] BIT NOT NULL,
    [PasswordHash] NVARCHAR(MAX) NULL,
    [NickName] NVARCHAR(50) NULL,
    [RegisterSite] NVARCHAR(20) NULL,
    [CreateTime] DATETIME NULL
)
GO
