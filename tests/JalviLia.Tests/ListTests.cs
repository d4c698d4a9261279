/*
 * Drives the list screen (frmList) end to end through the shared program fixture. Each test logs
 * in and opens a list from the dashboard menu or from BaseForm.OpenListForm. It waits until the
 * grid is enabled and the loading panel is hidden, then reads headers and cell values back from
 * grdList. Rows, filters and views are set up beforehand through business objects, and results are
 * checked against stored records through DataObject queries. Filters and views saved directly are
 * followed by a cache refresh so the list sees them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Customization;
using JalviLia.Business.Security;
using JalviLia.JalviLia;
using JalviLia.JalviLia.Base.Forms;
using JalviLia.JalviLia.ControlSets;
using Xunit;
using DataObject = JalviLia.Business.Base.DataObject;
using ListSetupInformation = JalviLia.Business.Base.ListInfo.ListSetupInformation;
using SuppressibleMessageBox = JalviLia.Business.Security.SuppressibleMessageBox;

namespace JalviLia.Tests
{
    /// <summary>
    /// The list screens as the dashboard opens them: rows, menu buttons, filters and views.
    /// </summary>
    [Collection("Program")]
    public class ListTests
    {
        /// <summary>
        /// One fixture shared by the "Program" collection, so these tests run one at a time against
        /// the same running program and its single login session.
        /// </summary>
        private readonly ProgramFixture _program;

        public ListTests(ProgramFixture program)
        {
            _program = program;
            // A test that throws before its own LogOut leaves the session signed in, so each test
            // starts by forcing a logged-out program.
            _program.EnsureLoggedOut();
        }

        /// <summary>Opens a list from the dashboard menu and waits until its rows are loaded.</summary>
        private frmList OpenList(string menu, string title)
        {
            _program.ClickMenu(menu);
            // The title both selects the frmList whose caption matches exactly and names what is
            // being awaited.
            var form = _program.WaitForForm<frmList>(title, f => f.Text == title);
            WaitLoaded(form);
            return form;
        }

        private void WaitLoaded(frmList form)
        {
            // The list counts as loaded only when the grid is enabled and panLoading is hidden;
            // assertions made before both hold could read a half-filled grid.
            _program.WaitFor(() => Grid(form).Enabled && !ProgramFixture.Find<Panel>(form, "panLoading").Visible, "the rows of " + form.Text);
        }

        private static DataGridView Grid(frmList form) => ProgramFixture.Find<DataGridView>(form, "grdList");

        /// <summary>
        /// Headers come in the grid's column collection order, which the tests compare exactly, for
        /// example Open, Delete, Name.
        /// </summary>
        private string[] Headers(frmList form) => _program.Run(() => Grid(form).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());

        private string[] Column(frmList form, string header) => _program.Run(() =>
        {
            // First throws when no column has this header text, so a missing column fails the test
            // here rather than yielding an empty array.
            var column = Grid(form).Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header);
            // Cell values are read with as string, so a non-string value becomes null in the
            // result.
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column.Index].Value as string).ToArray();
        });

        /// <summary>
        /// The menu is looked up by item name (mnuFilter, mnuView) and its entry by display text;
        /// FirstOrDefault gives null when no entry matches, which the view test polls on.
        /// </summary>
        private ToolStripMenuItem MenuItem(frmList form, string text, string menu) => _program.Run(() =>
            ((ToolStripMenuItem)ProgramFixture.Find<MenuStrip>(form, "mnuOptions").Items[menu]).DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == text));

        /// <summary>Clicks the button of a row as a user does (the grid's cell-content click).</summary>
        private void ClickButton(frmList form, string button, string header, string value)
        {
            // The row predicate finds the header's column through the row's own grid, then matches
            // the cell text to value; the fixture clicks the named button in that row.
            _program.ClickListButton(form, button, r => r.Cells[r.DataGridView.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index].Value as string == value);
        }

        /// <summary>
        /// The value keeps its boxed type, so callers pass 1L where the field is a long.
        /// </summary>
        private static Query Equal(string field, object value) => new Query { FieldName = field, QueryType = Query.QueryTypes.Equal, Value = value };

        [Fact]
        public void AListShowsTheRowsOfItsListSetFilteredByItsBaseFilterWithTheMenuButtons()
        {
            // Two unique names: one message box for user 1, whom the assertions treat as the user
            // LogIn() signs in as, and one for a fresh user.
            var mine = BusinessTests.Unique("mine");
            var others = BusinessTests.Unique("others");
            var other = BusinessTests.NewUser(BusinessTests.Unique("o"));
            Assert.True(new SuppressibleMessageBox { UserID = 1, MessageBoxID = mine, FriendlyName = mine }.PerformSave(new Dictionary<string, string>()));
            Assert.True(new SuppressibleMessageBox { UserID = other.UserID, MessageBoxID = others, FriendlyName = others }.PerformSave(new Dictionary<string, string>()));
            _program.LogIn();

            var form = OpenList("mnuSuppressedMessages", "Suppressible Message Box List");

            // Only the user's own rows (the base filter), with a Delete button each and no Open.
            var expected = DataObject.GetManyByQuery<SuppressibleMessageBox>(Equal("UserID", 1L)).Select(s => s.FriendlyName).OrderBy(n => n);
            // Both sides are sorted, so only the set of rows is checked, not their display order.
            Assert.Equal(expected, Column(form, "Message").OrderBy(n => n));
            Assert.Contains(mine, Column(form, "Message"));
            Assert.DoesNotContain(others, Column(form, "Message"));
            // This list set gives a Delete button but no Open, and Message is the only data
            // column.
            Assert.Equal(new[] { "Delete", "Message" }, Headers(form));
            _program.Run(() => form.Close());

            // The older list setup builds a list set that has no base filter, and fills a related field.
#pragma warning disable CS0618 // the obsolete list setup is the job under test
            Assert.NotEmpty(ListSetupInformation.GetListSetupInformation("Security", "Group", "List", new Dictionary<string, object>(), new long[0]).Rows);
            // The primarykey parameter 1L scopes the UserGroups list to user 1's memberships.
            var groups = ListSetupInformation.GetListSetupInformation("Security", "GroupUser", "UserGroups", new Dictionary<string, object> { ["primarykey"] = 1L }, new long[0]);
#pragma warning restore CS0618
            // Single throws unless each row has exactly one Group.Name cell, which is the related
            // field this setup fills.
            Assert.Contains("Coordinators", groups.Rows.Select(r => r.Cells.Single(c => c.DBName == "Group.Name").Value));
            _program.LogOut();
        }

        [Fact]
        public void TheDefaultViewLeavesOutTheFieldsOfARelatedObjectTheUsersGroupsMayNotSee()
        {
            _program.LogIn(_program.ViewerName, ProgramFixture.ViewerPassword);
            // Opened directly rather than from the menu, while signed in as the viewer account.
            _program.Run(() => BaseForm.OpenListForm<frmList>("Operation", "HazardStatusCheck"));
            var form = _program.WaitForForm<frmList>("the list", f => f.Text == "Hazard Status Check List");
            WaitLoaded(form);

            // "Checked By" is User.Username; the viewers' group has no access to users.
            Assert.Equal(new[] { "CheckDate", "Result" }, Headers(form));
            // Closing before logging out keeps the next test from finding a stale list form.
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void AMissingListSetShowsTheErrorRow()
        {
            _program.LogIn();
            // No list set exists for NoSuchObject, so loading fails and the grid is left with one
            // row.
            _program.Run(() => BaseForm.OpenListForm<frmList>("Security", "NoSuchObject"));
            var form = _program.OpenForm<frmList>(f => f.Text == "No Such Object List");
            _program.WaitFor(() => Grid(form).Rows.Count == 1, "the error row");

            // The message sits in the first cell of that single row.
            Assert.Equal("An error occurred loading this list", _program.Run(() => Grid(form).Rows[0].Cells[0].Value));
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void DeleteAsksAndRemovesTheRowOnlyOnYes()
        {
            var name = BusinessTests.Unique("del");
            var user = BusinessTests.NewUser(name);
            _program.LogIn();
            var form = OpenList("mnuUserList", "User List");

            // The first delete is answered No; both the grid row and the stored user must still be
            // there.
            ClickButton(form, "Delete", "Username", name);
            _program.Answer("Warning", "No");
            Assert.Contains(name, Column(form, "Username"));
            Assert.NotNull(DataObject.GetByPrimaryKey<User>(user.UserID.Value));

            ClickButton(form, "Delete", "Username", name);
            // Yes deletes; the wait covers both the row disappearing and the grid being enabled
            // again after the reload.
            _program.Answer("Warning", "Yes");
            _program.WaitFor(() => !Column(form, "Username").Contains(name) && Grid(form).Enabled, "the row to go");
            Assert.Null(DataObject.GetByPrimaryKey<User>(user.UserID.Value));
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void ASavedFilterNarrowsTheRowsSurvivesAReloadAndTheBuiltInOneClearsIt()
        {
            var name = BusinessTests.Unique("flt");
            BusinessTests.NewUser(name);
            _program.LogIn();
            var form = OpenList("mnuUserList", "User List");

            // The click is posted, and the ListFilter dialog it opens is then awaited.
            _program.Post(() => MenuItem(form, "New", "mnuFilter").PerformClick());
            var dialog = _program.WaitForForm<ListFilter>("the filter dialog");
            _program.Run(() =>
            {
                // The filter name and query are set through the dialog's properties rather than by
                // typing into its controls.
                dialog.FilterName = name;
                dialog.Query = Equal("Username", name);
            });
            _program.ClickOn(dialog, "OK");
            // The username is unique, so the filtered grid must hold exactly that one row.
            _program.WaitFor(() => Column(form, "Username").SequenceEqual(new[] { name }) && Grid(form).Enabled, "the filtered rows");

            // Opened again, the list starts with the saved filter chosen.
            _program.Run(() => form.Close());
            // Reopening the list checks that the saved filter is reapplied and shown as the
            // checked menu entry.
            form = OpenList("mnuUserList", "User List");
            Assert.Equal(new[] { name }, Column(form, "Username"));
            Assert.True(_program.Run(() => MenuItem(form, name, "mnuFilter").Checked));

            // The built-in Default entry drops the filter: more than one row returns, and the
            // saved filter loses its check mark and its stored IsLastUsed flag.
            _program.Post(() => MenuItem(form, "Default", "mnuFilter").PerformClick());
            _program.WaitFor(() => Column(form, "Username").Length > 1 && Grid(form).Enabled, "all rows");
            Assert.False(_program.Run(() => MenuItem(form, name, "mnuFilter").Checked));
            Assert.False(DataObject.GetByQuery<Filter>(Equal("FilterName", name)).IsLastUsed);
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void ASavedFilterWhoseQueryFailsShowsTheErrorRowWithTheMenusEnabled()
        {
            // Saved as the last-used filter of the group list with a query on a field that does
            // not exist, so the next load of that list fails.
            var filter = new Filter { UserID = 1, Schema = "Security", Object = "Group", ScreenName = "List", FilterName = BusinessTests.Unique("gone"), IsLastUsed = true, SearchFilter = Equal("NoSuchField", "x") };
            Assert.True(filter.PerformSave(new Dictionary<string, string>()));
            // Refreshing the filter cache makes the list read the new filter rather than a cached
            // state.
            global::JalviLia.Base.Cache.Cache.GetCache<global::JalviLia.Business.Customization.Cache.FilterCache>().RefreshFilter(filter.FilterID);
            _program.LogIn();

            _program.ClickMenu("mnuGroupList");
            var form = _program.WaitForForm<frmList>("Group List", f => f.Text == "Group List");
            // The wait checks the message text too, because a one-row result alone would not prove
            // the error path.
            _program.WaitFor(() => Grid(form).Rows.Count == 1 && Grid(form).Rows[0].Cells[0].Value as string == "An error occurred loading this list", "the error row");
            // Grid and menus stay enabled after the failure, so another filter can still be
            // chosen.
            Assert.True(_program.Run(() => Grid(form).Enabled && ProgramFixture.Find<MenuStrip>(form, "mnuOptions").Enabled));
            _program.Run(() => form.Close());
            _program.LogOut();
            // Deleting and then refreshing the cache in this order keeps the failing filter out of
            // later tests of the group list.
            filter.Delete();
            global::JalviLia.Base.Cache.Cache.GetCache<global::JalviLia.Business.Customization.Cache.FilterCache>().RefreshFilter(filter.FilterID);
        }

        [Fact]
        public void ASavedViewChangesTheColumnsAndDefaultRestoresThem()
        {
            var name = BusinessTests.Unique("view");
            _program.LogIn();
            var form = OpenList("mnuGroupList", "Group List");
            // Default columns of the group list, restored at the end of the test.
            Assert.Equal(new[] { "Open", "Delete", "Name" }, Headers(form));

            _program.Post(() => MenuItem(form, "New", "mnuView").PerformClick());
            var dialog = _program.WaitForForm<ListNewView>("the view dialog");
            _program.Run(() =>
            {
                ProgramFixture.Find<TextBox>(dialog, "txtViewName").Text = name;
                var grid = ProgramFixture.Find<DataGridView>(dialog, "grdColumns");
                // Renames the first listed column's display text to Group.
                grid.Rows[0].Cells["colDisplay"].Value = "Group";
                // Adds a GroupID column whose values fill the dialog grid's cells in column order;
                // its display text Number is the header checked later.
                grid.Rows.Add("GroupID", true, "Number", 60);
            });
            _program.ClickOn(dialog, "OK");
            // Waits until the menu has an entry with the view's name, which MenuItem returns as
            // null until then.
            _program.WaitFor(() => MenuItem(form, name, "mnuView") != null && Grid(form).Enabled, "the new view in the menu");

            _program.Post(() => MenuItem(form, name, "mnuView").PerformClick());
            _program.WaitFor(() => Headers(form).Contains("Number") && Grid(form).Enabled, "the view's columns");
            // The view keeps the Open and Delete buttons and replaces the data columns with its
            // own.
            Assert.Equal(new[] { "Open", "Delete", "Group", "Number" }, Headers(form));

            _program.Post(() => MenuItem(form, "Default", "mnuView").PerformClick());
            _program.WaitFor(() => !Headers(form).Contains("Number") && Grid(form).Enabled, "the default columns");
            Assert.Equal(new[] { "Open", "Delete", "Name" }, Headers(form));
            _program.Run(() => form.Close());
            _program.LogOut();
        }

        [Fact]
        public void AViewKeepsTheFormatOfAListSetColumn()
        {
            // A report is inserted and committed so the list has a row whose status can be shown.
            long reportID = DataLayerTests.NewID();
            var transaction = new global::JalviLia.Data.Transaction();
            DataLayerTests.InsertReport(reportID, transaction, System.DateTime.Now.Year.ToString());
            transaction.Commit();
            // A last-viewed view whose single column key is used as it stands, displayed as State
            // with width 120.
            var view = new global::JalviLia.Business.Customization.View
            {
                UserID = 1, Schema = "IR", Object = "IncidentReport", ScreenName = "All", ViewName = BusinessTests.Unique("status"), IsLastViewed = true,
                Columns = "<ViewColumns><ViewColumn Column=\"Status:2\" Visible=\"true\" Display=\"State\" Width=\"120\" /></ViewColumns>"
            };
            Assert.True(view.PerformSave(new Dictionary<string, string>()));
            // Refreshes the view cache so the list opens with this view.
            global::JalviLia.Base.Cache.Cache.GetCache<global::JalviLia.Business.Customization.Cache.ViewCache>().RefreshView(view.ViewID);

            _program.LogIn();
            var form = OpenList("mnuIRAllIncidentReports", "All Incident Reports");
            Assert.Equal(new[] { "Open", "Delete", "State" }, Headers(form));
            // The State column must show the status as the text Unsubmitted, so the list set's
            // format still applies under the view's display name.
            Assert.Contains("Unsubmitted", Column(form, "State"));

            _program.Run(() => form.Close());
            _program.LogOut();
            // Removes the view and the report so later tests start without them.
            view.Delete();
            DataObject.GetByPrimaryKey<global::JalviLia.Business.IR.IncidentReport>(reportID).Delete();
        }

        [Fact]
        public void MarkingAFilterLastUsedUnmarksTheUsersOtherFiltersOfThatListOnly()
        {
            var user = BusinessTests.NewUser(BusinessTests.Unique("m"));
            // Saves a last-used filter for the fresh user on the given screen and names it after
            // that screen.
            Filter NewFilter(string screen)
            {
                var filter = new Filter { UserID = user.UserID, Schema = "Security", Object = "User", ScreenName = screen, FilterName = screen, IsLastUsed = true, SearchFilter = Equal("Username", "x") };
                Assert.True(filter.PerformSave(new Dictionary<string, string>()));
                return filter;
            }

            // The order matters: first and second share the List screen, while Other sits between
            // them on another screen.
            var first = NewFilter("List");
            var otherList = NewFilter("Other");
            var second = NewFilter("List");

            // Records are read again from the store because the in-memory first still holds
            // IsLastUsed true; saving second must clear it only on the same list.
            Assert.False(DataObject.GetByPrimaryKey<Filter>(first.FilterID.Value).IsLastUsed);
            Assert.True(DataObject.GetByPrimaryKey<Filter>(otherList.FilterID.Value).IsLastUsed);
            Assert.True(DataObject.GetByPrimaryKey<Filter>(second.FilterID.Value).IsLastUsed);
        }
    }
}
