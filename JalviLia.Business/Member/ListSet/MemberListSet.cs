/*
 * Describes the member list: it shows Name, MemberNumber and Rank, offers open and delete, sorts
 * by last name and then first name, and uses only the default filter.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Member.ListSet
{
    /// <summary>
    /// List of all members by last and first name, with open and delete.
    /// </summary>
    public class MemberListSet : BaseListSet
    {
        public override string Object
        {
            get
            {
                return "Member";
            }
        }

        public override string Schema
        {
            get
            {
                return "Member";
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
            // The list shows the combined Name column, while sorting (GetSortFields) uses the
            // separate LastName and FirstName fields.
            yield return new DisplayField()
            {
                FieldName = "Name",
                WidthOverride = 200
            };
            // The override gives the column the spaced heading "Member Number" instead of the
            // field name.
            yield return new DisplayField()
            {
                FieldName = "MemberNumber",
                DisplayOverride = "Member Number"
            };
            // Rank is given neither a width nor a heading override.
            yield return new DisplayField()
            {
                FieldName = "Rank"
            };
        }
        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu()
            {
                MenuType = ListMenu.MenuTypes.Open
            };
            yield return new ListMenu()
            {
                MenuType = ListMenu.MenuTypes.Delete
            };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            // Order matters: members are sorted by last name first, and first name only breaks
            // ties.
            yield return new SortField("LastName");
            yield return new SortField("FirstName");
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
