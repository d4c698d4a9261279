/*
 * Declares attributes for properties and enum fields, and each one only stores the values it is
 * given. EnumCodeAttribute is the only one read in these files: Conversions and Extensions use its
 * FullName in place of an enum member's generated display text. The other attributes are only
 * markers, or carry the values set on them.
 */
using System;
using System.Collections.Concurrent;
using JalviLia.Data;
using JalviLia.Data.Parts;

namespace JalviLia.Base.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class DataFieldOptions : Attribute
    {
        /// <summary>
        /// RetrievalOption starts at Always, the first member (value 0), unless a named argument
        /// sets it to RetrieveOnFirstGet.
        /// </summary>
        public enum RetrievalOptions
        {
            Always,
            RetrieveOnFirstGet
        }

        public RetrievalOptions RetrievalOption { get; set; }
    }

    /// <summary>
    /// The display helpers read this with GetCustomAttribute, which expects at most one such
    /// attribute per field, even though AllowMultiple is true.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public class EnumCodeAttribute : Attribute
    {
        private readonly string fullName;

        public EnumCodeAttribute(string FullName)
        {
            this.fullName = FullName;
        }

        public string FullName
        {
            get { return fullName; }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ExcludeFromExport : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class NonDataFieldAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class OperationAttribute : Attribute
    {
        /// <summary>
        /// Stays null when the attribute is applied without naming RequiredFields.
        /// </summary>
        public string[] RequiredFields { get; set; }
    }

    /// <summary>
    /// ID and RelationshipTo are fixed by the constructor. ForeignKeyName is optional, can only be
    /// given as a named argument, and is null otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RelationshipAttribute : Attribute
    {
        private readonly Type relationshipTo;
        private string foreignKeyName;
        private string id;

        public RelationshipAttribute(Type RelationshipTo, string ID)
        {
            relationshipTo = RelationshipTo;
            id = ID;
        }

        public string ID
        {
            get { return id; }
        }

        public Type RelationshipTo
        {
            get { return relationshipTo; }
        }

        public string ForeignKeyName
        {
            get { return foreignKeyName; }
            set { foreignKeyName = value; }
        }
    }

    /// <summary>
    /// Unlike RelationshipAttribute, the foreign key name here comes only through the constructor
    /// and cannot be changed afterwards.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RelationshipList : Attribute
    {
        string _foreignKey;

        public RelationshipList(string ForeignKey)
        {
            _foreignKey = ForeignKey;
        }

        public string ForeignKeyName
        {
            get
            {
                return _foreignKey;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RelationshipNavigationAttribute : Attribute
    {
    }
}
