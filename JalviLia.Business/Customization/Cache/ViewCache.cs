using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base;

namespace JalviLia.Business.Customization.Cache
{
    /// <summary>
    /// The list views users have saved (View rows).
    /// </summary>
    public class ViewCache : global::JalviLia.Base.Cache.Cache
    {
        private List<CachedView> _views = new List<CachedView>();

        public override string FriendlyName => "Views";

        /// <summary>
        /// Replaces the whole cache with every View row, each turned into a CachedView.
        /// </summary>
        public override void FillData()
        {
            _views = DataObject.GetManyByQuery<View>().Select(ToCachedView).ToList();
        }

        public IEnumerable<CachedView> GetCachedViews(string schema, string obj, string listName, long? userID)
        {
            // Matching is exact on all four keys; for example, a userID of null finds only views
            // saved with no user.
            return _views.Where(v => v.Schema == schema && v.Object == obj && v.ScreenName == listName && v.UserID == userID).ToList();
        }

        /// <summary>
        /// Reloads one view after it was saved or deleted.
        /// </summary>
        public void RefreshView(long? viewID)
        {
            // A null viewID loads nothing, so the refresh then only removes cached views whose
            // ViewID is null.
            var view = viewID.HasValue ? DataObject.GetByPrimaryKey<View>(viewID.Value) : null;
            // Without this exclusion a re-saved view would be listed twice, and a view the lookup
            // no longer finds would stay in the cache.
            var views = _views.Where(v => v.ViewID != viewID).ToList();

            if (view != null)
            {
                // Saving it marked took the mark from the list's other views (View.PreSave).
                if (view.IsLastViewed)
                {
                    // The views found here are the same objects that were copied into views, so
                    // clearing their flag also changes the new list; the old copy of this view is
                    // cleared but discarded.
                    foreach (var other in GetCachedViews(view.Schema, view.Object, view.ScreenName, view.UserID))
                    {
                        other.IsLastViewed = false;
                    }
                }

                // Appended after the clearing so the reloaded view keeps its IsLastViewed mark.
                views.Add(ToCachedView(view));
            }

            _views = views;
        }

        private static CachedView ToCachedView(View view)
        {
            return new CachedView
            {
                ViewID = view.ViewID,
                UserID = view.UserID,
                Schema = view.Schema,
                Object = view.Object,
                ScreenName = view.ScreenName,
                ViewName = view.ViewName,
                Columns = view.Columns,
                IsLastViewed = view.IsLastViewed
            };
        }

        /// <summary>
        /// A mutable snapshot of one View row; RefreshView sets IsLastViewed on it directly.
        /// </summary>
        public class CachedView
        {
            public long? ViewID { get; set; }
            public long? UserID { get; set; }
            public string Schema { get; set; }
            public string Object { get; set; }
            public string ScreenName { get; set; }
            public string ViewName { get; set; }
            public string Columns { get; set; }
            public bool IsLastViewed { get; set; }
        }
    }
}
