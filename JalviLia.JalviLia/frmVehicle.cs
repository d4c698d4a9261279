/*
 * Edits a Vehicle through DataForm: OnInitialize tags each text box with the Vehicle field it maps
 * to, and the Save button closes the form only once saving succeeds.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using Business.Member;
	using Base.Forms;

	/// <summary>
	/// A vehicle: the number assignments show for it and a description.
	/// </summary>
	public partial class frmVehicle : DataForm
	{
		public frmVehicle()
		{
			InitializeComponent();
		}

		public override Type DataObjectType
		{
			get { return typeof(Vehicle); }
		}

		public override void OnInitialize()
		{
			this.txtVehicleNumber.Tag = new Dictionary<string, string>() {
				{ "datafield", "VehicleNumber" }
			};
			this.txtDescription.Tag = new Dictionary<string, string>() {
				{ "datafield", "Description" }
			};
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// When Save returns false the form stays open, keeping what the user typed.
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
