/*
 * Drives the running program through the shared fixture and reaches the updater and its timer in
 * frmParent by reflection. Each update test stops the timer, saves a VersionControl row for Base
 * at a version derived from the running Base file version, and calls the private check directly.
 * It then waits until either frmUpdate opens or the timer restarts. Saved rows are kept so Dispose
 * can delete them, close any frmUpdate and put the timer back to one minute; the last test checks
 * that Icon Credits lists every public static field of Images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Business.System;
using JalviLia.JalviLia;
using Xunit;
using Timer = System.Timers.Timer;
using UpdaterType = global::JalviLia.JalviLia.Updater.Updater;

namespace JalviLia.Tests
{
    /// <summary>
    /// The dashboard's updater: System.VersionControl rows against the running assemblies' file
    /// versions, frmUpdate and its snooze. Also Help > Icon Credits.
    /// </summary>
    [Collection("Program")]
    public class UpdaterTests : IDisposable
    {
        private readonly ProgramFixture _program;
        /// <summary>
        /// Every row CheckWith saves, so Dispose can delete it and later tests find no newer row.
        /// </summary>
        private readonly List<VersionControl> _rows = new List<VersionControl>();

        public UpdaterTests(ProgramFixture program)
        {
            _program = program;
            // Each test starts logged out; only the Icon Credits test logs in, and it logs out
            // again at its end.
            _program.EnsureLoggedOut();
        }

        /// <summary>
        /// Read again on every use from frmParent's private field rather than cached.
        /// </summary>
        private UpdaterType Updater =>
            (UpdaterType)typeof(frmParent).GetField("_updater", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_program.Parent);

        private Timer UpdateTimer =>
            (Timer)typeof(UpdaterType).GetField("_updateTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Updater);

        /// <summary>
        /// The rows are removed and the updater left checking every minute, as the program starts.
        /// </summary>
        public void Dispose()
        {
            // Rows are deleted before the timer restarts, so the next timed check cannot reopen
            // frmUpdate.
            _rows.ForEach(r => r.Delete());
            _program.Run(() => { foreach (var form in Application.OpenForms.OfType<frmUpdate>().ToList()) form.Close(); });
            UpdateTimer.Stop();
            Updater.SetInterval(1);
            UpdateTimer.Start();
        }

        private static int[] Running()
        {
            // The row names Base, and its version is compared with the file holding Images, so
            // both refer to the same assembly.
            var info = FileVersionInfo.GetVersionInfo(typeof(global::JalviLia.Base.Images.Images).Assembly.Location);
            // The order matches the row's Major, Minor, Build and Revision and the dotted strings
            // the grid shows.
            return new[] { info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart };
        }

        /// <summary>
        /// Runs one check as the timer does, with a row for Base at the given version; returns the
        /// frmUpdate it opened, or null when it found nothing.
        /// </summary>
        private frmUpdate CheckWith(int[] version)
        {
            // Stopped so that only the explicit check below runs, never a timed one at the same
            // moment.
            UpdateTimer.Stop();
            var row = new VersionControl { Assembly = "Base", AssemblyFile = "Base.dll", Major = version[0], Minor = version[1], Build = version[2], Revision = version[3] };
            // PerformSave with no extra values must succeed, or the check would have no row to
            // find.
            Assert.True(row.PerformSave(new Dictionary<string, string>()));
            _rows.Add(row);
            _program.Run(() => typeof(UpdaterType).GetMethod("DoUpdateCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Updater, null));
            // A check that finds an update leaves the timer stopped with frmUpdate open; one that
            // finds nothing restarts the timer, so either condition means it has ended.
            _program.WaitFor(() => _program.OpenForm<frmUpdate>() != null || UpdateTimer.Enabled, "the check to end");
            return _program.OpenForm<frmUpdate>();
        }

        private string[][] Listed(frmUpdate form)
        {
            // Each grid row becomes an array of its cell values cast to string, so a non-string
            // cell would throw here.
            return _program.Run(() => ProgramFixture.Find<DataGridView>(form, "grdAssemblies").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray());
        }

        /// <summary>
        /// A row is newer when the first part that differs is higher. The running versions are
        /// 1.0.0.0, so the older rows go below zero in the parts after the first.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0, 0, true)]
        [InlineData(0, 1, 0, 0, true)]
        [InlineData(0, 0, 1, 0, true)]
        [InlineData(0, 0, 0, 1, true)]
        [InlineData(0, 0, 0, 0, false)]
        [InlineData(-1, 1, 1, 1, false)]
        [InlineData(0, -1, 1, 1, false)]
        [InlineData(0, 0, -1, 1, false)]
        [InlineData(0, 0, 0, -1, false)]
        public void AVersionControlRowIsAnUpdateOnlyWhenNewerThanTheRunningFile(int major, int minor, int build, int revision, bool newer)
        {
            var running = Running();
            var row = new[] { running[0] + major, running[1] + minor, running[2] + build, running[3] + revision };

            var form = CheckWith(row);

            if (newer)
            {
                Assert.NotNull(form);
                Assert.Equal(new[] { new[] { "Base", string.Join(".", running), string.Join(".", row) } }, Listed(form));
            }
            else
            {
                Assert.Null(form);
            }
        }

        [Fact]
        public void SnoozeHidesTheUpdateAndRestartsTheCheckAfterTheChosenMinutes()
        {
            var running = Running();
            var form = CheckWith(new[] { running[0], running[1] + 1, running[2], running[3] });
            Assert.NotNull(form);
            // An update on screen keeps the timer stopped until the user answers it.
            Assert.False(UpdateTimer.Enabled);

            _program.Run(() =>
            {
                ProgramFixture.Find<NumericUpDown>(form, "nudMinutes").Value = 7;
                ProgramFixture.Find<Button>(form, "cmdSnooze").PerformClick();
            });

            Assert.Null(_program.OpenForm<frmUpdate>());
            Assert.True(UpdateTimer.Enabled);
            // Seven minutes becomes 420000 ms.
            Assert.Equal(7 * 60000, UpdateTimer.Interval);
        }

        [Fact]
        public void AFailedUpdateNowIsShownAndEnablesTheProgramAgain()
        {
            var running = Running();
            var form = CheckWith(new[] { running[0], running[1] + 1, running[2], running[3] });

            // No update server listens here, so the download fails.
            _program.Post(() => ProgramFixture.Find<Button>(form, "cmdUpdate").PerformClick());
            _program.Answer("Update Failed", "OK");

            // Both must hold: the parent is enabled again and checking has resumed.
            _program.WaitFor(() => _program.Parent.Enabled && UpdateTimer.Enabled, "the program enabled and checking again");
        }

        [Fact]
        public void IconCreditsShowsEveryImageWithItsName()
        {
            _program.LogIn();
            var form = _program.OpenFromMenu<frmIconCredits>("mnuHelpIconCredits");

            var names = typeof(global::JalviLia.Base.Images.Images).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.Name);
            Assert.Equal(names, _program.Run(() => ProgramFixture.Find<ListView>(form, "lvwIcons").Items.Cast<ListViewItem>().Select(i => i.Text).ToList()));
            // Every item's ImageKey must exist in the LargeImageList of the form's single
            // ListView.
            Assert.True(_program.Run(() => ProgramFixture.Find<ListView>(form, "lvwIcons").Items.Cast<ListViewItem>().All(i => form.Controls.OfType<ListView>().Single().LargeImageList.Images.ContainsKey(i.ImageKey))));

            _program.Run(() => ProgramFixture.Find<Button>(form, "cmdClose").PerformClick());
            Assert.Null(_program.OpenForm<frmIconCredits>());
            _program.LogOut();
        }
    }
}
