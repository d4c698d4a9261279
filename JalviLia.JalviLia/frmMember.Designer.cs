namespace JalviLia.JalviLia
{
	using System.Windows.Forms;
	using Base.Forms;

	partial class frmMember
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMember));
			label1 = new System.Windows.Forms.Label();
			cboUserID = new System.Windows.Forms.ComboBox();
			label2 = new System.Windows.Forms.Label();
			txtFirstName = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			txtRank = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			txtMemberNumber = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			txtPhoneNumber = new System.Windows.Forms.MaskedTextBox();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			label6 = new System.Windows.Forms.Label();
			txtEmail = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			txtLastName = new System.Windows.Forms.TextBox();
			SuspendLayout();
			// 
			// label1
			// 
			label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(46, 13);
			label1.TabIndex = 0;
			label1.Text = "User ID:";
			// 
			// cboUserID
			// 
			cboUserID.Anchor = System.Windows.Forms.AnchorStyles.None;
			cboUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboUserID.FormattingEnabled = true;
			cboUserID.Location = new System.Drawing.Point(106, 12);
			cboUserID.Name = "cboUserID";
			cboUserID.Size = new System.Drawing.Size(121, 21);
			cboUserID.TabIndex = 0;
			// 
			// label2
			// 
			label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 42);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(60, 13);
			label2.TabIndex = 2;
			label2.Text = "First Name:";
			// 
			// txtFirstName
			// 
			txtFirstName.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtFirstName.Location = new System.Drawing.Point(106, 39);
			txtFirstName.Name = "txtFirstName";
			txtFirstName.Size = new System.Drawing.Size(121, 20);
			txtFirstName.TabIndex = 1;
			// 
			// label3
			// 
			label3.Anchor = System.Windows.Forms.AnchorStyles.None;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(12, 94);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(36, 13);
			label3.TabIndex = 2;
			label3.Text = "Rank:";
			// 
			// txtRank
			// 
			txtRank.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtRank.Location = new System.Drawing.Point(106, 91);
			txtRank.Name = "txtRank";
			txtRank.Size = new System.Drawing.Size(121, 20);
			txtRank.TabIndex = 3;
			// 
			// label4
			// 
			label4.Anchor = System.Windows.Forms.AnchorStyles.None;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(12, 120);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(88, 13);
			label4.TabIndex = 2;
			label4.Text = "Member Number:";
			// 
			// txtMemberNumber
			// 
			txtMemberNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtMemberNumber.Location = new System.Drawing.Point(106, 117);
			txtMemberNumber.Name = "txtMemberNumber";
			txtMemberNumber.Size = new System.Drawing.Size(33, 20);
			txtMemberNumber.TabIndex = 4;
			// 
			// label5
			// 
			label5.Anchor = System.Windows.Forms.AnchorStyles.None;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(12, 147);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(81, 13);
			label5.TabIndex = 4;
			label5.Text = "Phone Number:";
			// 
			// txtPhoneNumber
			// 
			txtPhoneNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtPhoneNumber.Location = new System.Drawing.Point(106, 143);
			txtPhoneNumber.Mask = "(999) 000-0000";
			txtPhoneNumber.Name = "txtPhoneNumber";
			txtPhoneNumber.Size = new System.Drawing.Size(121, 20);
			txtPhoneNumber.TabIndex = 5;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(172, 195);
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
			cmdCancel.Location = new System.Drawing.Point(91, 195);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 8;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// label6
			// 
			label6.Anchor = System.Windows.Forms.AnchorStyles.None;
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(12, 172);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(76, 13);
			label6.TabIndex = 4;
			label6.Text = "Email Address:";
			// 
			// txtEmail
			// 
			txtEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtEmail.Location = new System.Drawing.Point(106, 169);
			txtEmail.Name = "txtEmail";
			txtEmail.Size = new System.Drawing.Size(121, 20);
			txtEmail.TabIndex = 6;
			// 
			// label7
			// 
			label7.Anchor = System.Windows.Forms.AnchorStyles.None;
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(12, 68);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(61, 13);
			label7.TabIndex = 2;
			label7.Text = "Last Name:";
			// 
			// txtLastName
			// 
			txtLastName.Anchor = System.Windows.Forms.AnchorStyles.None;
			txtLastName.Location = new System.Drawing.Point(106, 65);
			txtLastName.Name = "txtLastName";
			txtLastName.Size = new System.Drawing.Size(121, 20);
			txtLastName.TabIndex = 2;
			// 
			// frmMember
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(259, 228);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(label6);
			Controls.Add(txtPhoneNumber);
			Controls.Add(label5);
			Controls.Add(txtMemberNumber);
			Controls.Add(label4);
			Controls.Add(txtEmail);
			Controls.Add(txtRank);
			Controls.Add(label3);
			Controls.Add(txtLastName);
			Controls.Add(label7);
			Controls.Add(txtFirstName);
			Controls.Add(label2);
			Controls.Add(cboUserID);
			Controls.Add(label1);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "frmMember";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Member";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private ComboBox cboUserID;
		private Label label2;
		private TextBox txtFirstName;
		private Label label3;
		private TextBox txtRank;
		private Label label4;
		private TextBox txtMemberNumber;
		private Label label5;
		private MaskedTextBox txtPhoneNumber;
		private Button cmdSave;
		private Button cmdCancel;
		private Label label6;
		private TextBox txtEmail;
		private Label label7;
		private TextBox txtLastName;

	}
}
