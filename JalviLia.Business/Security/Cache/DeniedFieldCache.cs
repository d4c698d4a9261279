/*
 * Keeps DeniedField rows in memory. FillData loads them all and replaces the list, and the lookups
 * filter that snapshot by security group IDs. A field is denied to a user when any one of the
 * user's groups has a matching row.
 */
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Security.Cache
{
    /// <summary>
    /// The fields denied to each group (DeniedField rows). A field denied to any of a user's groups
    /// is denied to the user.
    /// </summary>
    public class DeniedFieldCache : global::JalviLia.Base.Cache.Cache
    {
        /// <summary>
        /// The list stays empty until FillData runs, so earlier lookups find nothing denied.
        /// </summary>
        private List<CachedDeniedField> _deniedFields = new List<CachedDeniedField>();

        public override string FriendlyName => "Denied Fields";

        public override void FillData()
        {
            // The whole list is swapped in a single assignment rather than edited in place.
            _deniedFields = DataObject.GetManyByQuery<DeniedField>()
                .Select(df => new CachedDeniedField { GroupID = df.GroupID, Schema = df.Schema, Object = df.Object, Field = df.Field }).ToList();
        }

        public CachedDeniedField GetCachedDeniedFieldForSecurityGroups(string schema, string obj, string field, IEnumerable<long> securityGroupIDs)
        {
            // All three names must match exactly, with case-sensitive string equality. For
            // example, ("Operation", "Operation", "Notes") matches only a row with those values.
            // The method returns null when no group denies the field.
            return GetDeniedFieldsForSecurityGroups(securityGroupIDs).FirstOrDefault(df => df.Schema == schema && df.Object == obj && df.Field == field);
        }

        public IEnumerable<CachedDeniedField> GetDeniedFieldsForSecurityGroups(IEnumerable<long> securityGroupIDs)
        {
            // Rows with no GroupID never match. An empty group ID list gives an empty result, and
            // ToList returns a new list for each call.
            return _deniedFields.Where(df => df.GroupID.HasValue && securityGroupIDs.Contains(df.GroupID.Value)).ToList();
        }

        public class CachedDeniedField
        {
            public long? GroupID { get; set; }
            public string Schema { get; set; }
            public string Object { get; set; }
            public string Field { get; set; }
        }
    }
}
