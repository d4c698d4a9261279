/*
 * Keeps every saved Filter row in memory as CachedFilter copies. FillData loads them all,
 * GetCachedFilters picks out the ones for one list screen and user, and RefreshFilter updates a
 * single row after it changes. RefreshFilter builds a new list and then swaps it into _filters.
 */
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.Customization.Cache
{
    /// <summary>
    /// The list filters users have saved (Filter rows).
    /// </summary>
    public class FilterCache : global::JalviLia.Base.Cache.Cache
    {
        private List<CachedFilter> _filters = new List<CachedFilter>();

        public override string FriendlyName => "Filters";

        public override void FillData()
        {
            _filters = DataObject.GetManyByQuery<Filter>().Select(ToCachedFilter).ToList();
        }

        public IEnumerable<CachedFilter> GetCachedFilters(string schema, string obj, string listName, long? userID)
        {
            // All four keys must match exactly, so a null userID matches only filters whose UserID
            // is also null; ToList returns a separate list that still holds the live cached
            // objects.
            return _filters.Where(f => f.Schema == schema && f.Object == obj && f.ScreenName == listName && f.UserID == userID).ToList();
        }

        /// <summary>
        /// Reloads one filter after it was saved or deleted.
        /// </summary>
        public void RefreshFilter(long? filterID)
        {
            // With no ID nothing is loaded, and the next line then drops only cached entries whose
            // FilterID is null.
            var filter = filterID.HasValue ? DataObject.GetByPrimaryKey<Filter>(filterID.Value) : null;
            // Leaving the old copy out stops a saved filter from being listed twice and drops one
            // the lookup no longer finds.
            var filters = _filters.Where(f => f.FilterID != filterID).ToList();

            if (filter != null)
            {
                // Saving it marked took the mark from the list's other filters (Filter.PreSave).
                if (filter.IsLastUsed)
                {
                    // This searches the old _filters, whose other entries are the same objects now
                    // in filters, so clearing them carries over; this filter's stale copy is
                    // cleared too, but it is thrown away.
                    foreach (var other in GetCachedFilters(filter.Schema, filter.Object, filter.ScreenName, filter.UserID))
                    {
                        other.IsLastUsed = false;
                    }
                }

                // Added after the clearing, so its own mark survives.
                filters.Add(ToCachedFilter(filter));
            }

            _filters = filters;
        }

        private static CachedFilter ToCachedFilter(Filter filter)
        {
            return new CachedFilter
            {
                FilterID = filter.FilterID,
                UserID = filter.UserID,
                Schema = filter.Schema,
                Object = filter.Object,
                ScreenName = filter.ScreenName,
                FilterName = filter.FilterName,
                SearchFilter = filter.SearchFilter,
                IsLastUsed = filter.IsLastUsed
            };
        }

        public class CachedFilter
        {
            public long? FilterID { get; set; }
            public long? UserID { get; set; }
            public string Schema { get; set; }
            public string Object { get; set; }
            public string ScreenName { get; set; }
            public string FilterName { get; set; }
            public ISearchQuery SearchFilter { get; set; }
            public bool IsLastUsed { get; set; }
        }
    }
}
