/*
 * Drives the running program's security forms end to end through the shared ProgramFixture. Each
 * test logs in, opens a form from a dashboard menu, types into named controls and clicks buttons,
 * then checks both what the form shows and what the business objects stored. Some states are set
 * up directly through business objects, such as users, group memberships and object rights, and
 * reread by exact query after the forms act. Because every test in the "Program" collection shares
 * one program, the constructor forces a logged-out start and each test logs out at its end. Cache
 * refreshes are triggered through reflection where rights saved outside the forms must reach a
 * login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.JalviLia;
using JalviLia.JalviLia.Base.Forms;
using Xunit;
using Cache = JalviLia.Base.Cache.Cache;
using DataObject = JalviLia.Business.Base.DataObject;
using ListControl = JalviLia.JalviLia.ControlSets.List;
using SuppressedMessage = JalviLia.Business.Security.SuppressibleMessageBox;
using SuppressibleMessageBox = JalviLia.JalviLia.SuppressibleMessageBox;

namespace JalviLia.Tests
{
    /// <summary>
    /// Users, groups, reset password and suppressed messages, through the forms as the dashboard
    /// opens them.
    /// </summary>
    [Collection("Program")]
    public class SecurityAdministrationTests
    {
        /// <summary>
        /// Shared by every test in the collection, so a login or open form left behind by one test
        /// is seen by the next.
        /// </summary>
        private readonly ProgramFixture _program;

        public SecurityAdministrationTests(ProgramFixture program)
        {
            _program = program;
            // Gives a known starting state even if an earlier test stopped before logging out.
            _program.EnsureLoggedOut();
        }

        /// <summary>The form of a saved record, found by its name field.</summary>
        private T Loaded<T>(string field, string name) where T : DataForm
        {
            // Requires both Load mode and the field value, so a form still in new-record mode or
            // another record's open form is not picked; after saving user "u…", only the form
            // showing Username "u…" in Load mode matches.
            return _program.WaitForForm<T>("the form of " + name, f => f.CurrentViewMode == DataForm.ViewMode.Load && f.GetValue<string>(field) == name);
        }

        private T LogInAndOpen<T>(string menu) where T : Form
        {
            // Logs in with the fixture's default login first, since the menu item is only
            // reachable once logged in.
            _program.LogIn();
            return _program.OpenFromMenu<T>(menu);
        }

        private string[] ListTexts(ListControl list)
        {
            // Flattens every cell of every row into one array and drops non-string values, so a
            // test can look for text without knowing its column.
            return _program.Run(() => list.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value as string).Where(v => v != null).ToArray());
        }

        private void WaitForListText(ListControl list, string text, bool present = true)
        {
            // Polls until some row does, or no row does, show the text, as the flag chooses; the
            // description then reads "row doomed…" or "no row doomed…".
            _program.WaitFor(() => list.Rows.Cast<DataGridViewRow>().Any(r => ProgramFixture.Shows(r, text)) == present, (present ? "" : "no ") + "row " + text);
        }

        /// <summary>Clicks a list's menu button on the row showing the text, as a user does.</summary>
        private void ClickListButton(ListControl list, string button, string rowText)
        {
            _program.ClickListButton(list, button, r => ProgramFixture.Shows(r, rowText));
        }

        /// <summary>Runs the refresh the caches' timer runs and waits for it to end.</summary>
        private static void RefreshCaches()
        {
            // The handler may be raised from another thread, so this event lets the test thread
            // block until the refresh reports that it has ended.
            using (var refreshed = new ManualResetEventSlim())
            {
                // Subscribed before the refresh starts so that even a fast refresh still signals.
                EventHandler handler = (s, e) => refreshed.Set();
                Cache.CacheRefreshed += handler;
                // Invokes the cache's private static timer handler with a null sender and null
                // arguments, so the refresh runs now instead of on the timer's schedule.
                typeof(Cache).GetMethod("RefreshCache_Elapsed", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, null });
                // Fails the test if no CacheRefreshed arrives within 60 seconds.
                Assert.True(refreshed.Wait(TimeSpan.FromSeconds(60)));
                // Removed before the event is disposed at the end of the using block, so later
                // refreshes do not set it.
                Cache.CacheRefreshed -= handler;
            }
        }

        private static User StoredUser(string name)
        {
            // Reads the user from storage by exact username, bypassing the forms; callers use it
            // to check what a save really stored, and to check that a deleted user is gone.
            return DataObject.GetByQuery<User>(new Query { FieldName = "Username", QueryType = Query.QueryTypes.Equal, Value = name });
        }

        /// <summary>
        /// Queried afresh on every read; it needs a group named Coordinators to exist in the data.
        /// </summary>
        private static long CoordinatorsID => DataObject.GetByQuery<Group>(new Query { FieldName = "Name", QueryType = Query.QueryTypes.Equal, Value = "Coordinators" }).GroupID.Value;

        [Fact]
        public void AUserCreatedFromTheUsersMenuJoinsAGroupAndLogsInWithItsPassword()
        {
            // A unique name keeps repeated runs against the same store from meeting users that
            // earlier runs left behind.
            string name = BusinessTests.Unique("u");
            var form = LogInAndOpen<frmUser>("mnuUserNew");
            _program.Enter(form, "txtUsername", name);
            _program.Enter(form, "txtPassword", "First-pw1");
            // Posted rather than run, as are the clicks that are followed by a dialog answer, so
            // the test thread can go on waiting for the reloaded form.
            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdSave").PerformClick());

            // The saved user opens again so that its groups can be added.
            var saved = Loaded<frmUser>("Username", name);
            // The stored password differs from the typed one, so the save does not keep it as
            // typed.
            Assert.NotEqual("First-pw1", StoredUser(name).Password);
            // On the reloaded form the password box is disabled once the user is saved.
            Assert.False(_program.Run(() => ProgramFixture.Find<TextBox>(saved, "txtPassword").Enabled));
            _program.Run(() =>
            {
                var groups = ProgramFixture.Find<ComboBox>(saved, "cboGroup");
                // Picks the Coordinators entry by its display text among the combo's IDItem
                // entries; First throws if no such group is listed.
                groups.SelectedItem = groups.Items.Cast<IDItem>().First(g => g.Text == "Coordinators");
                ProgramFixture.Find<Button>(saved, "cmdAddGroup").PerformClick();
            });
            // The group showing in this form's own list shows that the add went through.
            WaitForListText(ProgramFixture.Find<ListControl>(saved, "lstGroups"), "Coordinators");
            _program.Run(() => saved.Close());
            _program.LogOut();

            // Logs in as the new user with the password typed when the user was created.
            _program.LogIn(name, "First-pw1");
            // The user-options menu item carries the logged-in username, so its text shows who is
            // logged in.
            Assert.Equal(name, _program.Run(() => _program.MenuItem("mnuUserOptions").Text));
            _program.LogOut();
        }

        [Fact]
        public void TheUsersListOpensEachUserWithItsOwnGroupsAndDeletesAUser()
        {
            var first = BusinessTests.NewUser(BusinessTests.Unique("first"));
            var second = BusinessTests.NewUser(BusinessTests.Unique("second"));
            var doomed = BusinessTests.NewUser(BusinessTests.Unique("doomed"));
            // Only the second user joins Coordinators, so the two open forms can be told apart by
            // their group lists.
            Assert.True(new GroupUser { UserID = second.UserID.Value, GroupID = CoordinatorsID }.PerformSave(new Dictionary<string, string>()));
            _program.LogIn();
            _program.ClickMenu("mnuUserList");
            // The list form is found by the object it lists, and its single list control by a
            // predicate that matches any control.
            var list = ProgramFixture.Find<ListControl>(_program.WaitForForm<frmList>("the users list", f => f.Object == "User"), c => true);
            // Waits for the last-created user's row, after which all three rows can be clicked.
            WaitForListText(list, doomed.Username);

            // Two users open from the one list; each form lists its own groups, also after a reload.
            ClickListButton(list, "Open", first.Username);
            var firstForm = Loaded<frmUser>("Username", first.Username);
            ClickListButton(list, "Open", second.Username);
            var secondForm = Loaded<frmUser>("Username", second.Username);
            WaitForListText(ProgramFixture.Find<ListControl>(secondForm, "lstGroups"), "Coordinators");
            var firstGroups = ProgramFixture.Find<ListControl>(firstForm, "lstGroups");
            // The sleep after ReloadList gives the loading panel time to appear; without it the
            // wait could see the panel still hidden from before the reload and read the old rows.
            _program.Run(() => firstGroups.ReloadList());
            Thread.Sleep(1000);
            _program.WaitFor(() => !ProgramFixture.Find<Panel>(firstGroups, "panLoading").Visible, "the first user's groups");
            // The first user belongs to no group, so Coordinators showing here would mean this
            // form listed the second user's groups.
            Assert.DoesNotContain("Coordinators", ListTexts(firstGroups));
            _program.Run(() => { firstForm.Close(); secondForm.Close(); });

            ClickListButton(list, "Delete", doomed.Username);
            // Confirms the delete prompt; the row must then leave the list and the user must leave
            // storage.
            _program.Answer("Warning", "Yes");
            WaitForListText(list, doomed.Username, false);
            Assert.Null(StoredUser(doomed.Username));
            _program.Run(() => list.ParentForm.Close());
            _program.LogOut();
        }

        [Fact]
        public void AUserNameTooLongOrTakenIsRefusedWithTheRulesMessageOnTheField()
        {
            var taken = BusinessTests.NewUser(BusinessTests.Unique("taken"));
            var form = LogInAndOpen<frmUser>("mnuUserNew");

            // 31 characters, one more than the 30 that the field's error message must name.
            _program.Enter(form, "txtUsername", new string('x', 31));
            Assert.Contains("30", _program.ErrorOn(form, "txtUsername"));

            _program.Enter(form, "txtUsername", taken.Username);
            // A name that is already taken passes the field's own check while being typed;
            // uniqueness is only refused at save.
            Assert.Equal("", _program.ErrorOn(form, "txtUsername"));
            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdSave").PerformClick());
            // Dismisses the save error, after which the field carries a message containing
            // "unique".
            _program.Answer("Error", "OK");
            Assert.Contains("unique", _program.ErrorOn(form, "txtUsername"), StringComparison.OrdinalIgnoreCase);
            // The form stays open, and exactly one user still has that name, so the refused save
            // stored nothing.
            Assert.True(_program.Run(() => form.Visible));
            Assert.Single(DataObject.GetManyByQuery<User>(new Query { FieldName = "Username", QueryType = Query.QueryTypes.Equal, Value = taken.Username }));
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void AGroupsNavigationRightShowsTheItemForItsMemberAndItsDeniedFieldIsDisabled()
        {
            string name = BusinessTests.Unique("grp");
            var form = LogInAndOpen<frmGroup>("mnuGroupNew");
            // Navigation rights cannot be opened for a group that has not yet been saved.
            Assert.False(_program.Run(() => ProgramFixture.Find<Button>(form, "cmdNavigationSecurity").Enabled));
            _program.Enter(form, "txtName", name);
            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdSave").PerformClick());
            var saved = Loaded<frmGroup>("Name", name);
            // The saved group's key is used later to add a member and object rights directly.
            long groupID = _program.Run(() => saved.GetPrimaryKey().Value);

            _program.Run(() => ProgramFixture.Find<Button>(saved, "cmdNavigationSecurity").PerformClick());
            var rights = _program.WaitForForm<frmNavigationSecurity>("the navigation rights");
            _program.Run(() =>
            {
                // Reaches the rights tree through its private dictionary, which is keyed by menu
                // item name, so each node checked matches the menu item it controls.
                var nodes = (Dictionary<string, TreeNode>)typeof(frmNavigationSecurity).GetField("treeNodesGivenToolStripNames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rights);
                // The parent menu, its submenu and the submenu's New item are all checked, giving
                // a path down to mnuMembersMembersNew.
                nodes["mnuMembers"].Checked = true;
                nodes["mnuMembersMembers"].Checked = true;
                nodes["mnuMembersMembersNew"].Checked = true;
                ProgramFixture.Find<Button>(rights, "cmdSave").PerformClick();
            });

            // A denied field needs its schema, object and field.
            _program.Enter(saved, "txtDeniedSchema", "Member");
            _program.Enter(saved, "txtDeniedObject", "Member");
            // With the field name still empty the add is refused with an error, which is answered
            // before the field is filled and the add is clicked again.
            _program.Post(() => ProgramFixture.Find<Button>(saved, "cmdAddDeniedField").PerformClick());
            _program.Answer("Error", "OK");
            _program.Enter(saved, "txtDeniedField", "Rank");
            _program.Run(() => ProgramFixture.Find<Button>(saved, "cmdAddDeniedField").PerformClick());
            WaitForListText(ProgramFixture.Find<ListControl>(saved, "lstDeniedFields"), "Rank");
            // The group has exactly one denied-field row, so the refused add stored nothing.
            Assert.Single(DataObject.GetManyByQuery<DeniedField>(new Query { FieldName = "GroupID", QueryType = Query.QueryTypes.Equal, Value = groupID }));
            _program.Run(() => saved.Close());
            _program.LogOut();

            // Set up after logging out, directly through business objects: a member of the new
            // group with a known password.
            var member = BusinessTests.NewUser(BusinessTests.Unique("member"), "Member-pw1");
            Assert.True(new GroupUser { UserID = member.UserID.Value, GroupID = groupID }.PerformSave(new Dictionary<string, string>()));
            // Modifiable rights on Member/Member let the member open the member form, inside which
            // the denied field still applies.
            Assert.True(new ObjectSecurity { GroupID = groupID, Schema = "Member", Object = "Member", AccessType = ObjectSecurity.AccessTypes.Modifiable }.PerformSave(new Dictionary<string, string>()));
            // The rights were saved outside the forms, so the caches are refreshed before the
            // member's login reads them.
            RefreshCaches();
            _program.LogIn(member.Username, "Member-pw1");
            // The member sees the Members menu granted above but not Security, which the group was
            // never given.
            Assert.True(_program.Run(() => _program.MenuItem("mnuMembers").Available));
            Assert.False(_program.Run(() => _program.MenuItem("mnuSecurity").Available));

            var memberForm = _program.OpenFromMenu<frmMember>("mnuMembersMembersNew");
            // Rank, the denied field, is disabled while other fields such as the first name stay
            // editable.
            Assert.False(_program.Run(() => ProgramFixture.Find<TextBox>(memberForm, "txtRank").Enabled));
            Assert.True(_program.Run(() => ProgramFixture.Find<TextBox>(memberForm, "txtFirstName").Enabled));
            _program.Run(() => memberForm.Close());
            _program.LogOut();
        }

        [Fact]
        public void ResetPasswordFromUserOptionsLetsTheNewPasswordInAndRefusesTheOld()
        {
            var user = BusinessTests.NewUser(BusinessTests.Unique("reset"), "Old-pw1");
            Assert.True(new GroupUser { UserID = user.UserID.Value, GroupID = CoordinatorsID }.PerformSave(new Dictionary<string, string>()));
            _program.LogIn(user.Username, "Old-pw1");
            // The user is in Coordinators, so the reset item is reachable from the menu.
            var form = _program.OpenFromMenu<frmUserPasswordReset>("mnuResetPassword");
            _program.Run(() =>
            {
                ProgramFixture.Find<TextBox>(form, "txtNewPassword").Text = "New-pw1";
                ProgramFixture.Find<TextBox>(form, "txtConfirmPassword").Text = "New-pw1";
                ProgramFixture.Find<Button>(form, "cmdSave").PerformClick();
            });
            // With a matching pair typed in, the form is closed by the time the click returns.
            Assert.Null(_program.OpenForm<frmUserPasswordReset>());
            _program.LogOut();

            var login = _program.OpenForm<frmLogin>();
            // Tries the old password through the login form's own controls; the click is posted so
            // that the failure dialog can be answered.
            _program.Post(() =>
            {
                login.txtUsername.Text = user.Username;
                login.txtPassword.Text = "Old-pw1";
                login.cmdLogin.PerformClick();
            });
            _program.Answer("Login Failed", "OK");
            // The new password then logs in, and the options menu shows this user.
            _program.LogIn(user.Username, "New-pw1");
            Assert.Equal(user.Username, _program.Run(() => _program.MenuItem("mnuUserOptions").Text));
            _program.LogOut();
        }

        [Fact]
        public void ALoginThatMustChangeItsPasswordOpensResetWhichRefusesEmptyAndMismatchedEntries()
        {
            // Saved directly with ForceChangePassword set, which makes the login open the reset
            // form.
            var user = new User { Username = BusinessTests.Unique("forced"), Password = "Given-pw1", ForceChangePassword = true };
            Assert.True(user.PerformSave(new Dictionary<string, string>()));
            Assert.True(new GroupUser { UserID = user.UserID.Value, GroupID = CoordinatorsID }.PerformSave(new Dictionary<string, string>()));
            _program.LogIn(user.Username, "Given-pw1");
            // The reset form opens on its own after login, without any menu click.
            var form = _program.WaitForForm<frmUserPasswordReset>("the reset form after login");
            // Posts each attempt so that the test thread can answer the refusal dialog that
            // follows.
            Action<string, string> save = (password, confirmation) => _program.Post(() =>
            {
                ProgramFixture.Find<TextBox>(form, "txtNewPassword").Text = password;
                ProgramFixture.Find<TextBox>(form, "txtConfirmPassword").Text = confirmation;
                ProgramFixture.Find<Button>(form, "cmdSave").PerformClick();
            });

            // Both boxes empty, and then two boxes that differ, are each refused with "Password
            // Not Reset".
            save("", "");
            _program.Answer("Password Not Reset", "OK");
            save("Chosen-pw1", "Chosen-pw2");
            _program.Answer("Password Not Reset", "OK");
            // Two refused attempts leave the flag set in storage.
            Assert.True(StoredUser(user.Username).ForceChangePassword);
            save("Chosen-pw1", "Chosen-pw1");
            // A matching pair closes the form and clears the flag in storage.
            _program.WaitFor(() => _program.OpenForm<frmUserPasswordReset>() == null, "the reset form to close");
            Assert.False(StoredUser(user.Username).ForceChangePassword);
            _program.LogOut();

            _program.LogIn(user.Username, "Chosen-pw1");
            // A later login with the chosen password no longer opens the reset form.
            Assert.Null(_program.OpenForm<frmUserPasswordReset>());
            _program.LogOut();
        }

        [Fact]
        public void ASuppressedMessageIsNotShownAgainUntilItsRowIsDeleted()
        {
            _program.LogIn();
            // A fresh GUID for each run gives this message a suppression record of its own.
            var id = Guid.NewGuid();
            string friendlyName = BusinessTests.Unique("Message ");
            SuppressibleMessageBox.SuppressableMessageBoxResult? result = null;
            // Posted so the dialog can be answered from the test thread; the result reaches the
            // captured variable only when the call returns.
            Action show = () => _program.Post(() => result = SuppressibleMessageBox.ShowSuppressableDialog(id, friendlyName, "Go on?", "Suppressible", SuppressibleMessageBox.Buttons.YesNo, SuppressibleMessageBox.Type.Warning, false));

            show();
            _program.WaitFor(() => _program.Dialog("Suppressible") != null, "the message");
            // Ticks the dialog's only checkbox before answering Yes, so this answer is remembered.
            _program.Run(() => ProgramFixture.Find<CheckBox>(_program.Dialog("Suppressible"), c => true).Checked = true);
            _program.Answer("Suppressible", "Yes");
            _program.WaitFor(() => result != null, "the answer");
            Assert.Equal(SuppressibleMessageBox.SuppressableMessageBoxResult.Yes, result);

            // Cleared so the next wait only sees the answer to the new call.
            result = null;
            show();
            // No dialog appears this time; the call returns Suppressed without asking.
            _program.WaitFor(() => result != null, "the suppressed answer");
            Assert.Equal(SuppressibleMessageBox.SuppressableMessageBoxResult.Suppressed, result);

            _program.ClickMenu("mnuSuppressedMessages");
            var list = ProgramFixture.Find<ListControl>(_program.WaitForForm<frmList>("the suppressed messages", f => f.Object == "SuppressibleMessageBox"), c => true);
            WaitForListText(list, friendlyName);
            // Deleting the message's row from the suppressed-messages list lifts the suppression,
            // so the next call shows the dialog again.
            ClickListButton(list, "Delete", friendlyName);
            _program.Answer("Warning", "Yes");
            WaitForListText(list, friendlyName, false);
            _program.Run(() => list.ParentForm.Close());

            result = null;
            show();
            _program.WaitFor(() => _program.Dialog("Suppressible") != null, "the message again");
            _program.Answer("Suppressible", "No");
            _program.WaitFor(() => result != null, "the answer");
            // With the box left unticked, answering No stores no suppression row, which is looked
            // up by the GUID in its "D" form.
            Assert.Equal(SuppressibleMessageBox.SuppressableMessageBoxResult.No, result);
            Assert.Null(DataObject.GetByQuery<SuppressedMessage>(new Query { FieldName = "MessageBoxID", QueryType = Query.QueryTypes.Equal, Value = id.ToString("D") }));
            _program.LogOut();
        }
    }
}
