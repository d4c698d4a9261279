/*
 * Drives the running program's File menu through ProgramFixture to export records to an XML file
 * and import them back, then checks the database through DataObject.GetByPrimaryKey. Export steps
 * the wizard and answers its save dialog. Import reads frmImport's text box before and after the
 * Import click, and Key names an exported <object> element by kind and ID so a test can trim the
 * file to its own records. The tests share one program instance through the "Program" collection;
 * each starts logged out, logs in before using the menus and logs out at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using JalviLia.Business.Base;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.Business.Security;
using JalviLia.JalviLia;
using Xunit;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.Tests
{
    /// <summary>
    /// File > Export writes the records into the chosen file; File > Import reads such a file back
    /// into the database, creating or updating by the exported keys.
    /// </summary>
    [Collection("Program")]
    public class ExportImportTests
    {
        private readonly ProgramFixture _program;

        public ExportImportTests(ProgramFixture program)
        {
            _program = program;
            // Every test starts from a logged-out program, whatever the previous test left.
            _program.EnsureLoggedOut();
        }

        /// <summary>Runs the export wizard and answers its save dialog with the path and button.</summary>
        private void Export(string path, string button)
        {
            var wizard = _program.OpenFromMenu<frmExport>("mnuExport");
            // The click is posted instead of run and waited on because it opens the modal save
            // dialog that ChooseFile then answers.
            _program.Post(() => ProgramFixture.Find<Button>(wizard, "cmdNext").PerformClick());
            _program.ChooseFile("Save Export As...", path, button);
            // The Next button's text turns to Close once the export has finished, and the last
            // click on it closes the wizard.
            _program.WaitFor(() => ProgramFixture.Find<Button>(wizard, "cmdNext").Text == "Close", "the finished step");
            _program.Run(() => ProgramFixture.Find<Button>(wizard, "cmdNext").PerformClick());
        }

        /// <summary>Opens the file through File > Import, imports it and returns what frmImport reported.</summary>
        private string Import(string path, out string contents)
        {
            _program.ClickMenu("mnuFileImport");
            _program.ChooseFile("Open", path, "Open");
            var form = _program.WaitForForm<frmImport>("the import form");
            var text = ProgramFixture.Find<TextBox>(form, "txtContents");
            // Before the import, the text box shows a per-kind summary of the file, such as
            // "Member: 2"; after the Import click, the same box holds the import report.
            contents = _program.Run(() => text.Text);
            _program.Run(() => ProgramFixture.Find<Button>(form, "cmdImport").PerformClick());
            string report = _program.Run(() => text.Text);
            _program.Run(() => form.Close());
            return report;
        }

        /// <summary>"Kind:key" of an exported record, e.g. "Member:12".</summary>
        private static string Key(XElement record)
        {
            // The last dot-separated part of the name attribute is the kind, so "A.B.Member" gives
            // "Member". The key is the property named kind plus "ID", and First throws if the
            // record has no such property.
            string kind = record.Attribute("name").Value.Split('.').Last();
            return kind + ":" + record.Elements("property").First(p => p.Attribute("name").Value == kind + "ID").Value;
        }

        /// <summary>
        /// Gives each test a unique file name in the temp folder so that runs do not reuse a file.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), BusinessTests.Unique("export") + ".xml");

        private static IncidentReport NewReport(long? memberID, long? userID)
        {
            // NewID stays below int.MaxValue, so the cast to int keeps its value.
            var report = new IncidentReport
            {
                ReportNo = (int)DataLayerTests.NewID(),
                ReportYear = "2026",
                ReportType = "3 - Traffic Advising",
                Date = new DateTime(2026, 3, 14),
                Time = new TimeSpan(14, 30, 0),
                Location = "Main St bridge",
                Status = IncidentReport.Statuses.Complete,
                HasDashcam = true,
                CompletedByMemberID = memberID,
                ApprovalForUserID = userID
            };
            // The save must succeed, or the test stops here.
            Assert.True(report.PerformSave(new Dictionary<string, string>()));
            return report;
        }

        [Fact]
        public void CancellingTheSaveDialogWritesNoFile()
        {
            _program.LogIn();
            string path = TempFile();

            // Cancelling leaves the wizard without writing anything at the chosen path.
            Export(path, "Cancel");

            Assert.False(File.Exists(path));
            _program.LogOut();
        }

        [Fact]
        public void ExportThenImportIntoTheEmptiedTablesGivesBackMembersReportsAndUsers()
        {
            var user = BusinessTests.NewUser(BusinessTests.Unique("round"));
            var member = new Member { FirstName = "Ann", LastName = BusinessTests.Unique("Trip"), Rank = "Sergeant", UserID = user.UserID };
            Assert.True(member.PerformSave(new Dictionary<string, string>()));
            // The member was saved with the user's key first, and the user is now saved again with
            // the member's key, so each record points at the other.
            user.MemberID = member.MemberID;
            Assert.True(user.PerformSave(new Dictionary<string, string>()));
            var report = NewReport(member.MemberID, user.UserID);
            // 270 minutes after 18:00 is 22:30, so both times carry a non-midnight time of day to
            // check after the import.
            var start = new DateTime(2026, 12, 7, 18, 0, 0);
            var operation = new Operation { UserID = user.UserID, StartTime = start, EndTime = start.AddMinutes(270), Location = BusinessTests.Unique("loc") };
            Assert.True(operation.PerformSave(new Dictionary<string, string>()));

            _program.LogIn();
            string path = TempFile();
            Export(path, "Save");

            // The records this test made are emptied out but for the operation; the import file holds
            // them as exported, with DemoUser1 and its member, which exist and so are updated.
            Assert.True(report.Delete());
            // The report is deleted first; the member and user it names follow.
            Assert.True(member.Delete());
            Assert.True(user.Delete());
            // Member:1 and User:1 are the demo account's records. Every other exported object is
            // dropped from the file, so the counts below cover only these six records.
            var keys = new[] { $"Member:{member.MemberID}", $"Member:1", $"IncidentReport:{report.IncidentReportID}", $"User:{user.UserID}", "User:1", $"Operation:{operation.OperationID}" };
            var exported = XDocument.Load(path);
            exported.Root.Elements("object").Where(o => !keys.Contains(Key(o))).Remove();
            exported.Save(path);

            string report1 = Import(path, out string contents);

            // The summary counts records by kind: this test's member plus Member:1, the one
            // report, and this test's user plus User:1.
            Assert.Contains("Member: 2", contents);
            Assert.Contains("IncidentReport: 1", contents);
            Assert.Contains("User: 2", contents);
            // Created covers the three deleted records; updated covers Member:1, User:1 and the
            // operation, which was never deleted.
            Assert.StartsWith("Created 3, updated 3, failed 0.", report1);

            var member2 = DataObject.GetByPrimaryKey<Member>(member.MemberID.Value);
            // Columns that were never set, such as PhoneNumber, come back null after the round
            // trip.
            Assert.Equal(new object[] { "Ann", member.LastName, "Sergeant", null, user.UserID },
                new object[] { member2.FirstName, member2.LastName, member2.Rank, member2.PhoneNumber, member2.UserID });
            var user2 = DataObject.GetByPrimaryKey<User>(user.UserID.Value);
            Assert.Equal(user.Username, user2.Username);
            Assert.Equal(member.MemberID, user2.MemberID);
            var report2 = DataObject.GetByPrimaryKey<IncidentReport>(report.IncidentReportID.Value);
            // ReportLocationLatitude was never set either, so it stays null.
            Assert.Equal(new object[] { report.ReportNo, "3 - Traffic Advising", new DateTime(2026, 3, 14), new TimeSpan(14, 30, 0), IncidentReport.Statuses.Complete, true, null, member.MemberID, user.UserID },
                new object[] { report2.ReportNo, report2.ReportType, report2.Date, report2.Time, report2.Status, report2.HasDashcam, report2.ReportLocationLatitude, report2.CompletedByMemberID, report2.ApprovalForUserID });

            // The operation keeps its time of day.
            var operation2 = DataObject.GetByPrimaryKey<Operation>(operation.OperationID.Value);
            Assert.Equal(new DateTime?[] { start, start.AddMinutes(270) }, new[] { operation2.StartTime, operation2.EndTime });

            // DemoUser1 was updated, not replaced: its password still logs in.
            _program.LogOut();
            _program.LogIn();
            _program.LogOut();
            // Removes the exported file, which holds this test's records.
            File.Delete(path);
        }

        [Fact]
        public void ImportReportsTheRecordsThatFailAndKeepsTheOthers()
        {
            // New random keys mean none of these records exists yet, so a successful import counts
            // as created.
            long memberID = DataLayerTests.NewID();
            long reportID = DataLayerTests.NewID();
            long userID = DataLayerTests.NewID();
            string lastName = BusinessTests.Unique("Kept");

            // Written as the export writes them: a new member, a report whose year is too long and
            // a new user whose name DemoUser1 already has.
            var good = XElement.Parse(new Member { MemberID = memberID, FirstName = "Kim", LastName = lastName }.WriteXml());
            // A five-character year breaks the four-character limit on ReportYear.
            var longYear = XElement.Parse(new IncidentReport { IncidentReportID = reportID, ReportNo = 1, ReportYear = "20265", ReportType = "3 - Traffic Advising", Date = new DateTime(2026, 1, 2) }.WriteXml());
            // The demo account's username is already taken, so this user fails the uniqueness
            // check.
            var sameName = XElement.Parse(new User { UserID = userID, Username = ProgramFixture.DemoUser }.WriteXml());
            string path = TempFile();
            // The root is <data> with one element per record, the same shape the export writes.
            new XDocument(new XElement("data", good, longYear, sameName)).Save(path);

            _program.LogIn();
            string report = Import(path, out _);

            // Failures are counted and listed per record with kind, key, field and message, and
            // they do not stop the good member from being created.
            Assert.StartsWith("Created 1, updated 0, failed 2.", report);
            Assert.Contains($"IncidentReport {reportID}: ReportYear: Report Year must be less than or equal to 4 characters.", report);
            Assert.Contains($"User {userID}: Username: Username must be unique", report);
            Assert.Equal(lastName, DataObject.GetByPrimaryKey<Member>(memberID).LastName);
            // Failed records leave nothing behind in the database.
            Assert.Null(DataObject.GetByPrimaryKey<IncidentReport>(reportID));
            Assert.Null(DataObject.GetByPrimaryKey<User>(userID));
            // Import mode is switched off again once the import ends, even when some records
            // failed.
            Assert.False(Communicator.ImportMode);

            // A file that is not well-formed XML is refused before the import form opens.
            File.WriteAllText(path, "<data><object name=\"x\">");
            // The file has an unclosed element, so the program shows Import Failed and never opens
            // frmImport.
            _program.ClickMenu("mnuFileImport");
            _program.ChooseFile("Open", path, "Open");
            _program.Answer("Import Failed", "OK");
            Assert.Null(_program.OpenForm<frmImport>());

            _program.LogOut();
            File.Delete(path);
        }
    }
}
