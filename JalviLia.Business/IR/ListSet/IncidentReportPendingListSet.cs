/*
 * Builds the Pending list of incident reports for one user: reports that are Unsubmitted,
 * WaitingForApproval or Denied and whose ApprovalForUserID matches the userid entry of the data
 * dictionary. The caller must supply userid. Display, menus and sort order otherwise match the
 * general incident report list, with an extra Status:2 column 150 wide.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.IR.ListSet
{
    public class IncidentReportPendingListSet : BaseListSet
    {
        public override string Name => "Pending";

        public override string Object => typeof(IncidentReport).Name;

        public override string Schema => "IR";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "ReportDisplay", DisplayOverride = "Report" };
            yield return new DisplayField { FieldName = "Status:2", WidthOverride = 150 };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu { MenuType = global::JalviLia.Business.Base.ListInfo.ListMenu.MenuTypes.Open };
            yield return new ListMenu { MenuType = global::JalviLia.Business.Base.ListInfo.ListMenu.MenuTypes.Delete };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            yield return new SortField("ReportYear", true, true);
            yield return new SortField("ReportNo", true, false);
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            // Since ListFilters is an iterator, this check and its exception run only when the
            // caller starts enumerating the filters, not when the method is called.
            if (!data.ContainsKey("userid"))
            {
                throw new ArgumentNullException("userid is required for this list");
            }

            // Both queries sit in one And group, so a report needs one of the listed statuses and
            // the caller's userid as its ApprovalForUserID. For example, a Denied report whose
            // ApprovalForUserID is 7 shows up only when userid is 7.
            yield return new ListFilter
            {
                IsBase = true,
                Filter = new SearchGroup
                {
                    SearchGroupType = SearchGroup.SearchGroupTypes.And,
                    Queries = new List<ISearchQuery>
                    {
                        new Query{
                            FieldName = "Status",
                            QueryType = Query.QueryTypes.List,
                            Value = new List<object>{
                            IncidentReport.Statuses.Unsubmitted,
                            IncidentReport.Statuses.WaitingForApproval,
                            IncidentReport.Statuses.Denied,
                        }},
                        new Query
                        {
                            FieldName = "ApprovalForUserID",
                            QueryType = Query.QueryTypes.Equal,
                            Value = data["userid"]
                        }
                    }
                }
            };
            yield return new DefaultListFilter();
        }
    }
}
