/*
 * Describes the main list of Security Group records: a single Name column 200 wide, Open and
 * Delete actions, and only the default filter, with no base filter tied to a caller value.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Security.ListSet
{
    public class GroupListSet : BaseListSet
    {
        public override string Object
        {
            get
            {
                return "Group";
            }
        }

        public override string Schema
        {
            get
            {
                return "Security";
            }
        }

        public override string Name
        {
            get
            {
                return "List";
            }
        }

        /// <summary>
        /// None of the three methods reads the data dictionary, so this list comes out the same
        /// whatever context it is opened from; contrast the group-scoped and user-scoped lists,
        /// which pull an ID out of data.
        /// </summary>
        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField()
            {
                FieldName = "Name",
                WidthOverride = 200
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

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
