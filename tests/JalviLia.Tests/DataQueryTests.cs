/*
 * Checks the SQL text the query classes build, without touching a database: each test builds a
 * query or condition and compares GetCommand().CommandText or Evaluate() with the exact expected
 * string. Condition values are written inline as literals, while InsertQuery and UpdateQuery pass
 * their values as named parameters. The strings fix quoting, number and date formats under another
 * culture, NULL handling, join de-duplication and the nesting of ConditionGroup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// The SQL text the Data layer builds for each operation and value kind.
    /// </summary>
    public class DataQueryTests
    {
        /// <summary>
        /// Fields on the User table, which are written as [User].[column].
        /// </summary>
        private static Field F(string column) => new Field("User", column);

        [Fact]
        public void SelectQueryWritesOperationsJoinsWhereAndOrder()
        {
            // The second Select omits the operation and writes the same as the explicit Select
            // operation, so Select is the default.
            var query = new SelectQuery()
            {
                Fields = new List<Select>
                {
                    new Select("User", F("UserID"), Select.Operations.Select),
                    new Select("User", F("Username")),
                    new Select("User", F("UserID"), Select.Operations.Max),
                    new Select("User", F("UserID"), Select.Operations.Min),
                    new Select("User", new Field("*"), Select.Operations.Count),
                },
                Table = new Table("Security", "User"),
                WhereCondition = new WhereStatement(F("Username"), WhereStatement.Operations.Equal, "O'Neil"),
                OrderBy = new List<Order> { new Order(F("Username"), Order.SortDirection.Descending) }
            };
            query.AddJoin(new Join(new Table("Member", "Member"), F("MemberID"), new Field("Member", "MemberID")));
            // Adding the same join a second time adds nothing to the text, since the command shows
            // one join; every Join is written as a LEFT JOIN.
            query.AddJoin(new Join(new Table("Member", "Member"), F("MemberID"), new Field("Member", "MemberID")));

            // The apostrophe in O'Neil is doubled inside the quoted literal, and Descending
            // becomes DESC.
            Assert.Equal("SELECT [User].[UserID], [User].[Username], MAX([User].[UserID]), MIN([User].[UserID]), COUNT(*)"
                + " FROM [Security].[User] LEFT JOIN [Member].[Member] ON [User].[MemberID] = [Member].[MemberID]"
                + " WHERE [User].[Username]='O''Neil' ORDER BY [User].[Username] DESC", query.GetCommand().CommandText);
        }

        [Fact]
        public void DistinctSelectsEachValueOnce()
        {
            // Distinct is written as a SELECT DISTINCT prefix instead of wrapping the field.
            var query = new SelectQuery(new List<Select> { new Select("GroupUser", new Field("GroupUser", "GroupID"), Select.Operations.Distinct) }, new Table("Security", "GroupUser"));

            Assert.Equal("SELECT DISTINCT [GroupUser].[GroupID] FROM [Security].[GroupUser]", query.GetCommand().CommandText);
        }

        [Fact]
        public void WhereStatementWritesEachValueKind()
        {
            // Integers and doubles are written bare, a bool as 1 (so true with NotEqual gives
            // !=1), and an enum as its number, so Monday is 1.
            Assert.Equal("[User].[UserID]=5", new WhereStatement(F("UserID"), WhereStatement.Operations.Equal, 5L).Evaluate());
            Assert.Equal("[User].[UserID]>2.5", new WhereStatement(F("UserID"), WhereStatement.Operations.Greater, 2.5).Evaluate());
            Assert.Equal("[User].[Flag]!=1", new WhereStatement(F("Flag"), WhereStatement.Operations.NotEqual, true).Evaluate());
            Assert.Equal("[User].[Kind]=1", new WhereStatement(F("Kind"), WhereStatement.Operations.Equal, DayOfWeek.Monday).Evaluate());
            var date = new DateTime(2026, 3, 4, 5, 6, 7);
            // A DateTime is quoted in ISO 8601 form without fractional seconds.
            Assert.Equal("[User].[When]='2026-03-04T05:06:07'", new WhereStatement(F("When"), WhereStatement.Operations.Equal, date).Evaluate());
            // In a list, strings are quoted with their apostrophes doubled, and the enum Tuesday
            // becomes 2.
            Assert.Equal("[User].[UserID] IN (1, 'a''b', 2)",
                new WhereStatement(F("UserID"), WhereStatement.Operations.List, new List<object> { 1, "a'b", DayOfWeek.Tuesday }).Evaluate());
            // BETWEEN is wrapped in parentheses, and each bound is written by its own kind: the
            // int bare and the string quoted.
            Assert.Equal("([User].[UserID] BETWEEN 1 AND 'z')", new WhereStatement(F("UserID"), WhereStatement.Operations.Between, 1, "z").Evaluate());
            var culture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as the decimal separator; the asserts show that
            // numbers still get a point and dates stay in ISO form.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // A double used as a BETWEEN bound is quoted as the text '2.5', unlike with Equal
                // or Greater.
                Assert.Equal("([User].[When] BETWEEN '2026-03-04T05:06:07' AND '2.5')", new WhereStatement(F("When"), WhereStatement.Operations.Between, date, 2.5).Evaluate());
                // Inside IN, the double is written bare.
                Assert.Equal("[User].[UserID] IN (2.5)", new WhereStatement(F("UserID"), WhereStatement.Operations.List, new List<object> { 2.5 }).Evaluate());
            }
            finally
            {
                // Puts the thread's culture back so later tests on this thread format as before.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NullValuesAskForNullOrNotNull()
        {
            // A null value turns Equal into IS NULL with a trailing space; the Null and NotNull
            // operations ignore the value they are given.
            Assert.Equal("[User].[MemberID] IS NULL ", new WhereStatement(F("MemberID"), WhereStatement.Operations.Equal, null).Evaluate());
            Assert.Equal("[User].[MemberID] IS NULL ", new WhereStatement(F("MemberID"), WhereStatement.Operations.Null, null).Evaluate());
            Assert.Equal("[User].[MemberID] IS NOT NULL ", new WhereStatement(F("MemberID"), WhereStatement.Operations.NotNull, null).Evaluate());
        }

        [Fact]
        public void ListWithoutAListIsRefused()
        {
            // The check happens when Evaluate runs, not when the statement is built.
            Assert.Throws<InvalidOperationException>(() => new WhereStatement(F("UserID"), WhereStatement.Operations.List, 1).Evaluate());
        }

        [Fact]
        public void NestedConditionGroupsKeepTheirOwnAndOr()
        {
            var group = new ConditionGroup(ConditionGroup.ConditionTypes.And,
                new WhereStatement(F("A"), WhereStatement.Operations.Equal, 1),
                new ConditionGroup(ConditionGroup.ConditionTypes.Or,
                    new WhereStatement(F("B"), WhereStatement.Operations.Equal, 2),
                    new WhereStatement(F("C"), WhereStatement.Operations.Equal, 3)));

            // Each group is wrapped in its own parentheses, so the inner OR is grouped apart from
            // the outer AND.
            Assert.Equal("([User].[A]=1 AND ([User].[B]=2 OR [User].[C]=3))", group.Evaluate());
        }

        [Fact]
        public void InsertUpdateAndDeleteUseParameters()
        {
            // The generated column and parameter lists below follow the order in which these
            // entries were added.
            var values = new Dictionary<Field, object> { { F("UserID"), 7L }, { F("Username"), "x" }, { F("MemberID"), null } };

            var insert = new InsertQuery(new Table("Security", "User"), values).GetCommand();
            // Each value becomes a parameter named @ plus the column name, and the null value is
            // sent as DBNull.Value.
            Assert.Equal("INSERT INTO [Security].[User] ([User].[UserID], [User].[Username], [User].[MemberID]) VALUES (@UserID, @Username, @MemberID)", insert.CommandText);
            Assert.Equal(7L, insert.Parameters["@UserID"].Value);
            Assert.Equal(DBNull.Value, insert.Parameters["@MemberID"].Value);

            var update = new UpdateQuery(new Table("Security", "User"), values, new WhereStatement(F("UserID"), WhereStatement.Operations.Equal, 7L)).GetCommand();
            // SET uses the same parameters, including the key column, while the WHERE value is
            // still written inline as a literal.
            Assert.Equal("UPDATE [Security].[User] SET [User].[UserID]=@UserID, [User].[Username]=@Username, [User].[MemberID]=@MemberID WHERE [User].[UserID]=7", update.CommandText);
            Assert.Equal(DBNull.Value, update.Parameters["@MemberID"].Value);

            Assert.Equal("DELETE FROM [Security].[User] WHERE [User].[UserID]=7",
                new DeleteQuery(new Table("Security", "User"), new WhereStatement(F("UserID"), WhereStatement.Operations.Equal, 7L)).GetCommand().CommandText);
        }

        [Fact]
        public void ConvertedFieldsWriteConvert()
        {
            // The two string arguments are placed into CONVERT exactly as written, the first as
            // the length and the second after the field.
            Assert.Equal("CONVERT(nvarchar(10), [User].[When], 101)", new Field("User", "When", Field.ConvertTypes.Nvarchar, "10", "101").ToString());
        }
    }
}
