/*
 * Holds one screen security record: a form name, a control name, an Enabled flag and the group the
 * record applies to. Each property accessor calls CheckGet or CheckSet with the property's own
 * name before reading or writing its backing field. GroupID is the stored key to Group, and Group
 * is the matching read-only navigation.
 */
using System;
using JalviLia.Base.Attributes;
using JalviLia.Business.Member;
using JalviLia.Data;

namespace JalviLia.Business.Security
{
    public class ScreenSecurity : Business.Base.DataObject
    {
        private Int64? _screenSecurityID;
        public Int64? ScreenSecurityID
        {
            get {
                CheckGet("ScreenSecurityID");
                return _screenSecurityID;}
            set {
                CheckSet("ScreenSecurityID");
                _screenSecurityID = value;}
        }
        private String _formName;
        public String FormName
        {
            get
            {
                CheckGet("FormName");
                return _formName;
            }
            set
            {
                CheckSet("FormName");
                _formName = value;
            }
        }
        private String _controlName;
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
        /// <summary>
        /// Enabled is a plain bool, so a record that was never set reads false, unlike the nullable
        /// ID fields, which read null.
        /// </summary>
        private Boolean _enabled;
        public Boolean Enabled
        {
            get
            {
                CheckGet("Enabled");
                return _enabled;
            }
            set
            {
                CheckSet("Enabled");
                _enabled = value;
            }
        }
        private Int64? _groupID;
        [Relationship(typeof(Group), "EA5EE2B2-2C72-42A1-A904-2B51C7F33D57")]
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
        /// <summary>
        /// No setter is declared, so of this relationship only GroupID can be written through this
        /// class.
        /// </summary>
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
