namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Business.IR;
	using Business.IR.Messages;
	using Base.Forms;
	using ValidationFailedException = global::JalviLia.Base.Exceptions.ValidationFailedException;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// Opened by the Deny action of My Approvals with "incidentreportid". A reason is required: the
	/// report becomes Denied with the reason, its approval task is removed and the submitter is
	/// sent the denied notice.
	/// </summary>
	public partial class frmIncidentReportDenyReason : BaseForm, IStaticForm
	{
		public frmIncidentReportDenyReason()
		{
			InitializeComponent();
		}

		private void cmdDeny_Click(object sender, EventArgs e)
		{
			if (this.txtReason.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Enter the reason the incident report is denied.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			IncidentReport report = DataObject.GetByPrimaryKey<IncidentReport>((long)this.Data["incidentreportid"]);
			try
			{
				report.SetValue(nameof(IncidentReport.DenyReason), this.txtReason.Text);
			}
			catch (ValidationFailedException ex)
			{
				MessageBox.Show(ex.ErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			report.Status = IncidentReport.Statuses.Denied;
			report.PerformSave(new Dictionary<string, string>());

			foreach (IncidentReportApprovalTask task in report.IncidentReportApprovalTasks)
			{
				task.Delete();
			}

			// Sent after the save, so the notice carries the reason.
			new IRDeniedMessage().SendMessageToOne(report.ApprovalForUserID, report);
			this.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
