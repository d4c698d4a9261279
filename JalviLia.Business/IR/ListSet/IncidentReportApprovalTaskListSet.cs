/*
 * Lists approval tasks still Awaiting for an approval group of the requesting user, showing report
 * number, completing member and status, with custom Open, Approve and Deny actions. ListFilters
 * needs a "userid" entry in data; it maps that user's security groups to
 * IncidentReportApprovalTaskSecurityGroup row IDs and builds the base filter from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.Data;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.IR.ListSet
{
	public class IncidentReportApprovalTaskListSet : BaseListSet
	{
		#region Methods

		public override string Object
		{
			get { return "IncidentReportApprovalTask"; }
		}

		public override string Schema
		{
			get { return "IR"; }
		}

		public override string Name
		{
			get { return "List"; }
		}
		public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
		{
			yield return new DisplayField
			{
				FieldName = "IncidentReport.ReportNo"
			};

			yield return new DisplayField
			{
				FieldName = "IncidentReport.CompletedByMember.Name",
				DisplayOverride = "Completed By"
			};

			yield return new DisplayField
			{
				FieldName = "Status:2"
			};
		}
		public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
		{
			List<object> groupIds = new List<Object>();

			// As ListFilters is an iterator, this exception is thrown when enumeration starts, not
			// at the call; a userid value that is not a long? reaches GetSecurityGroupsByUserID as
			// null through the as cast.
			if(!data.ContainsKey("userid"))
			{
				throw new ArgumentNullException("userid is required for this list");
			}
			
			foreach(var groupid in User.GetSecurityGroupsByUserID(data["userid"] as long?))
			{
				groupIds.Add(groupid);
			}

			// Every approval-group ID of the user's groups, so tasks awaiting any of them are listed.
			List<Dictionary<string, Object>> approvalGroupRows = new SelectQuery()
			{
				Fields = new List<Select>()
				{
					new Select("IncidentReportApprovalTaskSecurityGroup", new Field("IncidentReportApprovalTaskSecurityGroup", "IncidentReportApprovalTaskSecurityGroupID"), Select.Operations.Select)
				},
				Table = new Table("IR", "IncidentReportApprovalTaskSecurityGroup"),
				WhereCondition = new JalviLia.Data.Condition.WhereStatement(new Field("IncidentReportApprovalTaskSecurityGroup", "SecurityGroupID"), JalviLia.Data.Condition.WhereStatement.Operations.List, groupIds),
			}.Execute();

			List<object> approvalGroupIds = new List<Object>();
			// Only the first row is tested: DBNull there makes -1 the sole ID, so the List query
			// below still gets a non-empty list; otherwise every row's ID is used.
			if(approvalGroupRows[0].Values.First() is DBNull)
			{
				approvalGroupIds.Add(-1); 
			}
			else
			{
				foreach(var row in approvalGroupRows)
				{
					approvalGroupIds.Add(row.Values.First());
				}
			}

			// Keeps only tasks that are both Awaiting and tied to one of the IDs above, so
			// finished tasks and other groups' tasks drop out.
			yield return new ListFilter()
			{
				IsBase = true,
				Filter = new SearchGroup()
				{
					SearchGroupType = SearchGroup.SearchGroupTypes.And,
					Queries = new List<ISearchQuery>
					{
						new Query
						{
							FieldName = "Status",
							QueryType = Query.QueryTypes.Equal,
							Value = IncidentReportApprovalTask.Statuses.Awaiting
						},
						new Query()
						{
							FieldName = "IncidentReportApprovalTaskSecurityGroupID",
							QueryType = Query.QueryTypes.List,
							Value = approvalGroupIds
						}
					}
				}
			};

		
			yield return new DefaultListFilter();
		}

		public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
		{
			// All three entries are custom actions whose behaviour lives in the named MenuAction
			// types.
			yield return new ListMenu
			{
				MenuType = ListMenu.MenuTypes.Custom,
				CustomDisplayText = "Open",
				CustomAction = typeof(MenuAction.OpenIncidentReportFromApprovalTask)
			};

			yield return new ListMenu
			{
				MenuType = ListMenu.MenuTypes.Custom,
				CustomDisplayText = "Approve",
				CustomAction = typeof(MenuAction.ApproveIncidentReport)
			};

			yield return new ListMenu
			{
				MenuType = ListMenu.MenuTypes.Custom,
				CustomDisplayText = "Deny",
				CustomAction = typeof(MenuAction.DenyIncidentReport)
			};
		}

		#endregion
	}
}
