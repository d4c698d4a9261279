/*
 * Approves the incident report behind a selected approval task by either moving it up one approval
 * level or finishing it. The task's security group Level is looked up first. If any group has a
 * higher Level, a new Awaiting task is saved for the lowest such group. Otherwise the report is
 * set to Complete and its approval user is notified. In both paths the selected task is then
 * deleted and the list is told to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalviLia.Business.Base;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.IR.ListSet.MenuAction
{
    public class ApproveIncidentReport : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            if (DataObjectType != typeof(IncidentReportApprovalTask))
            {
                throw new ArgumentException("This menu handler can only be used with IncidentReportApprovalTask.");
            }

            var existing = DataObject.GetByPrimaryKey<IncidentReportApprovalTask>(PrimaryKey);

            if (existing.IncidentReportApprovalTaskSecurityGroupID == null)
            {
                throw new global::JalviLia.Base.Exceptions.DataObjectNotFoundException("Could not locate an Incident Report Approval Task Security Group record tied to this Incident Report Approval Task.");

            }

            var irAppSecGroup = DataObject.GetByPrimaryKey<IncidentReportApprovalTaskSecurityGroup>(existing.IncidentReportApprovalTaskSecurityGroupID.Value);
            // Asks for groups with a Level above the current one, sorted ascending, so the first
            // is the next step. For example, with levels 1, 2 and 5, approving at level 2 moves to
            // level 5, and approving at level 5 finds none and completes the report.
            var nextSecGroup = DataObject.GetByQuery<IncidentReportApprovalTaskSecurityGroup>(new Query
            {
                FieldName = "Level",
                QueryType = Query.QueryTypes.Greater,
                Value = irAppSecGroup.Level,
            }, null, new List<SearchOrder>
            {
                new SearchOrder{ FieldName = "Level", SortDirection= SearchOrder.SortDirections.Ascending }
            });

            if (nextSecGroup != null)
            {
                //Assign next task
                new IncidentReportApprovalTask
                {
                    IncidentReportID = existing.IncidentReportID,
                    IncidentReportApprovalTaskSecurityGroupID = nextSecGroup.IncidentReportApprovalTaskSecurityGroupID,
                    Status = IncidentReportApprovalTask.Statuses.Awaiting
                }.PerformSave(new Dictionary<string, string>());
            }
            else
            {
                // complete the record
                var report = DataObject.GetByPrimaryKey<IncidentReport>(existing.IncidentReportID.Value);
                // The message is sent before ApprovalForUserID is cleared below, because it is
                // addressed using that value.
                new Messages.IRApprovedMessage().SendMessageToOne(report.ApprovalForUserID, report);
                report.Status = IncidentReport.Statuses.Complete;
                report.ApprovalForUserID = null;
                report.PerformSave(new Dictionary<string, string>());
            }

            // delete the existing record
            DataObject.GetByPrimaryKey(DataObjectType, PrimaryKey).Delete();

            return global::JalviLia.Business.Base.ListInfo.MenuHandler.PerformResult.Refresh;
        }
    }
}
