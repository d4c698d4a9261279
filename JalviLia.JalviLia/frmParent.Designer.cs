namespace JalviLia.JalviLia
{
	partial class frmParent
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParent));
			this.toolMain = new System.Windows.Forms.ToolStrip();
			this.mnuIR = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuIRNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuIRList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuIRAllIncidentReports = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuIRApprovals = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuIRPending = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuIRApprovers = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDivision = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuDivisionNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDivisionList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOp = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuOperationsShifts = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsShiftsNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsShiftsList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuOperationsShiftsTypes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsShiftsTypesNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsShiftsTypesList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsServices = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsServicesNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsServicesList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsOnCall = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsOnCallNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsOnCallMyOnCalls = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsOnCallAllOnCalls = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsCallForService = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsCallForServiceNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsCallForServiceMyCallsForService = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOperationsCallForServiceAllCallsForService = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuOperationsHazardStatusChecks = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembers = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuMembersMembers = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembersMembersNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembersMembersList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembersVehicles = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembersVehiclesNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMembersVehiclesList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSecurity = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuUsers = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUserNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUserList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGroups = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGroupNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGroupList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReport = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuReportIncidentReport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportIncidentReportMyIncidentReports = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportIncidentReportAllIncidentReports = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuIncidentReportIncidentReportSummary = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperations = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperationsMyOperations = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperationsAllOperations = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperationSummary = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperationSummaryMy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportOperationSummaryAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReportMemberAssignments = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSupport = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuSupportMyTickets = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSupportSupportManager = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUserOptions = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuResetPassword = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEmailSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSuppressedMessages = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLogout = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystem = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuSystemAttachments = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemAttachmentsMy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemAttachmentsAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpIconCredits = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlLoading = new System.Windows.Forms.Panel();
			this.pnlUpdates = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblLoadingMessage = new System.Windows.Forms.Label();
			this.picLoading = new System.Windows.Forms.PictureBox();
			this.toolMain.SuspendLayout();
			this.mnuMain.SuspendLayout();
			this.pnlLoading.SuspendLayout();
			this.pnlUpdates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// toolMain
			// 
			this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIR,
            this.mnuDivision,
            this.mnuOp,
            this.mnuMembers,
            this.mnuSecurity,
            this.mnuReport,
            this.mnuSupport,
            this.mnuUserOptions,
            this.mnuSystem});
			this.toolMain.Location = new System.Drawing.Point(0, 24);
			this.toolMain.Name = "toolMain";
			this.toolMain.Size = new System.Drawing.Size(1044, 25);
			this.toolMain.TabIndex = 1;
			this.toolMain.Text = "toolStrip1";
			// 
			// mnuIR
			// 
			this.mnuIR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIRNew,
            this.mnuIRList,
            this.mnuIRAllIncidentReports,
            this.toolStripMenuItem1,
            this.mnuIRApprovals,
            this.mnuIRPending,
            this.mnuIRApprovers});
			this.mnuIR.Image = (System.Drawing.Image)resources.GetObject("mnuIR.Image");
			this.mnuIR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuIR.Name = "mnuIR";
			this.mnuIR.Size = new System.Drawing.Size(122, 22);
			this.mnuIR.Text = "Incident Reports";
			// 
			// mnuIRNew
			// 
			this.mnuIRNew.Name = "mnuIRNew";
			this.mnuIRNew.Size = new System.Drawing.Size(177, 22);
			this.mnuIRNew.Text = "New";
			this.mnuIRNew.Click += new System.EventHandler(this.mnuIRNew_Click);
			// 
			// mnuIRList
			// 
			this.mnuIRList.Name = "mnuIRList";
			this.mnuIRList.Size = new System.Drawing.Size(177, 22);
			this.mnuIRList.Text = "List";
			this.mnuIRList.Click += new System.EventHandler(this.mnuIRList_Click);
			// 
			// mnuIRAllIncidentReports
			// 
			this.mnuIRAllIncidentReports.Name = "mnuIRAllIncidentReports";
			this.mnuIRAllIncidentReports.Size = new System.Drawing.Size(177, 22);
			this.mnuIRAllIncidentReports.Text = "All Incident Reports";
			this.mnuIRAllIncidentReports.Click += new System.EventHandler(this.mnuIRAllIncidentReports_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			// 
			// mnuIRApprovals
			// 
			this.mnuIRApprovals.Name = "mnuIRApprovals";
			this.mnuIRApprovals.Size = new System.Drawing.Size(177, 22);
			this.mnuIRApprovals.Text = "My Approvals";
			this.mnuIRApprovals.Click += new System.EventHandler(this.mnuIRApprovals_Click);
			// 
			// mnuIRPending
			// 
			this.mnuIRPending.Name = "mnuIRPending";
			this.mnuIRPending.Size = new System.Drawing.Size(177, 22);
			this.mnuIRPending.Text = "My Pending IRs";
			this.mnuIRPending.Click += new System.EventHandler(this.mnuIRPending_Click);
			// 
			// mnuIRApprovers
			// 
			this.mnuIRApprovers.Name = "mnuIRApprovers";
			this.mnuIRApprovers.Size = new System.Drawing.Size(177, 22);
			this.mnuIRApprovers.Text = "Approvers";
			this.mnuIRApprovers.Click += new System.EventHandler(this.mnuIRApprovers_Click);
			// 
			// mnuDivision
			// 
			this.mnuDivision.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDivisionNew,
            this.mnuDivisionList});
			this.mnuDivision.Image = (System.Drawing.Image)resources.GetObject("mnuDivision.Image");
			this.mnuDivision.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuDivision.Name = "mnuDivision";
			this.mnuDivision.Size = new System.Drawing.Size(65, 22);
			this.mnuDivision.Text = "Areas";
			// 
			// mnuDivisionNew
			// 
			this.mnuDivisionNew.Name = "mnuDivisionNew";
			this.mnuDivisionNew.Size = new System.Drawing.Size(180, 22);
			this.mnuDivisionNew.Text = "New";
			this.mnuDivisionNew.Click += new System.EventHandler(this.mnuDivisionNew_Click);
			// 
			// mnuDivisionList
			// 
			this.mnuDivisionList.Name = "mnuDivisionList";
			this.mnuDivisionList.Size = new System.Drawing.Size(180, 22);
			this.mnuDivisionList.Text = "List";
			this.mnuDivisionList.Click += new System.EventHandler(this.mnuDivisionList_Click);
			// 
			// mnuOp
			// 
			this.mnuOp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsShifts,
            this.mnuOperationsOnCall,
            this.mnuOperationsCallForService,
            this.toolStripMenuItem2,
            this.mnuOperationsHazardStatusChecks});
			this.mnuOp.Image = (System.Drawing.Image)resources.GetObject("mnuOp.Image");
			this.mnuOp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuOp.Name = "mnuOp";
			this.mnuOp.Size = new System.Drawing.Size(94, 22);
			this.mnuOp.Text = "Operations";
			// 
			// mnuOperationsShifts
			// 
			this.mnuOperationsShifts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsShiftsNew,
            this.mnuOperationsShiftsList,
            this.toolStripMenuItem3,
            this.mnuOperationsShiftsTypes,
            this.mnuOperationsServices});
			this.mnuOperationsShifts.Name = "mnuOperationsShifts";
			this.mnuOperationsShifts.Size = new System.Drawing.Size(187, 22);
			this.mnuOperationsShifts.Text = "Shifts";
			// 
			// mnuOperationsShiftsNew
			// 
			this.mnuOperationsShiftsNew.Name = "mnuOperationsShiftsNew";
			this.mnuOperationsShiftsNew.Size = new System.Drawing.Size(116, 22);
			this.mnuOperationsShiftsNew.Text = "New";
			this.mnuOperationsShiftsNew.Click += new System.EventHandler(this.mnuOperationsShiftsNew_Click);
			// 
			// mnuOperationsShiftsList
			// 
			this.mnuOperationsShiftsList.Name = "mnuOperationsShiftsList";
			this.mnuOperationsShiftsList.Size = new System.Drawing.Size(116, 22);
			this.mnuOperationsShiftsList.Text = "List";
			this.mnuOperationsShiftsList.Click += new System.EventHandler(this.mnuOperationsShiftsList_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(113, 6);
			// 
			// mnuOperationsShiftsTypes
			// 
			this.mnuOperationsShiftsTypes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsShiftsTypesNew,
            this.mnuOperationsShiftsTypesList});
			this.mnuOperationsShiftsTypes.Name = "mnuOperationsShiftsTypes";
			this.mnuOperationsShiftsTypes.Size = new System.Drawing.Size(116, 22);
			this.mnuOperationsShiftsTypes.Text = "Types";
			// 
			// mnuOperationsShiftsTypesNew
			// 
			this.mnuOperationsShiftsTypesNew.Name = "mnuOperationsShiftsTypesNew";
			this.mnuOperationsShiftsTypesNew.Size = new System.Drawing.Size(98, 22);
			this.mnuOperationsShiftsTypesNew.Text = "New";
			this.mnuOperationsShiftsTypesNew.Click += new System.EventHandler(this.mnuOperationsShiftsTypesNew_Click);
			// 
			// mnuOperationsShiftsTypesList
			// 
			this.mnuOperationsShiftsTypesList.Name = "mnuOperationsShiftsTypesList";
			this.mnuOperationsShiftsTypesList.Size = new System.Drawing.Size(98, 22);
			this.mnuOperationsShiftsTypesList.Text = "List";
			this.mnuOperationsShiftsTypesList.Click += new System.EventHandler(this.mnuOperationsShiftsTypesList_Click);
			// 
			// mnuOperationsServices
			// 
			this.mnuOperationsServices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsServicesNew,
            this.mnuOperationsServicesList});
			this.mnuOperationsServices.Name = "mnuOperationsServices";
			this.mnuOperationsServices.Size = new System.Drawing.Size(116, 22);
			this.mnuOperationsServices.Text = "Services";
			// 
			// mnuOperationsServicesNew
			// 
			this.mnuOperationsServicesNew.Name = "mnuOperationsServicesNew";
			this.mnuOperationsServicesNew.Size = new System.Drawing.Size(98, 22);
			this.mnuOperationsServicesNew.Text = "New";
			this.mnuOperationsServicesNew.Click += new System.EventHandler(this.mnuOperationsServicesNew_Click);
			// 
			// mnuOperationsServicesList
			// 
			this.mnuOperationsServicesList.Name = "mnuOperationsServicesList";
			this.mnuOperationsServicesList.Size = new System.Drawing.Size(98, 22);
			this.mnuOperationsServicesList.Text = "List";
			this.mnuOperationsServicesList.Click += new System.EventHandler(this.mnuOperationsServicesList_Click);
			// 
			// mnuOperationsOnCall
			// 
			this.mnuOperationsOnCall.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsOnCallNew,
            this.mnuOperationsOnCallMyOnCalls,
            this.mnuOperationsOnCallAllOnCalls});
			this.mnuOperationsOnCall.Name = "mnuOperationsOnCall";
			this.mnuOperationsOnCall.Size = new System.Drawing.Size(187, 22);
			this.mnuOperationsOnCall.Text = "On Call";
			// 
			// mnuOperationsOnCallNew
			// 
			this.mnuOperationsOnCallNew.Name = "mnuOperationsOnCallNew";
			this.mnuOperationsOnCallNew.Size = new System.Drawing.Size(138, 22);
			this.mnuOperationsOnCallNew.Text = "New";
			this.mnuOperationsOnCallNew.Click += new System.EventHandler(this.mnuOperationsOnCallNew_Click);
			// 
			// mnuOperationsOnCallMyOnCalls
			// 
			this.mnuOperationsOnCallMyOnCalls.Name = "mnuOperationsOnCallMyOnCalls";
			this.mnuOperationsOnCallMyOnCalls.Size = new System.Drawing.Size(138, 22);
			this.mnuOperationsOnCallMyOnCalls.Text = "My On Calls";
			this.mnuOperationsOnCallMyOnCalls.Click += new System.EventHandler(this.mnuOperationsOnCallMyOnCalls_Click);
			// 
			// mnuOperationsOnCallAllOnCalls
			// 
			this.mnuOperationsOnCallAllOnCalls.Name = "mnuOperationsOnCallAllOnCalls";
			this.mnuOperationsOnCallAllOnCalls.Size = new System.Drawing.Size(138, 22);
			this.mnuOperationsOnCallAllOnCalls.Text = "All On Calls";
			this.mnuOperationsOnCallAllOnCalls.Click += new System.EventHandler(this.mnuOperationsOnCallAllOnCalls_Click);
			// 
			// mnuOperationsCallForService
			// 
			this.mnuOperationsCallForService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOperationsCallForServiceNew,
            this.mnuOperationsCallForServiceMyCallsForService,
            this.mnuOperationsCallForServiceAllCallsForService});
			this.mnuOperationsCallForService.Name = "mnuOperationsCallForService";
			this.mnuOperationsCallForService.Size = new System.Drawing.Size(187, 22);
			this.mnuOperationsCallForService.Text = "Call For Service";
			// 
			// mnuOperationsCallForServiceNew
			// 
			this.mnuOperationsCallForServiceNew.Name = "mnuOperationsCallForServiceNew";
			this.mnuOperationsCallForServiceNew.Size = new System.Drawing.Size(179, 22);
			this.mnuOperationsCallForServiceNew.Text = "New";
			this.mnuOperationsCallForServiceNew.Click += new System.EventHandler(this.mnuOperationsCallForServiceNew_Click);
			// 
			// mnuOperationsCallForServiceMyCallsForService
			// 
			this.mnuOperationsCallForServiceMyCallsForService.Name = "mnuOperationsCallForServiceMyCallsForService";
			this.mnuOperationsCallForServiceMyCallsForService.Size = new System.Drawing.Size(179, 22);
			this.mnuOperationsCallForServiceMyCallsForService.Text = "My Calls For Service";
			this.mnuOperationsCallForServiceMyCallsForService.Click += new System.EventHandler(this.mnuOperationsCallForServiceMyCallsForService_Click);
			// 
			// mnuOperationsCallForServiceAllCallsForService
			// 
			this.mnuOperationsCallForServiceAllCallsForService.Name = "mnuOperationsCallForServiceAllCallsForService";
			this.mnuOperationsCallForServiceAllCallsForService.Size = new System.Drawing.Size(179, 22);
			this.mnuOperationsCallForServiceAllCallsForService.Text = "All Calls For Service";
			this.mnuOperationsCallForServiceAllCallsForService.Click += new System.EventHandler(this.mnuOperationsCallForServiceAllCallsForService_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(184, 6);
			// 
			// mnuOperationsHazardStatusChecks
			// 
			this.mnuOperationsHazardStatusChecks.Name = "mnuOperationsHazardStatusChecks";
			this.mnuOperationsHazardStatusChecks.Size = new System.Drawing.Size(187, 22);
			this.mnuOperationsHazardStatusChecks.Text = "Hazard Status Checks";
			this.mnuOperationsHazardStatusChecks.Click += new System.EventHandler(this.mnuOperationsHazardStatusChecks_Click);
			// 
			// mnuMembers
			// 
			this.mnuMembers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMembersMembers,
            this.mnuMembersVehicles});
			this.mnuMembers.Image = (System.Drawing.Image)resources.GetObject("mnuMembers.Image");
			this.mnuMembers.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuMembers.Name = "mnuMembers";
			this.mnuMembers.Size = new System.Drawing.Size(86, 22);
			this.mnuMembers.Text = "Members";
			// 
			// mnuMembersMembers
			// 
			this.mnuMembersMembers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMembersMembersNew,
            this.mnuMembersMembersList});
			this.mnuMembersMembers.Name = "mnuMembersMembers";
			this.mnuMembersMembers.Size = new System.Drawing.Size(124, 22);
			this.mnuMembersMembers.Text = "Members";
			// 
			// mnuMembersMembersNew
			// 
			this.mnuMembersMembersNew.Name = "mnuMembersMembersNew";
			this.mnuMembersMembersNew.Size = new System.Drawing.Size(98, 22);
			this.mnuMembersMembersNew.Text = "New";
			this.mnuMembersMembersNew.Click += new System.EventHandler(this.mnuMembersNew_Click);
			// 
			// mnuMembersMembersList
			// 
			this.mnuMembersMembersList.Name = "mnuMembersMembersList";
			this.mnuMembersMembersList.Size = new System.Drawing.Size(98, 22);
			this.mnuMembersMembersList.Text = "List";
			this.mnuMembersMembersList.Click += new System.EventHandler(this.mnuMembersList_Click);
			// 
			// mnuMembersVehicles
			// 
			this.mnuMembersVehicles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMembersVehiclesNew,
            this.mnuMembersVehiclesList});
			this.mnuMembersVehicles.Name = "mnuMembersVehicles";
			this.mnuMembersVehicles.Size = new System.Drawing.Size(124, 22);
			this.mnuMembersVehicles.Text = "Vehicles";
			// 
			// mnuMembersVehiclesNew
			// 
			this.mnuMembersVehiclesNew.Name = "mnuMembersVehiclesNew";
			this.mnuMembersVehiclesNew.Size = new System.Drawing.Size(98, 22);
			this.mnuMembersVehiclesNew.Text = "New";
			this.mnuMembersVehiclesNew.Click += new System.EventHandler(this.mnuMembersVehiclesNew_Click);
			// 
			// mnuMembersVehiclesList
			// 
			this.mnuMembersVehiclesList.Name = "mnuMembersVehiclesList";
			this.mnuMembersVehiclesList.Size = new System.Drawing.Size(98, 22);
			this.mnuMembersVehiclesList.Text = "List";
			this.mnuMembersVehiclesList.Click += new System.EventHandler(this.mnuMembersVehiclesList_Click);
			// 
			// mnuSecurity
			// 
			this.mnuSecurity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUsers,
            this.mnuGroups});
			this.mnuSecurity.Image = (System.Drawing.Image)resources.GetObject("mnuSecurity.Image");
			this.mnuSecurity.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuSecurity.Name = "mnuSecurity";
			this.mnuSecurity.Size = new System.Drawing.Size(78, 22);
			this.mnuSecurity.Text = "Security";
			// 
			// mnuUsers
			// 
			this.mnuUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUserNew,
            this.mnuUserList});
			this.mnuUsers.Name = "mnuUsers";
			this.mnuUsers.Size = new System.Drawing.Size(112, 22);
			this.mnuUsers.Text = "Users";
			// 
			// mnuUserNew
			// 
			this.mnuUserNew.Name = "mnuUserNew";
			this.mnuUserNew.Size = new System.Drawing.Size(98, 22);
			this.mnuUserNew.Text = "New";
			this.mnuUserNew.Click += new System.EventHandler(this.mnuUserNew_Click);
			// 
			// mnuUserList
			// 
			this.mnuUserList.Name = "mnuUserList";
			this.mnuUserList.Size = new System.Drawing.Size(98, 22);
			this.mnuUserList.Text = "List";
			this.mnuUserList.Click += new System.EventHandler(this.mnuUserList_Click);
			// 
			// mnuGroups
			// 
			this.mnuGroups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupNew,
            this.mnuGroupList});
			this.mnuGroups.Name = "mnuGroups";
			this.mnuGroups.Size = new System.Drawing.Size(112, 22);
			this.mnuGroups.Text = "Groups";
			// 
			// mnuGroupNew
			// 
			this.mnuGroupNew.Name = "mnuGroupNew";
			this.mnuGroupNew.Size = new System.Drawing.Size(98, 22);
			this.mnuGroupNew.Text = "New";
			this.mnuGroupNew.Click += new System.EventHandler(this.mnuGroupNew_Click);
			// 
			// mnuGroupList
			// 
			this.mnuGroupList.Name = "mnuGroupList";
			this.mnuGroupList.Size = new System.Drawing.Size(98, 22);
			this.mnuGroupList.Text = "List";
			this.mnuGroupList.Click += new System.EventHandler(this.mnuGroupList_Click);
			// 
			// mnuReport
			// 
			this.mnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportIncidentReport,
            this.mnuReportOperations,
            this.mnuReportOperationSummary,
            this.mnuReportMemberAssignments});
			this.mnuReport.Image = (System.Drawing.Image)resources.GetObject("mnuReport.Image");
			this.mnuReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuReport.Name = "mnuReport";
			this.mnuReport.Size = new System.Drawing.Size(71, 22);
			this.mnuReport.Text = "Report";
			// 
			// mnuReportIncidentReport
			// 
			this.mnuReportIncidentReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportIncidentReportMyIncidentReports,
            this.mnuReportIncidentReportAllIncidentReports,
            this.toolStripMenuItem5,
            this.mnuIncidentReportIncidentReportSummary});
			this.mnuReportIncidentReport.Name = "mnuReportIncidentReport";
			this.mnuReportIncidentReport.Size = new System.Drawing.Size(229, 22);
			this.mnuReportIncidentReport.Text = "Incident Report";
			// 
			// mnuReportIncidentReportMyIncidentReports
			// 
			this.mnuReportIncidentReportMyIncidentReports.Name = "mnuReportIncidentReportMyIncidentReports";
			this.mnuReportIncidentReportMyIncidentReports.Size = new System.Drawing.Size(209, 22);
			this.mnuReportIncidentReportMyIncidentReports.Text = "My Incident Reports";
			this.mnuReportIncidentReportMyIncidentReports.Click += new System.EventHandler(this.mnuReportIncidentReportMyIncidentReports_Click);
			// 
			// mnuReportIncidentReportAllIncidentReports
			// 
			this.mnuReportIncidentReportAllIncidentReports.Name = "mnuReportIncidentReportAllIncidentReports";
			this.mnuReportIncidentReportAllIncidentReports.Size = new System.Drawing.Size(209, 22);
			this.mnuReportIncidentReportAllIncidentReports.Text = "All Incident Reports";
			this.mnuReportIncidentReportAllIncidentReports.Click += new System.EventHandler(this.mnuReportIncidentReportAllIncidentReports_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(206, 6);
			// 
			// mnuIncidentReportIncidentReportSummary
			// 
			this.mnuIncidentReportIncidentReportSummary.Name = "mnuIncidentReportIncidentReportSummary";
			this.mnuIncidentReportIncidentReportSummary.Size = new System.Drawing.Size(209, 22);
			this.mnuIncidentReportIncidentReportSummary.Text = "Incident Report Summary";
			this.mnuIncidentReportIncidentReportSummary.Click += new System.EventHandler(this.mnuIncidentReportIncidentReportSummary_Click);
			// 
			// mnuReportOperations
			// 
			this.mnuReportOperations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportOperationsMyOperations,
            this.mnuReportOperationsAllOperations});
			this.mnuReportOperations.Name = "mnuReportOperations";
			this.mnuReportOperations.Size = new System.Drawing.Size(229, 22);
			this.mnuReportOperations.Text = "Operation";
			// 
			// mnuReportOperationsMyOperations
			// 
			this.mnuReportOperationsMyOperations.Name = "mnuReportOperationsMyOperations";
			this.mnuReportOperationsMyOperations.Size = new System.Drawing.Size(152, 22);
			this.mnuReportOperationsMyOperations.Text = "My Operations";
			this.mnuReportOperationsMyOperations.Click += new System.EventHandler(this.mnuReportOperationsMyOperations_Click);
			// 
			// mnuReportOperationsAllOperations
			// 
			this.mnuReportOperationsAllOperations.Name = "mnuReportOperationsAllOperations";
			this.mnuReportOperationsAllOperations.Size = new System.Drawing.Size(152, 22);
			this.mnuReportOperationsAllOperations.Text = "All Operations";
			this.mnuReportOperationsAllOperations.Click += new System.EventHandler(this.mnuReportOperationsAllOperations_Click);
			// 
			// mnuReportOperationSummary
			// 
			this.mnuReportOperationSummary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportOperationSummaryMy,
            this.mnuReportOperationSummaryAll});
			this.mnuReportOperationSummary.Name = "mnuReportOperationSummary";
			this.mnuReportOperationSummary.Size = new System.Drawing.Size(229, 22);
			this.mnuReportOperationSummary.Text = "Member Operation Summary";
			// 
			// mnuReportOperationSummaryMy
			// 
			this.mnuReportOperationSummaryMy.Name = "mnuReportOperationSummaryMy";
			this.mnuReportOperationSummaryMy.Size = new System.Drawing.Size(206, 22);
			this.mnuReportOperationSummaryMy.Text = "My Operation Summary";
			this.mnuReportOperationSummaryMy.Click += new System.EventHandler(this.mnuReportOperationSummaryMy_Click);
			// 
			// mnuReportOperationSummaryAll
			// 
			this.mnuReportOperationSummaryAll.Name = "mnuReportOperationSummaryAll";
			this.mnuReportOperationSummaryAll.Size = new System.Drawing.Size(206, 22);
			this.mnuReportOperationSummaryAll.Text = "All Operation Summaries";
			this.mnuReportOperationSummaryAll.Click += new System.EventHandler(this.mnuReportOperationSummaryAll_Click);
			// 
			// mnuReportMemberAssignments
			// 
			this.mnuReportMemberAssignments.Name = "mnuReportMemberAssignments";
			this.mnuReportMemberAssignments.Size = new System.Drawing.Size(229, 22);
			this.mnuReportMemberAssignments.Text = "Member Assignments";
			this.mnuReportMemberAssignments.Click += new System.EventHandler(this.mnuReportMemberAssignments_Click);
			// 
			// mnuSupport
			// 
			this.mnuSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSupportMyTickets,
            this.mnuSupportSupportManager});
			this.mnuSupport.Image = (System.Drawing.Image)resources.GetObject("mnuSupport.Image");
			this.mnuSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuSupport.Name = "mnuSupport";
			this.mnuSupport.Size = new System.Drawing.Size(78, 22);
			this.mnuSupport.Text = "Support";
			// 
			// mnuSupportMyTickets
			// 
			this.mnuSupportMyTickets.Name = "mnuSupportMyTickets";
			this.mnuSupportMyTickets.Size = new System.Drawing.Size(166, 22);
			this.mnuSupportMyTickets.Text = "My Tickets";
			this.mnuSupportMyTickets.Click += new System.EventHandler(this.mnuSupportMyTickets_Click);
			// 
			// mnuSupportSupportManager
			// 
			this.mnuSupportSupportManager.Name = "mnuSupportSupportManager";
			this.mnuSupportSupportManager.Size = new System.Drawing.Size(166, 22);
			this.mnuSupportSupportManager.Text = "Support Manager";
			this.mnuSupportSupportManager.Click += new System.EventHandler(this.mnuSupportSupportManager_Click);
			// 
			// mnuUserOptions
			// 
			this.mnuUserOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mnuUserOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuResetPassword,
            this.mnuEmailSettings,
            this.toolStripMenuItem4,
            this.mnuSuppressedMessages,
            this.mnuLogout});
			this.mnuUserOptions.Image = (System.Drawing.Image)resources.GetObject("mnuUserOptions.Image");
			this.mnuUserOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuUserOptions.Name = "mnuUserOptions";
			this.mnuUserOptions.Size = new System.Drawing.Size(29, 22);
			// 
			// mnuResetPassword
			// 
			this.mnuResetPassword.Name = "mnuResetPassword";
			this.mnuResetPassword.Size = new System.Drawing.Size(188, 22);
			this.mnuResetPassword.Text = "Reset Password";
			this.mnuResetPassword.Click += new System.EventHandler(this.mnuResetPassword_Click);
			// 
			// mnuEmailSettings
			// 
			this.mnuEmailSettings.Name = "mnuEmailSettings";
			this.mnuEmailSettings.Size = new System.Drawing.Size(188, 22);
			this.mnuEmailSettings.Text = "Email Settings";
			this.mnuEmailSettings.Click += new System.EventHandler(this.mnuEmailSettings_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(185, 6);
			// 
			// mnuSuppressedMessages
			// 
			this.mnuSuppressedMessages.Name = "mnuSuppressedMessages";
			this.mnuSuppressedMessages.Size = new System.Drawing.Size(188, 22);
			this.mnuSuppressedMessages.Text = "Suppressed Messages";
			this.mnuSuppressedMessages.Click += new System.EventHandler(this.mnuSuppressedMessages_Click);
			// 
			// mnuLogout
			// 
			this.mnuLogout.Name = "mnuLogout";
			this.mnuLogout.Size = new System.Drawing.Size(188, 22);
			this.mnuLogout.Text = "Logout";
			this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
			// 
			// mnuSystem
			// 
			this.mnuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystemAttachments});
			this.mnuSystem.Image = (System.Drawing.Image)resources.GetObject("mnuSystem.Image");
			this.mnuSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuSystem.Name = "mnuSystem";
			this.mnuSystem.Size = new System.Drawing.Size(74, 22);
			this.mnuSystem.Text = "System";
			// 
			// mnuSystemAttachments
			// 
			this.mnuSystemAttachments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystemAttachmentsMy,
            this.mnuSystemAttachmentsAll});
			this.mnuSystemAttachments.Name = "mnuSystemAttachments";
			this.mnuSystemAttachments.Size = new System.Drawing.Size(142, 22);
			this.mnuSystemAttachments.Text = "Attachments";
			// 
			// mnuSystemAttachmentsMy
			// 
			this.mnuSystemAttachmentsMy.Name = "mnuSystemAttachmentsMy";
			this.mnuSystemAttachmentsMy.Size = new System.Drawing.Size(162, 22);
			this.mnuSystemAttachmentsMy.Text = "My Attachments";
			this.mnuSystemAttachmentsMy.Click += new System.EventHandler(this.mnuSystemAttachmentsMy_Click);
			// 
			// mnuSystemAttachmentsAll
			// 
			this.mnuSystemAttachmentsAll.Name = "mnuSystemAttachmentsAll";
			this.mnuSystemAttachmentsAll.Size = new System.Drawing.Size(162, 22);
			this.mnuSystemAttachmentsAll.Text = "All Attachments";
			this.mnuSystemAttachmentsAll.Click += new System.EventHandler(this.mnuSystemAttachmentsAll_Click);
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.helpToolStripMenuItem});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(1044, 24);
			this.mnuMain.TabIndex = 2;
			this.mnuMain.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileImport,
            this.mnuExport});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "File";
			// 
			// mnuFileImport
			// 
			this.mnuFileImport.Name = "mnuFileImport";
			this.mnuFileImport.Size = new System.Drawing.Size(110, 22);
			this.mnuFileImport.Text = "Import";
			this.mnuFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
			// 
			// mnuExport
			// 
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(110, 22);
			this.mnuExport.Text = "Export";
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpIconCredits});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// mnuHelpIconCredits
			// 
			this.mnuHelpIconCredits.Name = "mnuHelpIconCredits";
			this.mnuHelpIconCredits.Size = new System.Drawing.Size(137, 22);
			this.mnuHelpIconCredits.Text = "Icon Credits";
			this.mnuHelpIconCredits.Click += new System.EventHandler(this.mnuHelpIconCredits_Click);
			// 
			// pnlLoading
			// 
			this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlLoading.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnlLoading.Controls.Add(this.pnlUpdates);
			this.pnlLoading.Controls.Add(this.lblLoadingMessage);
			this.pnlLoading.Controls.Add(this.picLoading);
			this.pnlLoading.Location = new System.Drawing.Point(353, 216);
			this.pnlLoading.Name = "pnlLoading";
			this.pnlLoading.Size = new System.Drawing.Size(339, 100);
			this.pnlLoading.TabIndex = 4;
			this.pnlLoading.Visible = false;
			// 
			// pnlUpdates
			// 
			this.pnlUpdates.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlUpdates.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnlUpdates.Controls.Add(this.label2);
			this.pnlUpdates.Controls.Add(this.pictureBox1);
			this.pnlUpdates.Location = new System.Drawing.Point(0, 0);
			this.pnlUpdates.Name = "pnlUpdates";
			this.pnlUpdates.Size = new System.Drawing.Size(339, 100);
			this.pnlUpdates.TabIndex = 5;
			this.pnlUpdates.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(114, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "Downloading updates...";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(108, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblLoadingMessage
			// 
			this.lblLoadingMessage.AutoSize = true;
			this.lblLoadingMessage.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoadingMessage.Location = new System.Drawing.Point(114, 43);
			this.lblLoadingMessage.Name = "lblLoadingMessage";
			this.lblLoadingMessage.Size = new System.Drawing.Size(151, 15);
			this.lblLoadingMessage.TabIndex = 1;
			this.lblLoadingMessage.Text = "Loading security settings...";
			// 
			// picLoading
			// 
			this.picLoading.Location = new System.Drawing.Point(0, 0);
			this.picLoading.Name = "picLoading";
			this.picLoading.Size = new System.Drawing.Size(108, 100);
			this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLoading.TabIndex = 0;
			this.picLoading.TabStop = false;
			// 
			// frmParent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1044, 533);
			this.Controls.Add(this.pnlLoading);
			this.Controls.Add(this.toolMain);
			this.Controls.Add(this.mnuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mnuMain;
			this.Name = "frmParent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalviLia - Dashboard";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.toolMain.ResumeLayout(false);
			this.toolMain.PerformLayout();
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.pnlLoading.ResumeLayout(false);
			this.pnlLoading.PerformLayout();
			this.pnlUpdates.ResumeLayout(false);
			this.pnlUpdates.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolMain;
		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.ToolStripDropDownButton mnuOp;
		private System.Windows.Forms.ToolStripDropDownButton mnuMembers;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpIconCredits;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShifts;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsOnCall;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsServices;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsCallForService;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsServicesNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsServicesList;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsOnCallNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsOnCallMyOnCalls;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsCallForServiceNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsCallForServiceMyCallsForService;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShiftsNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShiftsList;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripDropDownButton mnuSecurity;
		private System.Windows.Forms.ToolStripMenuItem mnuUsers;
		private System.Windows.Forms.ToolStripMenuItem mnuUserNew;
		private System.Windows.Forms.ToolStripMenuItem mnuUserList;
		private System.Windows.Forms.ToolStripMenuItem mnuGroups;
		private System.Windows.Forms.ToolStripMenuItem mnuGroupNew;
		private System.Windows.Forms.ToolStripMenuItem mnuGroupList;
		private System.Windows.Forms.ToolStripDropDownButton mnuIR;
		private System.Windows.Forms.ToolStripMenuItem mnuIRNew;
		private System.Windows.Forms.ToolStripMenuItem mnuIRList;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuIRApprovals;
		private System.Windows.Forms.ToolStripMenuItem mnuIRPending;
		private System.Windows.Forms.ToolStripMenuItem mnuIRApprovers;
		private System.Windows.Forms.ToolStripDropDownButton mnuReport;
		private System.Windows.Forms.ToolStripMenuItem mnuReportIncidentReport;
		private System.Windows.Forms.ToolStripMenuItem mnuReportIncidentReportMyIncidentReports;
		private System.Windows.Forms.ToolStripMenuItem mnuReportIncidentReportAllIncidentReports;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperations;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperationsMyOperations;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperationsAllOperations;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperationSummary;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperationSummaryMy;
		private System.Windows.Forms.ToolStripMenuItem mnuReportOperationSummaryAll;
		private System.Windows.Forms.ToolStripDropDownButton mnuUserOptions;
		private System.Windows.Forms.ToolStripMenuItem mnuLogout;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripMenuItem mnuFileImport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsHazardStatusChecks;
		private System.Windows.Forms.Panel pnlLoading;
		private System.Windows.Forms.PictureBox picLoading;
		private System.Windows.Forms.Label lblLoadingMessage;
		private System.Windows.Forms.Panel pnlUpdates;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolStripMenuItem mnuResetPassword;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripDropDownButton mnuDivision;
		private System.Windows.Forms.ToolStripMenuItem mnuDivisionNew;
		private System.Windows.Forms.ToolStripMenuItem mnuDivisionList;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsOnCallAllOnCalls;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsCallForServiceAllCallsForService;
		private System.Windows.Forms.ToolStripDropDownButton mnuSupport;
		private System.Windows.Forms.ToolStripMenuItem mnuSupportMyTickets;
		private System.Windows.Forms.ToolStripMenuItem mnuSupportSupportManager;
		private System.Windows.Forms.ToolStripDropDownButton mnuSystem;
		private System.Windows.Forms.ToolStripMenuItem mnuSystemAttachments;
		private System.Windows.Forms.ToolStripMenuItem mnuSystemAttachmentsMy;
		private System.Windows.Forms.ToolStripMenuItem mnuSystemAttachmentsAll;
		private System.Windows.Forms.ToolStripMenuItem mnuIRAllIncidentReports;
		private System.Windows.Forms.ToolStripMenuItem mnuSuppressedMessages;
		private System.Windows.Forms.ToolStripMenuItem mnuEmailSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersMembers;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersMembersNew;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersMembersList;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersVehicles;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersVehiclesNew;
		private System.Windows.Forms.ToolStripMenuItem mnuMembersVehiclesList;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShiftsTypes;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShiftsTypesNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOperationsShiftsTypesList;
		private System.Windows.Forms.ToolStripMenuItem mnuReportMemberAssignments;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnuIncidentReportIncidentReportSummary;
	}
}
