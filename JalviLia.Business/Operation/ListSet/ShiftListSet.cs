/*
 * Describes the Operation schema list of shifts. It shows start and end columns, offers Open and
 * Delete menus, sorts on StartTime alone and adds only the default filter, so every user's shifts
 * appear.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Operation.ListSet
{
    /// <summary>
    /// All shifts, latest start first, with open and delete menus.
    /// </summary>
    public class ShiftListSet : BaseListSet
    {
        public override string Object => typeof(Shift).Name;

        public override string Schema => "Operation";

        /// <summary>
        /// HazardStatusCheckListSet also uses the name "List"; the two lists differ by Object.
        /// </summary>
        public override string Name => "List";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "StartTime", WidthOverride = 150 };
            yield return new DisplayField { FieldName = "EndTime", WidthOverride = 150 };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            // This is the built-in Open menu, unlike the custom Open action in the operation
            // lists.
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Open };
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Delete };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            yield return new SortField("StartTime", true, true);
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
