/*
 * Defines the IR list of approval-task security groups. It shows each group's name and level,
 * offers only a Delete menu and applies only the default filter; no member reads the data
 * dictionary.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.IR.ListSet
{
    public class IncidentReportApprovalTaskSecurityGroupListSet : BaseListSet
    {
        public override string Schema => "IR";

        public override string Object => "IncidentReportApprovalTaskSecurityGroup";

        public override string Name => "List";

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField { FieldName = "SecurityGroup.Name" };
            // Level is the value ApproveIncidentReport compares to pick the next group, so this
            // column shows users the order in which groups approve.
            yield return new DisplayField { FieldName = "Level" };
        }

        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu { MenuType = global::JalviLia.Business.Base.ListInfo.ListMenu.MenuTypes.Delete };
        }
        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
