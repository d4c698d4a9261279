namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Business.Member;
	using Business.Security;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// A login: user name, password (hashed by User.PreSave when the user is inserted), the
	/// force-change flag, the linked member and the user's groups.
	/// </summary>
	public partial class frmUser : DataForm
	{
		/// <summary>
		/// Carries the linked member's ID as the "MemberID" data field, because the combo box
		/// itself has no datafield tag.
		/// </summary>
		Control hidden_memberID = new Control();

		public frmUser()
		{
			InitializeComponent();

			Controls.Add(this.hidden_memberID);
		}

		public override Type DataObjectType
		{
			get { return typeof(User); }
		}

		public override void OnInitialize()
		{
			this.hidden_memberID.Visible = false;
			this.hidden_memberID.Tag = new Dictionary<string, string>() {
				{ "datafield", "MemberID" }
			};
			this.txtUsername.Tag = new Dictionary<string, string>() {
				{ "datafield", "Username" }
			};
			this.txtPassword.Tag = new Dictionary<string, string>() {
				{ "datafield", "Password" }
			};
			this.chkForceChangePassword.Tag = new Dictionary<string, string>() {
				{ "datafield", "ForceChangePassword" }
			};

			// The blank first entry has a null ID, so a user can be saved with no linked member.
			cboMemberID.Items.Add(new IDItem(null, string.Empty));
			foreach (Member member in DataObject.GetManyByQuery<Member>())
			{
				cboMemberID.Items.Add(new IDItem(member.MemberID, member.Name));
			}
			foreach (Group group in DataObject.GetManyByQuery<Group>())
			{
				cboGroup.Items.Add(new IDItem(group.GroupID, group.Name));
			}
		}

		public override void PostInitialize()
		{
			bool isLoaded = this.CurrentViewMode == ViewMode.Load;
			// The stored password is a hash, and only an insert hashes it: a loaded user's
			// password is changed through Reset Password instead.
			this.txtPassword.Enabled = !isLoaded;
			// Groups join a saved user, so they are added once the user has an ID.
			this.cboGroup.Enabled = isLoaded;
			this.cmdAddGroup.Enabled = isLoaded;
			if (isLoaded && this.hidden_memberID.Text != "")
			{
				IDItem.Select(cboMemberID, Convert.ToInt64(this.hidden_memberID.Text));
			}
		}

		private void cmdAddGroup_Click(object sender, EventArgs e)
		{
			if (cboGroup.SelectedItem == null)
			{
				return;
			}
			new GroupUser()
			{
				UserID = this.GetPrimaryKey().Value,
				GroupID = ((IDItem)cboGroup.SelectedItem).ID
			}.PerformSave(new Dictionary<string, string>());
			this.lstGroups.ReloadList();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// For the blank entry, the null ID formats as an empty string.
			this.hidden_memberID.Text = cboMemberID.SelectedItem == null ? null : ((IDItem)cboMemberID.SelectedItem).ID.ToString();
			this.ForceControlValidation(this.hidden_memberID);
			this.SaveAndClose();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
