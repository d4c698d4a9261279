/*
 * Describes a kind of assignment that assignments refer to through AssignmentTypeID, holding a
 * Description beside its key. Each accessor calls CheckGet or CheckSet with its property name
 * first. TypeServiceDisplay prints Description before the slash.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using System.Collections.Generic;
using JalviLia.Business.Member;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// A type of assignment
    /// ie Dispatch, Patrol, Informational
    /// </summary>
    public class AssignmentType : DataObject
    {
        public AssignmentType() { }
        #region Fields
        /// <summary>
        /// Primary key. Assignment.AssignmentTypeID holds this value.
        /// </summary>
        private Nullable<long> _assignmentTypeID = null;
        public Nullable<long> AssignmentTypeID
        {
            get
            {
                CheckGet("AssignmentTypeID");
                return _assignmentTypeID;
            }
            set
            {
                CheckSet("AssignmentTypeID");
                _assignmentTypeID = value;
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
        /// The reverse side of Assignment.AssignmentTypeID: every assignment of this type.
        /// </summary>
        [RelationshipList("AssignmentTypeID")]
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
