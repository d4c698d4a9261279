/*
 * Lets the user pick a security group and type a level, then saves that pair as a new
 * approval-group record and refreshes the inherited list. Load fills the combo box with every
 * group sorted by name. Add builds the record, gathers conversion and validation errors keyed by
 * field name, and shows them in one warning instead of saving.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Business.IR;
	using Business.Security;
	using ConversionException = global::JalviLia.Base.Exceptions.ConversionException;
	using ValidationFailedException = global::JalviLia.Base.Exceptions.ValidationFailedException;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// Approvers: the approval groups with their levels (the list set offers Delete), and above the
	/// list a group and level to add one.
	/// </summary>
	public partial class frmIncidentReportApproverList : frmList
	{
		public frmIncidentReportApproverList()
		{
			InitializeComponent();
		}

		private void frmIncidentReportApproverList_Load(object sender, EventArgs e)
		{
			this.Text = "Approvers";
			this.cboGroup.DisplayMember = nameof(Group.Name);
			this.cboGroup.Items.AddRange(DataObject.GetManyByQuery<Group>().OrderBy(g => g.Name).ToArray());
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			// With no group chosen, the conditional cast yields null, so SecurityGroupID is left
			// null rather than throwing.
			var approvalGroup = new IncidentReportApprovalTaskSecurityGroup { SecurityGroupID = (this.cboGroup.SelectedItem as Group)?.GroupID };
			var errors = new Dictionary<string, string>();
			try
			{
				// SetValue converts the typed text, so text such as "abc" lands in the
				// ConversionException branch below.
				approvalGroup.SetValue(nameof(IncidentReportApprovalTaskSecurityGroup.Level), this.txtLevel.Text);
			}
			catch (ConversionException)
			{
				errors.Add("Level", "Level must be a number from 1 to 254.");
			}
			catch (ValidationFailedException ex)
			{
				errors.Add("Level", ex.ErrorMessage.TrimEnd('\n'));
			}

			// The short-circuit means PerformSave runs only when Level converted cleanly; errors
			// it adds go into the same dictionary, and trailing newlines are trimmed so messages
			// join one per line.
			if (errors.Any() || !approvalGroup.PerformSave(errors))
			{
				MessageBox.Show(string.Join("\n", errors.Values.Select(m => m.TrimEnd('\n'))), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Inputs are cleared only after a successful save; ReloadList then shows the new row.
			this.cboGroup.SelectedIndex = -1;
			this.txtLevel.Text = string.Empty;
			this.list.ReloadList();
		}
	}
}
