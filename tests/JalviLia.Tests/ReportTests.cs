/*
 * Produces each report from its range screen against data saved by the test, answers the save
 * dialog with a temporary file, and checks the written HTML for exact table rows. Produce opens
 * the screen from the menu, sets the two date pickers through SetRange, lets a test fill extra
 * fields, then posts the Produce click. SaveAs waits for the save dialog, names a file, reads it
 * back and deletes it. The constructor logs the demo user in, and that user's fixed keys decide
 * which rows the My variants should include.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Business.Division;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.JalviLia;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// The Report menu: each report produced from its screen on data made here, saved through
    /// the program's save dialog and read back. Each test keeps its data in a year of its own.
    /// </summary>
    [Collection("Program")]
    public class ReportTests
    {
        /// <summary>
        /// Keys of the demo user and its member. The My variants and the completed-by column are
        /// checked against them.
        /// </summary>
        private const long DemoUserID = 1, DemoMemberID = 1;
        private readonly ProgramFixture _program;

        public ReportTests(ProgramFixture program)
        {
            _program = program;
            _program.EnsureLoggedOut();
            // Unlike the other test classes, every test here begins logged in as the demo user.
            _program.LogIn();
        }

        private static IncidentReport NewReport(DateTime date, int type, IncidentReport.Statuses status, long? memberID = DemoMemberID, long? approvalForUserID = null)
        {
            var report = new IncidentReport
            {
                ReportNo = (int)DataLayerTests.NewID(), ReportYear = date.Year.ToString(), ReportType = $"{type} - {((IncidentReport.ReportTypes)type).ToString().CamelCaseToDisplay()}", Date = date,
                Time = new TimeSpan(10, 30, 0), Area = BusinessTests.Unique("area"), Status = status, CompletedByMemberID = memberID, ApprovalForUserID = approvalForUserID
            };
            BusinessTests.Saved(report);
            return report;
        }

        private static Operation NewOperation(long userID, DateTime start, double hours, params string[] eventNotes)
        {
            // EndTime is the start plus the given hours; for example, 1.5 gives an operation of
            // one hour and thirty minutes.
            var operation = new Operation { UserID = userID, StartTime = start, EndTime = start.AddHours(hours), Location = BusinessTests.Unique("loc") };
            BusinessTests.Saved(operation);
            foreach (string notes in eventNotes)
            {
                // Each event is dated and timed at the operation's start.
                BusinessTests.Saved(new Event { OperationID = operation.OperationID.Value, EventDate = start.Date, EventTime = start.TimeOfDay, Notes = notes });
            }
            return operation;
        }

        private void SetRange<T>(T form, DateTime? start, DateTime? end) where T : Form
        {
            _program.Run(() =>
            {
                var pickers = new[] { ProgramFixture.Find<DateTimePicker>(form, "dtpStart"), ProgramFixture.Find<DateTimePicker>(form, "dtpEnd") };
                var values = new[] { start, end };
                for (int i = 0; i < 2; i++)
                {
                    // A null bound leaves the picker unchecked, meaning no date. The value is
                    // still set, because a picker always holds one.
                    pickers[i].Checked = values[i] != null;
                    pickers[i].Value = values[i] ?? DateTime.Today;
                }
            });
        }

        /// <summary>
        /// Answers the save dialog the report opens with a new file name, as a user types it, and
        /// returns what was written there.
        /// </summary>
        private string SaveAs(string title)
        {
            string file = Path.Combine(Path.GetTempPath(), BusinessTests.Unique("report") + ".html");
            // The dialog is found by its title, "Save " plus the report title, so a wrong title or
            // range in the caption fails here.
            _program.ChooseFile("Save " + title, file);
            _program.WaitFor(() => File.Exists(file), "the saved report");
            string html = File.ReadAllText(file);
            // The file is deleted once read, so no report is left in the temp folder.
            File.Delete(file);
            return html;
        }

        /// <summary>Opens a range screen from the menu, sets the range and presses Produce.</summary>
        private T Produce<T>(string menu, DateTime? start, DateTime? end, Action<T> fill = null) where T : Form
        {
            var form = _program.OpenFromMenu<T>(menu);
            SetRange(form, start, end);
            if (fill != null)
            {
                _program.Run(() => fill(form));
            }
            // Posted rather than run, because the click opens the save dialog or a range message,
            // which the test answers afterwards.
            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdProduce").PerformClick());
            return form;
        }

        /// <summary>
        /// Builds a row exactly as the report writes it, with no spacing between cells, so Contains
        /// matches the markup rather than loose text.
        /// </summary>
        private static string Row(params object[] cells) => "<tr>" + string.Concat(cells.Select(c => $"<td>{c}</td>")) + "</tr>";

        [Fact]
        public void IncidentReportSavesTheSelectedReportWithItsEventsAndMyListsOnlyTheUsersReports()
        {
            var date = new DateTime(2091, 3, 4);
            var mine = NewReport(date, 3, IncidentReport.Statuses.Complete);
            // submitted belongs to the demo user only through ApprovalForUserID, others belongs to
            // another user's approval, and unfinished is never submitted.
            var submitted = NewReport(date, 4, IncidentReport.Statuses.Complete, null, DemoUserID);
            var others = NewReport(date, 5, IncidentReport.Statuses.Complete, null, BusinessTests.NewUser(BusinessTests.Unique("u")).UserID);
            var unfinished = NewReport(date, 6, IncidentReport.Statuses.Unsubmitted);
            string notes = BusinessTests.Unique("event");
            var operation = NewOperation(DemoUserID, date.AddHours(9), 2);
            // The event links to both the operation and the report, so the report lists it.
            BusinessTests.Saved(new Event { OperationID = operation.OperationID.Value, IncidentReportID = mine.IncidentReportID, EventDate = date, EventTime = new TimeSpan(9, 15, 0), Notes = notes });

            // Returns the rows of the selection screen's list as the keys held in their Tag.
            Func<frmIncidentReportSelection, long?[]> rows = form => _program.Run(() =>
                ProgramFixture.Find<JalviLia.ControlSets.List>(form, l => true).Rows.Cast<DataGridViewRow>().Select(r => r.Tag as long?).ToArray());

            var all = _program.OpenFromMenu<frmIncidentReportSelection>("mnuReportIncidentReportAllIncidentReports");
            _program.WaitFor(() => rows(all).Contains(others.IncidentReportID), "the reports");
            Assert.Contains(mine.IncidentReportID, rows(all));
            // The All list shows complete reports of every user but leaves out unsubmitted ones.
            Assert.DoesNotContain(unfinished.IncidentReportID, rows(all));
            _program.Run(() => all.Close());

            _program.ClickMenu("mnuReportIncidentReportMyIncidentReports");
            var my = _program.WaitForForm<frmIncidentReportSelection>("the My list", f => f.Text == "My Incident Reports");
            _program.WaitFor(() => rows(my).Contains(mine.IncidentReportID), "my reports");
            // The My list includes reports completed by the demo member and reports for the demo
            // user's approval, and excludes those for another user's approval.
            Assert.Contains(submitted.IncidentReportID, rows(my));
            Assert.DoesNotContain(others.IncidentReportID, rows(my));

            // Select on the report's row, as a click on its button.
            _program.ClickListButton(my, "Select", r => r.Tag as long? == mine.IncidentReportID);
            // Selecting the report opens the save dialog titled with its ReportDisplay.
            string html = SaveAs("Incident Report " + mine.ReportDisplay);

            Assert.Contains(Row("Type", "Traffic Advising"), html);
            Assert.Contains(Row("Family", "H"), html);
            Assert.Contains(Row("Completed By", "Demo User"), html);
            Assert.Contains(Row("Area", mine.Area), html);
            Assert.Contains(Row("Date", "2091-03-04"), html);
            // The event row shows its date and time, an empty cell, then its notes.
            Assert.Contains(Row("On Call", "2091-03-04 09:15", "", notes), html);
            _program.LogOut();
        }

        [Fact]
        public void IncidentReportSummaryCountsTheCompletedReportsOfTheRangeByTypeAndFamily()
        {
            var first = NewReport(new DateTime(2092, 5, 1), 3, IncidentReport.Statuses.Complete);
            var second = NewReport(new DateTime(2092, 5, 31), 3, IncidentReport.Statuses.Complete);
            var third = NewReport(new DateTime(2092, 5, 10), 17, IncidentReport.Statuses.Complete);
            var unfinished = NewReport(new DateTime(2092, 5, 10), 3, IncidentReport.Statuses.WaitingForApproval);
            var later = NewReport(new DateTime(2092, 6, 1), 3, IncidentReport.Statuses.Complete);

            Produce<frmIncidentReportSummaryReportSelection>("mnuIncidentReportIncidentReportSummary", new DateTime(2092, 5, 1), new DateTime(2092, 5, 31));
            string html = SaveAs("Incident Report Summary 2092-05-01 to 2092-05-31");

            // In range are first and second, which share type 3, and third, which has type 17. The
            // waiting report and the one after the range are left out, giving counts of 2 and 1
            // and a total of 3. Type and family rows are expected in alphabetical order, each on
            // its own line.
            Assert.Contains(Row("Group Donation", 1) + "\n" + Row("Traffic Advising", 2), html);
            Assert.Contains(Row("D", 1) + "\n" + Row("H", 2), html);
            Assert.Contains("Reports (3)", html);
            // Both ends of the range count, so reports on its first and last day are included.
            Assert.Contains(Row(first.ReportDisplay, "2092-05-01", "Traffic Advising", "H", first.Area, "Demo User"), html);
            Assert.Contains(second.ReportDisplay, html);
            Assert.Contains(third.ReportDisplay, html);
            Assert.DoesNotContain(unfinished.ReportDisplay, html);
            Assert.DoesNotContain(later.ReportDisplay, html);
            _program.LogOut();
        }

        [Fact]
        public void DetailedOperationReportShowsEachOperationWithItsEventsAndMyOnlyTheUsers()
        {
            var other = BusinessTests.NewUser(BusinessTests.Unique("u"));
            var start = new DateTime(2093, 2, 3, 18, 0, 0);
            var mine = NewOperation(DemoUserID, start, 3, "first " + BusinessTests.Unique("n"), "second " + BusinessTests.Unique("n"));
            var theirs = NewOperation(other.UserID.Value, start.AddDays(1), 1, BusinessTests.Unique("n"));
            NewOperation(DemoUserID, start.AddDays(30), 1, BusinessTests.Unique("n"));

            // The range covers three days from the start date, so the operation thirty days later
            // falls outside it.
            var form = Produce<frmDetailedOperationReportSelection>("mnuReportOperationsMyOperations", start.Date, start.Date.AddDays(2));
            string html = SaveAs("Detailed Operation Report 2093-02-03 to 2093-02-05");
            Assert.Equal("My Detailed Operation Report", _program.Run(() => form.Text));
            // The My report has one operation with its two events, while the All report below has
            // two operations and three events.
            Assert.Contains(Row(1, 2), html);
            Assert.Contains($"On Call 2093-02-03 18:00 to 2093-02-03 21:00, Demo User, {mine.Location}", html);
            // The first event's row shows its date and time, an empty cell, N/A, then its notes.
            Assert.Contains(Row("2093-02-03 18:00", "", "N/A", mine.Events.First().Notes), html);
            Assert.Contains(mine.Events.Last().Notes, html);
            Assert.DoesNotContain(theirs.Location, html);
            _program.Run(() => form.Close());

            form = Produce<frmDetailedOperationReportSelection>("mnuReportOperationsAllOperations", start.Date, start.Date.AddDays(2));
            html = SaveAs("Detailed Operation Report 2093-02-03 to 2093-02-05");
            Assert.Contains(Row(2, 3), html);
            // Operations of other users show that user's username before the location.
            Assert.Contains($"{other.Username}, {theirs.Location}", html);
            _program.LogOut();
        }

        [Fact]
        public void OperationSummaryGivesEachMembersOperationsAndTotalTime()
        {
            var member = new Member { FirstName = "Zed", LastName = BusinessTests.Unique("Last"), UserID = BusinessTests.NewUser(BusinessTests.Unique("u")).UserID };
            BusinessTests.Saved(member);
            var start = new DateTime(2094, 7, 1, 20, 0, 0);
            // The demo user's 1.5 hours plus 24 hours make 25.5, shown as 25:30. The member's 2.25
            // hours show as 2:15, and the total of 27.75 shows as 27:45, so hours are not wrapped
            // at a day.
            NewOperation(DemoUserID, start, 1.5);
            NewOperation(DemoUserID, start.AddDays(2), 24);
            NewOperation(member.UserID.Value, start, 2.25);

            // The end picker holds the last day's date, yet the operation that starts that evening
            // is counted, so the whole end day is in range.
            var form = Produce<frmOperationSummaryReportSelection>("mnuReportOperationSummaryAll", start.Date, start.Date.AddDays(2));
            string html = SaveAs("Operation Summary 2094-07-01 to 2094-07-03");
            Assert.Contains(Row("Demo User", 2, "25:30"), html);
            Assert.Contains(Row(member.Name, 1, "2:15"), html);
            Assert.Contains(Row("Total", 3, "27:45"), html);
            _program.Run(() => form.Close());

            form = Produce<frmOperationSummaryReportSelection>("mnuReportOperationSummaryMy", start.Date, start.Date.AddDays(2));
            html = SaveAs("Operation Summary 2094-07-01 to 2094-07-03");
            // The My summary has only the demo user's row, followed directly by a total equal to
            // it.
            Assert.Contains(Row("Demo User", 2, "25:30") + "\n" + Row("Total", 2, "25:30"), html);
            Assert.DoesNotContain(member.Name, html);
            _program.LogOut();
        }

        [Fact]
        public void MemberAssignmentReportListsTheMembersShiftAssignmentsOfTheRange()
        {
            var member = new Member { FirstName = "Amy", LastName = BusinessTests.Unique("Last"), MemberNumber = "77" };
            BusinessTests.Saved(member);
            var vehicle = new Vehicle { VehicleNumber = BusinessTests.Unique("V") };
            var type = new AssignmentType { Description = "Patrol" };
            var service = new AssignmentService { ServiceNumber = "1MP" };
            var division = new Division { Name = BusinessTests.Unique("Div") };
            BusinessTests.Saved(vehicle); BusinessTests.Saved(type); BusinessTests.Saved(service); BusinessTests.Saved(division);
            var district = new District { DivisionID = division.DivisionID, Number = "12" };
            BusinessTests.Saved(district);

            Func<DateTime, Assignment> assign = start =>
            {
                var shift = new Shift { StartTime = start, EndTime = start.AddHours(4) };
                BusinessTests.Saved(shift);
                var briefing = new Briefing { ShiftID = shift.ShiftID };
                BusinessTests.Saved(briefing);
                var assignment = new Assignment { BriefingID = briefing.BriefingID, VehicleID = vehicle.VehicleID, AssignmentTypeID = type.AssignmentTypeID, AssignmentServiceID = service.AssignmentServiceID, DivisionID = division.DivisionID };
                BusinessTests.Saved(assignment);
                // The demo member is assigned too, so the members cell lists two member numbers,
                // the new member's first.
                assignment.UpdateAssignmentMembers(new List<long> { member.MemberID.Value, DemoMemberID });
                assignment.UpdateAssignmentDistricts(new List<long> { district.DistrictID.Value });
                return assignment;
            };
            assign(new DateTime(2095, 1, 10, 19, 0, 0));
            // The second shift falls a month later, outside the report range, which is why the
            // output shows one shift.
            assign(new DateTime(2095, 2, 10, 19, 0, 0));

            Produce<frmMemberAssignmentReportSelection>("mnuReportMemberAssignments", new DateTime(2095, 1, 1), new DateTime(2095, 1, 31),
                f => ProgramFixture.Find<ComboBox>(f, "cboMember").SelectedItem = ProgramFixture.Find<ComboBox>(f, "cboMember").Items.Cast<Member>().First(m => m.MemberID == member.MemberID));
            string html = SaveAs($"Assignments of {member.Name} 2095-01-01 to 2095-01-31");
            Assert.Contains("Shifts (1)", html);
            // Expected cells in order: the shift's start, its end four hours later, the vehicle,
            // type/service, division, district number and member numbers.
            Assert.Contains(Row("2095-01-10 19:00", "2095-01-10 23:00", vehicle.VehicleNumber, "Patrol/1MP", division.Name, "12", "77, 1"), html);
            _program.LogOut();
        }

        [Fact]
        public void AnEmptyOrReversedRangeIsRefusedWithAMessage()
        {
            // No start date, then an end before the start: each is refused and no save dialog opens.
            var form = Produce<frmIncidentReportSummaryReportSelection>("mnuIncidentReportIncidentReportSummary", null, new DateTime(2096, 1, 1));
            // Two passes: the first answers the message for the missing start and then sets a
            // reversed range, and the second answers the message for that range.
            for (int i = 0; i < 2; i++)
            {
                _program.Answer("Report Range", "OK");
                if (i == 0)
                {
                    SetRange(form, new DateTime(2096, 1, 1), new DateTime(2095, 12, 31));
                    _program.Post(() => ProgramFixture.Find<Button>(form, "cmdProduce").PerformClick());
                }
            }
            // No dialog titled "Save ..." is open, so neither refused range got as far as saving.
            Assert.Null(_program.OpenForm<Form>(f => f.Text.StartsWith("Save ")));
            _program.LogOut();
        }
    }
}
