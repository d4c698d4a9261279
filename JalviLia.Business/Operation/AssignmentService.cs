/*
 * Describes a kind of service that assignments refer to through AssignmentServiceID, carrying a
 * ServiceNumber code and a Description. Each accessor calls CheckGet or CheckSet with its property
 * name before using the field. Assignment.TypeServiceDisplay prints ServiceNumber after the
 * assignment type's description.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using System.Collections.Generic;
using JalviLia.Business.Member;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// A type of service or unit type of response to a call for service
    /// ie 1MP = one man patrol
    /// </summary>
    public class AssignmentService : DataObject
    {
        public AssignmentService() { }
        #region Fields
        /// <summary>
        /// Primary key. Assignment.AssignmentServiceID holds this value.
        /// </summary>
        private Nullable<long> _assignmentServiceID = null;
        public Nullable<long> AssignmentServiceID
        {
            get
            {
                CheckGet("AssignmentServiceID");
                return _assignmentServiceID;
            }
            set
            {
                CheckSet("AssignmentServiceID");
                _assignmentServiceID = value;
            }
        }

        /// <summary>
        /// Short code that TypeServiceDisplay places after the slash.
        /// </summary>
        private string _serviceNumber;
        public string ServiceNumber
        {
            get
            {
                CheckGet("ServiceNumber");
                return _serviceNumber;
            }
            set
            {
                CheckSet("ServiceNumber");
                _serviceNumber = value;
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

        private List<Assignment> _assignments = new List<Assignment>();
        /// <summary>
        /// The reverse side of Assignment.AssignmentServiceID: every assignment that names this
        /// service.
        /// </summary>
        [RelationshipList("AssignmentServiceID")]
        public IReadOnlyCollection<Assignment> Assignments
        {
            get
            {
                CheckGet("Assignments");
                return this._assignments;
            }
        }
        #endregion
    }
}
