/*
 * Defines the "All" list over IR.IncidentReport: it shows the report label, status and assigned
 * approver's username, offers Open and Delete, sorts by ReportYear then ReportNo, and can narrow
 * to the current year.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.IR.ListSet
{
	public class IncidentReportAllListSet : BaseListSet
	{
		#region Methods

		public override string Name
		{
			get { return "All"; }
		}

		public override string Object
		{
			get { return "IncidentReport"; }
		}

		public override string Schema
		{
			get { return "IR"; }
		}

		public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
		{
			// ReportDisplay is IncidentReport's computed number-year-type label, not a stored
			// column.
			yield return new DisplayField
			{
				FieldName = "ReportDisplay",
				DisplayOverride = "Report"
			};

			yield return new DisplayField
			{
				FieldName = "Status:2"
			};

			yield return new DisplayField
			{
				FieldName = "ApprovalForUser.Username",
				DisplayOverride = "Assigned To"
			};
		}

		public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
		{
			yield return new ListMenu
			{
				MenuType = ListMenu.MenuTypes.Open
			};

			yield return new ListMenu
			{
				MenuType = ListMenu.MenuTypes.Delete
			};
		}

		public override IEnumerable<SortField> GetSortFields()
		{
			yield return new SortField("ReportYear", true, true);
			yield return new SortField("ReportNo", true, false);
		}

		public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
		{
			// The year is read from the server's local clock each time the filters are enumerated
			// and is given as an int to compare against ReportYear.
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

			yield return new ListFilter
			{
				FilterName = "All"
			};
		}
		#endregion
	}
}
