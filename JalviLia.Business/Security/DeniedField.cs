/*
 * Maps one DeniedField row. Schema, Object and Field name a property, and GroupID names the group
 * it is hidden from. Each accessor passes its property name to CheckGet or CheckSet first.
 * DeniedFieldCache copies these four values and matches the three names by exact string equality.
 */
using System;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Hides one field (Schema, Object, Field) from the members of a group.
    /// </summary>
    public class DeniedField : Base.DataObject
    {
        private Int64? _deniedFieldID;
        public Int64? DeniedFieldID
        {
            get
            {
                CheckGet("DeniedFieldID");
                return _deniedFieldID;
            }
            set
            {
                CheckSet("DeniedFieldID");
                _deniedFieldID = value;
            }
        }
        /// <summary>
        /// This matches a list's Schema text, such as "Operation".
        /// </summary>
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
        /// <summary>
        /// Object holds a type name; for example, "Operation" matches typeof(Operation).Name.
        /// </summary>
        private String _object;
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
        /// <summary>
        /// The property name within that object, for example "Notes".
        /// </summary>
        private String _field;
        public String Field
        {
            get
            {
                CheckGet("Field");
                return _field;
            }
            set
            {
                CheckSet("Field");
                _field = value;
            }
        }
        private Int64? _groupID;
        /// <summary>
        /// GroupID is nullable, and DeniedFieldCache ignores rows where it is null.
        /// </summary>
        [Relationship(typeof(Group), "1C30BAF7-D281-4EC4-BE16-828A31BE9151")]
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
        /// <summary>
        /// There is no setter, and nothing in this class assigns _group.
        /// </summary>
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
