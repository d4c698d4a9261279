namespace JalviLia.JalviLia
{
	using System.Windows.Forms;
	using Base.Forms;

	partial class frmGroup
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroup));
			label1 = new System.Windows.Forms.Label();
			txtName = new System.Windows.Forms.TextBox();
			chkAllowCoordinator = new System.Windows.Forms.CheckBox();
			cmdNavigationSecurity = new System.Windows.Forms.Button();
			cmdObjectSecurity = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			lstDeniedFields = new ControlSets.List();
			txtDeniedSchema = new System.Windows.Forms.TextBox();
			txtDeniedObject = new System.Windows.Forms.TextBox();
			txtDeniedField = new System.Windows.Forms.TextBox();
			cmdAddDeniedField = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(38, 13);
			label1.TabIndex = 0;
			label1.Text = "Name:";
			// 
			// txtName
			// 
			txtName.Location = new System.Drawing.Point(106, 12);
			txtName.Name = "txtName";
			txtName.Size = new System.Drawing.Size(200, 20);
			txtName.TabIndex = 0;
			// 
			// chkAllowCoordinator
			// 
			chkAllowCoordinator.AutoSize = true;
			chkAllowCoordinator.Location = new System.Drawing.Point(106, 38);
			chkAllowCoordinator.Name = "chkAllowCoordinator";
			chkAllowCoordinator.Size = new System.Drawing.Size(200, 17);
			chkAllowCoordinator.TabIndex = 1;
			chkAllowCoordinator.Text = "Coordinator (sees the File menu)";
			chkAllowCoordinator.UseVisualStyleBackColor = true;
			// 
			// cmdNavigationSecurity
			// 
			cmdNavigationSecurity.Location = new System.Drawing.Point(12, 64);
			cmdNavigationSecurity.Name = "cmdNavigationSecurity";
			cmdNavigationSecurity.Size = new System.Drawing.Size(130, 23);
			cmdNavigationSecurity.TabIndex = 2;
			cmdNavigationSecurity.Text = "Navigation Security";
			cmdNavigationSecurity.UseVisualStyleBackColor = true;
			cmdNavigationSecurity.Click += cmdNavigationSecurity_Click;
			// 
			// cmdObjectSecurity
			// 
			cmdObjectSecurity.Location = new System.Drawing.Point(148, 64);
			cmdObjectSecurity.Name = "cmdObjectSecurity";
			cmdObjectSecurity.Size = new System.Drawing.Size(130, 23);
			cmdObjectSecurity.TabIndex = 3;
			cmdObjectSecurity.Text = "Object Security";
			cmdObjectSecurity.UseVisualStyleBackColor = true;
			cmdObjectSecurity.Click += cmdObjectSecurity_Click;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 97);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(190, 13);
			label2.TabIndex = 4;
			label2.Text = "Denied Fields (schema, object, field):";
			// 
			// lstDeniedFields
			// 
			lstDeniedFields.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lstDeniedFields.ListName = "GroupDeniedFields";
			lstDeniedFields.Location = new System.Drawing.Point(12, 117);
			lstDeniedFields.Name = "lstDeniedFields";
			lstDeniedFields.Object = "DeniedField";
			lstDeniedFields.Schema = "Security";
			lstDeniedFields.Size = new System.Drawing.Size(436, 200);
			lstDeniedFields.TabIndex = 4;
			// 
			// txtDeniedSchema
			// 
			txtDeniedSchema.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			txtDeniedSchema.Location = new System.Drawing.Point(12, 324);
			txtDeniedSchema.Name = "txtDeniedSchema";
			txtDeniedSchema.Size = new System.Drawing.Size(100, 20);
			txtDeniedSchema.TabIndex = 5;
			// 
			// txtDeniedObject
			// 
			txtDeniedObject.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			txtDeniedObject.Location = new System.Drawing.Point(118, 324);
			txtDeniedObject.Name = "txtDeniedObject";
			txtDeniedObject.Size = new System.Drawing.Size(100, 20);
			txtDeniedObject.TabIndex = 6;
			// 
			// txtDeniedField
			// 
			txtDeniedField.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			txtDeniedField.Location = new System.Drawing.Point(224, 324);
			txtDeniedField.Name = "txtDeniedField";
			txtDeniedField.Size = new System.Drawing.Size(100, 20);
			txtDeniedField.TabIndex = 7;
			// 
			// cmdAddDeniedField
			// 
			cmdAddDeniedField.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cmdAddDeniedField.Location = new System.Drawing.Point(330, 323);
			cmdAddDeniedField.Name = "cmdAddDeniedField";
			cmdAddDeniedField.Size = new System.Drawing.Size(118, 23);
			cmdAddDeniedField.TabIndex = 8;
			cmdAddDeniedField.Text = "Deny Field";
			cmdAddDeniedField.UseVisualStyleBackColor = true;
			cmdAddDeniedField.Click += cmdAddDeniedField_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(373, 360);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 9;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(292, 360);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 10;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmGroup
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(460, 395);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(cmdAddDeniedField);
			Controls.Add(txtDeniedField);
			Controls.Add(txtDeniedObject);
			Controls.Add(txtDeniedSchema);
			Controls.Add(lstDeniedFields);
			Controls.Add(label2);
			Controls.Add(cmdObjectSecurity);
			Controls.Add(cmdNavigationSecurity);
			Controls.Add(chkAllowCoordinator);
			Controls.Add(txtName);
			Controls.Add(label1);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "frmGroup";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Group";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private TextBox txtName;
		private CheckBox chkAllowCoordinator;
		private Button cmdNavigationSecurity;
		private Button cmdObjectSecurity;
		private Label label2;
		private ControlSets.List lstDeniedFields;
		private TextBox txtDeniedSchema;
		private TextBox txtDeniedObject;
		private TextBox txtDeniedField;
		private Button cmdAddDeniedField;
		private Button cmdSave;
		private Button cmdCancel;
	}
}
