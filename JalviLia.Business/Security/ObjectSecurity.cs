/*
 * Maps one row that gives a group an access level to a data object type named by Schema and
 * Object. AccessType holds the level as its number, so None and Denied can't be told apart once
 * stored. Each accessor passes its property name to CheckGet or CheckSet first.
 */
using System;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Access level of a group to one data object type (Schema, Object).
    /// </summary>
    public class ObjectSecurity : Base.DataObject
    {
        /// <summary>
        /// None and Denied are the same value; DataForm treats 1 as read only and 2 as modifiable.
        /// </summary>
        public enum AccessTypes
        {
            /// <summary>
            /// None and Denied share 0, so AccessTypes.None == AccessTypes.Denied is true, and
            /// converting 0 to text may give either name.
            /// </summary>
            None = 0,
            Denied = 0,
            ReadOnly = 1,
            /// <summary>
            /// The numbers order the levels: 2 allows more than 1, and 1 more than 0.
            /// </summary>
            Modifiable = 2
        }
        private Int64? _objectSecurityID;
        public Int64? ObjectSecurityID
        {
            get
            {
                CheckGet("ObjectSecurityID");
                return _objectSecurityID;
            }
            set
            {
                CheckSet("ObjectSecurityID");
                _objectSecurityID = value;
            }
        }
        /// <summary>
        /// The default is 0, so a new row grants nothing until AccessType is set.
        /// </summary>
        private AccessTypes _accessType;
        /// <summary>
        /// Stored as its number: 0 none or denied, 1 read only, 2 modifiable.
        /// </summary>
        public AccessTypes AccessType
        {
            get
            {
                CheckGet("AccessType");
                return _accessType;
            }
            set
            {
                CheckSet("AccessType");
                _accessType = value;
            }
        }
        private String _schema;
        public String Schema
        {
            get
            {
                CheckGet("Schema");
                return _schema;
            }
            set
            {
                CheckSet("Schema");
                _schema = value;
            }
        }
        private String _object;
        /// <summary>
        /// Object holds a type name in the same form as DeniedField.Object.
        /// </summary>
        public String Object
        {
            get
            {
                CheckGet("Object");
                return _object;
            }
            set
            {
                CheckSet("Object");
                _object = value;
            }
        }
        private Int64? _groupID;
        /// <summary>
        /// GroupID is nullable, so a row may name no group.
        /// </summary>
        [Relationship(typeof(Group), "D657A79D-DB4E-43AD-9F48-9F4DE348BBD6")]
        public Int64? GroupID
        {
            get
            {
                CheckGet("GroupID");
                return _groupID;
            }
            set
            {
                CheckSet("GroupID");
                _groupID = value;
            }
        }
        private Group _group;
        [RelationshipNavigation()]
        public Group Group
        {
            get
            {
                CheckGet("Group");
                return _group;
            }
        }
    }
}
