/*
 * Describes the groups a user belongs to, listed as GroupUser link records in the Security schema.
 * It shows one "Group.Name" column, adds a base filter on the user's ID, and offers a Delete
 * action on those link rows.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using static JalviLia.Business.Base.ListInfo.ListMenu;
using JalviLia.Base;

namespace JalviLia.Business.Security.ListSet
{
    /// <summary>
    /// Display GroupUsers of a User.
    /// </summary>
    public class UserUserGroupsListSet : BaseListSet
    {
        public override string Name
        {
            get
            {
                return "UserGroups";
            }
        }

        public override string Object
        {
            get
            {
                return "GroupUser";
            }
        }

        public override string Schema
        {
            get
            {
                return "Security";
            }
        }

        /// <summary>
        /// The dotted name points at the Name of the related group rather than at a column of
        /// GroupUser itself.
        /// </summary>
        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField()
            {
                FieldName = "Group.Name",
                WidthOverride = 200
            };
        }
        /// <summary>
        /// The user ID comes from the "primarykey" entry. GetValueOrDefault yields null when that
        /// key is absent, so nothing throws; the filter then compares UserID with null.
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
                    Value = data.GetValueOrDefault("primarykey")
                }
            };
            yield return new DefaultListFilter();
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu()
            {
                MenuType = MenuTypes.Delete
            };
        }
    }
}
