/*
 * Main MDI window of the application. On load it swaps in menu icons from Images, shows the login
 * form when Program.CurrentUserID is empty, and otherwise runs SetupForm(true). SetupForm(true)
 * hides the toolbar, polls Cache on a background thread until it is initialized, and then shows
 * only the items that navigation security grants to Program.CurrentSecurityGroups. An updater
 * started at load raises events from outside the UI; most handlers reach the controls through
 * BeginInvoke. The menu handlers open child forms through the BaseForm helpers, passing entity
 * names and parameter dictionaries.
 */
using JalviLia.Base.Cache;
using JalviLia.Base.Images;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Security;
using JalviLia.Business.Security.Cache;
using JalviLia.JalviLia.CustomEventArgs;
using JalviLia.JalviLia.Base;
using JalviLia.JalviLia.Base.Forms;
using JalviLia.JalviLia.Updater;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia
{
	[TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<frmParent, Form>))]
	public partial class frmParent : BaseForm, IStaticForm
	{
        /// <summary>
        /// Created in Form1_Load, so SnoozeUpdate and BeginUpdate depend on the form having loaded
        /// first.
        /// </summary>
        private JalviLia.Updater.Updater _updater;

		#region Constructors
		public frmParent()
		{
		    // Builds the designer menus and panels; Form1_Load later replaces their images and
		    // decides which items are visible.
		    this.InitializeComponent();
		}
		#endregion

		#region Event Handlers
		private void mnuHelpIconCredits_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmIconCredits>();
		}

		/// <summary>
		/// Order matters here: icons first, then the login or authenticated setup, then the cache,
		/// then the updater.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
            // Assigned before the login form is opened below, so anything BaseForm does with the
            // parent window already sees this form.
            BaseForm.MDIParentForm = this;
            
            // These images replace the designer's resource images. The same icons are reused
            // across menus, for example NewIcon and ListIcon for every New and List entry, and
            // User or Group for each My or All entry.
            this.mnuIR.Image = Images.IncidentReport;
            this.mnuOp.Image = Images.Operations;
            this.mnuMembers.Image = Images.Members;
            
            this.mnuIRNew.Image = Images.NewIcon;
            this.mnuIRList.Image = Images.ListIcon;
            this.mnuIRAllIncidentReports.Image = Images.ListIcon;
            this.mnuIRApprovals.Image = Images.ApprovalIcon;
		    this.mnuIRPending.Image = Images.PendingIcon;
		    this.mnuIRApprovers.Image = Images.Approvers;
		    
            this.mnuOperationsShifts.Image = Images.Shifts;
            this.mnuOperationsShiftsNew.Image = Images.NewIcon;
            this.mnuOperationsShiftsList.Image = Images.ListIcon;
            this.mnuOperationsShiftsTypes.Image = Images.Vehicle_Front;
            this.mnuOperationsShiftsTypesNew.Image = Images.NewIcon;
            this.mnuOperationsShiftsTypesList.Image = Images.ListIcon;

            this.mnuOperationsServices.Image = Images.Community;
            this.mnuOperationsServicesNew.Image = Images.NewIcon;
            this.mnuOperationsServicesList.Image = Images.ListIcon;

            this.mnuOperationsOnCall.Image = Images.OnCall;
            this.mnuOperationsOnCallNew.Image = Images.NewIcon;
            this.mnuOperationsOnCallMyOnCalls.Image = Images.User;
            this.mnuOperationsOnCallAllOnCalls.Image = Images.Group;

            this.mnuOperationsCallForService.Image = Images.CallForService;
            this.mnuOperationsCallForServiceNew.Image = Images.NewIcon;
            this.mnuOperationsCallForServiceMyCallsForService.Image = Images.User;
            this.mnuOperationsCallForServiceAllCallsForService.Image = Images.Group;

            this.mnuOperationsHazardStatusChecks.Image = Images.Exclamation;

		    this.mnuSecurity.Image = Images.Security;

            this.mnuMembersMembers.Image = Images.Members;
            this.mnuMembersMembersNew.Image = Images.NewIcon;
            this.mnuMembersMembersList.Image = Images.ListIcon;

            this.mnuMembersVehicles.Image = Images.Vehicle;
            this.mnuMembersVehiclesNew.Image = Images.NewIcon;
            this.mnuMembersVehiclesList.Image = Images.ListIcon;

            this.mnuUsers.Image = Images.User;
            this.mnuUserNew.Image = Images.NewIcon;
            this.mnuUserList.Image = Images.ListIcon;
		    this.mnuGroups.Image = Images.Group;
            this.mnuGroupNew.Image = Images.NewIcon;
            this.mnuGroupList.Image = Images.ListIcon;

            this.mnuLogout.Image = Images.Logout;

            this.mnuReport.Image = Images.Printer;
            this.mnuReportIncidentReport.Image = Images.IncidentReport;
            this.mnuReportIncidentReportAllIncidentReports.Image = Images.Group;
            this.mnuReportIncidentReportMyIncidentReports.Image = Images.User;
            this.mnuReportOperations.Image = Images.Operations;
            this.mnuReportOperationsMyOperations.Image = Images.User;
            this.mnuReportOperationsAllOperations.Image = Images.Group;
            this.mnuReportOperationSummary.Image = Images.User;
            this.mnuReportOperationSummaryMy.Image = Images.User;
            this.mnuReportOperationSummaryAll.Image = Images.Group;
            this.mnuReportMemberAssignments.Image = Images.Operations;

		    this.mnuUserOptions.Image = Images.Settings;
		    this.mnuResetPassword.Image = Images.ResetPassword;

            this.mnuDivision.Image = Images.Location;
            this.mnuDivisionNew.Image = Images.NewIcon;
            this.mnuDivisionList.Image = Images.ListIcon;

		    this.mnuSupport.Image = Images.Question;
            this.mnuSupportMyTickets.Image = Images.Ticket;
		    this.mnuSupportSupportManager.Image = Images.Support;

            this.mnuSystem.Image = Images.WPLogo;
            this.mnuSystemAttachments.Image = Images.Attachment;
            this.mnuSystemAttachmentsAll.Image = Images.Group;
            this.mnuSystemAttachmentsMy.Image = Images.User;

            this.mnuSuppressedMessages.Image = Images.Hide;
            this.mnuEmailSettings.Image = Images.EmailSettings;
            
            // The animation in the loading panel that SetupForm shows while it waits for the
            // cache.
            this.picLoading.Image = Images.Loading;



            // With no user, the menus stay hidden behind the login form. With a user, setup starts
            // at once, and because SetupForm is async void, Load carries on to the cache and
            // updater lines while it waits.
            if (!Program.CurrentUserID.HasValue)
            {
                BaseForm.OpenStaticForm<frmLogin>();
                SetupForm(false);
            }
            else
                SetupForm(true);

            // Subscribing before Initialize means a refresh raised during initialization still
            // reaches Cache_CacheRefreshed.
            Cache.CacheRefreshed += this.Cache_CacheRefreshed;
            Cache.Initialize();

            _updater = new Updater.Updater();
            // All three events are wired before Start, so the updater cannot report anything to an
            // unsubscribed form.
            _updater.UpdateFound += new EventHandler<JalviLia.CustomEventArgs.UpdateEventArgs>(this.UpdateFound);
            _updater.ApplicationExit += new EventHandler(this.Updater_ApplicationExit);
            _updater.UpdateFailed += new EventHandler<ThreadExceptionEventArgs>(this.Updater_UpdateFailed);
            _updater.Start();
		}

        private void Updater_ApplicationExit(object sender, EventArgs e)
        {
            // Exit is queued onto the thread that owns this form, whichever thread raised the
            // event.
            this.BeginInvoke(
                new MethodInvoker(() =>
                {
                    Application.Exit();
                })
            );
        }

        /// <summary>
        /// A failed update is shown, the windows are enabled again and the checks go on.
        /// </summary>
        private void Updater_UpdateFailed(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show("The update failed:\n\n" + e.Exception.Message, "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            foreach (Form f in this.MdiChildren)
                f.Enabled = true;
            // Hides both panels; BeginUpdate had shown them.
            this.pnlUpdates.Visible = false;
            this.pnlLoading.Visible = false;
            this.Enabled = true;
            // Restarts the updater so that update checks continue after the failure.
            _updater.Start();
        }

        private void UpdateFound(object sender, JalviLia.CustomEventArgs.UpdateEventArgs e)
        {
            this.BeginInvoke(
                new MethodInvoker(() =>
                {
                    // frmUpdate receives the event args in its parameter dictionary under the
                    // exact key UpdateEventArgs.
                    BaseForm.OpenStaticForm<frmUpdate>(new Dictionary<string, object>{{ "UpdateEventArgs", e }});
                })
            );
        }

        /// <summary>
        /// The interval is set before Start, so the restarted updater waits the given number of
        /// minutes.
        /// </summary>
        public void SnoozeUpdate(int minutes)
        {
            _updater.SetInterval(minutes);
            _updater.Start();
        }

        /// <summary>
        /// Every MDI child and this window are disabled while the update runs, and the downloading
        /// panel is shown.
        /// </summary>
        public void BeginUpdate(List<CustomEventArgs.UpdateEventArgs.UpdateEventArgsDetail> args)
        {
            foreach (Form f in this.MdiChildren)
                f.Enabled = false;
            // pnlUpdates lies inside pnlLoading, which is hidden once the cache has loaded.
            this.pnlLoading.Visible = true;
            this.pnlUpdates.Visible = true;
            this.Enabled = false;
            // The windows stay disabled from here until Updater_UpdateFailed enables them again or
            // ApplicationExit closes the application.
            _updater.PerformUpdate(args);
        }

        private void Cache_CacheRefreshed(object sender, EventArgs e)
        {
            // The refresh may arrive on another thread. The whole navigation setup is therefore
            // queued to the UI thread; it then queues its own control changes as well.
            this.BeginInvoke(
                new MethodInvoker(
                    this.SetupNavigationSecurities
                )
            );
        }

        /// <summary>
        /// Runs the approval query on a thread-pool thread so the UI is not blocked. Because it is
        /// async void, callers cannot await it or observe when it finishes.
        /// </summary>
        public async void UpdateIRApprovalNumbersAsync()
        {
            await Task.Run(
                () => this.UpdateIRApprovalNumbers()
            );
        }

        /// <summary>
        /// Users whose groups lack navigation security for mnuIRApprovals get no change at all;
        /// their menu text is left as it is.
        /// </summary>
        public void UpdateIRApprovalNumbers()
        {
            if (Cache.GetCache<NavigationSecurityCache>().UserHasNavigationSecurityByGroups(Program.CurrentSecurityGroups, "mnuIRApprovals"))
            {
                // Get the pending tasks for this user.
                IncidentReportApprovalTask[] pendingTasks = DataObject.GetManyByQuery<IncidentReportApprovalTask>(
                    new Query
                    {
                        FieldName = "IncidentReportApprovalTaskSecurityGroup.SecurityGroupID",
                        QueryType = Query.QueryTypes.List,
                        Value = Program.CurrentSecurityGroups.Cast<object>().ToList()
                    }
                );

                // For example, 3 pending tasks give "Incident Reports (3)" on a red button and "My
                // Approvals (3)". With none, the plain texts and the Control colour come back. The
                // changes are queued because this method runs on background threads.
                if (pendingTasks.Any())
                    this.BeginInvoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.mnuIR.Text = $"Incident Reports ({pendingTasks.Count()})";
                                this.mnuIR.BackColor = System.Drawing.Color.Red;
                                this.mnuIRApprovals.Text = $"My Approvals ({pendingTasks.Count()})";
                            }
                        )
                    );
                else
                    this.BeginInvoke(
                        new MethodInvoker(
                            () =>
                            {
                                this.mnuIR.Text = "Incident Reports";
                                this.mnuIR.BackColor = System.Drawing.SystemColors.Control;
                                this.mnuIRApprovals.Text = "My Approvals";
                            }
                        )
                    );
            }
        }

		private void mnuIRNew_Click(object sender, EventArgs e)
		{
            // Opens an empty data form for a new incident report.
            BaseForm.OpenDataForm<frmIncidentReport>();
		}

		private void mnuIRList_Click(object sender, EventArgs e)
		{
		    // frmList is generic: the two strings choose which list it shows, and many handlers
		    // below reuse it with other pairs.
		    BaseForm.OpenListForm<frmList>("IR", "IncidentReport");
		}

		#endregion

		#region Methods

        /// <summary>
        /// With false, this hides both menus and clears CurrentUserID and the approval count. With true, it hides every
        /// toolbar item except user options, waits for the cache, then reveals what the user's
        /// groups allow. Because this is async void, callers continue as soon as the wait starts.
        /// </summary>
        public async void SetupForm(bool isAuthenticated)
        {
            // Both menus follow the login state together, so a logged-out window shows neither.
            this.mnuMain.Visible = isAuthenticated;
            this.toolMain.Visible = isAuthenticated;

            if (isAuthenticated)
            {
                // The user-options button shows the linked member's name. Without a member record,
                // it falls back to the username.
                Member m = DataObject.GetByQuery<Member>(
                    new Query
                    {
                        FieldName = "UserID",
                        QueryType = Query.QueryTypes.Equal,
                        Value = Program.CurrentUserID
                    }
                );

                if (m == null)
                {
                    User u = DataObject.GetByPrimaryKey<User>(Program.CurrentUserID.Value);
                    this.mnuUserOptions.Text = u.Username;
                }
                else
                {
                    this.mnuUserOptions.Text = m.Name;
                }

                // The loading panel covers the window until the cache wait below finishes.
                this.pnlLoading.Visible = true;
                // File stays hidden until SetupNavigationSecurities checks whether any group
                // allows coordinators.
                this.mnuFile.Visible = false;

                foreach (ToolStripItem tsi in this.toolMain.Items)
                {
                    // User options are left visible so that Logout and the password reset stay
                    // reachable while everything else is hidden.
                    if (tsi != this.mnuUserOptions)
                    {
                        tsi.Visible = false;
                        if (tsi is ToolStripDropDownItem)
                            HideDropDownItems((ToolStripDropDownItem)tsi);
                    }
                }

                // Polls every 500 ms off the UI thread and posts progress such as "Loading cache:
                // <name> (40%)" to the label.
                await Task.Run(() =>
                {
                    while (!Cache.Initialized)
                    {
                        this.BeginInvoke(
                            new MethodInvoker(
                                () => this.lblLoadingMessage.Text = $"Loading cache: {Cache.InitializationStatusInformation.CurrentCache} ({Cache.InitializationStatusInformation.PercentFinished}%)"
                            )
                        );
                        Thread.Sleep(500);
                    }
                    // Called from this background thread, which is possible because
                    // SetupNavigationSecurities only changes controls through BeginInvoke.
                    this.SetupNavigationSecurities();
                    // Queued after the visibility changes that SetupNavigationSecurities posts, so
                    // the panel goes away once they are applied.
                    this.BeginInvoke(new MethodInvoker(() => this.pnlLoading.Visible = false));
                });
            }
            else
            {
                // Clearing the id makes the next Form1_Load or login treat the session as
                // unauthenticated.
                Program.CurrentUserID = null;
                // The next user's approval count starts plain; UpdateIRApprovalNumbers sets it only
                // for users who may approve.
                this.mnuIR.Text = "Incident Reports";
                this.mnuIR.BackColor = System.Drawing.SystemColors.Control;
                this.mnuIRApprovals.Text = "My Approvals";
            }
        }

		/// <summary>
		/// Only ever sets items to visible; hiding them is left to SetupForm. Runs after the
		/// initial cache wait and again on every cache refresh.
		/// </summary>
		private void SetupNavigationSecurities()
		{
            foreach (NavigationSecurityCache.CachedNavigationSecurity ns in Cache.GetCache<NavigationSecurityCache>().NavigationSecuritiesForSecurityGroups(Program.CurrentSecurityGroups))
            {
                // Each granted navigation entry names a control; a name that matches no toolbar
                // item is skipped.
                ToolStripItem control = this.toolMain.Items.FindToolStripItem(ns.ControlName);

                // Each foreach iteration captures its own control, so every queued lambda shows a
                // different item.
                if (control != null)
                    this.BeginInvoke(
                        new MethodInvoker(
                            () => control.Visible = true
                        )
                    );
            }

            // If the user is a security group coordinator, show the File menu
            this.BeginInvoke(
                new MethodInvoker(() => mnuFile.Visible = Cache.GetCache<GroupCache>().GetGroupsForSecurityGroupIDs(Program.CurrentSecurityGroups).Any(gc => gc.AllowCoordinator))
            );

            // Update the IR approval number
            this.UpdateIRApprovalNumbers();
		}

		/// <summary>
		/// This hides every item in the drop-down, recursing to any depth. Only
		/// items that navigation security grants are shown again later. Each loop iteration
		/// captures its own tsi, so every queued lambda hides a different item.
		/// </summary>
		private void HideDropDownItems(ToolStripDropDownItem tsddi)
		{
		    foreach (ToolStripItem tsi in tsddi.DropDownItems)
		    {
		        this.BeginInvoke(
		            new MethodInvoker(() => tsi.Visible = false)
		        );
		        // Nested submenus, such as Types under Shifts, are hidden as well.
		        if (tsi is ToolStripDropDownItem)
		        {
		            HideDropDownItems((ToolStripDropDownItem)tsi);
		        }
		    }
		}
		#endregion

		private void mnuIRApprovals_Click(object sender, EventArgs e)
		{
		    // Opens a dedicated form for the current user's approval tasks instead of the generic
		    // list.
		    BaseForm.OpenListForm<frmIncidentReportMyApprovals>("IR", "IncidentReportApprovalTask");
		}

		private void mnuUserList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Security", "User");
		}

		private void mnuGroupList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Security", "Group");
		}

		private void mnuUserNew_Click(object sender, EventArgs e)
		{
            BaseForm.OpenDataForm<frmUser>();
		}

		private void mnuGroupNew_Click(object sender, EventArgs e)
		{
            BaseForm.OpenDataForm<frmGroup>();
		}

		private void mnuIRPending_Click(object sender, EventArgs e)
		{
            // The nameoverride key picks a named variant of the IncidentReport list, here Pending.
            // The All handler further down uses the same key.
            BaseForm.OpenListForm<frmList>("IR", "IncidentReport", new Dictionary<string, object> {{ "nameoverride", "Pending" }});
		}

		private void mnuIRApprovers_Click(object sender, EventArgs e)
		{
            // Lists the security groups assigned to approval tasks.
            BaseForm.OpenListForm<frmIncidentReportApproverList>("IR", "IncidentReportApprovalTaskSecurityGroup");
        }

		private void mnuMembersNew_Click(object sender, EventArgs e)
		{
            BaseForm.OpenDataForm<frmMember>();
		}

		private void mnuMembersList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Member", "Member");
		}

		private void mnuOperationsShiftsNew_Click(object sender, EventArgs e)
		{
            BaseForm.OpenDataForm<frmShift>();
		}

		private void mnuOperationsShiftsList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Operation", "Shift");
		}

		private void mnuOperationsOnCallMyOnCalls_Click(object sender, EventArgs e)
		{
            // All four on-call and call-for-service lists show the Operation entity; only the
            // nameoverride value tells them apart.
            BaseForm.OpenListForm<frmList>("Operation", "Operation", new Dictionary<string, object>{{ "nameoverride", "MyOnCalls" }});
		}

		private void mnuOperationsOnCallNew_Click(object sender, EventArgs e)
		{
            // The entry form learns which kind of operation to create from operationtype: oncall
            // here, callforservice in the handler below.
            BaseForm.OpenStaticForm<frmOperationEntry>(new Dictionary<string, object> {{"operationtype", "oncall" }});
		}

		private void mnuReportIncidentReportMyIncidentReports_Click(object sender, EventArgs e)
		{
		    // userspecific true narrows the selection to the current user; the All handler passes
		    // no dictionary.
		    BaseForm.OpenStaticForm<frmIncidentReportSelection>(new Dictionary<string, object> {{"userspecific", true}});
		}

		private void mnuReportIncidentReportAllIncidentReports_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmIncidentReportSelection>();
		}

		private void mnuReportOperationsMyOperations_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmDetailedOperationReportSelection>(new Dictionary<string, object> {{"userspecific", true}});
		}

		private void mnuReportOperationsAllOperations_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmDetailedOperationReportSelection>();
		}

		private void mnuReportOperationSummaryMy_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmOperationSummaryReportSelection>(new Dictionary<string, object>{{"userspecific", true}});
		}

		private void mnuReportOperationSummaryAll_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmOperationSummaryReportSelection>();
		}

		private void mnuOperationsCallForServiceNew_Click(object sender, EventArgs e)
		{
            BaseForm.OpenStaticForm<frmOperationEntry>(new Dictionary<string, object> { { "operationtype", "callforservice" } });
		}

		private void mnuOperationsCallForServiceMyCallsForService_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Operation", "Operation", new Dictionary<string, object> {{ "nameoverride", "MyCallsForService" }});
		}

		private void mnuLogout_Click(object sender, EventArgs e)
		{
            // Children are closed first, so no open form outlives the session. SetupForm(false)
            // then clears the user and hides the menus before the login form opens.
            foreach (Form f in this.MdiChildren)
		        f.Close();
		    SetupForm(false);
		    BaseForm.OpenStaticForm<frmLogin>();
		}

		private void mnuExport_Click(object sender, EventArgs e)
		{
		    // A new modeless instance each time, not opened through the BaseForm helpers.
		    new frmExport().Show();
		}

		/// <summary>
		/// Only one .xml file can be chosen. Cancelling returns without loading anything. Malformed
		/// XML is refused with a message before the import form opens.
		/// </summary>
		private void mnuFileImport_Click(object sender, EventArgs e)
		{
		    // The using declaration disposes the dialog when the handler returns, including the
		    // early returns.
		    using var ofd = new OpenFileDialog();
		    ofd.DefaultExt = ".xml";
		    ofd.Filter = "XML Files|*.xml";
		    ofd.Multiselect = false;
		    ofd.Title = "Open";
		    if (ofd.ShowDialog() != DialogResult.OK)
		        return;
		    XDocument xdoc;
		    try
		    {
		        xdoc = XDocument.Load(ofd.FileName);
		    }
		    catch (System.Xml.XmlException ex)
		    {
		        MessageBox.Show("The file is not a valid XML document:\n\n" + ex.Message, "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        return;
		    }
            // Shown modally, and disposed once the import form closes.
            using var import = new frmImport
			{
			    ImportDocument = xdoc
			};
            import.ShowDialog();

		}

		private void mnuOperationsHazardStatusChecks_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenListForm<frmList>("Operation", "HazardStatusCheck");
		}

		private void mnuResetPassword_Click(object sender, EventArgs e)
		{
		    // Passes the current user's id under userid; this assumes a user is logged in, which
		    // the visible menus imply.
		    BaseForm.OpenStaticForm<frmUserPasswordReset>(new Dictionary<string, object>{{ "userid", Program.CurrentUserID.Value }});
		}

		private void mnuDivisionNew_Click(object sender, EventArgs e)
		{
		    // The Areas menu items are named Division, but New opens frmArea and List shows the
		    // Division entity.
		    BaseForm.OpenDataForm<frmArea>();
		}

		private void mnuDivisionList_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenListForm<frmList>("Division", "Division");
		}

		private void mnuOperationsCallForServiceAllCallsForService_Click(object sender, EventArgs e)
		{
		    // Same Operation list as above, with the variant for every call for service.
		    BaseForm.OpenListForm<frmList>("Operation", "Operation", new Dictionary<string, object>{{ "nameoverride", "AllCallsForService" }});
		}

		private void mnuOperationsOnCallAllOnCalls_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenListForm<frmList>("Operation", "Operation", new Dictionary<string, object> { { "nameoverride", "AllOnCalls" } });
		}

		private void mnuSupportMyTickets_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmSupportMyTickets>();
		}

		private void mnuSupportSupportManager_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmSupportManager>();
		}

		private void mnuSystemAttachmentsMy_Click(object sender, EventArgs e)
		{
            // With no nameoverride this shows the default attachment list, while the All handler
            // below passes the All variant.
            BaseForm.OpenListForm<frmList>("System", "Attachment");
		}

		private void mnuSystemAttachmentsAll_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("System", "Attachment", new Dictionary<string, object> { { "nameoverride", "All" } });
		}

		private void mnuIRAllIncidentReports_Click(object sender, EventArgs e)
		{
            // Same list as mnuIRList_Click, with the All variant selected.
            BaseForm.OpenListForm<frmList>("IR", "IncidentReport", new Dictionary<string, object> { { "nameoverride", "All" } });
		}

		private void mnuSuppressedMessages_Click(object sender, EventArgs e)
		{
            // The list of suppressed messages lives under the Security entities.
            BaseForm.OpenListForm<frmList>("Security", "SuppressibleMessageBox");
		}

		private void mnuEmailSettings_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenStaticForm<frmEmailSettings>();
		}

		private void mnuMembersVehiclesNew_Click(object sender, EventArgs e)
		{
		    // Opens an empty vehicle data form; the list handler below shows existing vehicles.
		    BaseForm.OpenDataForm<frmVehicle>();
		}

		private void mnuMembersVehiclesList_Click(object sender, EventArgs e)
		{
		    BaseForm.OpenListForm<frmList>("Member", "Vehicle");
		}

		private void mnuOperationsServicesNew_Click(object sender, EventArgs e)
		{
		    // The Services menu edits AssignmentService records.
		    BaseForm.OpenDataForm<frmAssignmentService>();
		}

		private void mnuOperationsServicesList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Operation", "AssignmentService");
		}

		private void mnuOperationsShiftsTypesNew_Click(object sender, EventArgs e)
		{
		    // The shift Types menu edits AssignmentType records.
		    BaseForm.OpenDataForm<frmAssignmentType>();
		}

		private void mnuOperationsShiftsTypesList_Click(object sender, EventArgs e)
		{
            BaseForm.OpenListForm<frmList>("Operation", "AssignmentType");
		}

		private void mnuReportMemberAssignments_Click(object sender, EventArgs e)
		{
		    // Opens the selection form for the member assignment report, with no parameters.
		    BaseForm.OpenStaticForm<frmMemberAssignmentReportSelection>();
		}

		private void mnuIncidentReportIncidentReportSummary_Click(object sender, EventArgs e)
		{
		    // Opens the selection form for the incident report summary, with no parameters.
		    BaseForm.OpenStaticForm<frmIncidentReportSummaryReportSelection>();
		}
	}
}
