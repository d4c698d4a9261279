/*
 * Declares the notification template for an approved incident report, identified by a fixed
 * MessageID, with default sender, subject and body text.
 */
using System;
using JalviLia.Business.Base;

namespace JalviLia.Business.IR.Messages
{
	public class IRApprovedMessage : Message
	{
		#region Attributes

		public override Guid MessageID
		{
			get { return new Guid("A4E281E0-102F-4391-B6D4-344025C655AE"); }
		}

		public override string Description
		{
			get { return "Incident Report Approved"; }
		}

		public override string DefaultFromName
		{
			get { return "JalviLia Notification"; }
		}

		public override string DefaultSubject
		{
			get { return "Your Incident Report has been approved"; }
		}

		public override string DefaultMessage
		{
			// The braced tokens match IncidentReport property names, the type given by
			// TreeBrowseRoot; keep them in step if those properties are renamed.
			get { return "{ReportNo}-{ReportYear}-{ReportType} has been approved."; }
		}

		public override Type TreeBrowseRoot
		{
			get { return typeof(IncidentReport); }
		}

		#endregion 
	}
}
