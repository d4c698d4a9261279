namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Business.Base.Validation;
	using Business.Division;
	using Base.Forms;

	/// <summary>
	/// An area (Division) with its districts. Districts added or removed here are written when the
	/// area is saved.
	/// </summary>
	public partial class frmArea : DataForm
	{
		/// <summary>
		/// Saved districts taken off the list; they are deleted on save.
		/// </summary>
		private List<District> _removedDistricts = new List<District>();

		public frmArea()
		{
			InitializeComponent();
		}

		public override Type DataObjectType
		{
			get { return typeof(Division); }
		}

		public override void OnInitialize()
		{
			this.txtName.Tag = new Dictionary<string, string>() {
				{ "datafield", "Name" }
			};
		}

		public override void PostInitialize()
		{
			// A new area has no districts yet; its empty key would query districts without one.
			if (this.CurrentViewMode == ViewMode.Load)
			{
				foreach (District district in this.GetValue<IReadOnlyCollection<District>>("Districts"))
				{
					AddDistrictItem(district);
				}
			}
		}

		private void AddDistrictItem(District district)
		{
			this.lstDistricts.Items.Add(new ListViewItem(new string[] { district.Number, district.Name }) { Tag = district });
		}

		private void cmdAddDistrict_Click(object sender, EventArgs e)
		{
			var district = new District() { Number = this.txtDistrictNumber.Text, Name = this.txtDistrictName.Text };
			var errors = Validator.ValidateDataObject(district, true);
			if (errors.Any())
			{
				MessageBox.Show(string.Join("\n", errors.Values), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			AddDistrictItem(district);
			this.txtDistrictNumber.Text = string.Empty;
			this.txtDistrictName.Text = string.Empty;
		}

		private void cmdRemoveDistrict_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.lstDistricts.SelectedItems.Cast<ListViewItem>().ToList())
			{
				var district = (District)item.Tag;
				if (district.DistrictID != null)
				{
					_removedDistricts.Add(district);
				}
				this.lstDistricts.Items.Remove(item);
			}
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// On a failed save the form stays open with the entered values and districts.
			if (!this.Save())
			{
				return;
			}
			foreach (District district in _removedDistricts)
			{
				district.Delete();
			}
			foreach (District district in this.lstDistricts.Items.Cast<ListViewItem>().Select(item => (District)item.Tag).Where(d => d.DistrictID == null))
			{
				district.DivisionID = this.GetPrimaryKey();
				district.PerformSave(new Dictionary<string, string>());
			}
			this.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
