/*
 * Links one Assignment to one member as its own row, holding both foreign keys beside read-only
 * navigation properties. Each accessor passes its property name to CheckGet or CheckSet first.
 * Assignment.UpdateAssignmentMembers adds and deletes these rows to match a list of member IDs,
 * and AssignmentDisplay joins the MemberNumber of each linked member.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using JalviLia.Business.Member;

namespace JalviLia.Business.Operation
{
    public class AssignmentMember : DataObject
    {
        public AssignmentMember() { }
        #region Fields
        /// <summary>
        /// Primary key of the link row. It is separate from AssignmentID and MemberID.
        /// </summary>
        private Nullable<long> _assignmentMemberID = null;
        public Nullable<long> AssignmentMemberID
        {
            get
            {
                CheckGet("AssignmentMemberID");
                return _assignmentMemberID;
            }
            set
            {
                CheckSet("AssignmentMemberID");
                _assignmentMemberID = value;
            }
        }

        private Nullable<long> _assignmentID = null;
        /// <summary>
        /// Assignment.AssignmentMembers lists link rows through this column.
        /// UpdateAssignmentMembers fills it from the owning assignment's key.
        /// </summary>
        [Relationship(typeof(Assignment), "B55E75EE-2B06-4C76-B9E0-01ACFC3175D2")]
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
        [RelationshipNavigation()]
        public Assignment Assignment
        {
            get
            {
                CheckGet("Assignment");
                return this._assignment;
            }
        }

        private Nullable<long> _memberID = null;
        /// <summary>
        /// Assignment reads MemberID.Value when comparing the current links with the wanted IDs, so
        /// a loaded link needs it non-null.
        /// </summary>
        [Relationship(typeof(JalviLia.Business.Member.Member), "DE0B836D-737A-4F1A-AC92-5811FCD5235A")]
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

        private JalviLia.Business.Member.Member _member = null;
        /// <summary>
        /// Getter only. AssignmentDisplay reads Member.MemberNumber through it, so it must be
        /// loaded.
        /// </summary>
        [RelationshipNavigation()]
        public JalviLia.Business.Member.Member Member
        {
            get
            {
                CheckGet("Member");
                return this._member;
            }
        }
        #endregion
    }
}
