/*
 * Records a checkback note against an Assignment, with a key, the assignment's foreign key, its
 * navigation and a Description. Every accessor calls CheckGet or CheckSet with its property name
 * first. Assignment.Checkbacks lists these rows, and MemberDisplay repeats the linked assignment's
 * member numbers.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using JalviLia.Business.Member;

namespace JalviLia.Business.Operation
{
    public class Checkback : DataObject
    {
        public Checkback() { }
        #region Fields
        /// <summary>
        /// Primary key of the checkback row.
        /// </summary>
        private Nullable<long> _checkbackID = null;
        public Nullable<long> CheckbackID
        {
            get
            {
                CheckGet("CheckbackID");
                return _checkbackID;
            }
            set
            {
                CheckSet("CheckbackID");
                _checkbackID = value;
            }
        }

        private Nullable<long> _assignmentID;
        /// <summary>
        /// Assignment.Checkbacks groups rows by this column.
        /// </summary>
        [Relationship(typeof(Assignment), "0B5A387A-195A-45AD-870E-D3B8B6DD8201")]
        public Nullable<long> AssignmentID
        {
            get
            {
                CheckGet("AssignmentID");
                return _assignmentID;
            }
            set
            {
                CheckSet("AssignmentID");
                _assignmentID = value;
            }
        }

        private Assignment _assignment = null;
        /// <summary>
        /// Unlike the navigation properties in the other classes shown, this one also has a setter,
        /// and the setter goes through CheckSet like a data field.
        /// </summary>
        [RelationshipNavigation()]
        public Assignment Assignment
        {
            get
            {
                CheckGet("Assignment");
                return this._assignment;
            }
            set
            {
                CheckSet("Assignment");
                this._assignment = value;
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
        /// Returns Assignment.AssignmentDisplay, for example "12, 40". The Assignment navigation
        /// and its member numbers must be loaded, as RequiredFields states.
        /// </summary>
        [Operation(RequiredFields = new string[] { "Assignment.AssignmentDisplay" })]
        public string MemberDisplay
        {
            get
            {
                return this.Assignment.AssignmentDisplay;
            }
        }
        #endregion
    }
}
