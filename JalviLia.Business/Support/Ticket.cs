/*
 * Maps one support ticket: the raising user's key, subject, description, status, answer, and the
 * dates it was created and answered. Every accessor passes its own name to CheckGet or CheckSet
 * before reading or writing its field. CreatedByUserID relates to User through the foreign key
 * name UserID, and CreatedByUser is its read-only navigation. TicketValidationSet requires Subject
 * and Description.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using System;

namespace JalviLia.Business.Support
{
    /// <summary>
    /// A support ticket raised by a user and answered by support
    /// </summary>
    public class Ticket : DataObject
    {
        /// <summary>
        /// A new ticket starts Open, with every other field null.
        /// </summary>
        public Ticket() { }

        /// <summary>
        /// Stored as its number.
        /// </summary>
        public enum Statuses
        {
            /// <summary>
            /// The numbers are stored: 0 Open, 1 InProgress, 2 Closed. Renumbering would change the
            /// meaning of saved tickets.
            /// </summary>
            Open = 0,
            InProgress = 1,
            Closed = 2
        }

        #region Fields
        private Nullable<long> _ticketID = null;
        public Nullable<long> TicketID
        {
            get
            {
                CheckGet("TicketID");
                return _ticketID;
            }
            set
            {
                CheckSet("TicketID");
                _ticketID = value;
            }
        }

        /// <summary>
        /// The user who raised the ticket. User.Tickets lists by this key.
        /// </summary>
        private Nullable<long> _createdByUserID = null;
        /// <summary>
        /// ForeignKeyName sets the key name to UserID even though the property is called
        /// CreatedByUserID.
        /// </summary>
        [Relationship(typeof(User), "1B4D06CD-8D2B-46EE-BEBB-70D6D0AF043A", ForeignKeyName = "UserID")]
        public Nullable<long> CreatedByUserID
        {
            get
            {
                CheckGet("CreatedByUserID");
                return _createdByUserID;
            }
            set
            {
                CheckSet("CreatedByUserID");
                _createdByUserID = value;
            }
        }

        private User _createdByUser = null;
        /// <summary>
        /// There is no setter, and nothing in this class assigns _createdByUser.
        /// </summary>
        [RelationshipNavigation()]
        public User CreatedByUser
        {
            get
            {
                CheckGet("CreatedByUser");
                return this._createdByUser;
            }
        }

        private string _subject = null;
        public string Subject
        {
            get
            {
                CheckGet("Subject");
                return _subject;
            }
            set
            {
                CheckSet("Subject");
                _subject = value;
            }
        }

        private string _description = null;
        public string Description
        {
            get
            {
                CheckGet("Description");
                return _description;
            }
            set
            {
                CheckSet("Description");
                _description = value;
            }
        }

        /// <summary>
        /// Nothing here ties Status to Answer or AnsweredDate; setting Closed leaves both
        /// unchanged.
        /// </summary>
        private Statuses _status = Statuses.Open;
        public Statuses Status
        {
            get
            {
                CheckGet("Status");
                return _status;
            }
            set
            {
                CheckSet("Status");
                _status = value;
            }
        }

        private string _answer = null;
        public string Answer
        {
            get
            {
                CheckGet("Answer");
                return _answer;
            }
            set
            {
                CheckSet("Answer");
                _answer = value;
            }
        }

        /// <summary>
        /// Nothing in this class fills CreatedDate; it stays null until set.
        /// </summary>
        private Nullable<DateTime> _createdDate = null;
        public Nullable<DateTime> CreatedDate
        {
            get
            {
                CheckGet("CreatedDate");
                return _createdDate;
            }
            set
            {
                CheckSet("CreatedDate");
                _createdDate = value;
            }
        }

        private Nullable<DateTime> _answeredDate = null;
        public Nullable<DateTime> AnsweredDate
        {
            get
            {
                CheckGet("AnsweredDate");
                return _answeredDate;
            }
            set
            {
                CheckSet("AnsweredDate");
                _answeredDate = value;
            }
        }

        #endregion
    }
}
