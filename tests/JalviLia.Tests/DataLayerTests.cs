/*
 * Exercises the query classes against a live SQL Server database. Rows are written through
 * InsertQuery and UpdateQuery inside a Transaction, then committed or rolled back, and read back
 * with SelectQuery to check that values keep both their content and their CLR type. InsertReport
 * and SelectReport share one IncidentReport row shape keyed by a random NewID, and the delete step
 * removes every row a test made. ConnectionsLeftOpenBy reads the operating system's TCP table to
 * check that failing statements and authentication give their connections back. Reads made without
 * a transaction see only committed data.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using JalviLia.Base;
using JalviLia.Data;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// The Data layer's jobs against the running database (the stand-in on port 1433).
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Shared by every NewID call, including those made from other test classes.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// Returns a key from 1000000 up to int.MaxValue - 1, because Next excludes its upper
        /// bound, so the key also fits in an int, which ExportImportTests relies on when it casts a
        /// key to a report number.
        /// </summary>
        internal static long NewID() => _random.Next(1000000, int.MaxValue);

        /// <summary>
        /// How many more client sockets to the database (port 1433 = 0x0599) stay open after doing
        /// act three times; a closed connection goes back to the pool.
        /// </summary>
        internal static int ConnectionsLeftOpenBy(Action act)
        {
            // Pooled connections are dropped first so that sockets left idle by earlier tests are
            // closed and not counted in the baseline.
            SqlConnection.ClearAllPools();
            // Each line of the Linux TCP table lists the local address, remote address and state,
            // so ":0599 01 " matches a remote port of 1433 in state 01 (established); only client
            // sockets toward the database are counted.
            Func<int> open = () => File.ReadLines("/proc/net/tcp").Count(line => line.Contains(":0599 01 "));
            int before = open();
            // Three rounds make a leak show: one connection kept per round would give 3, while the
            // single pooled connection the callers accept gives at most 1.
            for (int i = 0; i < 3; i++)
            {
                act();
            }
            // Example: 2 sockets before and 3 after gives 1, which passes the callers' <= 1 check.
            return open() - before;
        }

        /// <summary>
        /// Reads back the eight columns InsertReport sets. With a transaction, the read runs inside
        /// it and sees its uncommitted insert; without one, it sees only committed rows.
        /// </summary>
        private static Dictionary<string, object> SelectReport(long id, Transaction transaction = null)
        {
            // Takes row [0] of the result. When no row has the key, the tests expect this first
            // row to hold DBNull.Value, and that is how they check that a row is gone.
            return new SelectQuery(
                new[] { "IncidentReportID", "ReportNo", "ReportYear", "Date", "Time", "SeeEvent", "ReportLocationLatitude", "CompletedByMemberID" }
                    .Select(column => new Select("IncidentReport", new Field("IncidentReport", column))).ToList(),
                new Table("IR", "IncidentReport"),
                new WhereStatement(new Field("IncidentReport", "IncidentReportID"), WhereStatement.Operations.Equal, id)).Execute(transaction)[0];
        }

        /// <summary>
        /// Writes one row that covers each CLR type the data layer maps: long, int, string,
        /// DateTime, TimeSpan, bool, float, and DBNull.Value for a NULL column. The date stays
        /// 2026-02-28 whatever year is passed.
        /// </summary>
        internal static void InsertReport(long id, Transaction transaction, string year = "2026")
        {
            new InsertQuery(new Table("IR", "IncidentReport"), new Dictionary<Field, object>
            {
                { new Field("IncidentReport", "IncidentReportID"), id },
                { new Field("IncidentReport", "ReportNo"), 42 },
                { new Field("IncidentReport", "ReportYear"), year },
                { new Field("IncidentReport", "ReportType"), "1 - Motorist Assist" },
                { new Field("IncidentReport", "Date"), new DateTime(2026, 2, 28, 0, 0, 0) },
                { new Field("IncidentReport", "Time"), new TimeSpan(13, 45, 30) },
                { new Field("IncidentReport", "SeeEvent"), true },
                { new Field("IncidentReport", "ReportLocationLatitude"), 51.5f },
                { new Field("IncidentReport", "CompletedByMemberID"), DBNull.Value },
            }).Execute(transaction);
        }

        [Fact]
        public void EveryColumnTypeRoundTripsInsertSelectUpdateDelete()
        {
            // One key is shared by the rows in all four tables, which lets the delete loop at the
            // end remove them with the same value.
            long id = NewID();
            var transaction = new Transaction();
            InsertReport(id, transaction);
            // A byte column, which must come back as a byte.
            new InsertQuery(new Table("IR", "IncidentReportApprovalTaskSecurityGroup"), new Dictionary<Field, object>
            {
                { new Field("IncidentReportApprovalTaskSecurityGroup", "IncidentReportApprovalTaskSecurityGroupID"), id },
                { new Field("IncidentReportApprovalTaskSecurityGroup", "Level"), (byte)3 },
            }).Execute(transaction);
            // A double column in another schema.
            new InsertQuery(new Table("ATP", "Report"), new Dictionary<Field, object>
            {
                { new Field("Report", "ReportID"), id },
                { new Field("Report", "Latitude"), 12.25 },
            }).Execute(transaction);
            // A binary column; the byte array must come back equal element by element.
            new InsertQuery(new Table("System", "Attachment"), new Dictionary<Field, object>
            {
                { new Field("Attachment", "AttachmentID"), id },
                { new Field("Attachment", "Data"), new byte[] { 1, 2, 3 } },
            }).Execute(transaction);
            // The reads below run without a transaction, so nothing is visible to them until this
            // commit.
            transaction.Commit();

            var row = SelectReport(id);
            // Each cast throws InvalidCastException if the column comes back as another CLR type,
            // so the casts check the type mapping as well as the value.
            Assert.Equal(id, (long)row["IncidentReportID"]);
            Assert.Equal(42, (int)row["ReportNo"]);
            Assert.Equal("2026", (string)row["ReportYear"]);
            Assert.Equal(new DateTime(2026, 2, 28), (DateTime)row["Date"]);
            Assert.Equal(new TimeSpan(13, 45, 30), (TimeSpan)row["Time"]);
            Assert.True((bool)row["SeeEvent"]);
            Assert.Equal(51.5f, (float)row["ReportLocationLatitude"]);
            Assert.Equal(DBNull.Value, row["CompletedByMemberID"]);
            // Assert.Equal compares the two values as objects here, so a boxed int 3 would not
            // equal (byte)3; Level must come back as a byte.
            Assert.Equal((byte)3, new SelectQuery(new List<Select> { new Select("x", new Field("IncidentReportApprovalTaskSecurityGroup", "Level")) },
                new Table("IR", "IncidentReportApprovalTaskSecurityGroup"),
                new WhereStatement(new Field("IncidentReportApprovalTaskSecurityGroup", "IncidentReportApprovalTaskSecurityGroupID"), WhereStatement.Operations.Equal, id)).Execute()[0]["Level"]);
            // Likewise, 12.25 must come back as a double to be equal.
            Assert.Equal(12.25, new SelectQuery(new List<Select> { new Select("x", new Field("Report", "Latitude")) }, new Table("ATP", "Report"),
                new WhereStatement(new Field("Report", "ReportID"), WhereStatement.Operations.Equal, id)).Execute()[0]["Latitude"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, new SelectQuery(new List<Select> { new Select("x", new Field("Attachment", "Data")) }, new Table("System", "Attachment"),
                new WhereStatement(new Field("Attachment", "AttachmentID"), WhereStatement.Operations.Equal, id)).Execute()[0]["Data"]);

            // Each unit of work gets a new Transaction; the committed one is not reused.
            transaction = new Transaction();
            // A null value is written as SQL NULL, the same as DBNull.Value, so SeeEvent reads
            // back as DBNull.Value below.
            new UpdateQuery(new Table("IR", "IncidentReport"), new Dictionary<Field, object>
            {
                { new Field("IncidentReport", "ReportYear"), "2025" },
                { new Field("IncidentReport", "SeeEvent"), null },
            }, new WhereStatement(new Field("IncidentReport", "IncidentReportID"), WhereStatement.Operations.Equal, id)).Execute(transaction);
            transaction.Commit();
            row = SelectReport(id);
            Assert.Equal("2025", row["ReportYear"]);
            Assert.Equal(DBNull.Value, row["SeeEvent"]);

            // A date written as text in a WHERE clause is compared by value.
            var byDate = new SelectQuery(new List<Select> { new Select("x", new Field("IncidentReport", "IncidentReportID")) }, new Table("IR", "IncidentReport"),
                new ConditionGroup(ConditionGroup.ConditionTypes.And,
                    new WhereStatement(new Field("IncidentReport", "IncidentReportID"), WhereStatement.Operations.Equal, id),
                    new WhereStatement(new Field("IncidentReport", "Date"), WhereStatement.Operations.Between, new DateTime(2026, 2, 1), new DateTime(2026, 3, 1)))).Execute();
            // The stored date 2026-02-28 lies between 2026-02-01 and 2026-03-01, so the row
            // matches; the ID condition limits the match to this test's row.
            Assert.Equal(id, byDate[0]["IncidentReportID"]);

            transaction = new Transaction();
            // Each table's key column is its table name plus "ID" (for example, Report gives
            // ReportID), which lets one loop build every delete.
            foreach (var table in new[] { new Table("IR", "IncidentReport"), new Table("IR", "IncidentReportApprovalTaskSecurityGroup"), new Table("ATP", "Report"), new Table("System", "Attachment") })
            {
                new DeleteQuery(table, new WhereStatement(new Field(table.TableName, table.TableName + "ID"), WhereStatement.Operations.Equal, id)).Execute(transaction);
            }
            // The four deletes are committed together.
            transaction.Commit();
            // After the commit, a reader outside any transaction no longer finds the report.
            Assert.Equal(DBNull.Value, SelectReport(id).Values.First());
        }

        [Fact]
        public void ARolledBackTransactionLeavesNothingAndDoesNotBlockReaders()
        {
            long id = NewID();
            var transaction = new Transaction();
            InsertReport(id, transaction);

            // Inside its own transaction, the uncommitted insert is already visible.
            Assert.Equal(id, SelectReport(id, transaction)["IncidentReportID"]);
            // Outside the transaction the row is not seen, and the read returns rather than
            // waiting on the open transaction.
            Assert.Equal(DBNull.Value, SelectReport(id).Values.First());

            // After the rollback, no reader sees the row.
            transaction.Rollback();
            Assert.Equal(DBNull.Value, SelectReport(id).Values.First());
        }

        [Fact]
        public void CountIsAnIntAndMaxTakesTheColumnType()
        {
            var transaction = new Transaction();
            // One committed row makes sure the table is not empty, so MAX and MIN return values
            // rather than NULL.
            InsertReport(NewID(), transaction);
            transaction.Commit();

            // The values are read in the order of the Select list: COUNT(*), MAX(ReportNo),
            // MIN(IncidentReportID).
            var results = new SelectQuery(new List<Select>
            {
                new Select("IncidentReport", new Field("*"), Select.Operations.Count),
                new Select("IncidentReport", new Field("IncidentReport", "ReportNo"), Select.Operations.Max),
                new Select("IncidentReport", new Field("IncidentReport", "IncidentReportID"), Select.Operations.Min),
            }, new Table("IR", "IncidentReport")).Execute()[0].Values.ToList();

            // COUNT(*) comes back as an int, MAX keeps ReportNo's int type, and MIN keeps the long
            // type of IncidentReportID.
            Assert.IsType<int>(results[0]);
            Assert.IsType<int>(results[1]);
            Assert.IsType<long>(results[2]);
        }

        [Fact]
        public void AFailingStatementRaisesSqlException()
        {
            // Both statements must throw and still release their connection, so three rounds may
            // leave at most the one pooled socket open.
            Assert.True(ConnectionsLeftOpenBy(() =>
            {
                Assert.Throws<SqlException>(() => new SelectQuery(new List<Select> { new Select("x", new Field("NoSuchTable", "NoSuchColumn")) },
                    new Table("IR", "NoSuchTable")).Execute());
                // A DeleteQuery with no condition, against a missing table, fails at the server
                // just as the select does.
                Assert.Throws<SqlException>(() => new DeleteQuery(new Table("IR", "NoSuchTable")).Execute(null));
            }) <= 1);
        }

        [Fact]
        public void AuthenticatorAcceptsTheRightPasswordOnly()
        {
            Assert.True(ConnectionsLeftOpenBy(() =>
            {
                // The right password returns 1 for the demo account and hands back a 36-byte hash.
                Assert.Equal(1, Authenticator.Authenticate(ProgramFixture.DemoUser, ProgramFixture.DemoPassword, out byte[] hash));
                Assert.Equal(36, hash.Length);
                // A wrong password and an unknown user both throw the same
                // UnauthorizedAccessException.
                Assert.Throws<UnauthorizedAccessException>(() => Authenticator.Authenticate(ProgramFixture.DemoUser, "wrong", out _));
                Assert.Throws<UnauthorizedAccessException>(() => Authenticator.Authenticate("nobody", ProgramFixture.DemoPassword, out _));
            }) <= 1);
        }
    }
}
