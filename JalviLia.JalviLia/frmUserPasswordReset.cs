namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Business.Security;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// Sets a new password for the user under Data["userid"], entered twice, and clears the user's
	/// ForceChangePassword.
	/// </summary>
	public partial class frmUserPasswordReset : BaseForm, IStaticForm
	{
		public frmUserPasswordReset()
		{
			InitializeComponent();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			if (txtNewPassword.Text == string.Empty)
			{
				MessageBox.Show("Enter the new password.", "Password Not Reset", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (txtNewPassword.Text != txtConfirmPassword.Text)
			{
				MessageBox.Show("The passwords do not match.", "Password Not Reset", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtConfirmPassword.Clear();
				return;
			}

			// User.PreSave hashes only on insert, so the update stores this hash as it is.
			User user = DataObject.GetByPrimaryKey<User>((long)this.Data["userid"]);
			user.Password = global::JalviLia.Base.Authenticator.HashPassword(txtNewPassword.Text);
			user.ForceChangePassword = false;
			user.PerformSave(new Dictionary<string, string>());
			this.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
