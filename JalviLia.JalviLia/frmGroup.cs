namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Business.Security;
	using Base.Forms;

	/// <summary>
	/// A security group: its name, the coordinator flag, and the doors to its navigation and object
	/// rights and its denied fields. Saved rights reach the group's users at their next login after
	/// a cache refresh.
	/// </summary>
	public partial class frmGroup : DataForm
	{
		public frmGroup()
		{
			InitializeComponent();

			// The denied fields list filters on "groupid", which is this group's key.
			this.lstDeniedFields.GetExtraMenuData = () => new Dictionary<string, object>() { { "groupid", this.GetPrimaryKey() } };
		}

		public override Type DataObjectType
		{
			get { return typeof(Group); }
		}

		public override void OnInitialize()
		{
			this.txtName.Tag = new Dictionary<string, string>() {
				{ "datafield", "Name" }
			};
			this.chkAllowCoordinator.Tag = new Dictionary<string, string>() {
				{ "datafield", "AllowCoordinator" }
			};
		}

		public override void PostInitialize()
		{
			// Rights belong to a saved group, so they are set once the group has an ID.
			foreach (Control control in new Control[] { cmdNavigationSecurity, cmdObjectSecurity, txtDeniedSchema, txtDeniedObject, txtDeniedField, cmdAddDeniedField })
			{
				control.Enabled = this.CurrentViewMode == ViewMode.Load;
			}
		}

		private void cmdNavigationSecurity_Click(object sender, EventArgs e)
		{
			OpenStaticForm<frmNavigationSecurity>(new Dictionary<string, object>() { { "groupid", this.GetPrimaryKey() } });
		}

		private void cmdObjectSecurity_Click(object sender, EventArgs e)
		{
			OpenStaticForm<frmObjectSecurity>(new Dictionary<string, object>() { { "groupid", this.GetPrimaryKey() } });
		}

		private void cmdAddDeniedField_Click(object sender, EventArgs e)
		{
			var errorMessages = new Dictionary<string, string>();
			bool saved = new DeniedField()
			{
				Schema = txtDeniedSchema.Text,
				Object = txtDeniedObject.Text,
				Field = txtDeniedField.Text,
				GroupID = this.GetPrimaryKey()
			}.PerformSave(errorMessages);
			if (!saved)
			{
				MessageBox.Show(string.Join(Environment.NewLine, errorMessages.Values), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			txtDeniedField.Clear();
			this.lstDeniedFields.ReloadList();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			this.SaveAndClose();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
