/*
 * Declares the notification template for a denied incident report, identified by a fixed
 * MessageID, with default sender, subject and body.
 */
using System;
using JalviLia.Business.Base;

namespace JalviLia.Business.IR.Messages
{
	public class IRDeniedMessage : Message
	{
		#region Attributes

		public override Guid MessageID
		{
			get { return new Guid("8557B937-94FA-4C8E-A2EF-C3E4A2DF584F"); }
		}

		public override string Description
		{
			get { return "Incident Report Denied"; }
		}

		public override string DefaultFromName
		{
			get { return "JalviLia Notification"; }
		}

		public override string DefaultSubject
		{
			get { return "Your Incident report has been denied"; }
		}

		public override string DefaultMessage
		{
			// Adds the report's DenyReason after the number-year-type tokens; all tokens match
			// IncidentReport properties, the TreeBrowseRoot type.
			get { return "{ReportNo}-{ReportYear}-{ReportType} has been denied for the following reason: {DenyReason}"; }
		}

		public override Type TreeBrowseRoot
		{
			get { return typeof(IncidentReport); }
		}

		#endregion 
	}
}
