using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using System;

namespace JalviLia.Business.System
{
    // Inside JalviLia.Business.System a written "System.X" would bind to this namespace, so
    // this file only uses names brought in by the using directives above.

    /// <summary>
    /// A file stored in the database, with who stored it and when
    /// </summary>
    public class Attachment : DataObject
    {
        public Attachment() { }

        #region Fields
        private Nullable<long> _attachmentID = null;
        public Nullable<long> AttachmentID
        {
            get
            {
                CheckGet("AttachmentID");
                return _attachmentID;
            }
            set
            {
                CheckSet("AttachmentID");
                _attachmentID = value;
            }
        }

        /// <summary>
        /// The user who stored the file. User.Attachments lists by this key.
        /// </summary>
        private Nullable<long> _userCreatedByID = null;
        [Relationship(typeof(User), "01034822-168D-4800-ACFE-45C8E6D1C779", ForeignKeyName = "UserID")]
        public Nullable<long> UserCreatedByID
        {
            get
            {
                CheckGet("UserCreatedByID");
                return _userCreatedByID;
            }
            set
            {
                CheckSet("UserCreatedByID");
                _userCreatedByID = value;
            }
        }

        private User _userCreatedBy = null;
        [RelationshipNavigation()]
        public User UserCreatedBy
        {
            get
            {
                CheckGet("UserCreatedBy");
                return this._userCreatedBy;
            }
        }

        private string _fileName = null;
        public string FileName
        {
            get
            {
                CheckGet("FileName");
                return _fileName;
            }
            set
            {
                CheckSet("FileName");
                _fileName = value;
            }
        }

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

        /// <summary>
        /// The file content. Left out of list queries and read by key on first get, so lists of
        /// attachments do not load every file.
        /// </summary>
        private byte[] _data = null;
        [DataFieldOptions(RetrievalOption = DataFieldOptions.RetrievalOptions.RetrieveOnFirstGet)]
        public byte[] Data
        {
            get
            {
                CheckGet("Data");
                return _data;
            }
            set
            {
                CheckSet("Data");
                _data = value;
            }
        }

        #endregion
    }
}
