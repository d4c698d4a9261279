namespace JalviLia.JalviLia
{
	partial class frmIncidentReportApproverList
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
			pnlAdd = new System.Windows.Forms.Panel();
			lblGroup = new System.Windows.Forms.Label();
			cboGroup = new System.Windows.Forms.ComboBox();
			lblLevel = new System.Windows.Forms.Label();
			txtLevel = new System.Windows.Forms.TextBox();
			cmdAdd = new System.Windows.Forms.Button();
			pnlAdd.SuspendLayout();
			SuspendLayout();
			// 
			// pnlAdd
			// 
			pnlAdd.Controls.Add(lblGroup);
			pnlAdd.Controls.Add(cboGroup);
			pnlAdd.Controls.Add(lblLevel);
			pnlAdd.Controls.Add(txtLevel);
			pnlAdd.Controls.Add(cmdAdd);
			pnlAdd.Dock = System.Windows.Forms.DockStyle.Top;
			pnlAdd.Location = new System.Drawing.Point(0, 0);
			pnlAdd.Name = "pnlAdd";
			pnlAdd.Size = new System.Drawing.Size(800, 34);
			pnlAdd.TabIndex = 1;
			// 
			// lblGroup
			// 
			lblGroup.AutoSize = true;
			lblGroup.Location = new System.Drawing.Point(8, 10);
			lblGroup.Name = "lblGroup";
			lblGroup.Size = new System.Drawing.Size(39, 13);
			lblGroup.TabIndex = 0;
			lblGroup.Text = "Group:";
			// 
			// cboGroup
			// 
			cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboGroup.Location = new System.Drawing.Point(53, 7);
			cboGroup.Name = "cboGroup";
			cboGroup.Size = new System.Drawing.Size(200, 21);
			cboGroup.TabIndex = 1;
			// 
			// lblLevel
			// 
			lblLevel.AutoSize = true;
			lblLevel.Location = new System.Drawing.Point(265, 10);
			lblLevel.Name = "lblLevel";
			lblLevel.Size = new System.Drawing.Size(36, 13);
			lblLevel.TabIndex = 2;
			lblLevel.Text = "Level:";
			// 
			// txtLevel
			// 
			txtLevel.Location = new System.Drawing.Point(307, 7);
			txtLevel.Name = "txtLevel";
			txtLevel.Size = new System.Drawing.Size(50, 20);
			txtLevel.TabIndex = 3;
			// 
			// cmdAdd
			// 
			cmdAdd.Location = new System.Drawing.Point(369, 6);
			cmdAdd.Name = "cmdAdd";
			cmdAdd.Size = new System.Drawing.Size(75, 23);
			cmdAdd.TabIndex = 4;
			cmdAdd.Text = "Add";
			cmdAdd.UseVisualStyleBackColor = true;
			cmdAdd.Click += cmdAdd_Click;
			// 
			// frmIncidentReportApproverList
			// 
			Controls.Add(pnlAdd);
			Name = "frmIncidentReportApproverList";
			Load += frmIncidentReportApproverList_Load;
			pnlAdd.ResumeLayout(false);
			pnlAdd.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel pnlAdd;
		private System.Windows.Forms.Label lblGroup;
		private System.Windows.Forms.ComboBox cboGroup;
		private System.Windows.Forms.Label lblLevel;
		private System.Windows.Forms.TextBox txtLevel;
		private System.Windows.Forms.Button cmdAdd;
	}
}
