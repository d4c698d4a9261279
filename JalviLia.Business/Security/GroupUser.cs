/*
 * Maps a link row that puts one user into one group, so a user in several groups has several rows.
 * Each property passes its own name to CheckGet or CheckSet before using its field. User and Group
 * are read-only navigations beside their keys.
 */
using System;
using JalviLia.Base.Attributes;

namespace JalviLia.Business.Security
{
    /// <summary>
    /// Link row putting one user into one security group.
    /// </summary>
    public class GroupUser : Base.DataObject
    {
        private Int64? _groupUserID;
        /// <summary>
        /// The key is null until assigned.
        /// </summary>
        public Int64? GroupUserID
        {
            get
            {
                CheckGet("GroupUserID");
                return _groupUserID;
            }
            set
            {
                CheckSet("GroupUserID");
                _groupUserID = value;
            }
        }
        /// <summary>
        /// Because the field is a plain long, a row whose user was never set holds 0 rather than
        /// null.
        /// </summary>
        private Int64 _userID;
        /// <summary>
        /// Not nullable: IncidentReport.Submit collects the UserID values as longs.
        /// </summary>
        [Relationship(typeof(User), "07D6C8B1-C625-4C86-A406-4897BE23C0E0")]
        public Int64 UserID
        {
            get
            {
                CheckGet("UserID");
                return _userID;
            }
            set
            {
                CheckSet("UserID");
                _userID = value;
            }
        }
        private User _user;
        [RelationshipNavigation()]
        public User User
        {
            get
            {
                CheckGet("User");
                return _user;
            }
        }
        private Int64? _groupID;
        /// <summary>
        /// Unlike UserID, GroupID is nullable, so a row can exist without a group.
        /// </summary>
        [Relationship(typeof(Group), "F6D00722-FACF-4EF3-9DE7-2E009F747682")]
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
