/*
 * Edits a Member record: each input control's Tag names the Member field it holds, and the chosen
 * user goes through an invisible control because the combo box holds UserItem wrappers rather than
 * IDs. OnInitialize tags the controls and fills the combo; PostInitialize reselects the stored
 * user; the Save button copies the selection back before saving.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using Business.Base;
	using Business.Base.SearchQuery;
	using Business.Member;
	using Business.Security;
	using Data;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	public partial class frmMember : DataForm
	{
		/// <summary>
		/// Holds the user ID as text, since the combo box itself carries no data-field tag.
		/// </summary>
		Control hidden_userID = new Control();
		public frmMember()
		{
			InitializeComponent();

			Controls.Add(this.hidden_userID);
		}

		public override Type DataObjectType
		{
			get { return typeof(Member); }
		}

		public override void OnInitialize()
		{
			// necessary for logic in PostInitialize
			this.hidden_userID.Visible = false;
			this.hidden_userID.Tag = new Dictionary<string, string>() {
				{ "datafield", "UserID" }
			};

			this.txtFirstName.Tag = new Dictionary<string, string>() {
				{ "datafield", "FirstName" }
			};
			this.txtLastName.Tag = new Dictionary<string, string>() {
				{ "datafield", "LastName" }
			};
			this.txtRank.Tag = new Dictionary<string, string>() {
				{ "datafield", "Rank" }
			};
			this.txtMemberNumber.Tag = new Dictionary<string, string>() {
				{ "datafield", "MemberNumber" }
			};
			this.txtPhoneNumber.Tag = new Dictionary<string, string>() {
				{ "datafield", "PhoneNumber" }
			};
			this.txtEmail.Tag = new Dictionary<string, string>() {
				{ "datafield", "Email" }
			};

			User[] users =   DataObject.GetManyByQuery<User>();
			
			    // The first entry has a null ID and an empty name, so choosing it stores an empty
			    // user ID.
			    cboUserID.Items.Add(new UserItem(null, string.Empty));
			foreach (User user in users)
			{
				cboUserID.Items.Add(new UserItem(user.UserID, user.Username));
			}
		}
		public override void PostInitialize()
		{
			// Runs only when loading an existing record with a stored ID; if no entry matches, the
			// combo keeps its default selection.
			if (this.CurrentViewMode == ViewMode.Load && this.hidden_userID.Text != "")
			{
				foreach (UserItem item in this.cboUserID.Items)
				{
					// A null long? never equals a long, so the blank entry can never match here.
					if (item.UserID == Convert.ToInt64(this.hidden_userID.Text))
					{
                        cboUserID.SelectedItem = item;
						return;
					}
				}
			}
		}

		private class UserItem
		{
			private long? _userID;
			private string _name;

			public UserItem(long? userID, string name)
			{
				this._userID = userID;
				this._name = name;
			}

			public long? UserID
			{
				get { return _userID; }
			}

			public override string ToString()
			{
				return this._name;
			}
		}
		private void cmdSave_Click(object sender, EventArgs e)
		{
            if(cboUserID.SelectedItem != null)
			{
                // A null UserID converts to an empty string, so user 42 gives "42" and the blank
                // entry gives "".
                this.hidden_userID.Text = ((UserItem)this.cboUserID.SelectedItem).UserID.ToString();
            }
            else
            {
                this.hidden_userID.Text = null;
            }
			// necessary for logic in PostInitialize
			this.ForceControlValidation(this.hidden_userID);

			// The form closes only when Save reports success; otherwise it stays open with the
			// entered values.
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
