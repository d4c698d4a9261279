/*
 * Edits one AssignmentType record through DataForm. DataObjectType names the record type, and
 * OnInitialize tags the description box with the record property it shows.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using Base.Forms;
	using Business.Operation;

	/// <summary>
	/// A shift type (AssignmentType), shown before the "/" of an assignment's type/service.
	/// </summary>
	public partial class frmAssignmentType : DataForm
	{
		public frmAssignmentType()
		{
			InitializeComponent();
		}

		public override Type DataObjectType
		{
			get { return typeof(AssignmentType); }
		}

		public override void OnInitialize()
		{
			this.txtDescription.Tag = new Dictionary<string, string>() {
				{ "datafield", "Description" }
			};
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// When Save returns false, the form stays open with the entered text.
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
