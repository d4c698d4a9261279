/*
 * Holds one list-menu visibility row: the group it belongs to, the list it targets by Schema,
 * Object and Name, the menu's MenuText, and a Show flag. Every property passes its own name to
 * CheckGet before reading and to CheckSet before writing its backing field. ListMenuSecurityCache
 * copies these fields into its cached rows. It skips rows whose GroupID is null and, for a user's
 * groups, puts rows with Show true ahead of the rest.
 */
using System;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Shows or hides one list menu (button column) for a group. A menu is matched by the list's
    /// Schema, Object and list Name and by its MenuText ("Open", "Delete" or the custom display
    /// text); a menu without a row is hidden.
    /// </summary>
    public class ListMenuSecurity : Base.DataObject
    {
        private Int64? _listMenuSecurityID;
        public Int64? ListMenuSecurityID
        {
            get
            {
                CheckGet("ListMenuSecurityID");
                return _listMenuSecurityID;
            }
            set
            {
                CheckSet("ListMenuSecurityID");
                _listMenuSecurityID = value;
            }
        }
        private Int64? _groupID;
        /// <summary>
        /// Ties GroupID to Group. ListMenuSecurityCache drops rows where this is null, so such a
        /// row affects no user.
        /// </summary>
        [Relationship(typeof(Group), "F051B9D8-ABC0-48BE-95E8-83ADC0EB6F74")]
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
        /// Getter only, so code outside this class cannot assign the Group directly; only GroupID
        /// has a setter.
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
        private String _name;
        /// <summary>
        /// The list set's Name, such as "List" or "Pending".
        /// </summary>
        public String Name
        {
            get
            {
                CheckGet("Name");
                return _name;
            }
            set
            {
                CheckSet("Name");
                _name = value;
            }
        }
        private String _menuText;
        public String MenuText
        {
            get
            {
                CheckGet("MenuText");
                return _menuText;
            }
            set
            {
                CheckSet("MenuText");
                _menuText = value;
            }
        }
        private Boolean _show;
        /// <summary>
        /// The cache orders a user's rows by this flag with true first, so a shown row from one
        /// group comes before a hidden row from another group for the same menu.
        /// </summary>
        public Boolean Show
        {
            get
            {
                CheckGet("Show");
                return _show;
            }
            set
            {
                CheckSet("Show");
                _show = value;
            }
        }
    }
}
