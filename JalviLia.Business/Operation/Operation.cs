/*
 * Holds one operation record as a DataObject. Every property passes its own name to CheckGet or
 * CheckSet before touching its backing field. UserID links the operation to a User, while User and
 * Events have no setters and are declared as a relationship navigation and a relationship list.
 * OperationType decides which of the operation lists show the record.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using System;
using System.Collections.Generic;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// An on-call or call-for-service operation run by one user, with the events logged during it
    /// </summary>
    public class Operation : DataObject
    {
        /// <summary>
        /// Fields keep their initializers, so a new operation is OnCall, with no ID, user or times,
        /// and an empty Events list.
        /// </summary>
        public Operation() { }

        /// <summary>
        /// Stored as its number. The menus open "oncall" and "callforservice" entries.
        /// </summary>
        public enum OperationTypes
        {
            /// <summary>
            /// The enum is stored as its number, so changing these values would change the meaning
            /// of rows already saved.
            /// </summary>
            OnCall = 0,
            CallForService = 1
        }

        #region Fields
        private Nullable<long> _operationID = null;
        public Nullable<long> OperationID
        {
            get
            {
                // The string passed to CheckGet must match the property name; renaming the
                // property alone would leave the two out of step.
                CheckGet("OperationID");
                return _operationID;
            }
            set
            {
                CheckSet("OperationID");
                _operationID = value;
            }
        }

        private OperationTypes _operationType = OperationTypes.OnCall;
        public OperationTypes OperationType
        {
            get
            {
                CheckGet("OperationType");
                return _operationType;
            }
            set
            {
                CheckSet("OperationType");
                _operationType = value;
            }
        }

        /// <summary>
        /// The user who runs the operation ("My On Calls", "My Calls For Service").
        /// </summary>
        private Nullable<long> _userID = null;
        /// <summary>
        /// The My lists filter on this key against data["userid"].
        /// </summary>
        [Relationship(typeof(User), "FDD8C71B-C32A-4B96-A463-D17203F27541")]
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
        /// <summary>
        /// There is no setter, and nothing in this class assigns _user.
        /// </summary>
        [RelationshipNavigation()]
        public User User
        {
            get
            {
                CheckGet("User");
                return this._user;
            }
        }

        private Nullable<DateTime> _startTime = null;
        public Nullable<DateTime> StartTime
        {
            get
            {
                CheckGet("StartTime");
                return _startTime;
            }
            set
            {
                CheckSet("StartTime");
                _startTime = value;
            }
        }

        /// <summary>
        /// Nothing here requires EndTime to follow StartTime, and either may be null.
        /// </summary>
        private Nullable<DateTime> _endTime = null;
        public Nullable<DateTime> EndTime
        {
            get
            {
                CheckGet("EndTime");
                return _endTime;
            }
            set
            {
                CheckSet("EndTime");
                _endTime = value;
            }
        }

        private string _location = null;
        public string Location
        {
            get
            {
                CheckGet("Location");
                return _location;
            }
            set
            {
                CheckSet("Location");
                _location = value;
            }
        }

        private string _notes = null;
        public string Notes
        {
            get
            {
                CheckGet("Notes");
                return _notes;
            }
            set
            {
                CheckSet("Notes");
                _notes = value;
            }
        }

        /// <summary>
        /// Events whose OperationID points at this operation.
        /// </summary>
        private List<Event> _events = new List<Event>();
        /// <summary>
        /// Events whose OperationID matches this record belong here. The list starts empty rather
        /// than null, and callers receive it typed as IReadOnlyCollection.
        /// </summary>
        [RelationshipList("OperationID")]
        public IReadOnlyCollection<Event> Events
        {
            get
            {
                CheckGet("Events");
                return this._events;
            }
        }

        #endregion
    }
}
