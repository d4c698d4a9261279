namespace JalviLia.JalviLia
{
	using System.Windows.Forms;
	using Base.Forms;

	partial class frmUserPasswordReset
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserPasswordReset));
			label1 = new System.Windows.Forms.Label();
			txtNewPassword = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			txtConfirmPassword = new System.Windows.Forms.TextBox();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(81, 13);
			label1.TabIndex = 0;
			label1.Text = "New Password:";
			// 
			// txtNewPassword
			// 
			txtNewPassword.Location = new System.Drawing.Point(116, 12);
			txtNewPassword.Name = "txtNewPassword";
			txtNewPassword.PasswordChar = '*';
			txtNewPassword.Size = new System.Drawing.Size(150, 20);
			txtNewPassword.TabIndex = 0;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 41);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(94, 13);
			label2.TabIndex = 2;
			label2.Text = "Confirm Password:";
			// 
			// txtConfirmPassword
			// 
			txtConfirmPassword.Location = new System.Drawing.Point(116, 38);
			txtConfirmPassword.Name = "txtConfirmPassword";
			txtConfirmPassword.PasswordChar = '*';
			txtConfirmPassword.Size = new System.Drawing.Size(150, 20);
			txtConfirmPassword.TabIndex = 1;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(191, 70);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 2;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(110, 70);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmUserPasswordReset
			// 
			AcceptButton = cmdSave;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(278, 103);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(txtConfirmPassword);
			Controls.Add(label2);
			Controls.Add(txtNewPassword);
			Controls.Add(label1);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "frmUserPasswordReset";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Reset Password";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private TextBox txtNewPassword;
		private Label label2;
		private TextBox txtConfirmPassword;
		private Button cmdSave;
		private Button cmdCancel;
	}
}
