/*
 * Describes the list of one user's suppressed message boxes: a single FriendlyName column shown
 * under the heading "Message" and 350 wide, a base filter pinning UserID to the caller's "userid"
 * value, and a Delete action.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.Security.ListSet
{
    public class SuppressibleMessageBoxListSet : BaseListSet
    {
        public override string Schema
        {
            get
            {
                return "Security";
            }
        }

        public override string Object
        {
            get
            {
                return "SuppressibleMessageBox";
            }
        }

        public override string Name
        {
            get
            {
                return "List";
            }
        }

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField()
            {
                FieldName = "FriendlyName",
                DisplayOverride = "Message",
                WidthOverride = 350
            };
        }

        /// <summary>
        /// Delete is the only action, so an entry can be removed from this list but not opened.
        /// </summary>
        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu()
            {
                MenuType = ListMenu.MenuTypes.Delete
            };
        }

        /// <summary>
        /// The "userid" key must be present in data, or the indexer throws KeyNotFoundException;
        /// since this is an iterator, that happens when the sequence is first enumerated.
        /// UserUserGroupsListSet instead reads "primarykey" with GetValueOrDefault.
        /// </summary>
        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListFilter()
            {
                IsBase = true,
                Filter = new Query()
                {
                    FieldName = "UserID",
                    QueryType = Query.QueryTypes.Equal,
                    Value = data["userid"]
                }
            };
            yield return new DefaultListFilter();
        }
    }
}
