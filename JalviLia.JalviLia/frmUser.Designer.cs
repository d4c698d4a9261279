namespace JalviLia.JalviLia
{
	using System.Windows.Forms;
	using Base.Forms;

	partial class frmUser
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUser));
			label1 = new System.Windows.Forms.Label();
			txtUsername = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			txtPassword = new System.Windows.Forms.TextBox();
			chkForceChangePassword = new System.Windows.Forms.CheckBox();
			label3 = new System.Windows.Forms.Label();
			cboMemberID = new System.Windows.Forms.ComboBox();
			label4 = new System.Windows.Forms.Label();
			lstGroups = new ControlSets.List();
			cboGroup = new System.Windows.Forms.ComboBox();
			cmdAddGroup = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(63, 13);
			label1.TabIndex = 0;
			label1.Text = "User Name:";
			// 
			// txtUsername
			// 
			txtUsername.Location = new System.Drawing.Point(106, 12);
			txtUsername.Name = "txtUsername";
			txtUsername.Size = new System.Drawing.Size(200, 20);
			txtUsername.TabIndex = 0;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 41);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(56, 13);
			label2.TabIndex = 2;
			label2.Text = "Password:";
			// 
			// txtPassword
			// 
			txtPassword.Location = new System.Drawing.Point(106, 38);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new System.Drawing.Size(200, 20);
			txtPassword.TabIndex = 1;
			// 
			// chkForceChangePassword
			// 
			chkForceChangePassword.AutoSize = true;
			chkForceChangePassword.Location = new System.Drawing.Point(106, 64);
			chkForceChangePassword.Name = "chkForceChangePassword";
			chkForceChangePassword.Size = new System.Drawing.Size(200, 17);
			chkForceChangePassword.TabIndex = 2;
			chkForceChangePassword.Text = "Change password at next login";
			chkForceChangePassword.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(12, 90);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(48, 13);
			label3.TabIndex = 4;
			label3.Text = "Member:";
			// 
			// cboMemberID
			// 
			cboMemberID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboMemberID.FormattingEnabled = true;
			cboMemberID.Location = new System.Drawing.Point(106, 87);
			cboMemberID.Name = "cboMemberID";
			cboMemberID.Size = new System.Drawing.Size(200, 21);
			cboMemberID.TabIndex = 3;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(12, 120);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(44, 13);
			label4.TabIndex = 6;
			label4.Text = "Groups:";
			// 
			// lstGroups
			// 
			lstGroups.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lstGroups.ListName = "UserGroups";
			lstGroups.Location = new System.Drawing.Point(12, 140);
			lstGroups.Name = "lstGroups";
			lstGroups.Object = "GroupUser";
			lstGroups.Schema = "Security";
			lstGroups.Size = new System.Drawing.Size(396, 200);
			lstGroups.TabIndex = 4;
			// 
			// cboGroup
			// 
			cboGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboGroup.FormattingEnabled = true;
			cboGroup.Location = new System.Drawing.Point(12, 347);
			cboGroup.Name = "cboGroup";
			cboGroup.Size = new System.Drawing.Size(200, 21);
			cboGroup.TabIndex = 5;
			// 
			// cmdAddGroup
			// 
			cmdAddGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cmdAddGroup.Location = new System.Drawing.Point(218, 346);
			cmdAddGroup.Name = "cmdAddGroup";
			cmdAddGroup.Size = new System.Drawing.Size(88, 23);
			cmdAddGroup.TabIndex = 6;
			cmdAddGroup.Text = "Add Group";
			cmdAddGroup.UseVisualStyleBackColor = true;
			cmdAddGroup.Click += cmdAddGroup_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(333, 385);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 7;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(252, 385);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 8;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmUser
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(420, 420);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(cmdAddGroup);
			Controls.Add(cboGroup);
			Controls.Add(lstGroups);
			Controls.Add(label4);
			Controls.Add(cboMemberID);
			Controls.Add(label3);
			Controls.Add(chkForceChangePassword);
			Controls.Add(txtPassword);
			Controls.Add(label2);
			Controls.Add(txtUsername);
			Controls.Add(label1);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "frmUser";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "User";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private TextBox txtUsername;
		private Label label2;
		private TextBox txtPassword;
		private CheckBox chkForceChangePassword;
		private Label label3;
		private ComboBox cboMemberID;
		private Label label4;
		private ControlSets.List lstGroups;
		private ComboBox cboGroup;
		private Button cmdAddGroup;
		private Button cmdSave;
		private Button cmdCancel;
	}
}
