using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviLia.Business.Member
{
    /// <summary>
    /// A member of the organisation: name, rank, number and contact details, optionally linked to
    /// a login through UserID.
    /// </summary>
    public class Member : DataObject
    {
        public Member() { }

        #region Fields
        /// <summary>
        /// Referred to by User.MemberID, AssignmentMember.MemberID and
        /// IncidentReport.CompletedByMemberID.
        /// </summary>
        private Nullable<long> _memberID = null;
        public Nullable<long> MemberID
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
        /// The login this member uses, or null for a member without one.
        /// </summary>
        private Nullable<long> _userID = null;
        [Relationship(typeof(User), "F31BD83E-9FF8-42A4-81F7-249EFB13E0E9")]
        public Nullable<long> UserID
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

        private User _user = null;
        [RelationshipNavigation()]
        public User User
        {
            get
            {
                CheckGet("User");
                return this._user;
            }
        }

        private string _firstName = null;
        public string FirstName
        {
            get
            {
                CheckGet("FirstName");
                return _firstName;
            }
            set
            {
                CheckSet("FirstName");
                _firstName = value;
            }
        }

        private string _lastName = null;
        public string LastName
        {
            get
            {
                CheckGet("LastName");
                return _lastName;
            }
            set
            {
                CheckSet("LastName");
                _lastName = value;
            }
        }

        private string _rank = null;
        public string Rank
        {
            get
            {
                CheckGet("Rank");
                return _rank;
            }
            set
            {
                CheckSet("Rank");
                _rank = value;
            }
        }

        /// <summary>
        /// Shown in Assignment.AssignmentDisplay.
        /// </summary>
        private string _memberNumber = null;
        public string MemberNumber
        {
            get
            {
                CheckGet("MemberNumber");
                return _memberNumber;
            }
            set
            {
                CheckSet("MemberNumber");
                _memberNumber = value;
            }
        }

        private string _phoneNumber = null;
        public string PhoneNumber
        {
            get
            {
                CheckGet("PhoneNumber");
                return _phoneNumber;
            }
            set
            {
                CheckSet("PhoneNumber");
                _phoneNumber = value;
            }
        }

        /// <summary>
        /// Messages are queued to this address (Message.SendMessageToOne).
        /// </summary>
        private string _email = null;
        public string Email
        {
            get
            {
                CheckGet("Email");
                return _email;
            }
            set
            {
                CheckSet("Email");
                _email = value;
            }
        }
        #endregion

        #region Operations

        /// <summary>
        /// Display name: the first and last name joined by a space, for example "Demo User". A
        /// missing part is left out, so a member with only a last name shows just that.
        /// </summary>
        [Operation(RequiredFields = new string[] { "FirstName", "LastName" })]
        public string Name
        {
            get
            {
                return string.Join(" ", new string[] { this.FirstName, this.LastName }
                    .Where(part => !string.IsNullOrWhiteSpace(part))
                    .Select(part => part.Trim()));
            }
        }

        #endregion

        /// <summary>
        /// Returns the MemberID of the member linked to the given user, or null when the user ID
        /// is null or no member is linked to it. With several linked members the first one found
        /// is returned.
        /// </summary>
        public static long? GetMemberIDForUserID(long? userID)
        {
            if (userID == null)
            {
                return null;
            }

            Member member = GetByQuery<Member>(new Query()
            {
                FieldName = "UserID",
                QueryType = Query.QueryTypes.Equal,
                Value = userID
            });

            return member == null ? null : member.MemberID;
        }
    }
}
