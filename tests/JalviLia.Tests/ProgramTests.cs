/*
 * Runs the program from its login screen. It checks that a wrong password is refused, that each
 * user's rights decide which toolbar items are available, and that logging out hides the toolbar.
 * AvailableItems walks the whole toolMain tree through All and returns the sorted names of the
 * items marked available.
 */
using System.Linq;
using System.Windows.Forms;
using JalviLia.JalviLia;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// Start, login, menus by rights and logout, through the program as it starts.
    /// </summary>
    [Collection("Program")]
    public class ProgramTests
    {
        private readonly ProgramFixture _program;

        public ProgramTests(ProgramFixture program)
        {
            _program = program;
            _program.EnsureLoggedOut();
        }

        private string[] AvailableItems()
        {
            // Available is read rather than Visible, because Visible is false for any item whose
            // drop-down is not currently shown, while Available reflects the item's own setting.
            // Sorting the names makes the comparison independent of menu order.
            return _program.Run(() => All(ProgramFixture.Find<ToolStrip>(_program.Parent, "toolMain").Items)
                .Where(i => !(i is ToolStripSeparator) && i.Available).Select(i => i.Name).OrderBy(n => n).ToArray());
        }

        /// <summary>
        /// Yields each item and then, depth first, every item in its drop-down, to any depth.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem dropDown)
                {
                    foreach (var child in All(dropDown.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndTheLoginStays()
        {
            var login = _program.OpenForm<frmLogin>();
            // Posted, because the failed login opens a Login Failed dialog that the test thread
            // then answers.
            _program.Post(() =>
            {
                login.txtUsername.Text = ProgramFixture.DemoUser;
                login.txtPassword.Text = "not the password";
                login.cmdLogin.PerformClick();
            });
            _program.WaitFor(() => _program.Dialog("Login Failed") != null, "the refusal");
            _program.ClickOn(_program.Dialog("Login Failed"), "OK");

            // After OK, the dialog must be gone and the password box emptied, with the login form
            // still open and nobody logged in.
            _program.WaitFor(() => _program.Dialog("Login Failed") == null && login.txtPassword.Text == "", "the refusal to close and the password to clear");
            Assert.NotNull(_program.OpenForm<frmLogin>());
            Assert.Null(Program.CurrentUserID);
        }

        [Fact]
        public void NavigationSecurityShowsExactlyTheGrantedItemsAndLogoutHidesThem()
        {
            _program.LogIn(_program.ViewerName, ProgramFixture.ViewerPassword);

            // The user options menu and its items stay visible whatever the rights.
            var userOptions = _program.Run(() => All(((ToolStripDropDownItem)_program.MenuItem("mnuUserOptions")).DropDownItems)
                .Where(i => !(i is ToolStripSeparator)).Select(i => i.Name).ToList());
            // The user options items may also be among the viewer's granted items, so Distinct
            // removes repeats before the sorted comparison.
            Assert.Equal(ProgramFixture.ViewerItems.Concat(userOptions).Concat(new[] { "mnuUserOptions" }).Distinct().OrderBy(n => n), AvailableItems());
            Assert.False(_program.Run(() => _program.MenuItem("mnuFile").Available));
            Assert.Equal(_program.ViewerName, _program.Run(() => _program.MenuItem("mnuUserOptions").Text));

            _program.LogOut();
            // After logout the whole toolbar is hidden, not only the granted items.
            Assert.False(_program.Run(() => ProgramFixture.Find<ToolStrip>(_program.Parent, "toolMain").Visible));
            Assert.Null(Program.CurrentUserID);

            // Another user logs in after the logout: the coordinator sees the File menu.
            _program.LogIn();
            Assert.True(_program.Run(() => _program.MenuItem("mnuFile").Available));
            // The user options menu is captioned with the logged-in user's display name.
            Assert.Equal("Demo User", _program.Run(() => _program.MenuItem("mnuUserOptions").Text));
            _program.LogOut();
        }
    }
}
