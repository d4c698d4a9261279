/*
 * Drives incident reports through the running program's forms and menus, with ProgramFixture
 * clicking, typing and answering message boxes, and checks the results through DataObject queries.
 * Helpers create users with linked members and e-mail addresses, one security group per approval
 * level, message subscriptions, and reports dated in the current year. Lists are read through the
 * long keys in grdList's row Tags once the loading panel hides. The approval tests first clear
 * every approval group because the chain is shared by the whole program, and they delete their own
 * groups in finally. E-mail effects are checked through queued EmailQueue rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.IR;
using JalviLia.Business.IR.Messages;
using JalviLia.Business.Member;
using JalviLia.Business.Security;
using JalviLia.Business.System;
using JalviLia.JalviLia;
using JalviLia.JalviLia.Base.Forms;
using Xunit;
using DataObject = JalviLia.Business.Base.DataObject;
using Message = JalviLia.Business.Base.Message;

namespace JalviLia.Tests
{
    /// <summary>
    /// Incident reports through the program: entry, lists, submit and the approval chain,
    /// approvers, notices and e-mail settings.
    /// </summary>
    [Collection("Program")]
    public class IncidentReportTests
    {
        /// <summary>
        /// Computed once from the clock when the class loads; every report year, date and number in
        /// these tests follows it.
        /// </summary>
        private static readonly string Year = DateTime.Now.Year.ToString();
        /// <summary>
        /// The password of every user NewUser creates, so the tests can log in as those users.
        /// </summary>
        private const string Password = "Report-1!";

        private readonly ProgramFixture _program;

        public IncidentReportTests(ProgramFixture program)
        {
            _program = program;
            _program.EnsureLoggedOut();
        }

        #region Helpers

        /// <summary>Waits until the list has loaded and shows the row of this key.</summary>
        private void WaitForRow(Form list, long key)
        {
            // Both conditions are needed because a row can appear before the list has finished
            // loading.
            _program.WaitFor(() => RowKeys(list).Contains(key) && !ProgramFixture.Find<Panel>(list, "panLoading").Visible, "row " + key);
        }

        private long[] RowKeys(Form list)
        {
            // Rows whose Tag is not a long key are skipped.
            return _program.Run(() => ProgramFixture.Find<DataGridView>(list, "grdList").Rows.Cast<DataGridViewRow>().Select(r => r.Tag as long?).Where(k => k != null).Select(k => k.Value).ToArray());
        }

        /// <summary>
        /// A user with a member and e-mail address, in the Coordinators group (for the menus) and
        /// in the given groups.
        /// </summary>
        private static User NewUser(string prefix, params long?[] groupIDs)
        {
            var user = BusinessTests.NewUser(BusinessTests.Unique(prefix), Password);
            // The member's e-mail address is built from the username, and QueuedSubjects looks up
            // queued mail by that same address.
            var member = new Member { FirstName = prefix, LastName = user.Username, Email = user.Username + "@example.com", UserID = user.UserID };
            Assert.True(member.PerformSave(new Dictionary<string, string>()));
            user.MemberID = member.MemberID;
            // The user is saved again once the member exists, so the two records point at each
            // other.
            Assert.True(user.PerformSave(new Dictionary<string, string>()));
            // Group 1 is always added after the requested groups.
            foreach (var groupID in groupIDs.Concat(new long?[] { 1 }))
            {
                Assert.True(new GroupUser { GroupID = groupID, UserID = user.UserID.Value }.PerformSave(new Dictionary<string, string>()));
            }
            return user;
        }

        /// <summary>
        /// Approval groups are one setting for the whole program: those left by other tests
        /// (DataLayerTests leaves one without a group) are removed before a chain is set up.
        /// </summary>
        private static void ClearApprovalGroups()
        {
            foreach (var left in DataObject.GetManyByQuery<IncidentReportApprovalTaskSecurityGroup>())
            {
                left.Delete();
            }
        }

        /// <summary>A new security group that approves at this level.</summary>
        private static IncidentReportApprovalTaskSecurityGroup NewApprovalGroup(byte level)
        {
            // Each approval level gets a new security group of its own, so only users placed in
            // that group approve at that level.
            var group = new Group { Name = BusinessTests.Unique("Approvers") };
            Assert.True(group.PerformSave(new Dictionary<string, string>()));
            var approvalGroup = new IncidentReportApprovalTaskSecurityGroup { SecurityGroupID = group.GroupID, Level = level };
            Assert.True(approvalGroup.PerformSave(new Dictionary<string, string>()));
            return approvalGroup;
        }

        private static void Subscribe(User user, Message message, string subject)
        {
            // The subscription stores the message's ID in "D" format along with the given subject
            // template; placeholders such as {ReportNo} are filled in when the message is queued.
            Assert.True(new UserMessage { UserID = user.UserID, MessageID = message.MessageID.ToString("D"), FromName = message.DefaultFromName, Subject = subject, Message = message.DefaultMessage }
                .PerformSave(new Dictionary<string, string>()));
        }

        private static string[] QueuedSubjects(User user)
        {
            // Only rows still marked Queued count, and they are found by the address NewUser gives
            // the member.
            return DataObject.GetManyByQuery<EmailQueue>(new Query { FieldName = "To", QueryType = Query.QueryTypes.Equal, Value = user.Username + "@example.com" })
                .Where(q => q.Status == EmailQueue.Statuses.Queued).Select(q => q.Subject).ToArray();
        }

        private static IncidentReport NewReport(User user, IncidentReport.Statuses status = IncidentReport.Statuses.Unsubmitted)
        {
            // Status is set directly, so reports in any state can be made without running submit.
            // The date falls in the current year, which the same-year check on save requires.
            var report = new IncidentReport
            {
                ReportNo = IncidentReport.GetNextReportNumber(Year), ReportYear = Year, ReportType = "1 - Motorist Assist",
                Date = new DateTime(DateTime.Now.Year, 1, 2), Time = new TimeSpan(9, 0, 0), Status = status, ApprovalForUserID = user.UserID
            };
            Assert.True(report.PerformSave(new Dictionary<string, string>()));
            return report;
        }

        private static IncidentReportApprovalTask[] Tasks(IncidentReport report)
        {
            // Every approval task still open for this report.
            return DataObject.GetManyByQuery<IncidentReportApprovalTask>(new Query { FieldName = "IncidentReportID", QueryType = Query.QueryTypes.Equal, Value = report.IncidentReportID });
        }

        /// <summary>
        /// The menu text is read on the program's UI thread.
        /// </summary>
        private string MenuText(string name) => _program.Run(() => _program.MenuItem(name).Text);

        #endregion

        [Fact]
        public void ANewReportIsSavedAndReopenedFromTheList()
        {
            _program.LogIn();
            var form = _program.OpenFromMenu<frmIncidentReport>("mnuIRNew");
            // The new form proposes the next free number for the year, and the test expects
            // exactly that number in txtReportNo.
            int number = IncidentReport.GetNextReportNumber(Year);
            Assert.Equal(number.ToString(), _program.Run(() => ProgramFixture.Find<TextBox>(form, "txtReportNo").Text));

            _program.Enter(form, "cboType", "3 - Traffic Advising");
            _program.Enter(form, "txtDate", "03/15/" + Year);
            _program.Enter(form, "txtTime", "14:30");
            _program.Enter(form, "txtNature", "Main St bridge");
            // Radio buttons and list selections set in code do not trigger validation, so
            // ForceControlValidation pushes each value into the form.
            _program.Run(() =>
            {
                var see = ProgramFixture.Find<RadioButton>(form, "optSeeYes");
                see.Checked = true;
                form.ForceControlValidation(see);
                var members = ProgramFixture.Find<ListBox>(form, "lstMembers");
                members.SelectedItems.Add("Demo User");
                form.ForceControlValidation(members);
            });

            // A custom area through the prompt.
            _program.Post(() => { var area = ProgramFixture.Find<ComboBox>(form, "cboArea"); area.SelectedIndex = area.Items.Count - 1; });
            // Picking the last area item opens the Custom Area prompt, which is why the selection
            // is posted and the test then waits for the dialog.
            _program.WaitFor(() => _program.Dialog("Custom Area") != null, "the custom area prompt");
            // The first text box found in the prompt takes the area name.
            _program.Run(() => ProgramFixture.Find<TextBox>(_program.Dialog("Custom Area"), t => true).Text = "Riverside");
            _program.ClickOn(_program.Dialog("Custom Area"), "OK");
            // The form's Area value changes only after the prompt's OK has been handled.
            _program.WaitFor(() => form.GetValue<string>("Area") == "Riverside", "the custom area");

            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdSave").PerformClick());
            // Saving closes the form, so its disappearance shows that the save passed.
            _program.WaitFor(() => _program.OpenForm<frmIncidentReport>() == null, "the saved report to close");

            // The report is found by year and by the number the form proposed.
            var saved = DataObject.GetManyByQuery<IncidentReport>(new Business.Base.SearchQuery.Query { FieldName = "ReportYear", QueryType = Business.Base.SearchQuery.Query.QueryTypes.Equal, Value = Year })
                .Single(r => r.ReportNo == number);
            Assert.Equal(IncidentReport.Statuses.Unsubmitted, saved.Status);
            Assert.Equal("Riverside", saved.Area);

            var list = _program.OpenFromMenu<frmList>("mnuIRPending");
            WaitForRow(list, saved.IncidentReportID.Value);
            // Open on the row with this key loads the report into a new form, whose controls must
            // show every saved value.
            _program.ClickListButton(list, "Open", r => r.Tag as long? == saved.IncidentReportID.Value);
            var reopened = _program.WaitForForm<frmIncidentReport>("the report to open");
            _program.Run(() =>
            {
                Assert.Equal("3 - Traffic Advising", ProgramFixture.Find<ComboBox>(reopened, "cboType").Text);
                Assert.Equal("03/15/" + Year, ProgramFixture.Find<MaskedTextBox>(reopened, "txtDate").Text);
                Assert.Equal("14:30", ProgramFixture.Find<MaskedTextBox>(reopened, "txtTime").Text);
                Assert.Equal("Riverside", ProgramFixture.Find<ComboBox>(reopened, "cboArea").Text);
                Assert.Equal(new[] { "Demo User" }, ProgramFixture.Find<ListBox>(reopened, "lstMembers").SelectedItems.Cast<string>());
                Assert.True(ProgramFixture.Find<RadioButton>(reopened, "optSeeYes").Checked);
                Assert.Equal("Unsubmitted", ProgramFixture.Find<Label>(reopened, "lblStatus").Text);
                reopened.Close();
                list.Close();
            });
            _program.LogOut();
        }
    
        [Fact]
        public void PendingListsOnlyTheUsersUnfinishedReports()
        {
            var user = NewUser("pending");
            var other = NewUser("other");
            // These three states count as unfinished and must appear in Pending.
            var unfinished = new[] { IncidentReport.Statuses.Unsubmitted, IncidentReport.Statuses.WaitingForApproval, IncidentReport.Statuses.Denied }
                .Select(status => NewReport(user, status).IncidentReportID.Value).ToArray();
            long complete = NewReport(user, IncidentReport.Statuses.Complete).IncidentReportID.Value;
            // A second user's report checks that Pending is filtered by user.
            long othersReport = NewReport(other).IncidentReportID.Value;

            _program.LogIn(user.Username, Password);
            var list = _program.OpenFromMenu<frmList>("mnuIRPending");
            // WaitForRow also waits for the loading panel to hide, so the rows read next are the
            // complete list.
            WaitForRow(list, unfinished.Last());
            var shown = RowKeys(list);
            Assert.All(unfinished, key => Assert.Contains(key, shown));
            Assert.DoesNotContain(complete, shown);
            Assert.DoesNotContain(othersReport, shown);
            _program.Run(() => list.Close());

            // The List shows the complete reports.
            list = _program.OpenFromMenu<frmList>("mnuIRList");
            // The full List shows complete reports but not unsubmitted ones.
            WaitForRow(list, complete);
            Assert.DoesNotContain(unfinished[0], RowKeys(list));
            _program.Run(() => list.Close());
            _program.LogOut();
        }

        [Fact]
        public void ASubmittedReportPassesBothApprovalLevelsAndTheSubmitterIsNotified()
        {
            // Leftover groups from other tests would add levels to the chain and change which task
            // is created.
            ClearApprovalGroups();
            var first = NewApprovalGroup(1);
            var second = NewApprovalGroup(2);
            try
            {
                var submitter = NewUser("submitter");
                var firstApprover = NewUser("approver1", first.SecurityGroupID);
                // The second approver also belongs to the first group, so this user holds both
                // levels.
                var secondApprover = NewUser("approver2", first.SecurityGroupID, second.SecurityGroupID);
                // Only the submitter (for approvals) and the first approver (for new pending
                // reports) subscribe, so no other queued messages can appear for them.
                Subscribe(submitter, new IRApprovedMessage(), "Approved {ReportNo}/{ReportYear}");
                Subscribe(firstApprover, new NewPendingIRMessage(), "To approve: {ReportNo}");

                _program.LogIn(submitter.Username, Password);
                var form = _program.OpenFromMenu<frmIncidentReport>("mnuIRNew");
                string number = _program.Run(() => ProgramFixture.Find<TextBox>(form, "txtReportNo").Text);
                _program.Enter(form, "cboType", "1 - Motorist Assist");
                _program.Enter(form, "txtDate", "01/05/" + Year);
                _program.Enter(form, "txtTime", "08:15");
                // Submit is posted because it closes the form, and the form going away ends the
                // wait.
                _program.Post(() => ProgramFixture.Find<Button>(form, "cmdSubmit").PerformClick());
                _program.WaitFor(() => _program.OpenForm<frmIncidentReport>() == null, "the submitted report to close");
                _program.LogOut();

                // While the report waits, ApprovalForUserID holds the submitter, so the report is
                // found through it.
                var report = DataObject.GetByQuery<IncidentReport>(new Query { FieldName = "ApprovalForUserID", QueryType = Query.QueryTypes.Equal, Value = submitter.UserID });
                Assert.Equal(IncidentReport.Statuses.WaitingForApproval, report.Status);
                // Submitting creates exactly one task, for the level 1 group, and queues the first
                // approver's notice with {ReportNo} filled in.
                var task = Tasks(report).Single();
                Assert.Equal(first.IncidentReportApprovalTaskSecurityGroupID, task.IncidentReportApprovalTaskSecurityGroupID);
                Assert.Equal(new[] { "To approve: " + number }, QueuedSubjects(firstApprover));

                _program.LogIn(firstApprover.Username, Password);
                // The menu shows the number of tasks waiting for this user in brackets and drops
                // it when none are left.
                _program.WaitFor(() => MenuText("mnuIRApprovals") == "My Approvals (1)", "the approval count");
                var approvals = _program.OpenFromMenu<frmIncidentReportMyApprovals>("mnuIRApprovals");
                WaitForRow(approvals, task.IncidentReportApprovalTaskID.Value);
                _program.ClickListButton(approvals, "Approve", r => r.Tag as long? == task.IncidentReportApprovalTaskID.Value);
                _program.WaitFor(() => MenuText("mnuIRApprovals") == "My Approvals", "the approval count to clear");
                _program.LogOut();

                // Approving level 1 replaces the task with one for level 2, while the report keeps
                // waiting.
                task = Tasks(report).Single();
                Assert.Equal(second.IncidentReportApprovalTaskSecurityGroupID, task.IncidentReportApprovalTaskSecurityGroupID);
                Assert.Equal(IncidentReport.Statuses.WaitingForApproval, DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value).Status);

                _program.LogIn(secondApprover.Username, Password);
                approvals = _program.OpenFromMenu<frmIncidentReportMyApprovals>("mnuIRApprovals");
                WaitForRow(approvals, task.IncidentReportApprovalTaskID.Value);
                _program.ClickListButton(approvals, "Approve", r => r.Tag as long? == task.IncidentReportApprovalTaskID.Value);
                _program.WaitFor(() => !RowKeys(approvals).Contains(task.IncidentReportApprovalTaskID.Value), "the approved task to leave the list");
                _program.LogOut();

                report = DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value);
                // After the last level the report is complete, no longer waits on a user and has
                // no tasks, and the submitter's subject has the number and year filled in.
                Assert.Equal(IncidentReport.Statuses.Complete, report.Status);
                Assert.Null(report.ApprovalForUserID);
                Assert.Empty(Tasks(report));
                Assert.Equal(new[] { $"Approved {number}/{Year}" }, QueuedSubjects(submitter));
            }
            finally
            {
                // The groups are deleted even when an assert fails, so they do not join later
                // chains.
                first.Delete();
                second.Delete();
            }
        }

        [Fact]
        public void DenyingNeedsAReasonAndSendsTheReportBackToTheSubmitter()
        {
            ClearApprovalGroups();
            var approvalGroup = NewApprovalGroup(1);
            try
            {
                var submitter = NewUser("denied");
                var approver = NewUser("denier", approvalGroup.SecurityGroupID);
                // The subject template carries {DenyReason}, so the queued subject shows the
                // reason the approver gives.
                Subscribe(submitter, new IRDeniedMessage(), "Denied: {DenyReason}");
                var report = NewReport(submitter);
                // Submit is called directly here; only the denial is driven through the forms.
                report.Submit();
                var task = Tasks(report).Single();

                _program.LogIn(approver.Username, Password);
                var approvals = _program.OpenFromMenu<frmIncidentReportMyApprovals>("mnuIRApprovals");
                WaitForRow(approvals, task.IncidentReportApprovalTaskID.Value);
                _program.ClickListButton(approvals, "Deny", r => r.Tag as long? == task.IncidentReportApprovalTaskID.Value);
                var deny = _program.WaitForForm<frmIncidentReportDenyReason>("the deny reason");

                // Denying without a reason shows a warning and leaves the report waiting.
                _program.ClickOn(deny, "Deny");
                _program.Answer("Warning", "OK");
                Assert.Equal(IncidentReport.Statuses.WaitingForApproval, DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value).Status);

                _program.Run(() => ProgramFixture.Find<TextBox>(deny, "txtReason").Text = "No time given");
                _program.ClickOn(deny, "Deny");
                // A successful denial closes the reason form and removes the task from the
                // approver's list.
                _program.WaitFor(() => _program.OpenForm<frmIncidentReportDenyReason>() == null && !RowKeys(approvals).Any(), "the denied task to leave the list");
                _program.LogOut();

                report = DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value);
                // The report goes back to Denied with the reason stored and its task removed.
                Assert.Equal(IncidentReport.Statuses.Denied, report.Status);
                Assert.Equal("No time given", report.DenyReason);
                Assert.Empty(Tasks(report));
                Assert.Equal(new[] { "Denied: No time given" }, QueuedSubjects(submitter));

                // The submitter sees the reason behind the Denied link and may submit again.
                _program.LogIn(submitter.Username, Password);
                var list = _program.OpenFromMenu<frmList>("mnuIRPending");
                WaitForRow(list, report.IncidentReportID.Value);
                _program.ClickListButton(list, "Open", r => r.Tag as long? == report.IncidentReportID.Value);
                var form = _program.WaitForForm<frmIncidentReport>("the denied report");
                // A denied report offers Submit again.
                Assert.True(_program.Run(() => ProgramFixture.Find<Button>(form, "cmdSubmit").Visible));
                // Label has no PerformClick, so the protected OnClick is invoked through
                // reflection, and the click opens an Information box.
                _program.Post(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ProgramFixture.Find<Label>(form, "lblStatus"), new object[] { EventArgs.Empty }));
                _program.Answer("Information", "OK");

                // A submit whose save fails leaves the report denied, with no task.
                _program.Enter(form, "txtDate", "03/15/2001");
                // The 2001 date breaks the same-year rule, so the submit's save fails and shows an
                // Error box.
                _program.ClickOn(form, "Submit");
                _program.Answer("Error", "OK");
                // The form is disabled while submitting and becomes enabled again once the failed
                // submit ends.
                _program.WaitFor(() => form.Enabled, "the submit to end");
                Assert.Equal(IncidentReport.Statuses.Denied, DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value).Status);
                Assert.Empty(Tasks(report));
                _program.Run(() => { form.Close(); list.Close(); });
                _program.LogOut();
            }
            finally
            {
                approvalGroup.Delete();
            }
        }

        [Fact]
        public void ApproversAreAddedWithALevelAndDeleted()
        {
            // A new group of its own, so the lookup by SecurityGroupID finds only what this test
            // adds.
            var group = new Group { Name = BusinessTests.Unique("Level") };
            Assert.True(group.PerformSave(new Dictionary<string, string>()));
            Func<IncidentReportApprovalTaskSecurityGroup> stored = () => DataObject.GetByQuery<IncidentReportApprovalTaskSecurityGroup>(new Query { FieldName = "SecurityGroupID", QueryType = Query.QueryTypes.Equal, Value = group.GroupID });

            _program.LogIn();
            var form = _program.OpenFromMenu<frmIncidentReportApproverList>("mnuIRApprovers");
            _program.Run(() =>
            {
                var groups = ProgramFixture.Find<ComboBox>(form, "cboGroup");
                groups.SelectedItem = groups.Items.Cast<Group>().Single(g => g.GroupID == group.GroupID);
                ProgramFixture.Find<TextBox>(form, "txtLevel").Text = "0";
            });
            // Level 0 is refused with a warning and nothing is stored; level 3 is then accepted.
            _program.ClickOn(form, "Add");
            _program.Answer("Warning", "OK");
            Assert.Null(stored());

            _program.Run(() => ProgramFixture.Find<TextBox>(form, "txtLevel").Text = "3");
            _program.ClickOn(form, "Add");
            _program.WaitFor(() => stored() != null, "the approval group");
            var added = stored();
            Assert.Equal(3, added.Level);
            WaitForRow(form, added.IncidentReportApprovalTaskSecurityGroupID.Value);

            // Delete asks for confirmation, and Yes removes both the stored record and its row.
            _program.ClickListButton(form, "Delete", r => r.Tag as long? == added.IncidentReportApprovalTaskSecurityGroupID.Value);
            _program.Answer("Warning", "Yes");
            _program.WaitFor(() => stored() == null && !RowKeys(form).Contains(added.IncidentReportApprovalTaskSecurityGroupID.Value), "the approval group to go");
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void EmailSettingsSubscribeTheUserWithTheSubjectTemplate()
        {
            var user = NewUser("mail");
            var report = NewReport(user);

            _program.LogIn(user.Username, Password);
            var form = _program.OpenFromMenu<frmEmailSettings>("mnuEmailSettings");
            _program.Run(() =>
            {
                var messages = ProgramFixture.Find<CheckedListBox>(form, "lstMessages");
                // The test looks up where IRApprovedMessage sits in the list, selects that item so
                // its from name and subject fill the text boxes, and checks it to subscribe.
                int approved = messages.Items.Cast<Message>().ToList().FindIndex(m => m is IRApprovedMessage);
                messages.SelectedIndex = approved;
                messages.SetItemChecked(approved, true);
                Assert.Equal("JalviLia Notification", ProgramFixture.Find<TextBox>(form, "txtFromName").Text);
                Assert.Equal(new IRApprovedMessage().DefaultSubject, ProgramFixture.Find<TextBox>(form, "txtSubject").Text);
                // The subject template is changed before saving, and the queued subject below must
                // show the new template with its values filled in.
                ProgramFixture.Find<TextBox>(form, "txtSubject").Text = "Report {ReportNo} of {ReportYear} approved";
            });
            _program.ClickOn(form, "Save");
            _program.WaitFor(() => _program.OpenForm<frmEmailSettings>() == null, "the settings to close");
            _program.LogOut();

            // Only the chosen message is saved for the user.
            var saved = DataObject.GetManyByQuery<UserMessage>(new Query { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = user.UserID });
            // The stored IDs use the same "D" format as Subscribe.
            Assert.Equal(new[] { new IRApprovedMessage().MessageID.ToString("D") }, saved.Select(m => m.MessageID));

            // Both messages are sent, but only the subscribed approved message is queued, with the
            // custom subject.
            new IRApprovedMessage().SendMessageToOne(user.UserID, report);
            new IRDeniedMessage().SendMessageToOne(user.UserID, report);
            Assert.Equal(new[] { $"Report {report.ReportNo} of {Year} approved" }, QueuedSubjects(user));
        }

        [Fact]
        public void SaveRefusesADateOutsideTheYearAnUnknownTypeAndATakenNumber()
        {
            // Another user's report takes a number that the form then tries to reuse.
            var taken = NewReport(NewUser("taken"));

            _program.LogIn();
            var form = _program.OpenFromMenu<frmIncidentReport>("mnuIRNew");
            // Each entry is validated as it is made, so the error shows on the control before any
            // save.
            _program.Enter(form, "txtDate", "03/15/2001");
            Assert.Equal("Date must be in the same year as the Report Year", _program.ErrorOn(form, "txtDate"));
            // A type must match a list entry exactly: the text without its number and an unknown
            // numbered entry are both refused.
            _program.Enter(form, "cboType", "Motorist Assist");
            Assert.Equal("Report Type must either be a valid selection or the original value.", _program.ErrorOn(form, "cboType"));
            _program.Enter(form, "cboType", "99 - Unknown");
            Assert.Equal("Report Type must either be a valid selection or the original value.", _program.ErrorOn(form, "cboType"));

            _program.Enter(form, "txtDate", "03/15/" + Year);
            _program.Enter(form, "cboType", "1 - Motorist Assist");
            _program.Enter(form, "txtTime", "10:00");
            _program.Enter(form, "txtReportNo", taken.ReportNo.ToString());
            // The joined text is empty only when neither control still shows an error.
            Assert.Equal("", _program.ErrorOn(form, "txtDate") + _program.ErrorOn(form, "cboType"));
            // The number is checked against other reports only on save, which shows an Error box
            // and marks the number field.
            _program.ClickOn(form, "Save");
            _program.Answer("Error", "OK");
            Assert.Equal("Report Number must be unique in this year.", _program.ErrorOn(form, "txtReportNo"));
            // The duplicate was not stored: there is still just one report with that number this
            // year.
            Assert.Single(DataObject.GetManyByQuery<IncidentReport>(new Query { FieldName = "ReportYear", QueryType = Query.QueryTypes.Equal, Value = Year }), r => r.ReportNo == taken.ReportNo);

            _program.Run(() => form.Close());
            _program.LogOut();
        }
    }

    /// <summary>An abstract kind of message between Message and the concrete ones, which e-mail settings leave out.</summary>
    public abstract class AbstractKindOfMessage : Message
    {
    }
}
