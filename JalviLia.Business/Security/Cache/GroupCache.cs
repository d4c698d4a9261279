/*
 * Loads every Group into memory on FillData and answers which of them match a set of security
 * group IDs, carrying each group's name and AllowCoordinator flag.
 */
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Security.Cache
{
    /// <summary>
    /// The security groups and their coordinator flag.
    /// </summary>
    public class GroupCache : global::JalviLia.Base.Cache.Cache
    {
        /// <summary>
        /// The list is empty until FillData runs.
        /// </summary>
        private List<CachedGroup> _groups = new List<CachedGroup>();

        public override string FriendlyName => "Groups";

        public override void FillData()
        {
            _groups = DataObject.GetManyByQuery<Group>()
                .Select(g => new CachedGroup { GroupID = g.GroupID, Name = g.Name, AllowCoordinator = g.AllowCoordinator }).ToList();
        }

        public IEnumerable<CachedGroup> GetGroupsForSecurityGroupIDs(IEnumerable<long> securityGroupIDs)
        {
            // Groups with a null GroupID never match, and unknown IDs are ignored, so the result
            // can be shorter than the input.
            return _groups.Where(g => g.GroupID.HasValue && securityGroupIDs.Contains(g.GroupID.Value)).ToList();
        }

        public class CachedGroup
        {
            public long? GroupID { get; set; }
            public string Name { get; set; }
            public bool AllowCoordinator { get; set; }
        }
    }
}
