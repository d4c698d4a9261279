namespace JalviLia.JalviLia
{
	using System.Windows.Forms;

	partial class frmArea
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
			label1 = new System.Windows.Forms.Label();
			txtName = new System.Windows.Forms.TextBox();
			grpDistricts = new System.Windows.Forms.GroupBox();
			lstDistricts = new System.Windows.Forms.ListView();
			colNumber = new System.Windows.Forms.ColumnHeader();
			colName = new System.Windows.Forms.ColumnHeader();
			label2 = new System.Windows.Forms.Label();
			txtDistrictNumber = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			txtDistrictName = new System.Windows.Forms.TextBox();
			cmdAddDistrict = new System.Windows.Forms.Button();
			cmdRemoveDistrict = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			grpDistricts.SuspendLayout();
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
			txtName.Location = new System.Drawing.Point(70, 12);
			txtName.Name = "txtName";
			txtName.Size = new System.Drawing.Size(200, 20);
			txtName.TabIndex = 0;
			// 
			// grpDistricts
			// 
			grpDistricts.Controls.Add(lstDistricts);
			grpDistricts.Controls.Add(label2);
			grpDistricts.Controls.Add(txtDistrictNumber);
			grpDistricts.Controls.Add(label3);
			grpDistricts.Controls.Add(txtDistrictName);
			grpDistricts.Controls.Add(cmdAddDistrict);
			grpDistricts.Controls.Add(cmdRemoveDistrict);
			grpDistricts.Location = new System.Drawing.Point(12, 42);
			grpDistricts.Name = "grpDistricts";
			grpDistricts.Size = new System.Drawing.Size(340, 220);
			grpDistricts.TabIndex = 1;
			grpDistricts.TabStop = false;
			grpDistricts.Text = "Districts";
			// 
			// lstDistricts
			// 
			lstDistricts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colNumber, colName });
			lstDistricts.FullRowSelect = true;
			lstDistricts.HideSelection = false;
			lstDistricts.Location = new System.Drawing.Point(6, 19);
			lstDistricts.Name = "lstDistricts";
			lstDistricts.Size = new System.Drawing.Size(328, 130);
			lstDistricts.TabIndex = 0;
			lstDistricts.View = System.Windows.Forms.View.Details;
			// 
			// colNumber
			// 
			colNumber.Text = "Number";
			colNumber.Width = 80;
			// 
			// colName
			// 
			colName.Text = "Name";
			colName.Width = 220;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 158);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(47, 13);
			label2.TabIndex = 1;
			label2.Text = "Number:";
			// 
			// txtDistrictNumber
			// 
			txtDistrictNumber.Location = new System.Drawing.Point(58, 155);
			txtDistrictNumber.Name = "txtDistrictNumber";
			txtDistrictNumber.Size = new System.Drawing.Size(60, 20);
			txtDistrictNumber.TabIndex = 1;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(124, 158);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(38, 13);
			label3.TabIndex = 2;
			label3.Text = "Name:";
			// 
			// txtDistrictName
			// 
			txtDistrictName.Location = new System.Drawing.Point(168, 155);
			txtDistrictName.Name = "txtDistrictName";
			txtDistrictName.Size = new System.Drawing.Size(166, 20);
			txtDistrictName.TabIndex = 2;
			// 
			// cmdAddDistrict
			// 
			cmdAddDistrict.Location = new System.Drawing.Point(178, 185);
			cmdAddDistrict.Name = "cmdAddDistrict";
			cmdAddDistrict.Size = new System.Drawing.Size(75, 23);
			cmdAddDistrict.TabIndex = 3;
			cmdAddDistrict.Text = "Add";
			cmdAddDistrict.UseVisualStyleBackColor = true;
			cmdAddDistrict.Click += cmdAddDistrict_Click;
			// 
			// cmdRemoveDistrict
			// 
			cmdRemoveDistrict.Location = new System.Drawing.Point(259, 185);
			cmdRemoveDistrict.Name = "cmdRemoveDistrict";
			cmdRemoveDistrict.Size = new System.Drawing.Size(75, 23);
			cmdRemoveDistrict.TabIndex = 4;
			cmdRemoveDistrict.Text = "Remove";
			cmdRemoveDistrict.UseVisualStyleBackColor = true;
			cmdRemoveDistrict.Click += cmdRemoveDistrict_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(277, 272);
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
			cmdCancel.Location = new System.Drawing.Point(196, 272);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmArea
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(364, 305);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(grpDistricts);
			Controls.Add(txtName);
			Controls.Add(label1);
			Name = "frmArea";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Area";
			grpDistricts.ResumeLayout(false);
			grpDistricts.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private TextBox txtName;
		private GroupBox grpDistricts;
		private ListView lstDistricts;
		private ColumnHeader colNumber;
		private ColumnHeader colName;
		private Label label2;
		private TextBox txtDistrictNumber;
		private Label label3;
		private TextBox txtDistrictName;
		private Button cmdAddDistrict;
		private Button cmdRemoveDistrict;
		private Button cmdSave;
		private Button cmdCancel;

	}
}
