/*
 * Links one Assignment to one District as its own row, holding both foreign keys beside read-only
 * navigation properties. Every accessor passes its property name to CheckGet or CheckSet first.
 * Assignment.UpdateAssignmentDistricts creates and deletes these rows to match a list of district
 * IDs, ClearAssignmentDistricts deletes all of them, and DistrictsDisplay reads District.Number
 * through the navigation.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using JalviLia.Business.Division;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// A district in which a assignment is to patrol
    /// </summary>
    public class AssignmentDistrict : DataObject
    {
        public AssignmentDistrict() { }
        #region Fields
        /// <summary>
        /// Primary key of the link row itself. It is separate from the two foreign keys below.
        /// </summary>
        private Nullable<long> _assignmentDistrictID = null;
        public Nullable<long> AssignmentDistrictID
        {
            get
            {
                CheckGet("AssignmentDistrictID");
                return _assignmentDistrictID;
            }
            set
            {
                CheckSet("AssignmentDistrictID");
                _assignmentDistrictID = value;
            }
        }

        private Nullable<long> _assignmentID = null;
        /// <summary>
        /// Assignment.AssignmentDistricts groups link rows by this column. New links take
        /// Assignment.AssignmentID when they are created.
        /// </summary>
        [Relationship(typeof(Assignment), "E2F0B484-9C8E-4F45-935B-EBA80BE9D8EC")]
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

        private Nullable<long> _districtID = null;
        /// <summary>
        /// Assignment compares lists through DistrictID.Value, so a loaded link with a null
        /// DistrictID makes that comparison throw.
        /// </summary>
        [Relationship(typeof(JalviLia.Business.Division.District), "8E7324EF-F51B-482B-A257-5B165FAA83F7")]
        public Nullable<long> DistrictID
        {
            get
            {
                CheckGet("DistrictID");
                return _districtID;
            }
            set
            {
                CheckSet("DistrictID");
                _districtID = value;
            }
        }

        private District _district = null;
        /// <summary>
        /// Getter only, and nothing here assigns it. DistrictsDisplay needs it loaded to read
        /// Number.
        /// </summary>
        [RelationshipNavigation()]
        public District District
        {
            get
            {
                CheckGet("District");
                return this._district;
            }
        }
        #endregion
    }
}
