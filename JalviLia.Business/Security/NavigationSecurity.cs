/*
 * Records that one security group may use one toolbar or menu item, named by ControlName. Unlike
 * ListMenuSecurity there is no Show flag: the row itself is the grant. Every property passes its
 * own name to CheckGet before reading and to CheckSet before writing its backing field.
 */
using System;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Grants a group one toolbar or menu item of the main window, found by its ToolStripItem
    /// name (ControlName).
    /// </summary>
    public class NavigationSecurity : Base.DataObject
    {
        private Int64? _navigationSecurityID;
        public Int64? NavigationSecurityID
        {
            get
            {
                CheckGet("NavigationSecurityID");
                return _navigationSecurityID;
            }
            set
            {
                CheckSet("NavigationSecurityID");
                _navigationSecurityID = value;
            }
        }
        private Int64? _groupID;
        /// <summary>
        /// Links the row to Group through GroupID, as ListMenuSecurity does with its own
        /// relationship key.
        /// </summary>
        [Relationship(typeof(Group), "CEA4C0E1-8252-4522-81F2-A38AA47686BF")]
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
        /// Getter only, so callers outside this class set GroupID rather than the Group.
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
        private String _controlName;
        /// <summary>
        /// The Name of a ToolStripItem under frmParent.toolMain, such as "mnuIRApprovals".
        /// </summary>
        public String ControlName
        {
            get
            {
                CheckGet("ControlName");
                return _controlName;
            }
            set
            {
                CheckSet("ControlName");
                _controlName = value;
            }
        }
    }
}
