using System;
using System.Collections.Generic;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Security group. Users join it through GroupUser rows; the navigation, object, denied-field
    /// and list-menu security rows of a group grant what its members may see and do.
    /// </summary>
    public class Group : Base.DataObject
    {
        private Int64? _groupID;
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
        private String _name;
        /// <summary>
        /// Required, at most 50 characters (GroupValidationSet).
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
        private Boolean _allowCoordinator;
        /// <summary>
        /// Members of a group with AllowCoordinator set see the File menu.
        /// </summary>
        public Boolean AllowCoordinator
        {
            get
            {
                CheckGet("AllowCoordinator");
                return _allowCoordinator;
            }
            set
            {
                CheckSet("AllowCoordinator");
                _allowCoordinator = value;
            }
        }
        private List<GroupUser> _groupUsers = new List<GroupUser>();
        [RelationshipList("GroupID")]
        public IReadOnlyCollection<GroupUser> GroupUsers
        {
            get
            {
                CheckGet("GroupUsers");
                return _groupUsers;
            }
        }
    }
}
