/*
 * Declares the Operation schema list of hazard status checks. Each override lazily yields
 * descriptors: three columns, a Delete menu, one sort field and the default filter. Together,
 * Object, Schema and Name identify the list.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Operation.ListSet
{
    /// <summary>
    /// All hazard status checks, latest first. No form edits a check, so the list has no Open
    /// menu.
    /// </summary>
    public class HazardStatusCheckListSet : BaseListSet
    {
        public override string Object => typeof(HazardStatusCheck).Name;

        public override string Schema => "Operation";

        public override string Name => "List";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "CheckDate", WidthOverride = 150 };
            yield return new DisplayField { FieldName = "Result", WidthOverride = 200 };
            // The dotted path reads Username through the check's User, so the column shows who
            // checked. With no WidthOverride, the column keeps its default width.
            yield return new DisplayField { FieldName = "User.Username", DisplayOverride = "Checked By" };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Delete };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            // CheckDate is the only sort field, so checks that share a date have no further
            // ordering here.
            yield return new SortField("CheckDate", true, true);
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            // No base filter is added, so every user's checks are listed.
            yield return new DefaultListFilter();
        }
    }
}
