/*
 * Holds one incident report as a DataObject whose property reads and writes all pass through
 * CheckGet or CheckSet, and derives the type number, type family and report label from the stored
 * text. GetNextReportNumber gives the next number within a report year from the current maximum.
 * Submit drives approval: the private CreateApproval clears the report's old approval tasks and,
 * when the assigned approver's groups rank below the top approval level, saves one Awaiting task
 * for the next group up. Submit then notifies that group's users and saves the report as
 * WaitingForApproval, or saves it as Complete when no task was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Base;
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.IR.Messages;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.Business.Security;
using JalviLia.Data;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.IR
{
	public class IncidentReport : DataObject
	{
		#region Enums

		/// <summary>
		/// Values are the numbers parsed from the front of ReportType by ReportTypeNumber;
		/// ReportTypeFamily groups them in blocks of five (1–5, 6–10, 11–15, 16–20).
		/// </summary>
		public enum ReportTypes
		{
			MotoristAssist = 1,
			LightsReminder = 2,
			TrafficAdvising = 3,
			PedestrianIssue = 4,
			WazeReport = 5,
			mPingReport = 6,
			CommunityReport = 7,
			WeatherReport = 8,
			OfficialReport = 9,
			CommunityCleanup = 10,
			RoadwayCleanup = 11,
			FireHydrantCleanup = 12,
			AnimalCleanup = 13,
			RecoveredItems = 14,
			/// <summary>
			/// EnumCode gives this member a display text with an ampersand, which a C# member name
			/// cannot hold.
			/// </summary>
			[EnumCode("Family & Friends")]
			FamilyFriends = 15,
			CallForService = 16,
			GroupDonation = 17,
			GroupServices = 18,
			Other = 19
		}

		/// <summary>
		/// Unsubmitted is 0, the default for an enum field, so a new report starts Unsubmitted
		/// until Submit sets WaitingForApproval or Complete; this class never sets Denied.
		/// </summary>
		public enum Statuses
		{
			Unsubmitted = 0,
			WaitingForApproval = 1,
			Complete = 2,
			Denied = 3
		}

		#endregion

		#region Fields

		private long? _incidentReportID;
		private int _reportNo;
		private string _reportYear;
		private string _reportType;
		private DateTime _date;
		private TimeSpan _time;
		private string _area;
		private Statuses _status;
		private bool? _seeEvent;
		private string _location;
		private float? _reportLocationLatitude;
		private float? _reportLocationLongitude;
		private string _length;
		private string _involved;
		private string _persons;
		private string _occurrences;
		private bool? _hasDashcam;
		private string _civilians;
		private string _notice;
		private string _result;
		private string _names;
		private string _rate;
		private string _rateReason;
		private bool? _useLights;
		private string _traffic;
		private string _road;
		private string _plates;
		private long? _completedByMemberID;
		private Member.Member _completedByMember;
		private bool _complete;
		private long? _approvalForUserID;
		private User _approvalForUser;
		private string _denyReason;
		/// <summary>
		/// Both relationship lists start empty rather than null, so Events and
		/// IncidentReportApprovalTasks can be enumerated before any rows are loaded.
		/// </summary>
		private List<Event> _events = new List<Event>();
		private List<IncidentReportApprovalTask> _incidentReportApprovalTasks = new List<IncidentReportApprovalTask>();

		#endregion

		#region Attributes

		/// <summary>
		/// Every accessor passes its own property name as a string to CheckGet or CheckSet before
		/// touching the field; keep that string matching when renaming or adding a property.
		/// </summary>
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

		public int ReportNo
		{
			get
			{
				CheckGet("ReportNo");
				return _reportNo;
			}
			set
			{
				CheckSet("ReportNo");
				_reportNo = value;
			}
		}

		public string ReportYear
		{
			get
			{
				CheckGet("ReportYear");
				return _reportYear;
			}
			set
			{
				CheckSet("ReportYear");
				_reportYear = value;
			}
		}

		/// <summary>
		/// Free text whose number before the first hyphen is the ReportTypes value;
		/// ReportTypeNumber, ReportTypeDescription, ReportTypeFamily and ReportDisplay all derive
		/// from it.
		/// </summary>
		public string ReportType
		{
			get
			{
				CheckGet("ReportType");
				return _reportType;
			}
			set
			{
				CheckSet("ReportType");
				_reportType = value;
			}
		}

		public DateTime Date
		{
			get
			{
				CheckGet("Date");
				return _date;
			}
			set
			{
				CheckSet("Date");
				_date = value;
			}
		}

		public TimeSpan Time
		{
			get
			{
				CheckGet("Time");
				return _time;
			}
			set
			{
				CheckSet("Time");
				_time = value;
			}
		}

		public string Area
		{
			get
			{
				CheckGet("Area");
				return _area;
			}
			set
			{
				CheckSet("Area");
				_area = value;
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

		public bool? SeeEvent
		{
			get
			{
				CheckGet("SeeEvent");
				return _seeEvent;
			}
			set
			{
				CheckSet("SeeEvent");
				_seeEvent = value;
			}
		}

		public string Location
		{
			get
			{
				CheckGet("Location");
				return _location;
			}
			set
			{
				CheckSet("Location");
				_location = value;
			}
		}

		public float? ReportLocationLatitude
		{
			get
			{
				CheckGet("ReportLocationLatitude");
				return _reportLocationLatitude;
			}
			set
			{
				CheckSet("ReportLocationLatitude");
				_reportLocationLatitude = value;
			}
		}

		public float? ReportLocationLongitude
		{
			get
			{
				CheckGet("ReportLocationLongitude");
				return _reportLocationLongitude;
			}
			set
			{
				CheckSet("ReportLocationLongitude");
				_reportLocationLongitude = value;
			}
		}

		public string Length
		{
			get
			{
				CheckGet("Length");
				return _length;
			}
			set
			{
				CheckSet("Length");
				_length = value;
			}
		}

		public string Involved
		{
			get
			{
				CheckGet("Involved");
				return _involved;
			}
			set
			{
				CheckSet("Involved");
				_involved = value;
			}
		}

		/// <summary>
		/// "People Involved"; at most 5 characters (IncidentReportValidationSet).
		/// </summary>
		public string Persons
		{
			get
			{
				CheckGet("Persons");
				return _persons;
			}
			set
			{
				CheckSet("Persons");
				_persons = value;
			}
		}

		/// <summary>
		/// "Number of occurrences", kept as text; at most 4 characters (IncidentReportValidationSet).
		/// </summary>
		public string Occurrences
		{
			get
			{
				CheckGet("Occurrences");
				return _occurrences;
			}
			set
			{
				CheckSet("Occurrences");
				_occurrences = value;
			}
		}

		public bool? HasDashcam
		{
			get
			{
				CheckGet("HasDashcam");
				return _hasDashcam;
			}
			set
			{
				CheckSet("HasDashcam");
				_hasDashcam = value;
			}
		}

		public string Civilians
		{
			get
			{
				CheckGet("Civilians");
				return _civilians;
			}
			set
			{
				CheckSet("Civilians");
				_civilians = value;
			}
		}

		public string Notice
		{
			get
			{
				CheckGet("Notice");
				return _notice;
			}
			set
			{
				CheckSet("Notice");
				_notice = value;
			}
		}

		public string Result
		{
			get
			{
				CheckGet("Result");
				return _result;
			}
			set
			{
				CheckSet("Result");
				_result = value;
			}
		}

		public string Names
		{
			get
			{
				CheckGet("Names");
				return _names;
			}
			set
			{
				CheckSet("Names");
				_names = value;
			}
		}

		public string Rate
		{
			get
			{
				CheckGet("Rate");
				return _rate;
			}
			set
			{
				CheckSet("Rate");
				_rate = value;
			}
		}

		public string RateReason
		{
			get
			{
				CheckGet("RateReason");
				return _rateReason;
			}
			set
			{
				CheckSet("RateReason");
				_rateReason = value;
			}
		}

		public bool? UseLights
		{
			get
			{
				CheckGet("UseLights");
				return _useLights;
			}
			set
			{
				CheckSet("UseLights");
				_useLights = value;
			}
		}

		public string Traffic
		{
			get
			{
				CheckGet("Traffic");
				return _traffic;
			}
			set
			{
				CheckSet("Traffic");
				_traffic = value;
			}
		}

		public string Road
		{
			get
			{
				CheckGet("Road");
				return _road;
			}
			set
			{
				CheckSet("Road");
				_road = value;
			}
		}

		public string Plates
		{
			get
			{
				CheckGet("Plates");
				return _plates;
			}
			set
			{
				CheckSet("Plates");
				_plates = value;
			}
		}

		[Relationship(typeof(Member.Member), "1E03B15A-DD16-4BF9-8442-1991798EFDE9", ForeignKeyName = "MemberID")]
		public long? CompletedByMemberID
		{
			get
			{
				CheckGet("CompletedByMemberID");
				return _completedByMemberID;
			}
			set
			{
				CheckSet("CompletedByMemberID");
				_completedByMemberID = value;
			}
		}

		public bool Complete
		{
			get
			{
				CheckGet("Complete");
				return _complete;
			}
			set
			{
				CheckSet("Complete");
				_complete = value;
			}
		}

		/// <summary>
		/// Links to User through UserID; CreateApproval ranks this user's security groups to pick
		/// which approval group, if any, must review the report.
		/// </summary>
		[Relationship(typeof(User), "843FA479-3AC9-4FE3-AB44-710BAEEA03D6", ForeignKeyName = "UserID")]
		public long? ApprovalForUserID
		{
			get
			{
				CheckGet("ApprovalForUserID");
				return _approvalForUserID;
			}
			set
			{
				CheckSet("ApprovalForUserID");
				_approvalForUserID = value;
			}
		}

		public string DenyReason
		{
			get
			{
				CheckGet("DenyReason");
				return _denyReason;
			}
			set
			{
				CheckSet("DenyReason");
				_denyReason = value;
			}
		}

		#endregion

		#region Relationships

		[RelationshipNavigation]
		public Member.Member CompletedByMember
		{
			get
			{
				CheckGet("CompletedByMember");
				return _completedByMember;
			}
		}

		[RelationshipNavigation]
		public User ApprovalForUser
		{
			get
			{
				CheckGet("ApprovalForUser");
				return _approvalForUser;
			}
		}

		[RelationshipList("IncidentReportID")]
		public IReadOnlyCollection<Event> Events
		{
			get
			{
				CheckGet("Events");
				return _events;
			}
		}

		[RelationshipList("IncidentReportID")]
		public IReadOnlyCollection<IncidentReportApprovalTask> IncidentReportApprovalTasks
		{
			get
			{
				CheckGet("IncidentReportApprovalTasks");
				return _incidentReportApprovalTasks;
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Parses the trimmed text before the first hyphen: "7 - Community Report" gives 7, and
		/// text without a leading number gives 0. RequiredFields names the stored field the getter
		/// reads.
		/// </summary>
		[Operation(RequiredFields = new string[] { "ReportType" })]
		public int ReportTypeNumber
		{
			get
			{
				string[] parts = ReportType.Split('-');
				if(parts.Length < 1)
				{
					return 0;
				}

				int reportTypeNumber;
				if(!Int32.TryParse(parts[0].Trim(), out reportTypeNumber))
				{
					return 0;
				}

				return reportTypeNumber;
			}
		}

		[Operation(RequiredFields = new string[] { "ReportType" })]
		public string ReportTypeDescription
		{
			// An unparsable type yields 0, which casts to a ReportTypes value with no named
			// member.
			get { return ((ReportTypes)ReportTypeNumber).ToDisplay(); }
		}

		[Operation(RequiredFields = new string[] { "ReportType", "Date" })]
		public string ReportTypeFamily
		{
			get
			{
				// Reports dated before this fixed cutoff get no family, whatever their type.
				if(Date < new DateTime(2024, 7, 20))
				{
					return string.Empty;
				}

				// Example: number 12 misses the first two ranges and returns "C"; 0 or anything
				// above 20 falls through to an empty string.
				if(ReportTypeNumber >= 1 && ReportTypeNumber <= 5)
				{
					return "H";
				}

				if(ReportTypeNumber >= 6 && ReportTypeNumber <= 10)
				{
					return "R";
				}

				if(ReportTypeNumber >= 11 && ReportTypeNumber <= 15)
				{
					return "C";
				}

				if(ReportTypeNumber >= 16 && ReportTypeNumber <= 20)
				{
					return "D";
				}

				return string.Empty;
			}
		}

		[Operation(RequiredFields = new string[] { "Date" })]
		public string DateDayOfWeek
		{
			get { return this.Date.DayOfWeek.ToDisplay(); }
		}

		[Operation(RequiredFields = new string[] { "Date" })]
		public int DateMonth
		{
			get { return this.Date.Month; }
		}
		#endregion


		/// <summary>
		/// Reads MAX(ReportNo) over reports whose ReportYear equals the argument, in a new
		/// Transaction of its own, and adds one: a highest number of 41 gives 42.
		/// </summary>
		public static int GetNextReportNumber(string reportYear)
		{
			List<Select> selectFields = new List<Select>
			{
				new Select("IncidentReport", new Field("IncidentReport", "ReportNo", Field.ConvertTypes.None), Select.Operations.Max)
			};

			List<Dictionary<string, object>> result = new SelectQuery
			{
				Table = new Table("IR", "IncidentReport"),
				Fields = selectFields,
				WhereCondition = new WhereStatement(new Field("IncidentReport", "ReportYear"), WhereStatement.Operations.Equal, reportYear)
			}.Execute(new Transaction());
			
			// When no report exists for that year the maximum is not an int, so numbering restarts
			// at 1.
			if(result[0].Values.First() is int)
			{
				return (int)result[0].Values.First() + 1;
			}

			return 1;
		}

		/// <summary>
		/// Returns true only after saving a new Awaiting task; because the deletes run first, every
		/// false return leaves the report with no approval task.
		/// </summary>
		private bool CreateApproval(Transaction transaction)
		{
			Query query = new Query()
			{
				FieldName = "IncidentReportID",
				QueryType = Query.QueryTypes.Equal,
				Value = this.IncidentReportID
			};

			// Delete previous Unsubmitted/Denied Approval Tasks
			foreach(IncidentReportApprovalTask task in GetManyByQuery<IncidentReportApprovalTask>(query))
			{
				// Deletes every task for this report on each call, so resubmitting leaves at most
				// the one task created below.
				task.Delete(transaction);
			}

			// Get a dictionary of all security groups involved in approval and their levels
			IncidentReportApprovalTaskSecurityGroup[] incidentReportApprovalTaskSecurityGroups = GetManyByQuery<IncidentReportApprovalTaskSecurityGroup>();
			// Both maps are keyed by SecurityGroupID: groupLevels holds the approval level,
			// groupReportIds the approval-group row ID to store on the task. Dictionary.Add throws
			// if two rows share a SecurityGroupID.
			Dictionary<long, byte> groupLevels = new Dictionary<long, byte>();
			Dictionary<long, long> groupReportIds = new Dictionary<long, long>();
			foreach(IncidentReportApprovalTaskSecurityGroup incidentReportApprovalTaskSecurityGroup in incidentReportApprovalTaskSecurityGroups)
			{
				groupLevels.Add(incidentReportApprovalTaskSecurityGroup.SecurityGroupID.Value, incidentReportApprovalTaskSecurityGroup.Level);
				groupReportIds.Add(incidentReportApprovalTaskSecurityGroup.SecurityGroupID.Value, incidentReportApprovalTaskSecurityGroup.IncidentReportApprovalTaskSecurityGroupID.Value);
			}

			if(!groupLevels.Any())
			{
				return false;  // No Security Groups to perform approval
			}

			byte maxLevelRequired = groupLevels.Values.Max();
			// byte.MaxValue marks a user in none of the approval groups; otherwise it is replaced
			// by the highest level among the user's approval groups.
			byte highestLevelForUser = byte.MaxValue;

			var usersApprovalGroupIds = User.GetSecurityGroupsByUserID(this.ApprovalForUserID).Intersect(groupLevels.Keys).ToList();

			if(usersApprovalGroupIds.Any())
			{
				highestLevelForUser = 0;
				foreach(var groupId in usersApprovalGroupIds)
				{
					if(groupLevels[groupId] > highestLevelForUser)
					{
						highestLevelForUser = groupLevels[groupId];
					}
				}
			}

			// A user whose approval groups are all level 0 stops here with no task, so Submit
			// marks the report Complete.
			if(highestLevelForUser == 0)
			{
				return false;  // Approval User does not have valid Security Group for Approval
			}

			// A user in no approval group is thus treated as level 0, and the lowest-level group
			// is chosen next.
			if(highestLevelForUser == byte.MaxValue)
			{
				highestLevelForUser = 0;  // Will be less than 1 security group (so all of the ones selected)
			}

			if(highestLevelForUser >= maxLevelRequired)
			{
				return false; // The Approval User can approve everything
			}

			// At this point, we have groups that we need to get approval from because the user cannot.

			long nextApprovalGroupId = groupLevels
				.Where(kvp => kvp.Value > highestLevelForUser) // get all of the security groups that this request does not have
				.OrderBy(kvp => kvp.Value) // order by lowest to high
				.Select(kvp => kvp.Key) // select the security group id
				.First(); // get the first one (the one right under the current user's level)

			// Example: groups at levels 1, 2 and 3 with the user in the level-1 group give
			// highestLevelForUser 1 and a task for the level-2 group; a user in no group gets the
			// level-1 group. Only the next level up receives a task.
			new IncidentReportApprovalTask()
			{
				IncidentReportID = this.IncidentReportID,
				Status = IncidentReportApprovalTask.Statuses.Awaiting,
				IncidentReportApprovalTaskSecurityGroupID = groupReportIds[nextApprovalGroupId]
			}.PerformSave(new Dictionary<string, string>(), transaction);

			return true;
		}

		#region Custom Fields

		[Operation(RequiredFields = new string[] { "CompletedByMemberID" })]
		public string CompletedByMemberName
		{
			get
			{
				// With no member linked, returns an empty string without reading the navigation.
				if(!this.CompletedByMemberID.HasValue)
				{
					return "";
				}

				return this.CompletedByMember.Name;
			}
		}

		[Operation(RequiredFields = new string[] { "ReportNo", "ReportYear", "ReportType" })]
		public string ReportDisplay
		{
			// ReportNo 42 with ReportType "7 - Community Report" gives "42-" + ReportYear + "-7".
			get { return string.Format("{0}-{1}-{2}", this.ReportNo, this.ReportYear, this.ReportTypeNumber); }
		}
		#endregion

		/// <summary>
		/// The uniqueness check on the report number runs only when ReportNo has been changed;
		/// Submit adds the same skip to the list it passes to PerformSave.
		/// </summary>
		public override void PreValidate(bool isInsert, Transaction transaction, List<Guid> validationsToSkip)
		{
			if(!this.IsFieldDirty("ReportNo"))
			{
				validationsToSkip.Add(ValidationIDs.IncidentReportNumberUnique);
			}

			base.PreValidate(isInsert, transaction, validationsToSkip);
		}

		/// <summary>
		/// The approval task is created and read back before the new Status is saved. No approval
		/// groups, an approver at or above the top level, or an approver only in level-0 groups
		/// sends the report straight to Complete.
		/// </summary>
		public void Submit()
		{
			bool hasApprovalTask = this.CreateApproval(null); // No transaction b/c we don't want to rollback if the update fails

			List<Guid> validationsToSkip = new List<Guid>();
			if(!this.IsFieldDirty("ReportNo"))
			{
				validationsToSkip.Add(ValidationIDs.IncidentReportNumberUnique);
			}

			if(hasApprovalTask)
			{
				this.Status = Statuses.WaitingForApproval;

				var query = new Query()
				{
					FieldName = "IncidentReportID",
					QueryType = Query.QueryTypes.Equal,
					Value = IncidentReportID
				};

				// Reads back the task CreateApproval just saved, the only task left for this
				// report after its deletes; its group's SecurityGroup supplies the users to
				// notify.
				var approvalTask = GetByQuery<IncidentReportApprovalTask>(query);
				IReadOnlyCollection<GroupUser> groupUsers = approvalTask.IncidentReportApprovalTaskSecurityGroup.SecurityGroup.GroupUsers;

				IEnumerable<long> recipients = groupUsers.Select(gu => gu.UserID);

				NewPendingIRMessage message = new NewPendingIRMessage();
				foreach(long recipient in recipients)
				{
					// Each approver gets a NewPendingIRMessage built from this report before the
					// status change is saved.
					message.SendMessageToOne(recipient, this); // Send messages to approvers
				}

				this.PerformSave(new Dictionary<string, string>(), null, validationsToSkip);
			}
			else
			{
				this.Status = Statuses.Complete;
				this.PerformSave(new Dictionary<string, string>(), null, validationsToSkip);
			}
		}

		#region Validation IDs

		/// <summary>
		/// Identifies the report-number uniqueness validation that PreValidate and Submit skip when
		/// ReportNo is unchanged.
		/// </summary>
		public class ValidationIDs
		{
			public static Guid IncidentReportNumberUnique = new Guid("F7B9365B-3518-411F-BB10-F24B6AC2D859");
		}

		#endregion
	}
}
