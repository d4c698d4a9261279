/*
 * Describes the Operation schema's service list: it shows ServiceNumber and a 200-wide Description
 * column, offers open and delete, and uses only the default filter.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Operation.ListSet
{
    /// <summary>
    /// All services (Operations > Services) with open and delete menus.
    /// </summary>
    public class AssignmentServiceListSet : BaseListSet
    {
        /// <summary>
        /// Taken from the class name, so renaming AssignmentService also changes the object this
        /// list is bound to.
        /// </summary>
        public override string Object => typeof(AssignmentService).Name;

        public override string Schema => "Operation";

        public override string Name => "List";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            // No width or heading override is given, unlike Description.
            yield return new DisplayField { FieldName = "ServiceNumber" };
            yield return new DisplayField { FieldName = "Description", WidthOverride = 200 };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Open };
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Delete };
        }

        /// <summary>
        /// No GetSortFields override is declared here, unlike the member and division lists.
        /// </summary>
        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
