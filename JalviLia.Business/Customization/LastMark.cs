using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Data;
using System.Collections.Generic;
using System.Linq;

namespace JalviLia.Business.Customization
{
    /// <summary>
    /// Keeps one Filter marked IsLastUsed and one View marked IsLastViewed per user and list: the
    /// list opens with the marked one.
    /// </summary>
    internal static class LastMark
    {
        /// <summary>
        /// Clears the flag on the other records of the same user, Schema, Object and ScreenName,
        /// in the saving transaction.
        /// </summary>
        internal static bool ClearOthers<T>(T marked, string flag, Transaction transaction) where T : DataObject
        {
            var sameList = new[] { "Schema", "Object", "ScreenName", "UserID" }
                .Select(field => (ISearchQuery)new Query() { FieldName = field, QueryType = Query.QueryTypes.Equal, Value = typeof(T).GetProperty(field).GetValue(marked) })
                .Concat(new[] { new Query() { FieldName = flag, QueryType = Query.QueryTypes.Equal, Value = true } });

            foreach (T other in DataObject.GetManyByQuery<T>(new SearchGroup() { SearchGroupType = SearchGroup.SearchGroupTypes.And, Queries = sameList.ToList() }, null, transaction)
                .Where(o => o.PrimaryKey != marked.PrimaryKey))
            {
                typeof(T).GetProperty(flag).SetValue(other, false);
                if (!other.PerformSave(new Dictionary<string, string>(), transaction))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
