-- JalviLia database schema.
--
-- The stand-in server (stubs/SqlServer) creates a new database from this file; Seed.sql then adds
-- the first data. One table per DataObject subclass in JalviLia.Business: the table is
-- [<last namespace segment>].[<class name>], the key is [<class name>ID], and there is one column
-- per persisted property (all except [NonDataField], [Operation], [RelationshipList] and
-- [RelationshipNavigation] ones). Types: long bigint, int int, byte tinyint, bool bit, string
-- nvarchar (the MaxLengthRule of the entity's validation set, else max), DateTime datetime,
-- TimeSpan time, double float, float real, enum int, byte[] varbinary(max). Columns are nullable
-- except for non-nullable value types. The program computes keys itself (MAX + 1), so no column
-- is an IDENTITY, and it declares no foreign keys.
--
-- On a real SQL Server the schemas must exist first:
-- Security, Member, Division, Operation, IR, ATP, Customization, Support, System.

-- ===== Security =====

CREATE TABLE [Security].[DeniedField] (
    [DeniedFieldID] bigint NOT NULL PRIMARY KEY,
    [Schema] nvarchar(max) NULL,
    [Object] nvarchar(max) NULL,
    [Field] nvarchar(max) NULL,
    [GroupID] bigint NULL
);

CREATE TABLE [Security].[Group] (
    [GroupID] bigint NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL,
    [AllowCoordinator] bit NOT NULL DEFAULT 0
);

CREATE TABLE [Security].[GroupUser] (
    [GroupUserID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NOT NULL DEFAULT 0,
    [GroupID] bigint NULL
);

CREATE TABLE [Security].[ListMenuSecurity] (
    [ListMenuSecurityID] bigint NOT NULL PRIMARY KEY,
    [GroupID] bigint NULL,
    [Schema] nvarchar(max) NULL,
    [Object] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [MenuText] nvarchar(max) NULL,
    [Show] bit NOT NULL DEFAULT 0
);

CREATE TABLE [Security].[NavigationSecurity] (
    [NavigationSecurityID] bigint NOT NULL PRIMARY KEY,
    [GroupID] bigint NULL,
    [ControlName] nvarchar(max) NULL
);

CREATE TABLE [Security].[ObjectSecurity] (
    [ObjectSecurityID] bigint NOT NULL PRIMARY KEY,
    [AccessType] int NOT NULL DEFAULT 0,
    [Schema] nvarchar(max) NULL,
    [Object] nvarchar(max) NULL,
    [GroupID] bigint NULL
);

CREATE TABLE [Security].[ScreenSecurity] (
    [ScreenSecurityID] bigint NOT NULL PRIMARY KEY,
    [FormName] nvarchar(max) NULL,
    [ControlName] nvarchar(max) NULL,
    [Enabled] bit NOT NULL DEFAULT 0,
    [GroupID] bigint NULL
);

CREATE TABLE [Security].[SuppressibleMessageBox] (
    [SuppressibleMessageBoxID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NULL,
    [MessageBoxID] nvarchar(max) NULL,
    [FriendlyName] nvarchar(max) NULL
);

CREATE TABLE [Security].[User] (
    [UserID] bigint NOT NULL PRIMARY KEY,
    [Username] nvarchar(30) NULL,
    [Password] nvarchar(max) NULL,
    [ForceChangePassword] bit NOT NULL DEFAULT 0,
    [MemberID] bigint NULL
);

CREATE TABLE [Security].[UserMessage] (
    [UserMessageID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NULL,
    [MessageID] nvarchar(max) NULL,
    [FromName] nvarchar(max) NULL,
    [Subject] nvarchar(max) NULL,
    [Message] nvarchar(max) NULL
);

-- ===== Member =====

CREATE TABLE [Member].[Member] (
    [MemberID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NULL,
    [FirstName] nvarchar(max) NULL,
    [LastName] nvarchar(max) NULL,
    [Rank] nvarchar(max) NULL,
    [MemberNumber] nvarchar(max) NULL,
    [PhoneNumber] nvarchar(max) NULL,
    [Email] nvarchar(max) NULL
);

CREATE TABLE [Member].[Vehicle] (
    [VehicleID] bigint NOT NULL PRIMARY KEY,
    [VehicleNumber] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL
);

-- ===== Division =====

CREATE TABLE [Division].[District] (
    [DistrictID] bigint NOT NULL PRIMARY KEY,
    [DivisionID] bigint NULL,
    [Name] nvarchar(max) NULL,
    [Number] nvarchar(max) NULL
);

CREATE TABLE [Division].[Division] (
    [DivisionID] bigint NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL
);

-- ===== Operation =====

CREATE TABLE [Operation].[Assignment] (
    [AssignmentID] bigint NOT NULL PRIMARY KEY,
    [BriefingID] bigint NULL,
    [VehicleID] bigint NULL,
    [DivisionID] bigint NULL,
    [AssignmentTypeID] bigint NULL,
    [AssignmentServiceID] bigint NULL,
    [DoSwap] bit NOT NULL DEFAULT 0,
    [SwapAssignmentID] bigint NULL
);

CREATE TABLE [Operation].[AssignmentDistrict] (
    [AssignmentDistrictID] bigint NOT NULL PRIMARY KEY,
    [AssignmentID] bigint NULL,
    [DistrictID] bigint NULL
);

CREATE TABLE [Operation].[AssignmentMember] (
    [AssignmentMemberID] bigint NOT NULL PRIMARY KEY,
    [AssignmentID] bigint NULL,
    [MemberID] bigint NULL
);

CREATE TABLE [Operation].[AssignmentService] (
    [AssignmentServiceID] bigint NOT NULL PRIMARY KEY,
    [ServiceNumber] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL
);

CREATE TABLE [Operation].[AssignmentType] (
    [AssignmentTypeID] bigint NOT NULL PRIMARY KEY,
    [Description] nvarchar(max) NULL
);

CREATE TABLE [Operation].[Briefing] (
    [BriefingID] bigint NOT NULL PRIMARY KEY,
    [ShiftID] bigint NULL,
    [Missing] nvarchar(max) NULL,
    [Procedure] nvarchar(max) NULL,
    [Notes] nvarchar(max) NULL
);

CREATE TABLE [Operation].[Checkback] (
    [CheckbackID] bigint NOT NULL PRIMARY KEY,
    [AssignmentID] bigint NULL,
    [Description] nvarchar(max) NULL
);

CREATE TABLE [Operation].[Event] (
    [EventID] bigint NOT NULL PRIMARY KEY,
    [OperationID] bigint NOT NULL DEFAULT 0,
    [IncidentReportID] bigint NULL,
    [EventDate] datetime NOT NULL,
    [EventTime] time NOT NULL,
    [ClearDate] datetime NULL,
    [ClearTime] time NULL,
    [Notes] nvarchar(max) NULL
);

CREATE TABLE [Operation].[HazardStatusCheck] (
    [HazardStatusCheckID] bigint NOT NULL PRIMARY KEY,
    [CheckDate] datetime NULL,
    [Result] nvarchar(max) NULL,
    [UserID] bigint NULL
);

CREATE TABLE [Operation].[Operation] (
    [OperationID] bigint NOT NULL PRIMARY KEY,
    [OperationType] int NOT NULL DEFAULT 0,
    [UserID] bigint NULL,
    [StartTime] datetime NULL,
    [EndTime] datetime NULL,
    [Location] nvarchar(max) NULL,
    [Notes] nvarchar(max) NULL
);

CREATE TABLE [Operation].[Shift] (
    [ShiftID] bigint NOT NULL PRIMARY KEY,
    [BriefingID] bigint NULL,
    [StartTime] datetime NULL,
    [EndTime] datetime NULL
);

-- ===== IR =====

CREATE TABLE [IR].[IncidentReport] (
    [IncidentReportID] bigint NOT NULL PRIMARY KEY,
    [ReportNo] int NOT NULL DEFAULT 0,
    [ReportYear] nvarchar(4) NULL,
    [ReportType] nvarchar(max) NULL,
    [Date] datetime NOT NULL,
    [Time] time NOT NULL,
    [Area] nvarchar(max) NULL,
    [Status] int NOT NULL DEFAULT 0,
    [SeeEvent] bit NULL,
    [Location] nvarchar(100) NULL,
    [ReportLocationLatitude] real NULL,
    [ReportLocationLongitude] real NULL,
    [Length] nvarchar(100) NULL,
    [Involved] nvarchar(max) NULL,
    [Persons] nvarchar(5) NULL,
    [Occurrences] nvarchar(4) NULL,
    [HasDashcam] bit NULL,
    [Civilians] nvarchar(max) NULL,
    [Notice] nvarchar(max) NULL,
    [Result] nvarchar(max) NULL,
    [Names] nvarchar(max) NULL,
    [Rate] nvarchar(max) NULL,
    [RateReason] nvarchar(max) NULL,
    [UseLights] bit NULL,
    [Traffic] nvarchar(max) NULL,
    [Road] nvarchar(max) NULL,
    [Plates] nvarchar(max) NULL,
    [CompletedByMemberID] bigint NULL,
    [Complete] bit NOT NULL DEFAULT 0,
    [ApprovalForUserID] bigint NULL,
    [DenyReason] nvarchar(50) NULL
);

CREATE TABLE [IR].[IncidentReportApprovalTask] (
    [IncidentReportApprovalTaskID] bigint NOT NULL PRIMARY KEY,
    [Status] int NOT NULL DEFAULT 0,
    [IncidentReportID] bigint NULL,
    [IncidentReportApprovalTaskSecurityGroupID] bigint NULL
);

CREATE TABLE [IR].[IncidentReportApprovalTaskSecurityGroup] (
    [IncidentReportApprovalTaskSecurityGroupID] bigint NOT NULL PRIMARY KEY,
    [SecurityGroupID] bigint NULL,
    [Level] tinyint NOT NULL DEFAULT 0
);

-- ===== ATP =====

CREATE TABLE [ATP].[Report] (
    [ReportID] bigint NOT NULL PRIMARY KEY,
    [ReportTime] datetime NULL,
    [ReportType] nvarchar(19) NULL,
    [Latitude] float NULL,
    [Longitude] float NULL,
    [UserIDReportedBy] bigint NULL,
    [DiscouragedActivityDescription] nvarchar(1000) NULL
);

-- ===== Customization =====

CREATE TABLE [Customization].[Filter] (
    [FilterID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NULL,
    [Schema] nvarchar(max) NULL,
    [Object] nvarchar(max) NULL,
    [ScreenName] nvarchar(max) NULL,
    [FilterName] nvarchar(max) NULL,
    [IsLastUsed] bit NOT NULL DEFAULT 0,
    [SearchFilterXml] nvarchar(max) NULL
);

CREATE TABLE [Customization].[View] (
    [ViewID] bigint NOT NULL PRIMARY KEY,
    [UserID] bigint NULL,
    [Schema] nvarchar(max) NULL,
    [Object] nvarchar(max) NULL,
    [ScreenName] nvarchar(max) NULL,
    [ViewName] nvarchar(max) NULL,
    [Columns] nvarchar(max) NULL,
    [IsLastViewed] bit NOT NULL DEFAULT 0
);

-- ===== Support =====

CREATE TABLE [Support].[Ticket] (
    [TicketID] bigint NOT NULL PRIMARY KEY,
    [CreatedByUserID] bigint NULL,
    [Subject] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Status] int NOT NULL DEFAULT 0,
    [Answer] nvarchar(max) NULL,
    [CreatedDate] datetime NULL,
    [AnsweredDate] datetime NULL
);

-- ===== System =====

CREATE TABLE [System].[Attachment] (
    [AttachmentID] bigint NOT NULL PRIMARY KEY,
    [UserCreatedByID] bigint NULL,
    [FileName] nvarchar(max) NULL,
    [CreatedDate] datetime NULL,
    [Data] varbinary(max) NULL
);

CREATE TABLE [System].[EmailQueue] (
    [EmailQueueID] bigint NOT NULL PRIMARY KEY,
    [Status] int NOT NULL DEFAULT 0,
    [To] nvarchar(max) NULL,
    [Subject] nvarchar(max) NULL,
    [Message] nvarchar(max) NULL
);

CREATE TABLE [System].[VersionControl] (
    [VersionControlID] bigint NOT NULL PRIMARY KEY,
    [Assembly] nvarchar(max) NULL,
    [AssemblyFile] nvarchar(max) NULL,
    [Major] int NOT NULL DEFAULT 0,
    [Minor] int NOT NULL DEFAULT 0,
    [Build] int NOT NULL DEFAULT 0,
    [Revision] int NOT NULL DEFAULT 0
);
