/*
 * Drives the member, vehicle and area screens the way a user would. Each test opens a new-record
 * form from a dashboard menu, fills it, saves it and reopens the record from the matching list to
 * check what was stored. Every UI action goes through the shared ProgramFixture. Run is used where
 * a value must come back from the program's UI thread; Post is used where a click leads to a
 * dialog the test must then answer. Rows are found by the text they show, so names and numbers are
 * made unique for each run. The last test checks that refused input leaves the forms open and
 * writes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataObject = JalviLia.Business.Base.DataObject;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Division;
using JalviLia.JalviLia;
using JalviLia.JalviLia.Base.Forms;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// Members, vehicles and areas through their forms and lists, opened from the dashboard menus.
    /// </summary>
    [Collection("Program")]
    public class MembersVehiclesAreasTests
    {
        /// <summary>
        /// Shared by every test in the "Program" collection, so the state of the running program
        /// carries over from one test to the next.
        /// </summary>
        private readonly ProgramFixture _program;

        public MembersVehiclesAreasTests(ProgramFixture program)
        {
            _program = program;
            // Each test starts from a logged-out program, whatever the previous test in the
            // collection left behind.
            _program.EnsureLoggedOut();
        }

        private void Click(Form form, string button)
        {
            // Posted rather than run, because the click may raise a modal message box that the
            // test thread must answer afterwards.
            _program.Post(() => ProgramFixture.Find<Button>(form, button).PerformClick());
        }

        /// <summary>Clicks the button and answers the error message that refuses it.</summary>
        private void Refused(Form form, string button)
        {
            Click(form, button);
            // The refusal is expected as a dialog titled Error. Answering it with OK returns
            // control to the form, which is still open.
            _program.Answer("Error", "OK");
        }

        /// <summary>Saves the form and waits for it to close.</summary>
        private void Save(Form form)
        {
            Click(form, "cmdSave");
            // A refused save would leave the form open, so this wait is the step that fails when
            // the form rejects the input.
            _program.WaitFor(() => form.IsDisposed, "the saved form to close");
        }

        /// <summary>Clicks a list's button (Open, Delete) on the row showing the given text.</summary>
        private void ClickInList(frmList list, string button, string rowText)
        {
            var grid = _program.Run(() => ProgramFixture.Find<DataGridView>(list, "grdList"));
            // The grid may fill after the list opens, so the row is awaited before its button is
            // clicked. The match is on the text the row shows, such as a member's first and last
            // name joined by a space.
            _program.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => ProgramFixture.Shows(r, rowText)), "the row " + rowText);
            _program.ClickListButton(list, button, r => ProgramFixture.Shows(r, rowText));
        }

        /// <summary>Opens the record on the row showing rowText from the list the menu opens.</summary>
        private T OpenFromList<T>(string listMenu, string rowText) where T : DataForm
        {
            var list = _program.OpenFromMenu<frmList>(listMenu);
            ClickInList(list, "Open", rowText);
            var form = _program.WaitForForm<T>("the opened " + typeof(T).Name);
            // The list is closed once the record form is open, so the next OpenFromList starts
            // from a fresh list that shows the latest saves.
            _program.Run(() => list.Close());
            return form;
        }

        /// <summary>
        /// For a combo box this returns the text of the selected item, which is how the member's
        /// linked login is compared with a username.
        /// </summary>
        private string Text(Form form, string control) => _program.Run(() => ProgramFixture.Find<Control>(form, control).Text);

        /// <summary>
        /// Each district becomes a pair of number and name, taken from the first two columns of
        /// lstDistricts in the order the list shows them.
        /// </summary>
        private string[][] Districts(frmArea form) => _program.Run(() => ProgramFixture.Find<ListView>(form, "lstDistricts").Items.Cast<ListViewItem>()
            .Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray());

        [Fact]
        public void AMemberSavedOnItsFormReopensFromTheListWithItsValuesAndLinkedLogin()
        {
            var user = BusinessTests.NewUser(BusinessTests.Unique("member"));
            string first = BusinessTests.Unique("Ann"), last = BusinessTests.Unique("Lee");
            _program.LogIn();

            var form = _program.OpenFromMenu<frmMember>("mnuMembersMembersNew");
            _program.Run(() =>
            {
                var users = ProgramFixture.Find<ComboBox>(form, "cboUserID");
                // Single fails unless exactly one item reads as the new username, which the unique
                // name ensures.
                users.SelectedItem = users.Items.Cast<object>().Single(i => i.ToString() == user.Username);
            });
            _program.Enter(form, "txtFirstName", first);
            _program.Enter(form, "txtLastName", last);
            _program.Enter(form, "txtRank", "Sergeant");
            _program.Enter(form, "txtMemberNumber", "42");
            _program.Enter(form, "txtEmail", "ann@example.org");
            Save(form);

            var reopened = OpenFromList<frmMember>("mnuMembersMembersList", first + " " + last);
            // Expected values and control names are paired by position: the five text boxes first,
            // then the login combo.
            Assert.Equal(new[] { first, last, "Sergeant", "42", "ann@example.org", user.Username },
                new[] { "txtFirstName", "txtLastName", "txtRank", "txtMemberNumber", "txtEmail", "cboUserID" }.Select(c => Text(reopened, c)));
            _program.Run(() => reopened.Close());
            _program.LogOut();
        }

        [Fact]
        public void AVehicleSavedOnItsFormReopensFromTheListWithItsValues()
        {
            string number = BusinessTests.Unique("V-");
            _program.LogIn();

            var form = _program.OpenFromMenu<frmVehicle>("mnuMembersVehiclesNew");
            _program.Enter(form, "txtVehicleNumber", number);
            _program.Enter(form, "txtDescription", "Ford Ranger, white");
            Save(form);

            var reopened = OpenFromList<frmVehicle>("mnuMembersVehiclesList", number);
            Assert.Equal(number, Text(reopened, "txtVehicleNumber"));
            Assert.Equal("Ford Ranger, white", Text(reopened, "txtDescription"));
            _program.Run(() => reopened.Close());
            _program.LogOut();
        }

        [Fact]
        public void AnAreaKeepsTheDistrictsAddedAndRemovedOnItsFormAndDeletingItFromTheListDeletesThem()
        {
            string name = BusinessTests.Unique("Area");
            _program.LogIn();

            var form = _program.OpenFromMenu<frmArea>("mnuDivisionNew");
            _program.Enter(form, "txtName", name);
            // Two districts are added one after another, and the number and name boxes are
            // refilled before each click of cmdAddDistrict.
            foreach (var district in new[] { new[] { "1", "Harbour" }, new[] { "2", "Old Town" } })
            {
                _program.Enter(form, "txtDistrictNumber", district[0]);
                _program.Enter(form, "txtDistrictName", district[1]);
                _program.Run(() => ProgramFixture.Find<Button>(form, "cmdAddDistrict").PerformClick());
            }
            Save(form);

            var reopened = OpenFromList<frmArea>("mnuDivisionList", name);
            Assert.Equal(name, Text(reopened, "txtName"));
            Assert.Equal(new[] { new[] { "1", "Harbour" }, new[] { "2", "Old Town" } }, Districts(reopened));
            _program.Run(() =>
            {
                // Index 1 is the second district added. After this removal and the next addition,
                // the area should hold districts 1 and 3.
                ProgramFixture.Find<ListView>(reopened, "lstDistricts").Items[1].Selected = true;
                ProgramFixture.Find<Button>(reopened, "cmdRemoveDistrict").PerformClick();
            });
            _program.Enter(reopened, "txtDistrictNumber", "3");
            _program.Enter(reopened, "txtDistrictName", "Airport");
            _program.Run(() => ProgramFixture.Find<Button>(reopened, "cmdAddDistrict").PerformClick());
            Save(reopened);

            var again = OpenFromList<frmArea>("mnuDivisionList", name);
            Assert.Equal(new[] { new[] { "1", "Harbour" }, new[] { "3", "Airport" } }, Districts(again));
            // The key is read before the form closes, because it is still needed after the area is
            // gone to look up its districts.
            var divisionID = _program.Run(() => again.GetPrimaryKey());
            _program.Run(() => again.Close());

            var list = _program.OpenFromMenu<frmList>("mnuDivisionList");
            ClickInList(list, "Delete", name);
            // Deleting from the list asks for confirmation in a Warning dialog, and the deletion
            // happens only after Yes.
            _program.Answer("Warning", "Yes");
            _program.WaitFor(() => DataObject.GetByPrimaryKey<Division>(divisionID.Value) == null, "the area's deletion");
            // With the area gone, no district should still carry its DivisionID, which shows the
            // delete took the districts with it.
            Assert.Empty(DataObject.GetManyByQuery<District>(new Query { FieldName = "DivisionID", QueryType = Query.QueryTypes.Equal, Value = divisionID }));
            _program.Run(() => list.Close());
            _program.LogOut();
        }

        [Fact]
        public void AMissingNameOrNumberIsRefusedAndNothingIsSaved()
        {
            _program.LogIn();

            // A member without a last name: the save is refused and the form stays open.
            var member = _program.OpenFromMenu<frmMember>("mnuMembersMembersNew");
            string first = BusinessTests.Unique("NoLast");
            _program.Enter(member, "txtFirstName", first);
            // Refused posts the click and answers the Error dialog, so the form is checked only
            // after the refusal has been dismissed.
            Refused(member, "cmdSave");
            Assert.False(member.IsDisposed);
            // The member is looked up by its unique first name; a null result shows that no member
            // row was written.
            Assert.Null(DataObject.GetByQuery<Business.Member.Member>(new Query { FieldName = "FirstName", QueryType = Query.QueryTypes.Equal, Value = first }));
            _program.Run(() => member.Close());

            // A vehicle without a number.
            var vehicle = _program.OpenFromMenu<frmVehicle>("mnuMembersVehiclesNew");
            string description = BusinessTests.Unique("NoNumber");
            _program.Enter(vehicle, "txtDescription", description);
            Refused(vehicle, "cmdSave");
            Assert.False(vehicle.IsDisposed);
            Assert.Null(DataObject.GetByQuery<Business.Member.Vehicle>(new Query { FieldName = "Description", QueryType = Query.QueryTypes.Equal, Value = description }));
            _program.Run(() => vehicle.Close());

            // A district without a number is not added to the area.
            var area = _program.OpenFromMenu<frmArea>("mnuDivisionNew");
            _program.Enter(area, "txtDistrictName", "Harbour");
            Refused(area, "cmdAddDistrict");
            // The district list stays empty, so a missing number blocks the add itself, not only a
            // later save.
            Assert.Empty(Districts(area));
            _program.Run(() => area.Close());
            _program.LogOut();
        }
    }
}
