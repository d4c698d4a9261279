/*
 * Describes the list of divisions: it shows one Name column, offers open and delete on each row,
 * sorts by Name and uses only the default filter. Every member is an iterator or a constant, so
 * nothing is stored between calls.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Division.ListSet
{
    /// <summary>
    /// List of all divisions (the program's areas) by name, with open and delete.
    /// </summary>
    public class DivisionListSet : BaseListSet
    {
        /// <summary>
        /// Object and Schema both return Division, the same pair that DivisionValidationSet
        /// declares.
        /// </summary>
        public override string Object
        {
            get
            {
                return "Division";
            }
        }

        public override string Schema
        {
            get
            {
                return "Division";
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
            // Only a width is set here; no heading override is given.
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

        /// <summary>
        /// Name is the only sort key.
        /// </summary>
        public override IEnumerable<SortField> GetSortFields()
        {
            yield return new SortField("Name");
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
