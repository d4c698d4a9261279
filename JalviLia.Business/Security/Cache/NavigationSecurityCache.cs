/*
 * Holds NavigationSecurity rows in memory. FillData reloads them all,
 * NavigationSecuritiesForSecurityGroups picks the rows of the given groups, and
 * UserHasNavigationSecurityByGroups asks whether any of those rows names a control.
 */
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Security.Cache
{
    /// <summary>
    /// The toolbar items each security group may see (NavigationSecurity rows).
    /// </summary>
    public class NavigationSecurityCache : global::JalviLia.Base.Cache.Cache
    {
        /// <summary>
        /// The list is empty until FillData runs, so every check returns false before then.
        /// </summary>
        private List<CachedNavigationSecurity> _navigationSecurities = new List<CachedNavigationSecurity>();

        public override string FriendlyName => "Navigation Security";

        public override void FillData()
        {
            _navigationSecurities = DataObject.GetManyByQuery<NavigationSecurity>()
                .Select(ns => new CachedNavigationSecurity { GroupID = ns.GroupID, ControlName = ns.ControlName }).ToList();
        }

        public bool UserHasNavigationSecurityByGroups(IEnumerable<long> securityGroupIDs, string controlName)
        {
            // One row from any group is enough. For example, with groups {3, 7} where only group 7
            // has a row for the control, the result is true. Names are compared exactly, and an
            // empty group list gives false.
            return NavigationSecuritiesForSecurityGroups(securityGroupIDs).Any(ns => ns.ControlName == controlName);
        }

        public IEnumerable<CachedNavigationSecurity> NavigationSecuritiesForSecurityGroups(IEnumerable<long> securityGroupIDs)
        {
            // Rows with a null GroupID are skipped.
            return _navigationSecurities.Where(ns => ns.GroupID.HasValue && securityGroupIDs.Contains(ns.GroupID.Value)).ToList();
        }

        public class CachedNavigationSecurity
        {
            public long? GroupID { get; set; }
            public string ControlName { get; set; }
        }
    }
}
