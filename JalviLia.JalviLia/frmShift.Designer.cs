namespace JalviLia.JalviLia
{
	using System.Windows.Forms;

	partial class frmShift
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
			lblStartTime = new System.Windows.Forms.Label();
			txtStartTime = new System.Windows.Forms.TextBox();
			lblEndTime = new System.Windows.Forms.Label();
			txtEndTime = new System.Windows.Forms.TextBox();
			grpBriefing = new System.Windows.Forms.GroupBox();
			lblMissing = new System.Windows.Forms.Label();
			txtMissing = new System.Windows.Forms.TextBox();
			lblProcedure = new System.Windows.Forms.Label();
			txtProcedure = new System.Windows.Forms.TextBox();
			lblNotes = new System.Windows.Forms.Label();
			txtNotes = new System.Windows.Forms.TextBox();
			grpAssignments = new System.Windows.Forms.GroupBox();
			grdAssignments = new System.Windows.Forms.DataGridView();
			cmdNewAssignment = new System.Windows.Forms.Button();
			cmdEditAssignment = new System.Windows.Forms.Button();
			cmdRemoveAssignment = new System.Windows.Forms.Button();
			grpAssignment = new System.Windows.Forms.GroupBox();
			lblVehicle = new System.Windows.Forms.Label();
			cboVehicle = new System.Windows.Forms.ComboBox();
			lblDivision = new System.Windows.Forms.Label();
			cboDivision = new System.Windows.Forms.ComboBox();
			lblAssignmentType = new System.Windows.Forms.Label();
			cboAssignmentType = new System.Windows.Forms.ComboBox();
			lblAssignmentService = new System.Windows.Forms.Label();
			cboAssignmentService = new System.Windows.Forms.ComboBox();
			lblSwapAssignment = new System.Windows.Forms.Label();
			cboSwapAssignment = new System.Windows.Forms.ComboBox();
			lblMembers = new System.Windows.Forms.Label();
			clbMembers = new System.Windows.Forms.CheckedListBox();
			lblDistricts = new System.Windows.Forms.Label();
			clbDistricts = new System.Windows.Forms.CheckedListBox();
			lblCheckbacks = new System.Windows.Forms.Label();
			txtCheckbacks = new System.Windows.Forms.TextBox();
			cmdSaveAssignment = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			colVehicle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colDivision = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colTypeService = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colMembers = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colDistricts = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colSwap = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCheckbacks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			grpBriefing.SuspendLayout();
			grpAssignments.SuspendLayout();
			grpAssignment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdAssignments).BeginInit();
			SuspendLayout();
			// 
			// lblStartTime
			// 
			lblStartTime.AutoSize = true;
			lblStartTime.Location = new System.Drawing.Point(12, 15);
			lblStartTime.Name = "lblStartTime";
			lblStartTime.TabIndex = 0;
			lblStartTime.Text = "Start:";
			// 
			// txtStartTime
			// 
			txtStartTime.Location = new System.Drawing.Point(60, 12);
			txtStartTime.Name = "txtStartTime";
			txtStartTime.Size = new System.Drawing.Size(140, 20);
			txtStartTime.TabIndex = 1;
			// 
			// lblEndTime
			// 
			lblEndTime.AutoSize = true;
			lblEndTime.Location = new System.Drawing.Point(220, 15);
			lblEndTime.Name = "lblEndTime";
			lblEndTime.TabIndex = 2;
			lblEndTime.Text = "End:";
			// 
			// txtEndTime
			// 
			txtEndTime.Location = new System.Drawing.Point(260, 12);
			txtEndTime.Name = "txtEndTime";
			txtEndTime.Size = new System.Drawing.Size(140, 20);
			txtEndTime.TabIndex = 3;
			// 
			// grpBriefing
			// 
			grpBriefing.Controls.Add(lblMissing);
			grpBriefing.Controls.Add(txtMissing);
			grpBriefing.Controls.Add(lblProcedure);
			grpBriefing.Controls.Add(txtProcedure);
			grpBriefing.Controls.Add(lblNotes);
			grpBriefing.Controls.Add(txtNotes);
			grpBriefing.Location = new System.Drawing.Point(12, 40);
			grpBriefing.Name = "grpBriefing";
			grpBriefing.Size = new System.Drawing.Size(736, 120);
			grpBriefing.TabIndex = 4;
			grpBriefing.TabStop = false;
			grpBriefing.Text = "Briefing";
			// 
			// lblMissing
			// 
			lblMissing.AutoSize = true;
			lblMissing.Location = new System.Drawing.Point(8, 22);
			lblMissing.Name = "lblMissing";
			lblMissing.TabIndex = 5;
			lblMissing.Text = "Missing:";
			// 
			// txtMissing
			// 
			txtMissing.Location = new System.Drawing.Point(80, 19);
			txtMissing.Name = "txtMissing";
			txtMissing.Size = new System.Drawing.Size(640, 20);
			txtMissing.TabIndex = 6;
			// 
			// lblProcedure
			// 
			lblProcedure.AutoSize = true;
			lblProcedure.Location = new System.Drawing.Point(8, 48);
			lblProcedure.Name = "lblProcedure";
			lblProcedure.TabIndex = 7;
			lblProcedure.Text = "Procedure:";
			// 
			// txtProcedure
			// 
			txtProcedure.Location = new System.Drawing.Point(80, 45);
			txtProcedure.Multiline = true;
			txtProcedure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtProcedure.Name = "txtProcedure";
			txtProcedure.Size = new System.Drawing.Size(640, 30);
			txtProcedure.TabIndex = 8;
			// 
			// lblNotes
			// 
			lblNotes.AutoSize = true;
			lblNotes.Location = new System.Drawing.Point(8, 84);
			lblNotes.Name = "lblNotes";
			lblNotes.TabIndex = 9;
			lblNotes.Text = "Notes:";
			// 
			// txtNotes
			// 
			txtNotes.Location = new System.Drawing.Point(80, 81);
			txtNotes.Multiline = true;
			txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtNotes.Name = "txtNotes";
			txtNotes.Size = new System.Drawing.Size(640, 30);
			txtNotes.TabIndex = 10;
			// 
			// grpAssignments
			// 
			grpAssignments.Controls.Add(grdAssignments);
			grpAssignments.Controls.Add(cmdNewAssignment);
			grpAssignments.Controls.Add(cmdEditAssignment);
			grpAssignments.Controls.Add(cmdRemoveAssignment);
			grpAssignments.Location = new System.Drawing.Point(12, 166);
			grpAssignments.Name = "grpAssignments";
			grpAssignments.Size = new System.Drawing.Size(736, 200);
			grpAssignments.TabIndex = 11;
			grpAssignments.TabStop = false;
			grpAssignments.Text = "Assignments";
			// 
			// grdAssignments
			// 
			grdAssignments.AllowUserToAddRows = false;
			grdAssignments.AllowUserToDeleteRows = false;
			grdAssignments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grdAssignments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colVehicle, colDivision, colTypeService, colMembers, colDistricts, colSwap, colCheckbacks });
			grdAssignments.Location = new System.Drawing.Point(8, 19);
			grdAssignments.MultiSelect = false;
			grdAssignments.Name = "grdAssignments";
			grdAssignments.ReadOnly = true;
			grdAssignments.RowHeadersVisible = false;
			grdAssignments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			grdAssignments.Size = new System.Drawing.Size(720, 145);
			grdAssignments.TabIndex = 12;
			// 
			// cmdNewAssignment
			// 
			cmdNewAssignment.Location = new System.Drawing.Point(8, 169);
			cmdNewAssignment.Name = "cmdNewAssignment";
			cmdNewAssignment.Size = new System.Drawing.Size(75, 23);
			cmdNewAssignment.TabIndex = 13;
			cmdNewAssignment.Text = "New";
			cmdNewAssignment.UseVisualStyleBackColor = true;
			cmdNewAssignment.Click += cmdNewAssignment_Click;
			// 
			// cmdEditAssignment
			// 
			cmdEditAssignment.Location = new System.Drawing.Point(89, 169);
			cmdEditAssignment.Name = "cmdEditAssignment";
			cmdEditAssignment.Size = new System.Drawing.Size(75, 23);
			cmdEditAssignment.TabIndex = 14;
			cmdEditAssignment.Text = "Edit";
			cmdEditAssignment.UseVisualStyleBackColor = true;
			cmdEditAssignment.Click += cmdEditAssignment_Click;
			// 
			// cmdRemoveAssignment
			// 
			cmdRemoveAssignment.Location = new System.Drawing.Point(170, 169);
			cmdRemoveAssignment.Name = "cmdRemoveAssignment";
			cmdRemoveAssignment.Size = new System.Drawing.Size(75, 23);
			cmdRemoveAssignment.TabIndex = 15;
			cmdRemoveAssignment.Text = "Remove";
			cmdRemoveAssignment.UseVisualStyleBackColor = true;
			cmdRemoveAssignment.Click += cmdRemoveAssignment_Click;
			// 
			// grpAssignment
			// 
			grpAssignment.Controls.Add(lblVehicle);
			grpAssignment.Controls.Add(cboVehicle);
			grpAssignment.Controls.Add(lblDivision);
			grpAssignment.Controls.Add(cboDivision);
			grpAssignment.Controls.Add(lblAssignmentType);
			grpAssignment.Controls.Add(cboAssignmentType);
			grpAssignment.Controls.Add(lblAssignmentService);
			grpAssignment.Controls.Add(cboAssignmentService);
			grpAssignment.Controls.Add(lblSwapAssignment);
			grpAssignment.Controls.Add(cboSwapAssignment);
			grpAssignment.Controls.Add(lblMembers);
			grpAssignment.Controls.Add(clbMembers);
			grpAssignment.Controls.Add(lblDistricts);
			grpAssignment.Controls.Add(clbDistricts);
			grpAssignment.Controls.Add(lblCheckbacks);
			grpAssignment.Controls.Add(txtCheckbacks);
			grpAssignment.Controls.Add(cmdSaveAssignment);
			grpAssignment.Location = new System.Drawing.Point(12, 372);
			grpAssignment.Name = "grpAssignment";
			grpAssignment.Size = new System.Drawing.Size(736, 230);
			grpAssignment.TabIndex = 16;
			grpAssignment.TabStop = false;
			grpAssignment.Text = "Assignment";
			// 
			// lblVehicle
			// 
			lblVehicle.AutoSize = true;
			lblVehicle.Location = new System.Drawing.Point(8, 25);
			lblVehicle.Name = "lblVehicle";
			lblVehicle.TabIndex = 17;
			lblVehicle.Text = "Vehicle:";
			// 
			// cboVehicle
			// 
			cboVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboVehicle.FormattingEnabled = true;
			cboVehicle.Location = new System.Drawing.Point(80, 22);
			cboVehicle.Name = "cboVehicle";
			cboVehicle.Size = new System.Drawing.Size(150, 21);
			cboVehicle.TabIndex = 18;
			// 
			// lblDivision
			// 
			lblDivision.AutoSize = true;
			lblDivision.Location = new System.Drawing.Point(8, 52);
			lblDivision.Name = "lblDivision";
			lblDivision.TabIndex = 19;
			lblDivision.Text = "Division:";
			// 
			// cboDivision
			// 
			cboDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboDivision.FormattingEnabled = true;
			cboDivision.Location = new System.Drawing.Point(80, 49);
			cboDivision.Name = "cboDivision";
			cboDivision.Size = new System.Drawing.Size(150, 21);
			cboDivision.TabIndex = 20;
			// 
			// lblAssignmentType
			// 
			lblAssignmentType.AutoSize = true;
			lblAssignmentType.Location = new System.Drawing.Point(8, 79);
			lblAssignmentType.Name = "lblAssignmentType";
			lblAssignmentType.TabIndex = 21;
			lblAssignmentType.Text = "Type:";
			// 
			// cboAssignmentType
			// 
			cboAssignmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboAssignmentType.FormattingEnabled = true;
			cboAssignmentType.Location = new System.Drawing.Point(80, 76);
			cboAssignmentType.Name = "cboAssignmentType";
			cboAssignmentType.Size = new System.Drawing.Size(150, 21);
			cboAssignmentType.TabIndex = 22;
			// 
			// lblAssignmentService
			// 
			lblAssignmentService.AutoSize = true;
			lblAssignmentService.Location = new System.Drawing.Point(8, 106);
			lblAssignmentService.Name = "lblAssignmentService";
			lblAssignmentService.TabIndex = 23;
			lblAssignmentService.Text = "Service:";
			// 
			// cboAssignmentService
			// 
			cboAssignmentService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboAssignmentService.FormattingEnabled = true;
			cboAssignmentService.Location = new System.Drawing.Point(80, 103);
			cboAssignmentService.Name = "cboAssignmentService";
			cboAssignmentService.Size = new System.Drawing.Size(150, 21);
			cboAssignmentService.TabIndex = 24;
			// 
			// lblSwapAssignment
			// 
			lblSwapAssignment.AutoSize = true;
			lblSwapAssignment.Location = new System.Drawing.Point(8, 133);
			lblSwapAssignment.Name = "lblSwapAssignment";
			lblSwapAssignment.TabIndex = 25;
			lblSwapAssignment.Text = "Swap With:";
			// 
			// cboSwapAssignment
			// 
			cboSwapAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboSwapAssignment.FormattingEnabled = true;
			cboSwapAssignment.Location = new System.Drawing.Point(80, 130);
			cboSwapAssignment.Name = "cboSwapAssignment";
			cboSwapAssignment.Size = new System.Drawing.Size(150, 21);
			cboSwapAssignment.TabIndex = 26;
			// 
			// lblMembers
			// 
			lblMembers.AutoSize = true;
			lblMembers.Location = new System.Drawing.Point(245, 20);
			lblMembers.Name = "lblMembers";
			lblMembers.TabIndex = 27;
			lblMembers.Text = "Members:";
			// 
			// clbMembers
			// 
			clbMembers.CheckOnClick = true;
			clbMembers.FormattingEnabled = true;
			clbMembers.Location = new System.Drawing.Point(245, 38);
			clbMembers.Name = "clbMembers";
			clbMembers.Size = new System.Drawing.Size(160, 154);
			clbMembers.TabIndex = 28;
			// 
			// lblDistricts
			// 
			lblDistricts.AutoSize = true;
			lblDistricts.Location = new System.Drawing.Point(415, 20);
			lblDistricts.Name = "lblDistricts";
			lblDistricts.TabIndex = 29;
			lblDistricts.Text = "Districts:";
			// 
			// clbDistricts
			// 
			clbDistricts.CheckOnClick = true;
			clbDistricts.FormattingEnabled = true;
			clbDistricts.Location = new System.Drawing.Point(415, 38);
			clbDistricts.Name = "clbDistricts";
			clbDistricts.Size = new System.Drawing.Size(150, 154);
			clbDistricts.TabIndex = 30;
			// 
			// lblCheckbacks
			// 
			lblCheckbacks.AutoSize = true;
			lblCheckbacks.Location = new System.Drawing.Point(575, 20);
			lblCheckbacks.Name = "lblCheckbacks";
			lblCheckbacks.TabIndex = 31;
			lblCheckbacks.Text = "Checkbacks (one a line):";
			// 
			// txtCheckbacks
			// 
			txtCheckbacks.Location = new System.Drawing.Point(575, 38);
			txtCheckbacks.Multiline = true;
			txtCheckbacks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtCheckbacks.Name = "txtCheckbacks";
			txtCheckbacks.Size = new System.Drawing.Size(150, 154);
			txtCheckbacks.TabIndex = 32;
			// 
			// cmdSaveAssignment
			// 
			cmdSaveAssignment.Location = new System.Drawing.Point(8, 196);
			cmdSaveAssignment.Name = "cmdSaveAssignment";
			cmdSaveAssignment.Size = new System.Drawing.Size(120, 23);
			cmdSaveAssignment.TabIndex = 33;
			cmdSaveAssignment.Text = "Save Assignment";
			cmdSaveAssignment.UseVisualStyleBackColor = true;
			cmdSaveAssignment.Click += cmdSaveAssignment_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(673, 608);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 34;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(592, 608);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 35;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// colVehicle
			// 
			colVehicle.HeaderText = "Vehicle";
			colVehicle.Name = "colVehicle";
			colVehicle.ReadOnly = true;
			colVehicle.Width = 70;
			// 
			// colDivision
			// 
			colDivision.HeaderText = "Division";
			colDivision.Name = "colDivision";
			colDivision.ReadOnly = true;
			colDivision.Width = 90;
			// 
			// colTypeService
			// 
			colTypeService.HeaderText = "Type/Service";
			colTypeService.Name = "colTypeService";
			colTypeService.ReadOnly = true;
			colTypeService.Width = 110;
			// 
			// colMembers
			// 
			colMembers.HeaderText = "Members";
			colMembers.Name = "colMembers";
			colMembers.ReadOnly = true;
			colMembers.Width = 110;
			// 
			// colDistricts
			// 
			colDistricts.HeaderText = "Districts";
			colDistricts.Name = "colDistricts";
			colDistricts.ReadOnly = true;
			colDistricts.Width = 90;
			// 
			// colSwap
			// 
			colSwap.HeaderText = "Swap";
			colSwap.Name = "colSwap";
			colSwap.ReadOnly = true;
			colSwap.Width = 110;
			// 
			// colCheckbacks
			// 
			colCheckbacks.HeaderText = "Checkbacks";
			colCheckbacks.Name = "colCheckbacks";
			colCheckbacks.ReadOnly = true;
			colCheckbacks.Width = 137;
			// 
			// frmShift
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(760, 643);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(grpAssignment);
			Controls.Add(grpAssignments);
			Controls.Add(grpBriefing);
			Controls.Add(txtEndTime);
			Controls.Add(lblEndTime);
			Controls.Add(txtStartTime);
			Controls.Add(lblStartTime);
			Name = "frmShift";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Shift";
			((System.ComponentModel.ISupportInitialize)grdAssignments).EndInit();
			grpBriefing.ResumeLayout(false);
			grpBriefing.PerformLayout();
			grpAssignments.ResumeLayout(false);
			grpAssignments.PerformLayout();
			grpAssignment.ResumeLayout(false);
			grpAssignment.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label lblStartTime;
		private TextBox txtStartTime;
		private Label lblEndTime;
		private TextBox txtEndTime;
		private GroupBox grpBriefing;
		private Label lblMissing;
		private TextBox txtMissing;
		private Label lblProcedure;
		private TextBox txtProcedure;
		private Label lblNotes;
		private TextBox txtNotes;
		private GroupBox grpAssignments;
		private DataGridView grdAssignments;
		private Button cmdNewAssignment;
		private Button cmdEditAssignment;
		private Button cmdRemoveAssignment;
		private GroupBox grpAssignment;
		private Label lblVehicle;
		private ComboBox cboVehicle;
		private Label lblDivision;
		private ComboBox cboDivision;
		private Label lblAssignmentType;
		private ComboBox cboAssignmentType;
		private Label lblAssignmentService;
		private ComboBox cboAssignmentService;
		private Label lblSwapAssignment;
		private ComboBox cboSwapAssignment;
		private Label lblMembers;
		private CheckedListBox clbMembers;
		private Label lblDistricts;
		private CheckedListBox clbDistricts;
		private Label lblCheckbacks;
		private TextBox txtCheckbacks;
		private Button cmdSaveAssignment;
		private Button cmdSave;
		private Button cmdCancel;
		private DataGridViewTextBoxColumn colVehicle;
		private DataGridViewTextBoxColumn colDivision;
		private DataGridViewTextBoxColumn colTypeService;
		private DataGridViewTextBoxColumn colMembers;
		private DataGridViewTextBoxColumn colDistricts;
		private DataGridViewTextBoxColumn colSwap;
		private DataGridViewTextBoxColumn colCheckbacks;
	}
}
