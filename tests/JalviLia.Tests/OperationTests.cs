/*
 * Tests the operations screens and the business rules behind them. The UI tests open a form from a
 * menu and fill it through the static helpers inside _program.Run, so the controls are touched on
 * the program's UI thread. They then save, check the stored objects through DataObject queries,
 * and reopen them from list screens whose rows carry the primary key in their Tag. The remaining
 * tests work on the business objects directly. They cover reconciling an assignment's members and
 * districts, keeping swap pairs and briefing–shift links two-way, and deriving an event's time and
 * clear state. Test data gets unique values, so lookups by value find only this run's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Division;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.JalviLia;
using Xunit;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.Tests
{
    /// <summary>
    /// Operations: shift types and services, shifts with briefing and assignments, on calls and
    /// calls for service, hazard status checks, and the rules they rest on.
    /// </summary>
    [Collection("Program")]
    public class OperationTests
    {
        private readonly ProgramFixture _program;

        public OperationTests(ProgramFixture program)
        {
            _program = program;
            _program.EnsureLoggedOut();
        }

        /// <summary>
        /// Reads a fresh copy by key, so a check sees what was saved rather than the object in
        /// hand. It returns null once the row is deleted, which the delete checks rely on.
        /// </summary>
        private static T Reload<T>(T dataObject) where T : DataObject => DataObject.GetByPrimaryKey<T>(dataObject.PrimaryKey.Value);

        /// <summary>
        /// Click, Choose and Check touch controls directly, so their callers wrap them in
        /// _program.Run.
        /// </summary>
        private static void Click(Form form, string button) => ProgramFixture.Find<Button>(form, button).PerformClick();

        private static void Choose(Form form, string combo, long? id)
        {
            var box = ProgramFixture.Find<ComboBox>(form, combo);
            // Picks the item whose ID equals id. A null id picks an item with a null ID, which the
            // swap combo must hold for the first assignment to have no partner. First throws when
            // no item matches.
            box.SelectedItem = box.Items.Cast<IDItem>().First(item => item.ID == id);
        }

        private static void Check(Form form, string list, params long?[] ids)
        {
            var box = ProgramFixture.Find<CheckedListBox>(form, list);
            for (int i = 0; i < box.Items.Count; i++)
            {
                // Every item is set, not only the listed ones, so checks left from a previous
                // assignment on the same form are cleared. For example, the second assignment
                // checks members 2 and 3 and unchecks 0 and 1.
                box.SetItemChecked(i, ids.Contains(((IDItem)box.Items[i]).ID));
            }
        }

        /// <summary>The list screen with this title, once the row of this key has loaded.</summary>
        private frmList ListWithRow(string title, long primaryKey)
        {
            // Several list screens can be open at once, so the one wanted is found by its title
            // before its row is awaited.
            var list = _program.WaitForForm<frmList>(title, f => f.Text == title);
            _program.WaitFor(() => Row(list, primaryKey) != null, "the row in " + title);
            return list;
        }

        private static DataGridViewRow Row(frmList list, long primaryKey) =>
            ProgramFixture.Find<DataGridView>(list, "grdList").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (r.Tag as long?) == primaryKey);

        /// <summary>Clicks a list menu button of a row, as the grid does for a click on it.</summary>
        private void ClickListButton(frmList list, long primaryKey, string button)
        {
            // Rows are matched by key here, where the member tests match them by their shown text.
            _program.ClickListButton(list, button, r => (r.Tag as long?) == primaryKey);
        }

        private void DeleteFromList(frmList list, long primaryKey)
        {
            ClickListButton(list, primaryKey, "Delete");
            // The deletion is confirmed in a Warning dialog and then awaited until the row leaves
            // the grid.
            _program.Answer("Warning", "Yes");
            _program.WaitFor(() => Row(list, primaryKey) == null, "the deleted row to go");
        }

        [Fact]
        public void ShiftTypesAndServicesAreEnteredAndListedWithOpenAndDelete()
        {
            string type = BusinessTests.Unique("Patrol");
            string service = BusinessTests.Unique("S");
            _program.LogIn();

            var typeForm = _program.OpenFromMenu<frmAssignmentType>("mnuOperationsShiftsTypesNew");
            // The save runs inside Run because it raises no dialog. The saved type is then found
            // by its unique description.
            _program.Run(() => { _program.Enter(typeForm, "txtDescription", type); Click(typeForm, "cmdSave"); });
            var savedType = DataObject.GetByQuery<AssignmentType>(new Query { FieldName = "Description", QueryType = Query.QueryTypes.Equal, Value = type });

            var serviceForm = _program.OpenFromMenu<frmAssignmentService>("mnuOperationsServicesNew");
            _program.Run(() =>
            {
                _program.Enter(serviceForm, "txtServiceNumber", service);
                _program.Enter(serviceForm, "txtDescription", "one man patrol");
                Click(serviceForm, "cmdSave");
            });
            var savedService = DataObject.GetByQuery<AssignmentService>(new Query { FieldName = "ServiceNumber", QueryType = Query.QueryTypes.Equal, Value = service });
            // The description entered on the form is read back from the stored service.
            Assert.Equal("one man patrol", savedService.Description);

            _program.ClickMenu("mnuOperationsShiftsTypesList");
            var typeList = ListWithRow("Assignment Type List", savedType.AssignmentTypeID.Value);
            // Open on the type's row brings up its form, filled from the stored type.
            ClickListButton(typeList, savedType.AssignmentTypeID.Value, "Open");
            var opened = _program.WaitForForm<frmAssignmentType>("the opened shift type");
            Assert.Equal(type, _program.Run(() => ProgramFixture.Find<TextBox>(opened, "txtDescription").Text));

            _program.ClickMenu("mnuOperationsServicesList");
            var serviceList = ListWithRow("Assignment Service List", savedService.AssignmentServiceID.Value);
            DeleteFromList(serviceList, savedService.AssignmentServiceID.Value);
            // Reload returns null, so the delete from the list removed the stored service.
            Assert.Null(Reload(savedService));
            _program.LogOut();
        }

        [Fact]
        public void AShiftIsSavedWithItsBriefingAndAssignmentsThatSwapBothWays()
        {
            // Four members are made, two per assignment. Unique member numbers keep the expected
            // member cells exact.
            var members = Enumerable.Range(1, 4).Select(i => BusinessTests.Saved(new Member { FirstName = "M" + i, LastName = BusinessTests.Unique("L"), MemberNumber = BusinessTests.Unique("") })).ToList();
            var vehicle = BusinessTests.Saved(new Vehicle { VehicleNumber = BusinessTests.Unique("V") });
            var division = BusinessTests.Saved(new Division { Name = BusinessTests.Unique("North") });
            var district = BusinessTests.Saved(new District { DivisionID = division.DivisionID, Number = BusinessTests.Unique("D"), Name = "Centre" });
            var type = BusinessTests.Saved(new AssignmentType { Description = "Patrol" });
            var service = BusinessTests.Saved(new AssignmentService { ServiceNumber = "1MP" });
            _program.LogIn();

            var form = _program.OpenFromMenu<frmShift>("mnuOperationsShiftsNew");
            string missing = BusinessTests.Unique("nobody");
            _program.Run(() =>
            {
                // The shift crosses midnight and ends eight hours after it starts.
                _program.Enter(form, "txtStartTime", "2026-05-01 18:00");
                _program.Enter(form, "txtEndTime", "2026-05-02 02:00");
                _program.Enter(form, "txtMissing", missing);
                _program.Enter(form, "txtProcedure", "radio every hour");
                // Each pass sets every field before cmdSaveAssignment, so the two assignments
                // differ only in their members and their swap partner.
                for (int a = 0; a < 2; a++)
                {
                    Choose(form, "cboVehicle", vehicle.VehicleID);
                    Choose(form, "cboDivision", division.DivisionID);
                    Choose(form, "cboAssignmentType", type.AssignmentTypeID);
                    Choose(form, "cboAssignmentService", service.AssignmentServiceID);
                    Check(form, "clbMembers", members[2 * a].MemberID, members[2 * a + 1].MemberID);
                    Check(form, "clbDistricts", district.DistrictID);
                    // The second assignment swaps with the first.
                    Choose(form, "cboSwapAssignment", a == 0 ? null : ProgramFixture.Find<ComboBox>(form, "cboSwapAssignment").Items.Cast<IDItem>().Last().ID);
                    // Check-back lines are entered one per line and are expected in colCheckbacks
                    // joined by "; ".
                    _program.Enter(form, "txtCheckbacks", "21:00 radio\r\n23:00 radio");
                    Click(form, "cmdSaveAssignment");
                }
            });

            var grid = ProgramFixture.Find<DataGridView>(form, "grdAssignments");
            string Cell(int row, string column) => _program.Run(() => (string)grid.Rows[row].Cells[column].Value);
            // Member cells list member numbers joined by ", ", in the order the members were made.
            string firstMembers = $"{members[0].MemberNumber}, {members[1].MemberNumber}";
            string secondMembers = $"{members[2].MemberNumber}, {members[3].MemberNumber}";
            Assert.Equal(2, _program.Run(() => grid.Rows.Count));
            Assert.Equal(firstMembers, Cell(0, "colMembers"));
            // Both rows show YES with the other assignment's members, so one swap choice links the
            // pair both ways.
            Assert.Equal("YES/" + secondMembers, Cell(0, "colSwap"));
            Assert.Equal("YES/" + firstMembers, Cell(1, "colSwap"));
            Assert.Equal("Patrol/1MP", Cell(1, "colTypeService"));
            Assert.Equal(district.Number, Cell(1, "colDistricts"));
            Assert.Equal("21:00 radio; 23:00 radio", Cell(1, "colCheckbacks"));

            _program.Run(() => Click(form, "cmdSave"));
            // The unique Missing text finds the briefing. Its ShiftID and the shift's BriefingID
            // must point at each other.
            var briefing = DataObject.GetByQuery<Briefing>(new Query { FieldName = "Missing", QueryType = Query.QueryTypes.Equal, Value = missing });
            var shift = DataObject.GetByPrimaryKey<Shift>(briefing.ShiftID.Value);
            Assert.Equal(briefing.BriefingID, shift.BriefingID);
            Assert.Equal(new DateTime(2026, 5, 1, 18, 0, 0), shift.StartTime);

            // Opened again from the list; removing the second assignment releases the first.
            _program.ClickMenu("mnuOperationsShiftsList");
            var list = ListWithRow("Shift List", shift.ShiftID.Value);
            ClickListButton(list, shift.ShiftID.Value, "Open");
            var opened = _program.WaitForForm<frmShift>("the opened shift");
            Assert.Equal(missing, _program.Run(() => ProgramFixture.Find<TextBox>(opened, "txtMissing").Text));
            var openedGrid = ProgramFixture.Find<DataGridView>(opened, "grdAssignments");
            _program.Run(() =>
            {
                // Selecting a cell in the second row makes it the current row, which
                // cmdRemoveAssignment removes.
                openedGrid.CurrentCell = openedGrid.Rows[1].Cells[0];
                Click(opened, "cmdRemoveAssignment");
            });
            Assert.Equal(1, _program.Run(() => openedGrid.Rows.Count));
            // Removing the partner leaves the first assignment showing NO, so the link is released
            // rather than left pointing at a removed assignment.
            Assert.Equal("NO", _program.Run(() => (string)openedGrid.Rows[0].Cells["colSwap"].Value));
            _program.LogOut();
        }

        [Fact]
        public void AnOnCallIsRecordedWithItsEventsAndOpenedAgainFromMyOnCalls()
        {
            string location = BusinessTests.Unique("Main St ");
            _program.LogIn();
            // Later starts than the entry's, so they would show above it in the list.
            var otherType = BusinessTests.Saved(new Operation { OperationType = Operation.OperationTypes.CallForService, UserID = Program.CurrentUserID, StartTime = new DateTime(2099, 1, 1) });
            var otherUser = BusinessTests.Saved(new Operation { OperationType = Operation.OperationTypes.OnCall, UserID = BusinessTests.NewUser(BusinessTests.Unique("oc")).UserID, StartTime = new DateTime(2099, 1, 1) });

            var form = _program.OpenFromMenu<frmOperationEntry>("mnuOperationsOnCallNew");
            // The same entry form serves both operation types, and its caption shows which one
            // this menu opened.
            Assert.Equal("On Call", _program.Run(() => form.Text));
            _program.Run(() =>
            {
                _program.Enter(form, "txtStartTime", "2026-05-01 20:00");
                _program.Enter(form, "txtLocation", location);
                _program.Enter(form, "txtEventDate", "2026-05-01");
                _program.Enter(form, "txtEventTime", "20:15");
                _program.Enter(form, "txtClearDate", "2026-05-01");
                _program.Enter(form, "txtClearTime", "20:45");
                _program.Enter(form, "txtEventNotes", "alarm");
                // Two events are added with only the notes re-entered in between. The test later
                // expects exactly one of them to be cleared.
                Click(form, "cmdAddEvent");
                _program.Enter(form, "txtEventNotes", "still open");
                Click(form, "cmdAddEvent");
                Click(form, "cmdSave");
            });

            var operation = DataObject.GetByQuery<Operation>(new Query { FieldName = "Location", QueryType = Query.QueryTypes.Equal, Value = location });
            Assert.Equal(Operation.OperationTypes.OnCall, operation.OperationType);
            Assert.Equal(Program.CurrentUserID, operation.UserID);
            // The notes are sorted before comparing, so the stored order of events is not relied
            // on.
            Assert.Equal(new[] { "alarm", "still open" }, operation.Events.Select(ev => ev.Notes).OrderBy(n => n));

            _program.ClickMenu("mnuOperationsOnCallMyOnCalls");
            var list = ListWithRow("My On Calls", operation.OperationID.Value);
            Assert.Null(_program.Run(() => Row(list, otherType.OperationID.Value)));
            Assert.Null(_program.Run(() => Row(list, otherUser.OperationID.Value)));
            ClickListButton(list, operation.OperationID.Value, "Open");
            // The entry form opened earlier can still be open, so the wait skips it.
            var opened = _program.WaitForForm<frmOperationEntry>("the opened on call", f => f != form);
            Assert.Equal(location, _program.Run(() => ProgramFixture.Find<TextBox>(opened, "txtLocation").Text));
            var events = ProgramFixture.Find<DataGridView>(opened, "grdEvents");
            // Sorted so the comparison does not depend on row order. One event shows its clear
            // time in general date and time format, and the other shows No.
            Assert.Equal(new[] { new DateTime(2026, 5, 1, 20, 45, 0).ToString("g"), "No" }, _program.Run(() => events.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colCleared"].Value).OrderBy(v => v).ToArray()));
            _program.LogOut();
        }

        [Fact]
        public void HazardStatusChecksAreListedAndDeleted()
        {
            var check = BusinessTests.Saved(new HazardStatusCheck { CheckDate = DateTime.Now, Result = BusinessTests.Unique("clear") });
            _program.LogIn();

            _program.ClickMenu("mnuOperationsHazardStatusChecks");
            var list = ListWithRow("Hazard Status Check List", check.HazardStatusCheckID.Value);
            // Hazard status check rows offer no Open button, only Delete.
            Assert.DoesNotContain("Open", _program.Run(() => ProgramFixture.Find<DataGridView>(list, "grdList").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList()));
            DeleteFromList(list, check.HazardStatusCheckID.Value);
            Assert.Null(Reload(check));
            _program.LogOut();
        }

        [Fact]
        public void MemberAndDistrictReconciliationAddsAndRemovesOnlyTheDifference()
        {
            var ids = Enumerable.Range(0, 3).Select(i => BusinessTests.Saved(new Member { FirstName = "R" + i, LastName = "Rec" }).MemberID.Value).ToList();
            var division = BusinessTests.Saved(new Division { Name = BusinessTests.Unique("Div") });
            var districts = Enumerable.Range(0, 3).Select(i => BusinessTests.Saved(new District { DivisionID = division.DivisionID, Number = "N" + i }).DistrictID.Value).ToList();
            var assignment = BusinessTests.Saved(new Assignment());

            // ids[1] is given twice, and the later Single lookups show it becomes one row.
            assignment.UpdateAssignmentMembers(new List<long> { ids[0], ids[1], ids[1] });
            assignment.UpdateAssignmentDistricts(new List<long> { districts[0], districts[1] });
            // The keys of rows that survive the next update are kept, to prove those rows are
            // reused rather than deleted and added again.
            long keptMember = assignment.AssignmentMembers.Single(am => am.MemberID == ids[1]).AssignmentMemberID.Value;
            long keptDistrict = assignment.AssignmentDistricts.Single(ad => ad.DistrictID == districts[1]).AssignmentDistrictID.Value;

            // Against the current set {0, 1}, the new list {1, 2} should remove 0, add 2 and leave
            // 1 untouched. The districts follow the same pattern.
            assignment.UpdateAssignmentMembers(new List<long> { ids[1], ids[2] });
            assignment.UpdateAssignmentDistricts(new List<long> { districts[1], districts[2] });
            Assert.Equal(new[] { ids[1], ids[2] }, assignment.AssignmentMembers.Select(am => am.MemberID.Value).OrderBy(id => id));
            // The same AssignmentMemberID as before shows that the shared member's row was not
            // recreated.
            Assert.Equal(keptMember, assignment.AssignmentMembers.Single(am => am.MemberID == ids[1]).AssignmentMemberID);
            Assert.Equal(new[] { districts[1], districts[2] }, assignment.AssignmentDistricts.Select(ad => ad.DistrictID.Value).OrderBy(id => id));
            Assert.Equal(keptDistrict, assignment.AssignmentDistricts.Single(ad => ad.DistrictID == districts[1]).AssignmentDistrictID);

            // ClearAssignmentDistricts empties the whole set in one call.
            assignment.ClearAssignmentDistricts();
            Assert.Empty(assignment.AssignmentDistricts);
        }

        [Fact]
        public void ASwapPairStaysTwoWayWhenAPartnerChanges()
        {
            var a = BusinessTests.Saved(new Assignment());
            var b = BusinessTests.Saved(new Assignment());
            var c = BusinessTests.Saved(new Assignment());
            // Loads a fresh copy, points it at the partner and saves it. The save is expected to
            // update the partners on both sides.
            void Swap(Assignment assignment, Assignment partner)
            {
                var loaded = Reload(assignment);
                loaded.SwapAssignmentID = partner.AssignmentID;
                loaded.DoSwap = true;
                BusinessTests.Saved(loaded);
            }
            // Each side is reloaded, so the check sees stored values in both directions.
            void AssertPair(Assignment x, Assignment y)
            {
                Assert.True(Reload(x).DoSwap && Reload(x).SwapAssignmentID == y.AssignmentID, "x points at y");
                Assert.True(Reload(y).DoSwap && Reload(y).SwapAssignmentID == x.AssignmentID, "y points at x");
            }

            Swap(a, b);
            AssertPair(a, b);

            // A moves to C: B is released.
            Swap(a, c);
            AssertPair(a, c);
            // Both of B's fields are reset, the flag and the partner key.
            Assert.False(Reload(b).DoSwap);
            Assert.Null(Reload(b).SwapAssignmentID);

            // B takes C: C's old partner A is released.
            Swap(b, c);
            AssertPair(b, c);
            // A lost its partner when B took C, so both of A's fields are reset.
            Assert.False(Reload(a).DoSwap);
            Assert.Null(Reload(a).SwapAssignmentID);
        }

        [Fact]
        public void BriefingAndShiftLinksMoveWhenEitherSideChanges()
        {
            var first = BusinessTests.Saved(new Shift());
            var second = BusinessTests.Saved(new Shift());
            // Saving the briefing with a ShiftID is enough to set that shift's BriefingID.
            var briefing = BusinessTests.Saved(new Briefing { ShiftID = first.ShiftID });
            Assert.Equal(briefing.BriefingID, Reload(first).BriefingID);

            var moved = Reload(briefing);
            moved.ShiftID = second.ShiftID;
            // Moving the briefing to the second shift clears the first shift's link and sets the
            // second shift's.
            BusinessTests.Saved(moved);
            Assert.Null(Reload(first).BriefingID);
            Assert.Equal(briefing.BriefingID, Reload(second).BriefingID);

            // From the shift's side: the second shift takes another briefing and lets go of this one.
            var other = BusinessTests.Saved(new Briefing());
            var shift = Reload(second);
            shift.BriefingID = other.BriefingID;
            // Changing the link from the shift's side updates both briefings: the old one loses
            // its ShiftID and the new one gains it.
            BusinessTests.Saved(shift);
            Assert.Null(Reload(briefing).ShiftID);
            Assert.Equal(second.ShiftID, Reload(other).ShiftID);
        }

        [Fact]
        public void AnEventsTimeAddsItsTimeOfDayAndItIsClearOnlyWithClearDateAndTime()
        {
            var ev = new Event { EventDate = new DateTime(2026, 5, 1), EventTime = new TimeSpan(14, 30, 0) };
            // Time is EventDate plus EventTime, which here gives 14:30 on the event's day.
            Assert.Equal(new DateTime(2026, 5, 1, 14, 30, 0), ev.Time);
            ev.EventTime = new TimeSpan(1, 2, 0, 0);
            // The whole TimeSpan is added rather than only a time of day, so one day and two hours
            // gives 02:00 on the following day.
            Assert.Equal(new DateTime(2026, 5, 2, 2, 0, 0), ev.Time);

            // IsClear needs both ClearDate and ClearTime; the date alone is not enough.
            Assert.False(ev.IsClear);
            ev.ClearDate = new DateTime(2026, 5, 2);
            Assert.False(ev.IsClear);
            ev.ClearTime = new TimeSpan(3, 0, 0);
            Assert.True(ev.IsClear);
        }
    }
}
