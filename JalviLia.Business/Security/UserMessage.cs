/*
 * Holds one message addressed to a user: a string MessageID, the sender's name in FromName, a
 * Subject and the Message body. It links to its User by UserID, with User as the read-only
 * navigation. Each accessor calls CheckGet or CheckSet with its own property name before touching
 * the backing field. The User class collects these records through its UserMessages list, keyed on
 * UserID.
 */
using System;
using JalviLia.Base.Attributes;
using JalviLia.Data.Parts;

namespace JalviLia.Business.Security
{
    public class UserMessage : Base.DataObject
    {
        private Int64? _userMessageID;
        public Int64? UserMessageID
        {
            get
            {
                CheckGet("UserMessageID");
                return _userMessageID;
            }
            set
            {
                CheckSet("UserMessageID");
                _userMessageID = value;
            }
        }
        /// <summary>
        /// UserID carries a Relationship to User tagged with a fixed Guid, and it is nullable, so
        /// it reads null until a user is assigned.
        /// </summary>
        private Int64? _userID;
        [Relationship(typeof(User), "664131AC-A97C-4902-902A-BABB6CAA1250")]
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
        private User _user;
        [RelationshipNavigation()]
        public User User
        {
            get
            {
                CheckGet("User");
                return _user;
            }
        }
        /// <summary>
        /// MessageID is a string and is separate from the record's own numeric UserMessageID key.
        /// </summary>
        private String _messageID;
        public String MessageID
        {
            get
            {
                CheckGet("MessageID");
                return _messageID;
            }
            set
            {
                CheckSet("MessageID");
                _messageID = value;
            }
        }
        private String _fromName;
        public String FromName
        {
            get
            {
                CheckGet("FromName");
                return _fromName;
            }
            set
            {
                CheckSet("FromName");
                _fromName = value;
            }
        }
        private String _subject;
        public String Subject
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
        private String _message;
        public String Message
        {
            get
            {
                CheckGet("Message");
                return _message;
            }
            set
            {
                CheckSet("Message");
                _message = value;
            }
        }

    }
}
