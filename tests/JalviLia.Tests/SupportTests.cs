/*
 * Exercises the support screens and the attachment lists end to end through the shared
 * ProgramFixture. Records are seeded directly through business objects, then the forms opened from
 * the dashboard menus are read and clicked as a user would, and stored objects are reread to check
 * what the forms saved. The constructor ends any leftover session and logs in with the fixture's
 * default login, and Dispose logs out again, so every test starts and ends in a known state on the
 * program that the collection shares. Grid contents are copied as strings so that rows can be
 * compared by column position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Business.Base;
using DataObject = JalviLia.Business.Base.DataObject;
using JalviLia.Business.Support;
using JalviLia.Business.System;
using JalviLia.JalviLia;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// Support tickets (My Tickets, Support Manager) and the attachment lists, through the
    /// dashboard's Support and System menus.
    /// </summary>
    [Collection("Program")]
    public class SupportTests : IDisposable
    {
        private readonly ProgramFixture _program;

        public SupportTests(ProgramFixture program)
        {
            _program = program;
            _program.EnsureLoggedOut();
            _program.LogIn();
        }

        public void Dispose()
        {
            _program.EnsureLoggedOut();
        }

        private string[][] Rows(DataGridView grid)
        {
            // Copies every grid row as its cells' display strings, with null cells as empty
            // strings, so tests can index by column: on My Tickets, row[0] is the subject and
            // row[1] the status.
            return _program.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString() ?? "").ToArray()).ToArray());
        }

        private void Raise(frmSupportMyTickets form, string subject, string description)
        {
            // Posted because a submit may raise a dialog that the caller answers, as the test with
            // no subject does.
            _program.Post(() =>
            {
                ProgramFixture.Find<TextBox>(form, "txtSubject").Text = subject;
                ProgramFixture.Find<TextBox>(form, "txtDescription").Text = description;
                ProgramFixture.Find<Button>(form, "cmdSubmit").PerformClick();
            });
        }

        [Fact]
        public void MyTicketsRaisesATicketAndListsOnlyTheUsersOwn()
        {
            var other = BusinessTests.NewUser(BusinessTests.Unique("raiser"));
            var othersSubject = BusinessTests.Unique("theirs");
            // A record owned by another user, saved directly, checks that My Tickets only lists
            // the current user's own.
            Assert.True(new Ticket { CreatedByUserID = other.UserID, Subject = othersSubject, Description = "d", CreatedDate = DateTime.Now }.PerformSave(new Dictionary<string, string>()));

            var form = _program.OpenFromMenu<frmSupportMyTickets>("mnuSupportMyTickets");
            var grid = ProgramFixture.Find<DataGridView>(form, "grdTickets");
            var subject = BusinessTests.Unique("printer");
            Raise(form, subject, "The printer jams.");
            // Column 0 of this grid holds the subject.
            _program.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == subject), "the new ticket");

            var row = Rows(grid).Single(r => r[0] == subject);
            // A new entry shows status Open and a non-empty third column.
            Assert.Equal("Open", row[1]);
            Assert.NotEqual("", row[2]);
            Assert.DoesNotContain(Rows(grid), r => r[0] == othersSubject);
            // A successful submit clears the subject box.
            Assert.Equal("", _program.Run(() => ProgramFixture.Find<TextBox>(form, "txtSubject").Text));
        }

        [Fact]
        public void ATicketWithoutASubjectIsRefusedAndTheTextStays()
        {
            var form = _program.OpenFromMenu<frmSupportMyTickets>("mnuSupportMyTickets");
            // The row count before the refused submit, which must be unchanged afterwards.
            var before = Rows(ProgramFixture.Find<DataGridView>(form, "grdTickets")).Length;
            Raise(form, "", "No subject given.");
            _program.Answer("Error", "OK");

            // The refused submit keeps the typed description for the user to correct.
            Assert.Equal("No subject given.", _program.Run(() => ProgramFixture.Find<TextBox>(form, "txtDescription").Text));
            Assert.Equal(before, Rows(ProgramFixture.Find<DataGridView>(form, "grdTickets")).Length);
        }

        [Fact]
        public void SupportManagerAnswersATicketAndTheRaiserSeesTheAnswer()
        {
            var subject = BusinessTests.Unique("login");
            // Raised as the logged-in user, so the manager grid names the fixture's demo user in
            // its first column.
            var ticket = new Ticket { CreatedByUserID = Program.CurrentUserID, Subject = subject, Description = "I cannot log in.", CreatedDate = DateTime.Now };
            Assert.True(ticket.PerformSave(new Dictionary<string, string>()));

            var manager = _program.OpenFromMenu<frmSupportManager>("mnuSupportSupportManager");
            var grid = ProgramFixture.Find<DataGridView>(manager, "grdTickets");
            _program.Run(() =>
            {
                // In the manager grid the subject is column 1; making a cell of that row current
                // selects it and fills the description box.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == subject).Cells[0];
                Assert.Equal("I cannot log in.", ProgramFixture.Find<TextBox>(manager, "txtDescription").Text);
                Assert.Equal(ProgramFixture.DemoUser, grid.CurrentRow.Cells[0].Value);
                ProgramFixture.Find<TextBox>(manager, "txtAnswer").Text = "Reset your password.";
                ProgramFixture.Find<ComboBox>(manager, "cboStatus").SelectedItem = Ticket.Statuses.Closed;
                ProgramFixture.Find<Button>(manager, "cmdSave").PerformClick();
            });
            // Reread from storage by key to check that the save wrote the answer, the Closed
            // status and an answered date.
            var saved = DataObject.GetByPrimaryKey<Ticket>(ticket.TicketID.Value);
            Assert.Equal(("Reset your password.", Ticket.Statuses.Closed), (saved.Answer, saved.Status));
            Assert.NotNull(saved.AnsweredDate);
            // The manager grid shows the new status in column 2 without being reopened.
            Assert.Equal("Closed", Rows(grid).Single(r => r[1] == subject)[2]);

            var mine = _program.OpenFromMenu<frmSupportMyTickets>("mnuSupportMyTickets");
            // On My Tickets, after the answer, column 1 shows Closed, column 3 is filled and
            // column 4 holds the answer text.
            var row = Rows(ProgramFixture.Find<DataGridView>(mine, "grdTickets")).Single(r => r[0] == subject);
            Assert.Equal("Closed", row[1]);
            Assert.NotEqual("", row[3]);
            Assert.Equal("Reset your password.", row[4]);
        }

        private frmList OpenAttachments(string menu, string title)
        {
            _program.ClickMenu(menu);
            // Matched by window title, because both attachment lists are frmList forms.
            return _program.WaitForForm<frmList>(title, f => f.Text == title);
        }

        private DataGridViewRow Row(DataGridView grid, Attachment attachment)
        {
            // Rows carry the attachment ID in Tag, so they are matched by ID rather than by shown
            // name; the result is null when no row shows it.
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(r.Tag, attachment.AttachmentID));
        }

        /// <summary>Clicks a list menu button as the user does; it may open a modal dialog.</summary>
        private void ClickButton(DataGridView grid, Attachment attachment, string menuText)
        {
            _program.ClickListButton(grid, menuText, r => Equals(r.Tag, attachment.AttachmentID));
        }

        [Fact]
        public void AttachmentListsShowMineOrEveryonesSaveTheBytesToAPickedFileAndDelete()
        {
            var other = BusinessTests.NewUser(BusinessTests.Unique("owner"));
            // Four known bytes, compared exactly with the file written by Save.
            var mine = new Attachment { FileName = BusinessTests.Unique("mine") + ".txt", UserCreatedByID = Program.CurrentUserID, CreatedDate = DateTime.Now, Data = new byte[] { 1, 2, 3, 250 } };
            var theirs = new Attachment { FileName = BusinessTests.Unique("theirs") + ".txt", UserCreatedByID = other.UserID, CreatedDate = DateTime.Now, Data = new byte[] { 7 } };
            Assert.True(mine.PerformSave(new Dictionary<string, string>()));
            Assert.True(theirs.PerformSave(new Dictionary<string, string>()));

            var myList = OpenAttachments("mnuSystemAttachmentsMy", "Attachment List");
            var myGrid = ProgramFixture.Find<DataGridView>(myList, "grdList");
            _program.WaitFor(() => Row(myGrid, mine) != null, "my attachment");
            // The "my" list leaves out the other user's attachment.
            Assert.Null(_program.Run(() => Row(myGrid, theirs)));
            Assert.Contains(mine.FileName, _program.Run(() => Row(myGrid, mine).Cells.Cast<DataGridViewCell>().Select(c => c.Value as string)));

            // Save: the program asks for a file name and writes the stored bytes there.
            var target = Path.Combine(Path.GetTempPath(), BusinessTests.Unique("saved") + ".bin");
            ClickButton(myGrid, mine, "Save");
            // Answers the save-file dialog, whose title names the attachment, with a unique
            // temporary path.
            _program.ChooseFile("Save " + mine.FileName, target);
            _program.WaitFor(() => File.Exists(target), "the saved file");
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(target));
            File.Delete(target);

            var allList = OpenAttachments("mnuSystemAttachmentsAll", "All Attachments");
            var allGrid = ProgramFixture.Find<DataGridView>(allList, "grdList");
            _program.WaitFor(() => Row(allGrid, mine) != null && Row(allGrid, theirs) != null, "both attachments");
            // The all-attachments list names the owning user on the other user's row.
            Assert.Contains(other.Username, _program.Run(() => Row(allGrid, theirs).Cells.Cast<DataGridViewCell>().Select(c => c.Value as string)));

            ClickButton(allGrid, theirs, "Delete");
            _program.Answer("Warning", "Yes");
            _program.WaitFor(() => Row(allGrid, theirs) == null, "the deleted row to go");
            // The deleted row leaves the grid, and the attachment leaves storage too.
            Assert.Null(DataObject.GetByQuery<Attachment>(new Business.Base.SearchQuery.Query { FieldName = "AttachmentID", QueryType = Business.Base.SearchQuery.Query.QueryTypes.Equal, Value = theirs.AttachmentID }));
        }
    }
}
