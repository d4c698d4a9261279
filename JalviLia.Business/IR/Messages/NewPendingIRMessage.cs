/*
 * Declares the notification Submit sends to each user of the next approval group when a report
 * enters WaitingForApproval.
 */
using System;
using JalviLia.Business.Base;

namespace JalviLia.Business.IR.Messages
{
	public class NewPendingIRMessage : Message
	{
		#region Attributes

		public override Guid MessageID
		{
			get { return new Guid("A81BC114-4BEE-4271-977E-222A0A863C4A"); }
		}

		public override string Description
		{
			get { return "New Incident Report to Approve"; }
		}

		public override string DefaultSubject
		{
			get { return "IR {ReportNo}-{ReportYear}-{ReportType} Ready For Approval"; }
		}

		public override string DefaultMessage
		{
			// {ApprovalForUser.Username} follows the ApprovalForUser navigation from
			// IncidentReport, naming the user whose groups CreateApproval ranked.
			get { return "IR {ReportNo}-{ReportYear}-{ReportType} has been submitted by {ApprovalForUser.Username} and is waiting for your approval"; }
		}

		public override Type TreeBrowseRoot
		{
			get { return typeof(IncidentReport); }
		}

		public override string DefaultFromName
		{
			get { return "IR Claim"; }
		}

		#endregion 
	}
}
