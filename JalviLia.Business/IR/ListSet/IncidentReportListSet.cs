/*
 * Lists incident reports in the IR schema for the general List view, showing each report's
 * ReportDisplay under the heading Report, with Open and Delete menus. Rows are sorted by
 * ReportYear and then ReportNo. The filters start with a base filter limited to Complete status,
 * and the user can add Current Year or All on top of it.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.IR.ListSet
{
    public class IncidentReportListSet : BaseListSet
    {
        public override string Object => typeof(IncidentReport).Name;

        public override string Schema => "IR";

        public override string Name => "List";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "ReportDisplay", DisplayOverride = "Report" };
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
            // This IsBase filter keeps only reports whose Status equals Complete; Unsubmitted,
            // WaitingForApproval and Denied reports are covered by the Pending list set instead.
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
            // Because ListFilters is an iterator, DateTime.Now.Year is read each time the sequence
            // is enumerated, not when the list set is created, so a list used across a year change
            // picks up the new year on its next enumeration.
            yield return new ListFilter
            {
                FilterName = "Current Year",
                Filter = new Query
                {
                    FieldName = "ReportYear",
                    QueryType = Query.QueryTypes.Equal,
                    Value = DateTime.Now.Year
                }
            };
            // All has no Filter, so choosing it adds no condition beyond the base one.
            yield return new ListFilter { FilterName = "All" };
        }
    }
}
