using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Security.Cache
{
    /// <summary>
    /// Each group's access to each object (ObjectSecurity rows).
    /// </summary>
    public class ObjectSecurityCache : global::JalviLia.Base.Cache.Cache
    {
        private List<CachedObjectSecurity> _objectSecurities = new List<CachedObjectSecurity>();

        public override string FriendlyName => "Object Security";

        public override void FillData()
        {
            _objectSecurities = DataObject.GetManyByQuery<ObjectSecurity>()
                .Select(os => new CachedObjectSecurity { GroupID = os.GroupID, Schema = os.Schema, Object = os.Object, AccessType = os.AccessType }).ToList();
        }

        /// <summary>
        /// The widest access any of the groups has to the object, or null when none has a row.
        /// </summary>
        public CachedObjectSecurity GetCachedObjectSecurityForSecurityGroups(string schema, string obj, IEnumerable<long> securityGroupIDs)
        {
            return _objectSecurities
                .Where(os => os.Schema == schema && os.Object == obj && os.GroupID.HasValue && securityGroupIDs.Contains(os.GroupID.Value))
                .OrderByDescending(os => (int)os.AccessType)
                .FirstOrDefault();
        }

        public class CachedObjectSecurity
        {
            public long? GroupID { get; set; }
            public string Schema { get; set; }
            public string Object { get; set; }
            public ObjectSecurity.AccessTypes AccessType { get; set; }
        }
    }
}
