/*
 * Supplies the Select list of completed incident reports, with a single custom Select menu whose
 * handler is Dummy, which returns Nothing. When the data dictionary holds userspecific, a second
 * base filter narrows the rows to reports tied to the user in userid. A report counts as tied
 * either through ApprovalForUserID or, if that user has a member record, through
 * CompletedByMemberID.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.IR.ListSet
{
    public class IncidentReportSelectListSet : BaseListSet
    {
        public override string Schema => "IR";

        public override string Object => typeof(IncidentReport).Name;

        public override string Name => "Select";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "ReportDisplay", DisplayOverride = "Report" };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu
            {
                MenuType = global::JalviLia.Business.Base.ListInfo.ListMenu.MenuTypes.Custom,
                CustomAction = typeof(MenuAction.Dummy),
                CustomDisplayText = "Select",
            };
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListFilter
            {
                IsBase = true,
                Filter = new Query
                {
                    FieldName = "Status",
                    QueryType = Query.QueryTypes.Equal,
                    Value = IncidentReport.Statuses.Complete,
                }
            };
            // "My": only reports the user submitted (the approval user) or completed.
            if (data.ContainsKey("userspecific"))
            {
                // This runs only when userspecific is present, yet it reads userid, so that key
                // must exist too. Its value must be a boxed long or null for this cast to succeed.
                long? userID = (long?)data["userid"];
                var mine = new SearchGroup(new List<ISearchQuery> { new Query { FieldName = "ApprovalForUserID", QueryType = Query.QueryTypes.Equal, Value = userID } }, SearchGroup.SearchGroupTypes.Or);
                long? memberID = global::JalviLia.Business.Member.Member.GetMemberIDForUserID(userID);
                // When the user has no member ID, the Or group holds only the ApprovalForUserID
                // query, so that is the only way a report can match.
                if (memberID != null)
                {
                    mine.Queries.Add(new Query { FieldName = "CompletedByMemberID", QueryType = Query.QueryTypes.Equal, Value = memberID });
                }
                yield return new ListFilter { IsBase = true, Filter = mine };
            }
            yield return new DefaultListFilter();
        }
    }
}
