-- WebWatchBot database (SQL Server): the tables, views and function that the web console's SQL
-- uses, the ASP.NET membership and role tables, and the rows the code expects to exist.
-- Column names are spelled as the code spells them. A column the code reads as a bool
-- (Convert.ToBoolean) is bit; one it compares with "1"/"0" text or converts with ToInt32 is int.
-- Batches are separated by GO lines. The SQL Server stand-in (stubs/SqlServer) runs this file on a
-- new database.

-- ---------------------------------------------------------------- watch items
CREATE TABLE dbo.WatchItem (
    Id int IDENTITY(1,1) PRIMARY KEY,
    DisplayName nvarchar(255) NOT NULL,
    WatchURL nvarchar(1024) NULL,
    Port int NOT NULL DEFAULT 0,
    PingResponseMax int NOT NULL DEFAULT 0,
    WatchType int NOT NULL DEFAULT 0,
    [interval] int NOT NULL DEFAULT 5,
    intervalUOM int NOT NULL DEFAULT 2,
    WatchActive bit NOT NULL DEFAULT 1,
    Username nvarchar(255) NULL,
    Password nvarchar(255) NULL,
    DefaultReportName nvarchar(255) NULL,
    IsATransaction bit NOT NULL DEFAULT 0,
    TransactionExclusive bit NOT NULL DEFAULT 0,
    TransactionId int NULL,
    TraceRouteOnFailure bit NOT NULL DEFAULT 0,
    FailureResponseMaxActive bit NOT NULL DEFAULT 0,
    FailureSearchActive bit NOT NULL DEFAULT 0,
    AlarmUseAdvancedTrigger bit NOT NULL DEFAULT 0,
    AlarmUseAdvancedReset bit NOT NULL DEFAULT 0,
    Pending bit NOT NULL DEFAULT 0,
    PendingUsername nvarchar(256) NULL,
    SearchRegEx bit NOT NULL DEFAULT 0,
    InstanceId int NOT NULL DEFAULT 0,
    IsAWatchGroup int NOT NULL DEFAULT 0,
    WatchGroupId int NULL,
    RepeatAlarmAction int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchItemStats (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    AlarmStatusCurrent int NOT NULL DEFAULT 0,
    AlarmStatus int NOT NULL DEFAULT 0,
    ConsecutiveSuccess int NOT NULL DEFAULT 0,
    ConsecutiveFailure int NOT NULL DEFAULT 0,
    IsRunning int NOT NULL DEFAULT 0,
    TotalCount int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchGroup (
    WatchGroupId int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    DisplayName nvarchar(255) NOT NULL,
    visible bit NOT NULL DEFAULT 1,
    DisplayOrder int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchGroupXref (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchGroupId int NOT NULL,
    WatchItemId int NOT NULL
);

-- The status report that the monitoring service writes for a watch item or watch group: its file
-- name under the registry's REPORTS_PATH (Status tab, SettingsStatus).
CREATE TABLE dbo.WatchStatus (
    WatchItemId int PRIMARY KEY,
    SaveFilename nvarchar(255) NOT NULL
);

CREATE TABLE dbo.Transactions (
    TransactionId int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    DisplayName nvarchar(255) NOT NULL,
    DisplayOrder int NOT NULL DEFAULT 0,
    SessionStartStep int NULL,
    SessionId nvarchar(255) NULL,
    SessionTemplate nvarchar(1024) NULL,
    DetectSessionInRedirect bit NULL,
    TokenType int NULL,
    TokenName nvarchar(255) NULL,
    PersistFormText nvarchar(max) NULL
);

CREATE TABLE dbo.TransactionsXref (
    Id int IDENTITY(1,1) PRIMARY KEY,
    TransactionId int NOT NULL,
    WatchItemId int NOT NULL,
    ExecutionOrder int NOT NULL DEFAULT 0
);

-- ---------------------------------------------------------------- reports and schedules
CREATE TABLE dbo.ReportItem (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    [name] nvarchar(255) NOT NULL DEFAULT '',
    ReportType int NOT NULL DEFAULT 0,
    Status int NOT NULL DEFAULT 3,
    Favorite bit NOT NULL DEFAULT 0,
    DateLastRun datetime NULL,
    DateCreated datetime NOT NULL DEFAULT GETDATE(),
    Pending bit NOT NULL DEFAULT 0,
    PendingUsername nvarchar(256) NULL,
    FirstRowHasColumnNames int NOT NULL DEFAULT 1,
    EndOfLineDelemiter nvarchar(10) NULL,
    FieldDelimiter nvarchar(10) NULL,
    -- The report editor (Reports/Properties.aspx); codes are the positions of its choices.
    DisplayType int NOT NULL DEFAULT 1,
    EmailAddresses nvarchar(max) NULL,
    EmailActive bit NOT NULL DEFAULT 0,
    EmailZipCompress bit NOT NULL DEFAULT 0,
    ReportFormat int NOT NULL DEFAULT 3,
    ShowFailures bit NOT NULL DEFAULT 0,
    ShowSuccesses bit NOT NULL DEFAULT 0,
    LineLimit int NOT NULL DEFAULT 0,
    OrderBy int NOT NULL DEFAULT 0,
    OrderDescending bit NOT NULL DEFAULT 0,
    DateRangeType int NOT NULL DEFAULT 0,
    DatePeriod int NOT NULL DEFAULT 0,
    DateNumber int NOT NULL DEFAULT 1,
    DateNumberUOM int NOT NULL DEFAULT 0,
    DateTimeStart datetime NULL,
    DateTimeEnd datetime NULL,
    ChartGenerate bit NOT NULL DEFAULT 0,
    ChartWidth int NOT NULL DEFAULT 1280,
    ChartHeight int NOT NULL DEFAULT 400,
    ChartPerformance bit NOT NULL DEFAULT 0,
    ChartTopSlow bit NOT NULL DEFAULT 0,
    ChartTopFailing bit NOT NULL DEFAULT 0,
    ChartUptimeDowntime bit NOT NULL DEFAULT 0,
    ShowFields nvarchar(max) NULL
);

CREATE TABLE dbo.ReportXref (
    Id int IDENTITY(1,1) PRIMARY KEY,
    ReportItemId int NOT NULL,
    WatchItemId int NOT NULL
);

CREATE TABLE dbo.ScheduleItem (
    ScheduleItemId int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NULL,
    ReportItemId int NULL,
    [Type] int NOT NULL DEFAULT 0,
    [Description] nvarchar(255) NULL,
    DateTimeStart datetime NULL,
    DateTimeEnd datetime NULL,
    [Remove] bit NOT NULL DEFAULT 0,
    RemoveNum int NOT NULL DEFAULT 30,
    RemoveUOM int NOT NULL DEFAULT 0,
    CompressAndRepair bit NOT NULL DEFAULT 0
);

-- ---------------------------------------------------------------- alarms and per-type settings
CREATE TABLE dbo.WatchAlarm (
    WatchAlarmId int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    [Type] int NOT NULL DEFAULT 0,
    AlarmAmt int NOT NULL DEFAULT 1,
    [Interval] int NOT NULL DEFAULT 0,
    IntervalUOM int NOT NULL DEFAULT 1,
    AlertEmailActive bit NOT NULL DEFAULT 0,
    AlertEmailSubject nvarchar(1024) NULL,
    AlertEmailSendPage bit NOT NULL DEFAULT 0,
    AlertEmailAddresses nvarchar(1024) NULL,
    AlertVisualActive bit NOT NULL DEFAULT 0,
    AlertVisualText nvarchar(1024) NULL,
    AlarmSoundActive bit NOT NULL DEFAULT 0,
    AlarmSoundFilename nvarchar(1024) NULL,
    AlarmExecuteActive bit NOT NULL DEFAULT 0,
    AlarmProgramToExecute nvarchar(1024) NULL,
    AlarmUrlLoadActive bit NOT NULL DEFAULT 0,
    AlarmUrlLoad nvarchar(1024) NULL
);

CREATE TABLE dbo.WatchPerf (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    PerfComputer nvarchar(255) NULL,
    PerfCounterName nvarchar(1024) NULL,
    PerfScale float NOT NULL DEFAULT 1,
    PerfScaleDecimals int NOT NULL DEFAULT 0,
    PerfCheckValue float NOT NULL DEFAULT 0,
    PerfCheckOperand int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchSnmp (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    SnmpVersion int NOT NULL DEFAULT 0,
    SnmpAgent nvarchar(255) NULL,
    SnmpOID nvarchar(1024) NULL,
    SnmpUser nvarchar(255) NULL,
    SnmpPassword nvarchar(255) NULL,
    SnmpAuthType int NOT NULL DEFAULT 0,
    SnmpDataType int NOT NULL DEFAULT 0,
    SnmpCheckActive bit NOT NULL DEFAULT 0,
    SnmpCheckOperand int NOT NULL DEFAULT 0,
    SnmpCheckValue nvarchar(1024) NULL,
    SnmpCommunity nvarchar(255) NULL
);

CREATE TABLE dbo.WatchCustom (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    CustomAnyFailure bit NOT NULL DEFAULT 0,
    CustomAnySuccess bit NOT NULL DEFAULT 0,
    CustomCheckActive bit NOT NULL DEFAULT 0,
    CustomSearchCaseSensitive bit NOT NULL DEFAULT 0,
    CustomSearchFoundFailure bit NOT NULL DEFAULT 0,
    CustomCommand nvarchar(1024) NULL,
    CustomRCFailure nvarchar(255) NULL,
    CustomRCSuccess nvarchar(255) NULL,
    CustomSearchText nvarchar(max) NULL
);

CREATE TABLE dbo.WatchSmtp (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    ToAddress nvarchar(1024) NULL,
    FromAddress nvarchar(255) NULL,
    Subject nvarchar(1024) NULL,
    Body nvarchar(max) NULL,
    TestMode bit NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchMailRT (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    [delay] int NOT NULL DEFAULT 0,
    serverOutgoing nvarchar(255) NULL,
    portOutgoing int NOT NULL DEFAULT 25,
    typeOutgoing int NOT NULL DEFAULT 0,
    usernameOutgoing nvarchar(255) NULL,
    passwordOutgoing nvarchar(255) NULL,
    serverIncoming nvarchar(255) NULL,
    portIncoming int NOT NULL DEFAULT 110,
    typeIncoming int NOT NULL DEFAULT 0,
    usernameIncoming nvarchar(255) NULL,
    passwordIncoming nvarchar(255) NULL
);

CREATE TABLE dbo.WatchImap (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    HeaderOnly bit NOT NULL DEFAULT 0,
    HeaderSearchText nvarchar(1024) NULL,
    FullSearchText nvarchar(1024) NULL,
    mailbox nvarchar(255) NULL
);

CREATE TABLE dbo.WatchPop3 (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    HeaderOnly bit NOT NULL DEFAULT 0,
    HeaderSearchText nvarchar(1024) NULL,
    FullSearchText nvarchar(1024) NULL
);

CREATE TABLE dbo.WatchSFtp (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    FileToUpload nvarchar(1024) NULL,
    FileToUploadRemote nvarchar(1024) NULL,
    FileToDownload nvarchar(1024) NULL,
    FileToDownloadRemote nvarchar(1024) NULL,
    UploadThenDownload bit NOT NULL DEFAULT 0,
    Fingerprint nvarchar(255) NULL,
    CaptureAndSave int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchDns (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    DnsServer nvarchar(255) NULL,
    SearchResult nvarchar(1024) NULL,
    RecordType int NOT NULL DEFAULT 1
);

CREATE TABLE dbo.WatchDrive (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    Letter nvarchar(255) NULL,
    Total bigint NOT NULL DEFAULT 0,
    TotalOperand int NOT NULL DEFAULT 0,
    TotalUOM int NOT NULL DEFAULT 0,
    Free bigint NOT NULL DEFAULT 0,
    FreeOperand int NOT NULL DEFAULT 0,
    FreeUOM int NOT NULL DEFAULT 0,
    Available bigint NOT NULL DEFAULT 0,
    AvailableOperand int NOT NULL DEFAULT 0,
    AvailableUOM int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchProc (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    ProcComputer nvarchar(255) NULL,
    ProcName nvarchar(255) NULL,
    ProcRunning bit NOT NULL DEFAULT 1,
    ProcCpuUsage int NOT NULL DEFAULT 0,
    ProcCpuUsageOperand int NOT NULL DEFAULT 0,
    ProcMemoryValue int NOT NULL DEFAULT 0,
    ProcMemoryOperand int NOT NULL DEFAULT 0,
    ProcMemoryUOM int NOT NULL DEFAULT 0,
    ProcThreadCount int NOT NULL DEFAULT 0,
    ProcThreadCountOperand int NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchPing (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    EchoCount int NOT NULL DEFAULT 4,
    AllFail bit NOT NULL DEFAULT 0
);

CREATE TABLE dbo.WatchTracert (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    TracertHopLimit int NOT NULL DEFAULT 30,
    TracertHopTimeout int NOT NULL DEFAULT 5000
);

CREATE TABLE dbo.WatchDatabase (
    Id int IDENTITY(1,1) PRIMARY KEY,
    WatchItemId int NOT NULL,
    ConnectionString nvarchar(max) NULL,
    Query nvarchar(max) NULL,
    SearchQuery nvarchar(max) NULL
);

-- The chart options of a watch item (ChartOptions page, SettingsChart): one row per watch item.
CREATE TABLE dbo.SettingsChart (
    WatchItemId int PRIMARY KEY,
    DateRangeType int NOT NULL DEFAULT 0,
    DatePeriod int NOT NULL DEFAULT 0,
    DateNumber int NOT NULL DEFAULT 1,
    DateNumberUOM int NOT NULL DEFAULT 0,
    DateTimeStart datetime NULL,
    DateTimeEnd datetime NULL,
    GroupData bit NOT NULL DEFAULT 0,
    [Grouping] int NOT NULL DEFAULT 0,
    ShowTrend bit NOT NULL DEFAULT 0
);
GO

-- The 0-based position of a watch item among its transaction's steps; -1 for an item that is no
-- transaction step (the Manager lists a transaction's item first, then its steps by this + 1).
CREATE FUNCTION dbo.TransactionStepExecutionOrder (@WatchItemId int)
RETURNS int
AS
BEGIN
    RETURN ISNULL((SELECT MIN(ExecutionOrder) FROM dbo.TransactionsXref WHERE WatchItemId = @WatchItemId), -1);
END
GO

-- ---------------------------------------------------------------- ASP.NET membership and roles
CREATE TABLE dbo.aspnet_SchemaVersions (
    Feature nvarchar(128) NOT NULL,
    CompatibleSchemaVersion nvarchar(128) NOT NULL,
    IsCurrentVersion bit NOT NULL,
    PRIMARY KEY (Feature, CompatibleSchemaVersion)
);

CREATE TABLE dbo.aspnet_Applications (
    ApplicationName nvarchar(256) NOT NULL UNIQUE,
    LoweredApplicationName nvarchar(256) NOT NULL UNIQUE,
    ApplicationId uniqueidentifier NOT NULL PRIMARY KEY,
    Description nvarchar(256) NULL
);

CREATE TABLE dbo.aspnet_Users (
    ApplicationId uniqueidentifier NOT NULL,
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    UserName nvarchar(256) NOT NULL,
    LoweredUserName nvarchar(256) NOT NULL,
    MobileAlias nvarchar(16) NULL,
    IsAnonymous bit NOT NULL DEFAULT 0,
    LastActivityDate datetime NOT NULL
);

CREATE TABLE dbo.aspnet_Membership (
    ApplicationId uniqueidentifier NOT NULL,
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    Password nvarchar(128) NOT NULL,
    PasswordFormat int NOT NULL DEFAULT 0,
    PasswordSalt nvarchar(128) NOT NULL,
    MobilePIN nvarchar(16) NULL,
    Email nvarchar(256) NULL,
    LoweredEmail nvarchar(256) NULL,
    PasswordQuestion nvarchar(256) NULL,
    PasswordAnswer nvarchar(128) NULL,
    IsApproved bit NOT NULL,
    IsLockedOut bit NOT NULL,
    CreateDate datetime NOT NULL,
    LastLoginDate datetime NOT NULL,
    LastPasswordChangedDate datetime NOT NULL,
    LastLockoutDate datetime NOT NULL,
    FailedPasswordAttemptCount int NOT NULL,
    FailedPasswordAttemptWindowStart datetime NOT NULL,
    FailedPasswordAnswerAttemptCount int NOT NULL,
    FailedPasswordAnswerAttemptWindowStart datetime NOT NULL,
    Comment ntext NULL
);

CREATE TABLE dbo.aspnet_Roles (
    ApplicationId uniqueidentifier NOT NULL,
    RoleId uniqueidentifier NOT NULL PRIMARY KEY,
    RoleName nvarchar(256) NOT NULL,
    LoweredRoleName nvarchar(256) NOT NULL,
    Description nvarchar(256) NULL
);

CREATE TABLE dbo.aspnet_UsersInRoles (
    UserId uniqueidentifier NOT NULL,
    RoleId uniqueidentifier NOT NULL,
    PRIMARY KEY (UserId, RoleId)
);
GO

CREATE VIEW dbo.vw_aspnet_Users AS
    SELECT ApplicationId, UserId, UserName, LoweredUserName, MobileAlias, IsAnonymous, LastActivityDate FROM dbo.aspnet_Users;
GO
CREATE VIEW dbo.vw_aspnet_UsersInRoles AS
    SELECT UserId, RoleId FROM dbo.aspnet_UsersInRoles;
GO
CREATE VIEW dbo.vw_aspnet_Roles AS
    SELECT ApplicationId, RoleId, RoleName, LoweredRoleName, Description FROM dbo.aspnet_Roles;
GO

-- ---------------------------------------------------------------- rows the code expects
-- The entry for reports on all watch items (WatchItem.ALL_WATCH_ITEMS), kept out of the lists.
INSERT INTO dbo.WatchItem (DisplayName, WatchURL, WatchType, WatchActive, IsAWatchGroup) VALUES (N'All Watch Items', N'', 24, 0, 0);
-- Its status report is the master status report.
INSERT INTO dbo.WatchStatus VALUES (1, N'MasterStatusReport.html');

INSERT INTO dbo.aspnet_SchemaVersions VALUES (N'common', N'1', 1);
INSERT INTO dbo.aspnet_SchemaVersions VALUES (N'membership', N'1', 1);
INSERT INTO dbo.aspnet_SchemaVersions VALUES (N'role manager', N'1', 1);

-- Application "/" (Web.config: applicationName and MembershipApplicationName).
INSERT INTO dbo.aspnet_Applications VALUES (N'/', N'/', '6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', NULL);

-- Administrators see every tab; Users lose User Administration; Viewers see only Reports and
-- Status; self-registered accounts start as Unapproved.
INSERT INTO dbo.aspnet_Roles VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'a1d3e5f7-1111-4c2a-8e01-000000000001', N'Administrators', N'administrators', NULL);
INSERT INTO dbo.aspnet_Roles VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'a1d3e5f7-1111-4c2a-8e01-000000000002', N'Users', N'users', NULL);
INSERT INTO dbo.aspnet_Roles VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'a1d3e5f7-1111-4c2a-8e01-000000000003', N'Viewers', N'viewers', NULL);
INSERT INTO dbo.aspnet_Roles VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'a1d3e5f7-1111-4c2a-8e01-000000000004', N'Unapproved', N'unapproved', NULL);

-- The administrator: user name admin, password admin (passwordFormat 0 = Clear).
INSERT INTO dbo.aspnet_Users VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'b2c4d6e8-2222-4d3b-9f12-000000000001', N'admin', N'admin', NULL, 0, GETDATE());
INSERT INTO dbo.aspnet_Membership (ApplicationId, UserId, Password, PasswordFormat, PasswordSalt, Email, LoweredEmail, IsApproved, IsLockedOut,
        CreateDate, LastLoginDate, LastPasswordChangedDate, LastLockoutDate, FailedPasswordAttemptCount, FailedPasswordAttemptWindowStart,
        FailedPasswordAnswerAttemptCount, FailedPasswordAnswerAttemptWindowStart)
    VALUES ('6f6b2e1a-0d3c-4b7e-9a51-3c2f0a9d4e11', 'b2c4d6e8-2222-4d3b-9f12-000000000001', N'admin', 0, N'', N'admin@localhost', N'admin@localhost', 1, 0,
        GETDATE(), GETDATE(), GETDATE(), '1/1/1754', 0, '1/1/1754', 0, '1/1/1754');
INSERT INTO dbo.aspnet_UsersInRoles VALUES ('b2c4d6e8-2222-4d3b-9f12-000000000001', 'a1d3e5f7-1111-4c2a-8e01-000000000001');
GO
