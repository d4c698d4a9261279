/*
 * Runs the Business entities against the live database: saving, reloading, querying with nested
 * groups and sorting, updating and deleting. It also covers validation rules, typed conditions,
 * if/else SQL columns, lazy loading, XML round trips of filters and template binding. The shared
 * helpers create uniquely named rows, so each test can run against a database that earlier runs
 * have already filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;
using JalviLia.Business.Base.Expression;
using JalviLia.Business.Base.Expression.Condition;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.ListInfo.DisplayFieldOperations;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Base.Validation.ValidationRules;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.Business.Security;
using JalviLia.Business.Security.ListSet;
using JalviLia.Business.System;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// The Business entities' jobs through the real classes against the running database.
    /// </summary>
    public class BusinessTests
    {
        /// <summary>
        /// Appends DataLayerTests.NewID() to the prefix. The tests use this wherever a name or key
        /// must not clash with rows already in the shared database, such as the unique username
        /// check.
        /// </summary>
        internal static string Unique(string prefix) => prefix + DataLayerTests.NewID();

        /// <summary>
        /// Saves a new user with an empty error dictionary and asserts that the save succeeded.
        /// After the save, UserID holds the new key.
        /// </summary>
        internal static User NewUser(string name, string password = "pw")
        {
            var user = new User { Username = name, Password = password };
            Assert.True(user.PerformSave(new Dictionary<string, string>()));
            return user;
        }

        /// <summary>Saves the object, failing with the save's errors if it is refused.</summary>
        internal static T Saved<T>(T o) where T : DataObject
        {
            var errors = new Dictionary<string, string>();
            Assert.True(o.PerformSave(errors), string.Join("; ", errors.Values));
            return o;
        }

        [Fact]
        public void AnEntitySavesReloadsQueriesUpdatesAndDeletes()
        {
            var user = NewUser(Unique("u"));
            string lastName = Unique("Last");
            var first = new Member { FirstName = "Ann", LastName = lastName, UserID = user.UserID };
            var second = new Member { FirstName = "Bob", LastName = lastName };
            Assert.True(first.PerformSave(new Dictionary<string, string>()));
            Assert.True(second.PerformSave(new Dictionary<string, string>()));

            // MemberID is nullable and is only set by the save, so .Value assumes the save above
            // succeeded.
            Assert.Equal("Ann", DataObject.GetByPrimaryKey<Member>(first.MemberID.Value).FirstName);

            // A dotted path joins the related table.
            var byUser = DataObject.GetManyByQuery<Member>(new Query { FieldName = "User.Username", QueryType = Query.QueryTypes.Equal, Value = user.Username });
            // Only Ann is linked to the user, so the join on User.Username must return exactly her
            // ID.
            Assert.Equal(new[] { first.MemberID }, byUser.Select(m => m.MemberID));

            // The query means LastName = lastName AND (FirstName = Ann OR FirstName = Bob). The
            // unique last name limits the results to the two members saved here.
            var group = new SearchGroup
            {
                SearchGroupType = SearchGroup.SearchGroupTypes.And,
                Queries = new List<ISearchQuery>
                {
                    new Query { FieldName = "LastName", QueryType = Query.QueryTypes.Equal, Value = lastName },
                    new SearchGroup
                    {
                        SearchGroupType = SearchGroup.SearchGroupTypes.Or,
                        Queries = new List<ISearchQuery>
                        {
                            new Query { FieldName = "FirstName", QueryType = Query.QueryTypes.Equal, Value = "Ann" },
                            new Query { FieldName = "FirstName", QueryType = Query.QueryTypes.Equal, Value = "Bob" },
                        }
                    }
                }
            };
            // A descending sort on FirstName puts Bob before Ann, and the test expects exactly
            // that order.
            var sorted = DataObject.GetManyByQuery<Member>(group, new List<SearchOrder> { new SearchOrder { FieldName = "FirstName", SortDirection = SearchOrder.SortDirections.Descending } });
            Assert.Equal(new[] { "Bob", "Ann" }, sorted.Select(m => m.FirstName));

            second.FirstName = "Bea";
            Assert.True(second.PerformSave(new Dictionary<string, string>()));
            Assert.Equal("Bea", DataObject.GetByPrimaryKey<Member>(second.MemberID.Value).FirstName);

            Assert.True(second.Delete());
            // After Delete, a lookup by the old key is expected to return null rather than throw.
            Assert.Null(DataObject.GetByPrimaryKey<Member>(second.MemberID.Value));
            Assert.Equal("Ann Last", new Member { FirstName = "Ann", LastName = "Last" }.Name);
        }

        [Fact]
        public void ValidationRulesRefuseBadValues()
        {
            var errors = new Dictionary<string, string>();
            // An empty username is refused, and the error is filed under the property name
            // "Username".
            Assert.False(new User { Username = "", Password = "pw" }.PerformSave(errors));
            Assert.True(errors.ContainsKey("Username"));

            errors.Clear();
            // 31 characters is one over the limit, and the message is expected to name the
            // 30-character maximum.
            Assert.False(new User { Username = new string('x', 31), Password = "pw" }.PerformSave(errors));
            Assert.Contains("30", errors["Username"]);

            var user = NewUser(Unique("dup"));
            errors.Clear();
            // A second user with an existing username must be refused by the unique check.
            Assert.False(new User { Username = user.Username, Password = "pw" }.PerformSave(errors));
            Assert.True(errors.ContainsKey("Username"));

            // An update that keeps the name does not collide with itself.
            var reloaded = DataObject.GetByPrimaryKey<User>(user.UserID.Value);
            reloaded.ForceChangePassword = true;
            Assert.True(reloaded.PerformSave(new Dictionary<string, string>()));

            // SetValue validates at once: an over-long name throws ValidationFailedException, and
            // a string that is not a boolean throws ConversionException, without waiting for a
            // save.
            Assert.Throws<global::JalviLia.Base.Exceptions.ValidationFailedException>(() => reloaded.SetValue("Username", new string('y', 31)));
            Assert.Throws<global::JalviLia.Base.Exceptions.ConversionException>(() => reloaded.SetValue("ForceChangePassword", "maybe"));

            // A refused save ends the transaction it opened.
            Assert.True(DataLayerTests.ConnectionsLeftOpenBy(() => Assert.False(new User { Username = "", Password = "pw" }.PerformSave(new Dictionary<string, string>()))) <= 1);

            // Null clears a nullable number, date or time.
            var ev = new Event { ClearDate = DateTime.Today, ClearTime = TimeSpan.FromHours(1) };
            reloaded.SetValue("MemberID", null);
            ev.SetValue("ClearDate", null);
            ev.SetValue("ClearTime", null);
            Assert.Null(reloaded.MemberID);
            Assert.Null(ev.ClearDate);
            Assert.Null(ev.ClearTime);

            // An empty number is out of bounds; a unique check with no object to read from passes.
            Assert.False(new MinValueRule(1).Evaluate("Level", null, null, null));
            Assert.False(new MaxValueRule(254).Evaluate("Level", null, null, null));
            // With no data object to read the ReportYear from, the unique rule returns true.
            Assert.True(new UniqueRule("IR", "IncidentReport", "ReportYear").Evaluate("ReportNo", 1, null, null));
        }

        [Fact]
        public void AnEqualConditionConvertsTheRightValueToTheLeftOnesType()
        {
            var data = new Dictionary<string, object> { { "Amount", 2.5m } };
            // The literal 2 is converted to the decimal type of Amount, so it compares as 2
            // against 2.5 and is unequal. The literal 2.5 becomes 2.5m and matches.
            Assert.False(new EqualExpression(new DataExpression("Amount"), new LiteralExpression(2)).Evaluate(data));
            Assert.True(new EqualExpression(new DataExpression("Amount"), new LiteralExpression(2.5)).Evaluate(data));
        }

        [Fact]
        public void AnIfElseColumnMatchesBoolAndDateConditionsAndCastsNumbers()
        {
            // The report sets HasDashcam to true and stores Date and Time, so all three conditions
            // below can match this one row.
            var report = Saved(new IncidentReport
            {
                ReportNo = IncidentReport.GetNextReportNumber("2001"), ReportYear = "2001", ReportType = "1 - Motorist Assist",
                Date = new DateTime(2001, 5, 1, 18, 0, 0), Time = new TimeSpan(9, 0, 0), HasDashcam = true
            });
            var conditions = new List<Query>
            {
                new Query { FieldName = "IncidentReportID", QueryType = Query.QueryTypes.Equal, Value = report.IncidentReportID },
                new Query { FieldName = "HasDashcam", QueryType = Query.QueryTypes.Equal, Value = true },
                new Query { FieldName = "Date", QueryType = Query.QueryTypes.Equal, Value = report.Date },
            };
            // The conditions check the ID, a bool and a DateTime. The test expects the column
            // "Hit" to be 2 when all of them hold and 0 otherwise.
            var field = new IfElseFieldOperation("IncidentReport", conditions, 2, 0, "Hit").GetSQLField();
            var rows = new SelectQuery { Fields = new List<Select> { new Select("IncidentReport", field) }, Table = new Table("IR", "IncidentReport") }.Execute();
            // The select reads every incident report, but the ID condition lets only this report
            // match, so the total across all rows must be exactly 2.
            Assert.Equal(2, rows.Sum(r => (int)r["Hit"]));
        }

        [Fact]
        public void LazyFieldsAndRelationshipListsLoadOnFirstGet()
        {
            var user = NewUser(Unique("lazy"));
            var attachment = new Attachment { FileName = "a.txt", UserCreatedByID = user.UserID, Data = new byte[] { 9, 8, 7 } };
            Assert.True(attachment.PerformSave(new Dictionary<string, string>()));
            var loaded = DataObject.GetByPrimaryKey<Attachment>(attachment.AttachmentID.Value);
            // Data is not loaded with the rest of the row, and the first read must return the
            // saved bytes.
            Assert.Equal(new byte[] { 9, 8, 7 }, loaded.Data);
            // Each read gives its connection back.
            Assert.True(DataLayerTests.ConnectionsLeftOpenBy(() => Assert.NotNull(loaded.Data)) <= 1);

            var group = new Group { Name = Unique("g") };
            Assert.True(group.PerformSave(new Dictionary<string, string>()));
            Assert.True(new GroupUser { GroupID = group.GroupID, UserID = user.UserID.Value }.PerformSave(new Dictionary<string, string>()));

            var reloaded = DataObject.GetByPrimaryKey<Group>(group.GroupID.Value);
            // GroupUsers and its User are loaded when first read, which pulls in the linked user's
            // name.
            Assert.Equal(user.Username, reloaded.GroupUsers.Single().User.Username);
            // The user belongs to only this group, so the list of security groups holds just its
            // ID.
            Assert.Equal(new[] { group.GroupID.Value }, User.GetSecurityGroupsByUserID(user.UserID));
        }

        [Fact]
        public void ASavedFilterReadsBackItsListOfEnumValues()
        {
            var query = new Query { FieldName = "Status", QueryType = Query.QueryTypes.List, Value = new List<object> { IncidentReport.Statuses.Denied, 2 } };

            var read = new Query();
            read.ReadXML(query.WriteXML());

            // After the XML round trip, the list keeps the enum member as an enum and the 2 as a
            // number, so an equality check on the list succeeds.
            Assert.Equal(new List<object> { IncidentReport.Statuses.Denied, 2 }, (List<object>)read.Value);

            // A list set builds new filters on every call, equal to the last ones and hashed alike.
            var data = new Dictionary<string, object> { ["primarykey"] = 1L };
            // Each call builds new filter objects, so the set comparison only passes if equal
            // filters also hash alike.
            Assert.True(new HashSet<ListFilter>(new UserUserGroupsListSet().ListFilters(data)).SetEquals(new UserUserGroupsListSet().ListFilters(data)));
        }

        [Fact]
        public void BindingFillsATemplateAcrossNavigations()
        {
            var user = NewUser(Unique("bind"));
            var member = new Member { FirstName = "Cy", LastName = "Dee", UserID = user.UserID };
            Assert.True(member.PerformSave(new Dictionary<string, string>()));
            var report = new IncidentReport { Status = IncidentReport.Statuses.WaitingForApproval };

            Assert.Equal($"Cy of {user.Username}", Binding.GetString("{FirstName} of {User.Username}", DataObject.GetByPrimaryKey<Member>(member.MemberID.Value)));
            // The format suffix chooses the output: ":2" gives spaced display text, no suffix
            // gives the enum name, and ":0" gives its number, 1 for WaitingForApproval.
            Assert.Equal("Waiting For Approval|WaitingForApproval|1", Binding.GetString("{Status:2}|{Status}|{Status:0}", report));
            // With ShowIndex, even the ":2" format gives the number.
            Assert.Equal("1", Binding.GetString("{Status:2}", report, Binding.EnumOptions.ShowIndex));
            // Follows User.Username from Member and returns the type of the last object on the
            // path, which is User.
            Assert.Equal(typeof(User), Binding.GetFinalDataObjectType("User.Username", typeof(Member)));
        }
    }
}
