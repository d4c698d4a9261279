using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Security.Cache
{
    /// <summary>
    /// The list menus each group may see (ListMenuSecurity rows).
    /// </summary>
    public class ListMenuSecurityCache : global::JalviLia.Base.Cache.Cache
    {
        private List<CachedListMenuSecurity> _listMenuSecurities = new List<CachedListMenuSecurity>();

        public override string FriendlyName => "List Menu Security";

        public override void FillData()
        {
            _listMenuSecurities = DataObject.GetManyByQuery<ListMenuSecurity>()
                .Select(lms => new CachedListMenuSecurity { GroupID = lms.GroupID, Schema = lms.Schema, Object = lms.Object, Name = lms.Name, MenuText = lms.MenuText, Show = lms.Show })
                .ToList();
        }

        /// <summary>
        /// The rows of the groups, shown ones first: a menu one group shows is shown to the user.
        /// </summary>
        public IEnumerable<CachedListMenuSecurity> GetListMenuSecuritiesForSecurityGroups(IEnumerable<long> securityGroupIDs)
        {
            return _listMenuSecurities.Where(lms => lms.GroupID.HasValue && securityGroupIDs.Contains(lms.GroupID.Value))
                .OrderByDescending(lms => lms.Show).ToList();
        }

        public class CachedListMenuSecurity
        {
            public long? GroupID { get; set; }
            public string Schema { get; set; }
            public string Object { get; set; }
            public string Name { get; set; }
            public string MenuText { get; set; }
            public bool Show { get; set; }
        }
    }
}
