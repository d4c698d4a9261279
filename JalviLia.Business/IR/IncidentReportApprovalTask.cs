using System;
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;

namespace JalviLia.Business.IR
{
	/// <summary>
	/// One approval step of an incident report: the report waits for a member of the task's
	/// approval security group. IncidentReport.CreateApproval and ApproveIncidentReport create
	/// these; an approved task is deleted once the next step is created.
	/// </summary>
	public class IncidentReportApprovalTask : DataObject
	{
		#region Enums

		/// <summary>
		/// Stored as its number. Only Awaiting tasks are listed for approvers.
		/// </summary>
		public enum Statuses
		{
			Awaiting = 0,
			Approved = 1,
			Denied = 2
		}

		#endregion

		#region Fields

		private long? _incidentReportApprovalTaskID;
		private Statuses _status;
		private long? _incidentReportID;
		private IncidentReport _incidentReport;
		private long? _incidentReportApprovalTaskSecurityGroupID;
		private IncidentReportApprovalTaskSecurityGroup _incidentReportApprovalTaskSecurityGroup;

		#endregion

		#region Attributes

		public long? IncidentReportApprovalTaskID
		{
			get
			{
				CheckGet("IncidentReportApprovalTaskID");
				return _incidentReportApprovalTaskID;
			}
			set
			{
				CheckSet("IncidentReportApprovalTaskID");
				_incidentReportApprovalTaskID = value;
			}
		}

		public Statuses Status
		{
			get
			{
				CheckGet("Status");
				return _status;
			}
			set
			{
				CheckSet("Status");
				_status = value;
			}
		}

		[Relationship(typeof(IncidentReport), "0A27AD42-F643-47E6-83F5-0D0C7A9DED54")]
		public long? IncidentReportID
		{
			get
			{
				CheckGet("IncidentReportID");
				return _incidentReportID;
			}
			set
			{
				CheckSet("IncidentReportID");
				_incidentReportID = value;
			}
		}

		/// <summary>
		/// The approval level (security group and level) this task waits on.
		/// </summary>
		[Relationship(typeof(IncidentReportApprovalTaskSecurityGroup), "63D72D28-7A87-484C-AF0E-A9B6A6294A2C")]
		public long? IncidentReportApprovalTaskSecurityGroupID
		{
			get
			{
				CheckGet("IncidentReportApprovalTaskSecurityGroupID");
				return _incidentReportApprovalTaskSecurityGroupID;
			}
			set
			{
				CheckSet("IncidentReportApprovalTaskSecurityGroupID");
				_incidentReportApprovalTaskSecurityGroupID = value;
			}
		}

		#endregion

		#region Relationships

		[RelationshipNavigation]
		public IncidentReport IncidentReport
		{
			get
			{
				CheckGet("IncidentReport");
				return _incidentReport;
			}
		}

		[RelationshipNavigation]
		public IncidentReportApprovalTaskSecurityGroup IncidentReportApprovalTaskSecurityGroup
		{
			get
			{
				CheckGet("IncidentReportApprovalTaskSecurityGroup");
				return _incidentReportApprovalTaskSecurityGroup;
			}
		}

		#endregion
	}
}
