/*
 * Edits one AssignmentService record through DataForm, which gets the record type from
 * DataObjectType. OnInitialize gives each text box a "datafield" tag naming the record property it
 * shows.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using Base.Forms;
	using Business.Operation;

	/// <summary>
	/// A service (AssignmentService); its number is shown after the "/" of an assignment's type/service.
	/// </summary>
	public partial class frmAssignmentService : DataForm
	{
		public frmAssignmentService()
		{
			InitializeComponent();
		}

		public override Type DataObjectType
		{
			get { return typeof(AssignmentService); }
		}

		public override void OnInitialize()
		{
			this.txtServiceNumber.Tag = new Dictionary<string, string>() {
				{ "datafield", "ServiceNumber" }
			};
			this.txtDescription.Tag = new Dictionary<string, string>() {
				{ "datafield", "Description" }
			};
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// The form closes only when Save returns true, so a failed save leaves the user's
			// input on screen.
			if (this.Save())
			{
				this.Close();
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
