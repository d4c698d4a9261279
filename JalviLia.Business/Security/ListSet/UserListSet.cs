/*
 * Describes the main list of Security User records: one Username column, Open and Delete actions,
 * and only the default filter, with no base filter tied to a caller value.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Security.ListSet
{
    public class UserListSet : BaseListSet
    {
        public override string Object
        {
            get
            {
                return "User";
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
        /// Unlike GroupListSet, no WidthOverride is set, so this column is left at its default
        /// width.
        /// </summary>
        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField()
            {
                FieldName = "Username"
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

        /// <summary>
        /// The data dictionary goes unread here, as in the other two methods.
        /// </summary>
        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
