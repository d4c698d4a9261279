-- JalviLia first data, run after Schema.sql.
--
-- The login DemoUser1 (UserID 1) with the password: Demo-2026!
-- The Password column holds that password hashed by JalviLia.Base.Authenticator.HashPassword
-- (Base64 of a 16-byte salt and a 20-byte PBKDF2 hash), as Authenticator.CreateUser would store it.
-- DemoUser1 is member 1 ("Demo User") and belongs to group 1 "Coordinators" (AllowCoordinator),
-- which is granted every toolbar item under frmParent.toolMain, Modifiable access to every data
-- object, and every list menu of every list set. Keys are explicit and start at 1 in each table.

-- ===== Login, member and group =====

INSERT INTO [Security].[User] ([UserID], [Username], [Password], [ForceChangePassword], [MemberID]) VALUES (1, 'DemoUser1', 'Cl0ws7uAwa0w3Px3J7XNAw46QbphjQx4o6I/txqiYxBv+g3o', 0, 1);
INSERT INTO [Member].[Member] ([MemberID], [UserID], [FirstName], [LastName], [Rank], [MemberNumber], [PhoneNumber], [Email]) VALUES (1, 1, 'Demo', 'User', NULL, '1', NULL, 'demo.user@example.com');
INSERT INTO [Security].[Group] ([GroupID], [Name], [AllowCoordinator]) VALUES (1, 'Coordinators', 1);
INSERT INTO [Security].[GroupUser] ([GroupUserID], [UserID], [GroupID]) VALUES (1, 1, 1);

-- ===== Navigation security: every ToolStripItem under frmParent.toolMain (separators excluded) =====

INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (1, 1, 'mnuIR');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (2, 1, 'mnuIRNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (3, 1, 'mnuIRList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (4, 1, 'mnuIRAllIncidentReports');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (5, 1, 'mnuIRApprovals');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (6, 1, 'mnuIRPending');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (7, 1, 'mnuIRApprovers');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (8, 1, 'mnuDivision');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (9, 1, 'mnuDivisionNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (10, 1, 'mnuDivisionList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (11, 1, 'mnuOp');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (12, 1, 'mnuOperationsShifts');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (13, 1, 'mnuOperationsShiftsNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (14, 1, 'mnuOperationsShiftsList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (15, 1, 'mnuOperationsShiftsTypes');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (16, 1, 'mnuOperationsShiftsTypesNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (17, 1, 'mnuOperationsShiftsTypesList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (18, 1, 'mnuOperationsServices');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (19, 1, 'mnuOperationsServicesNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (20, 1, 'mnuOperationsServicesList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (21, 1, 'mnuOperationsOnCall');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (22, 1, 'mnuOperationsOnCallNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (23, 1, 'mnuOperationsOnCallMyOnCalls');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (24, 1, 'mnuOperationsOnCallAllOnCalls');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (25, 1, 'mnuOperationsCallForService');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (26, 1, 'mnuOperationsCallForServiceNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (27, 1, 'mnuOperationsCallForServiceMyCallsForService');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (28, 1, 'mnuOperationsCallForServiceAllCallsForService');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (29, 1, 'mnuOperationsHazardStatusChecks');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (30, 1, 'mnuMembers');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (31, 1, 'mnuMembersMembers');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (32, 1, 'mnuMembersMembersNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (33, 1, 'mnuMembersMembersList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (34, 1, 'mnuMembersVehicles');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (35, 1, 'mnuMembersVehiclesNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (36, 1, 'mnuMembersVehiclesList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (37, 1, 'mnuSecurity');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (38, 1, 'mnuUsers');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (39, 1, 'mnuUserNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (40, 1, 'mnuUserList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (41, 1, 'mnuGroups');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (42, 1, 'mnuGroupNew');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (43, 1, 'mnuGroupList');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (44, 1, 'mnuReport');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (45, 1, 'mnuReportIncidentReport');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (46, 1, 'mnuReportIncidentReportMyIncidentReports');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (47, 1, 'mnuReportIncidentReportAllIncidentReports');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (48, 1, 'mnuIncidentReportIncidentReportSummary');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (49, 1, 'mnuReportOperations');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (50, 1, 'mnuReportOperationsMyOperations');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (51, 1, 'mnuReportOperationsAllOperations');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (52, 1, 'mnuReportOperationSummary');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (53, 1, 'mnuReportOperationSummaryMy');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (54, 1, 'mnuReportOperationSummaryAll');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (55, 1, 'mnuReportMemberAssignments');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (56, 1, 'mnuSupport');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (57, 1, 'mnuSupportMyTickets');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (58, 1, 'mnuSupportSupportManager');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (59, 1, 'mnuUserOptions');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (60, 1, 'mnuResetPassword');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (61, 1, 'mnuEmailSettings');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (62, 1, 'mnuSuppressedMessages');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (63, 1, 'mnuLogout');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (64, 1, 'mnuSystem');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (65, 1, 'mnuSystemAttachments');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (66, 1, 'mnuSystemAttachmentsMy');
INSERT INTO [Security].[NavigationSecurity] ([NavigationSecurityID], [GroupID], [ControlName]) VALUES (67, 1, 'mnuSystemAttachmentsAll');

-- ===== Object security: Modifiable (AccessType 2) on every data object =====

INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (1, 2, 'Security', 'DeniedField', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (2, 2, 'Security', 'Group', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (3, 2, 'Security', 'GroupUser', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (4, 2, 'Security', 'ListMenuSecurity', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (5, 2, 'Security', 'NavigationSecurity', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (6, 2, 'Security', 'ObjectSecurity', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (7, 2, 'Security', 'ScreenSecurity', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (8, 2, 'Security', 'SuppressibleMessageBox', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (9, 2, 'Security', 'User', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (10, 2, 'Security', 'UserMessage', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (11, 2, 'Member', 'Member', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (12, 2, 'Member', 'Vehicle', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (13, 2, 'Division', 'District', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (14, 2, 'Division', 'Division', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (15, 2, 'Operation', 'Assignment', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (16, 2, 'Operation', 'AssignmentDistrict', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (17, 2, 'Operation', 'AssignmentMember', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (18, 2, 'Operation', 'AssignmentService', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (19, 2, 'Operation', 'AssignmentType', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (20, 2, 'Operation', 'Briefing', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (21, 2, 'Operation', 'Checkback', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (22, 2, 'Operation', 'Event', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (23, 2, 'Operation', 'HazardStatusCheck', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (24, 2, 'Operation', 'Operation', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (25, 2, 'Operation', 'Shift', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (26, 2, 'IR', 'IncidentReport', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (27, 2, 'IR', 'IncidentReportApprovalTask', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (28, 2, 'IR', 'IncidentReportApprovalTaskSecurityGroup', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (29, 2, 'ATP', 'Report', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (30, 2, 'Customization', 'Filter', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (31, 2, 'Customization', 'View', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (32, 2, 'Support', 'Ticket', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (33, 2, 'System', 'Attachment', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (34, 2, 'System', 'EmailQueue', 1);
INSERT INTO [Security].[ObjectSecurity] ([ObjectSecurityID], [AccessType], [Schema], [Object], [GroupID]) VALUES (35, 2, 'System', 'VersionControl', 1);

-- ===== List menu security: every menu of every list set (Open, Delete or the custom text) =====

INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (1, 1, 'Security', 'DeniedField', 'GroupDeniedFields', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (2, 1, 'Security', 'Group', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (3, 1, 'Security', 'Group', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (4, 1, 'Security', 'GroupUser', 'UserGroups', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (5, 1, 'Security', 'SuppressibleMessageBox', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (6, 1, 'Security', 'User', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (7, 1, 'Security', 'User', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (8, 1, 'IR', 'IncidentReport', 'All', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (9, 1, 'IR', 'IncidentReport', 'All', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (10, 1, 'IR', 'IncidentReport', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (11, 1, 'IR', 'IncidentReport', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (12, 1, 'IR', 'IncidentReport', 'Pending', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (13, 1, 'IR', 'IncidentReport', 'Pending', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (14, 1, 'IR', 'IncidentReport', 'Select', 'Select', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (15, 1, 'IR', 'IncidentReportApprovalTask', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (16, 1, 'IR', 'IncidentReportApprovalTask', 'List', 'Approve', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (17, 1, 'IR', 'IncidentReportApprovalTask', 'List', 'Deny', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (18, 1, 'IR', 'IncidentReportApprovalTaskSecurityGroup', 'List', 'Delete', 1);


-- ===== List screens: list menus of their list sets (ListMenuSecurityID from 100) =====



-- ===== Users and groups: list menus of their list sets (ListMenuSecurityID from 200) =====



-- ===== Members, vehicles and areas: list menus of their list sets (ListMenuSecurityID from 300) =====

INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (300, 1, 'Member', 'Member', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (301, 1, 'Member', 'Member', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (302, 1, 'Member', 'Vehicle', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (303, 1, 'Member', 'Vehicle', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (304, 1, 'Division', 'Division', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (305, 1, 'Division', 'Division', 'List', 'Delete', 1);



-- ===== Incident reports: list menus of their list sets (ListMenuSecurityID from 400) =====



-- ===== Operations: list menus of their list sets (ListMenuSecurityID from 500) =====

INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (500, 1, 'Operation', 'Shift', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (501, 1, 'Operation', 'Shift', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (502, 1, 'Operation', 'AssignmentType', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (503, 1, 'Operation', 'AssignmentType', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (504, 1, 'Operation', 'AssignmentService', 'List', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (505, 1, 'Operation', 'AssignmentService', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (506, 1, 'Operation', 'Operation', 'MyOnCalls', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (507, 1, 'Operation', 'Operation', 'MyOnCalls', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (508, 1, 'Operation', 'Operation', 'AllOnCalls', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (509, 1, 'Operation', 'Operation', 'AllOnCalls', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (510, 1, 'Operation', 'Operation', 'MyCallsForService', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (511, 1, 'Operation', 'Operation', 'MyCallsForService', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (512, 1, 'Operation', 'Operation', 'AllCallsForService', 'Open', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (513, 1, 'Operation', 'Operation', 'AllCallsForService', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (514, 1, 'Operation', 'HazardStatusCheck', 'List', 'Delete', 1);


-- ===== Reports: list menus of their list sets (ListMenuSecurityID from 600) =====



-- ===== Support tickets and attachments: list menus of their list sets (ListMenuSecurityID from 700) =====
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (700, 1, 'System', 'Attachment', 'List', 'Save', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (701, 1, 'System', 'Attachment', 'List', 'Delete', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (702, 1, 'System', 'Attachment', 'All', 'Save', 1);
INSERT INTO [Security].[ListMenuSecurity] ([ListMenuSecurityID], [GroupID], [Schema], [Object], [Name], [MenuText], [Show]) VALUES (703, 1, 'System', 'Attachment', 'All', 'Delete', 1);



-- ===== Export and import: list menus of their list sets (ListMenuSecurityID from 800) =====



-- ===== Updates: list menus of their list sets (ListMenuSecurityID from 900) =====

