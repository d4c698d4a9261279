/*
 * Holds a user account in the Security schema: username, password, a forced-change flag, a link to
 * a Member, and read-only collections of the records that point back at the user. Each accessor
 * calls CheckGet or CheckSet with its own name. The class also hooks the save pipeline:
 * PreValidate turns off the username uniqueness rule when an update leaves Username alone, and
 * PreSave hashes the password on insert. GetSecurityGroupsByUserID is a static lookup that reads
 * group membership straight from the GroupUser table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Base;
using JalviLia.Base.Attributes;
using JalviLia.Business.ATP;
using JalviLia.Business.Customization;
using JalviLia.Business.Member;
using JalviLia.Business.Support;
using JalviLia.Business.System;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.Security
{
    public class User : Business.Base.DataObject
    {
        /// <summary>
        /// Returns the distinct IDs of the groups a user belongs to, or an empty set for a null ID
        /// without running a query. For example, a user with GroupUser rows for groups 3, 7 and 7
        /// yields {3, 7}: Distinct collapses the repeat in the query, and the HashSet would drop it
        /// anyway.
        /// </summary>
        public static HashSet<long> GetSecurityGroupsByUserID(long? userID)
        {
            if (userID == null)
            {
                return new HashSet<long>();
            }
            var rows = new SelectQuery()
            {
                Fields = new List<Select>()
                {
                    new Select("GroupUser", new Field("GroupUser", "GroupID"), Select.Operations.Distinct)
                },
                Table = new Table("Security", "GroupUser"),
                WhereCondition = new WhereStatement(new Field("GroupUser", "UserID"), WhereStatement.Operations.Equal, userID)
            }.Execute();
            // If the first value of the first row is DBNull, the method throws
            // UnauthorizedAccessException instead of returning a set; a null user ID, by contrast,
            // returned an empty set above.
            if (rows[0].Values.First() == DBNull.Value)
            {
                throw new UnauthorizedAccessException();
            }
            var groups = new HashSet<long>();
            foreach (var record in rows)
            {
                // Each GroupID is unboxed with a direct cast to long, so the column must come back
                // as a 64-bit integer or the cast throws InvalidCastException.
                groups.Add((long)record["GroupID"]);
            }
            return groups;
        }
        
        /// <summary>
        /// The Guid here is the ID of the Username uniqueness rule in UserValidationSet, and
        /// PreValidate adds the same value to the skip list, so both places refer to this one
        /// field.
        /// </summary>
        public class ValidationIDs
        {
            public static Guid UserIDUnique =
                new Guid("8B0D256E-C5CC-4C57-9E9A-0F0F437F0E89");
        }

        private Int64? _userID;
        public Int64? UserID
        {
            get
            {
                CheckGet("UserID");
                return _userID;
            }
            set
            {
                CheckSet("UserID");
                _userID = value;
            }
        }
        private String _username;
        public String Username
        {
            get
            {
                CheckGet("Username");
                return _username;
            }
            set
            {
                CheckSet("Username");
                _username = value;
            }
        }
        private String _password;
        [ExcludeFromExport]
        public String Password
        {
            get
            {
                CheckGet("Password");
                return _password;
            }
            set
            {
                CheckSet("Password");
                _password = value;
            }
        }
        private Boolean _forceChangePassword;
        [ExcludeFromExport]
        public Boolean ForceChangePassword
        {
            get
            {
                CheckGet("ForceChangePassword");
                return _forceChangePassword;
            }
            set
            {
                CheckSet("ForceChangePassword");
                _forceChangePassword = value;
            }
        }
        private Int64? _memberID;
        [Relationship(typeof(Member.Member), "B1FEC375-D491-469F-AD3D-A3780E0C68B3")]
        public Int64? MemberID
        {
            get
            {
                CheckGet("MemberID");
                return _memberID;
            }
            set
            {
                CheckSet("MemberID");
                _memberID = value;
            }
        }
        /// <summary>
        /// Read-only navigation matching MemberID; no setter is declared.
        /// </summary>
        private Member.Member _member;
        [RelationshipNavigation()]
        public Member.Member Member
        {
            get
            {
                CheckGet("Member");
                return _member;
            }
        }
        /// <summary>
        /// Each RelationshipList names the child column that refers back to this user. Most use
        /// "UserID", but Attachments uses "UserCreatedByID" and Tickets uses "CreatedByUserID".
        /// </summary>
        private List<ATP.Report> _reports = new List<Business.ATP.Report>();
        [RelationshipList("UserID")]
        public IReadOnlyCollection<ATP.Report> Reports
        {
            get
            {
                CheckGet("Reports");
                return _reports;
            }
        }
        private List<View> _views = new List<View>();
        [RelationshipList("UserID")]
        public IReadOnlyCollection<View> Views
        {
            get
            {
                CheckGet("Views");
                return _views;
            }
        }
        private List<Filter> _filters = new List<Filter>();
        [RelationshipList("UserID")]
        public IReadOnlyCollection<Filter> Filters
        {
            get
            {
                CheckGet("Filters");
                return _filters;
            }
        }
        private List<System.Attachment> _attachments = new List<System.Attachment>();
        [RelationshipList("UserCreatedByID")]
        public IReadOnlyCollection<System.Attachment> Attachments
        {
            get
            {
                CheckGet("Attachments");
                return _attachments;
            }
        }
        private List<GroupUser> _groupUsers = new List<GroupUser>();
        [RelationshipList("UserID")]
        public IReadOnlyCollection<GroupUser> GroupUsers
        {
            get
            {
                CheckGet("GroupUsers");
                return _groupUsers;
            }
        }

        /// <summary>
        /// Unlike the other collections, this one is exposed as a mutable List, so callers can add
        /// or remove entries through the property.
        /// </summary>
        private List<SuppressibleMessageBox> _suppressibleMessageBoxes = new List<SuppressibleMessageBox>();
        [RelationshipList("UserID")]
        public List<SuppressibleMessageBox> SuppressibleMessageBoxes
        {
            get
            {
                CheckGet("SuppressibleMessageBoxes");
                return _suppressibleMessageBoxes;
            }
        }
        private List<UserMessage> _userMessages = new List<UserMessage>();
        [RelationshipList("UserID")]
        public IReadOnlyCollection<UserMessage> UserMessages
        {
            get
            {
                CheckGet("UserMessages");
                return _userMessages;
            }
        }
        private List<Support.Ticket> _tickets = new List<Support.Ticket>();
        [RelationshipList("CreatedByUserID")]
        public IReadOnlyCollection<Support.Ticket> Tickets
        {
            get {
                CheckGet("Tickets");
                return _tickets;
                }
        }

        /// <summary>
        /// Hashes Password only on insert, so later saves store it as it stands. Hashing an already
        /// hashed value on insert would store a hash of the hash. An imported user has no password
        /// (it is not exported), so nothing is hashed while importing.
        /// </summary>
        public override bool PreSave(bool isInsert, Data.Transaction transaction, List<Guid> saveFlags)
        {
            // Returns true whichever branch is taken.
            if (isInsert && !Business.Base.Communicator.ImportMode)
            {
                Password = global::JalviLia.Base.Authenticator.HashPassword(Password);
            }
            return true;
        }
        /// <summary>
        /// On an update where Username is not dirty, the uniqueness rule is skipped; on insert, or
        /// when Username changed, it stays in force. For example, renaming a user runs the
        /// UniqueRule, while editing only ForceChangePassword does not.
        /// </summary>
        public override void PreValidate(bool isInsert, Data.Transaction transaction, List<Guid> validationsToSkip)
        {
            if (!isInsert && !IsFieldDirty("Username"))
            {
                validationsToSkip.Add(ValidationIDs.UserIDUnique);
            }
        }
    }
}
