/*
 * Data object for one hazard status check, holding its ID, the check date, a result string and the
 * ID of the user who made it, with a navigation property to that user. Like every property in the
 * class, each accessor passes its own name to CheckGet or CheckSet before reading or writing its
 * field.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using System;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// The result of one hazard status check, with when it was done and by whom
    /// </summary>
    public class HazardStatusCheck : DataObject
    {
        public HazardStatusCheck() { }

        #region Fields
        private Nullable<long> _hazardStatusCheckID = null;
        public Nullable<long> HazardStatusCheckID
        {
            get
            {
                CheckGet("HazardStatusCheckID");
                return _hazardStatusCheckID;
            }
            set
            {
                CheckSet("HazardStatusCheckID");
                _hazardStatusCheckID = value;
            }
        }

        /// <summary>
        /// Nullable, and nothing in this class fills it in, so the date is null until it is set.
        /// </summary>
        private Nullable<DateTime> _checkDate = null;
        public Nullable<DateTime> CheckDate
        {
            get
            {
                CheckGet("CheckDate");
                return _checkDate;
            }
            set
            {
                CheckSet("CheckDate");
                _checkDate = value;
            }
        }

        /// <summary>
        /// A plain string, with no format or allowed values enforced here.
        /// </summary>
        private string _result = null;
        public string Result
        {
            get
            {
                CheckGet("Result");
                return _result;
            }
            set
            {
                CheckSet("Result");
                _result = value;
            }
        }

        /// <summary>
        /// The user who made the check.
        /// </summary>
        private Nullable<long> _userID = null;
        /// <summary>
        /// The Relationship attribute ties UserID to the User type under this fixed Guid, which the
        /// User navigation property below is paired with.
        /// </summary>
        [Relationship(typeof(User), "049792C4-C344-41CE-9608-09B46D6009A5")]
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

        /// <summary>
        /// The property is read-only and carries RelationshipNavigation, and nothing in this class
        /// assigns _user.
        /// </summary>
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

        #endregion
    }
}
