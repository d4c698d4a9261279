/*
 * Defines four lists over Operation records that share one base class. AllOnCallsListSet supplies
 * the columns, menus, sort and filters, and the subclasses override only OperationType,
 * OnlyCurrentUser and Name. ListFilters turns those two properties into base filters, so each list
 * narrows the same query. MyCallsForServiceListSet derives from AllCallsForServiceListSet, so it
 * inherits the CallForService type and adds only the user restriction.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation.ListSet.MenuAction;

namespace JalviLia.Business.Operation.ListSet
{
    /// <summary>
    /// All on calls, latest first. The other Operation lists differ only in the operation type and
    /// in showing the current user's ("userid") operations alone. Open goes back to the entry form.
    /// </summary>
    public class AllOnCallsListSet : BaseListSet
    {
        /// <summary>
        /// This is virtual so subclasses can switch the type filter. It defaults to OnCall, which
        /// is 0.
        /// </summary>
        protected virtual Operation.OperationTypes OperationType => Operation.OperationTypes.OnCall;

        /// <summary>
        /// When true, ListFilters adds a UserID filter whose value comes from data["userid"].
        /// </summary>
        protected virtual bool OnlyCurrentUser => false;

        public override string Object => typeof(Operation).Name;

        public override string Schema => "Operation";

        /// <summary>
        /// Every subclass overrides Name, so the four lists, which share Schema and Object, keep
        /// distinct names.
        /// </summary>
        public override string Name => "AllOnCalls";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "StartTime", WidthOverride = 150 };
            yield return new DisplayField { FieldName = "EndTime", WidthOverride = 150 };
            yield return new DisplayField { FieldName = "Location", WidthOverride = 200 };
            yield return new DisplayField { FieldName = "User.Username", DisplayOverride = "User" };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            // Open is a custom menu that runs OpenOperationEntry rather than the built-in
            // MenuTypes.Open used by the shift list.
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Custom, CustomDisplayText = "Open", CustomAction = typeof(OpenOperationEntry) };
            yield return new ListMenu { MenuType = ListMenu.MenuTypes.Delete };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            yield return new SortField("StartTime", true, true);
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            // The filter value is the enum itself; for example, the Calls For Service lists filter
            // on CallForService, stored as 1.
            yield return new ListFilter
            {
                IsBase = true,
                Filter = new Query { FieldName = "OperationType", QueryType = Query.QueryTypes.Equal, Value = OperationType }
            };
            // Only the My lists read data["userid"]. Because iterator bodies run lazily, a missing
            // key throws when enumeration reaches this step, not when the method is called.
            if (OnlyCurrentUser)
            {
                yield return new ListFilter
                {
                    IsBase = true,
                    Filter = new Query { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = data["userid"] }
                };
            }
            yield return new DefaultListFilter();
        }
    }

    public class MyOnCallsListSet : AllOnCallsListSet
    {
        protected override bool OnlyCurrentUser => true;

        public override string Name => "MyOnCalls";
    }

    public class AllCallsForServiceListSet : AllOnCallsListSet
    {
        protected override Operation.OperationTypes OperationType => Operation.OperationTypes.CallForService;

        public override string Name => "AllCallsForService";
    }

    /// <summary>
    /// Only OnlyCurrentUser and Name change here; the CallForService type comes from the parent.
    /// </summary>
    public class MyCallsForServiceListSet : AllCallsForServiceListSet
    {
        protected override bool OnlyCurrentUser => true;

        public override string Name => "MyCallsForService";
    }
}
