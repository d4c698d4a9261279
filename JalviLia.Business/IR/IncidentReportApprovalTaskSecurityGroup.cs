using System;
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;

namespace JalviLia.Business.IR
{
	/// <summary>
	/// One approval level: the members of SecurityGroup approve incident reports at Level. Levels
	/// are approved from low to high.
	/// </summary>
	public class IncidentReportApprovalTaskSecurityGroup : DataObject
	{
		#region Fields

		private long? _incidentReportApprovalTaskSecurityGroupID;
		private long? _securityGroupID;
		private Security.Group _securityGroup;
		private byte _level;

		#endregion

		#region Attributes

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

		/// <summary>
		/// The security group; its key column is GroupID, hence ForeignKeyName.
		/// </summary>
		[Relationship(typeof(Security.Group), "C32546C5-E185-42EF-9E5C-B7DADAB4EC81", ForeignKeyName = "GroupID")]
		public long? SecurityGroupID
		{
			get
			{
				CheckGet("SecurityGroupID");
				return _securityGroupID;
			}
			set
			{
				CheckSet("SecurityGroupID");
				_securityGroupID = value;
			}
		}

		/// <summary>
		/// 1 to 254 (IncidentReportApprovalTaskSecurityGroupValidationSet). IncidentReport.CreateApproval
		/// uses byte.MaxValue to mean "no approval group".
		/// </summary>
		public byte Level
		{
			get
			{
				CheckGet("Level");
				return _level;
			}
			set
			{
				CheckSet("Level");
				_level = value;
			}
		}

		#endregion

		#region Relationships

		[RelationshipNavigation]
		public Security.Group SecurityGroup
		{
			get
			{
				CheckGet("SecurityGroup");
				return _securityGroup;
			}
		}

		#endregion
	}
}
