/*
 * Records that one user has suppressed one message box. It keeps the box's string MessageBoxID, a
 * FriendlyName used as display text, and a UserID linking to the owning User, with User as the
 * read-only navigation. Each accessor passes its own property name to CheckGet or CheckSet before
 * using the backing field. User lists these records through SuppressibleMessageBoxes, keyed on
 * UserID, and SuppressibleMessageBoxListSet shows them filtered by user.
 */
using System;
using JalviLia.Base.Attributes;
using JalviLia.Data.Parts;

namespace JalviLia.Business.Security
{
    public class SuppressibleMessageBox : Base.DataObject
    {
        private Int64? _suppressibleMessageBoxID;
        public Int64? SuppressibleMessageBoxID
        {
            get
            {
                CheckGet("SuppressibleMessageBoxID");
                return _suppressibleMessageBoxID;
            }
            set
            {
                CheckSet("SuppressibleMessageBoxID");
                _suppressibleMessageBoxID = value;
            }
        }
        private Int64? _userID;
        [Relationship(typeof(User), "2C98EE25-58E1-4113-8C01-AC5CDDFD7D80")]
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
        /// MessageBoxID is a string, not a numeric key, and is separate from the record's own
        /// SuppressibleMessageBoxID.
        /// </summary>
        private String _messageBoxID;
        public String MessageBoxID
        {
            get
            {
                CheckGet("MessageBoxID");
                return _messageBoxID;
            }
            set
            {
                CheckSet("MessageBoxID");
                _messageBoxID = value;
            }
        }
        private String _friendlyName;
        public String FriendlyName
        {
            get
            {
                CheckGet("FriendlyName");
                return _friendlyName;
            }
            set
            {
                CheckSet("FriendlyName");
                _friendlyName = value;
            }
        }

    }
}
