namespace JalviLia.JalviLia
{
	using Base.Forms;
	partial class frmSupportManager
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
			grdTickets = new System.Windows.Forms.DataGridView();
			colRaisedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colAnswered = new System.Windows.Forms.DataGridViewTextBoxColumn();
			grpTicket = new System.Windows.Forms.GroupBox();
			lblDescription = new System.Windows.Forms.Label();
			txtDescription = new System.Windows.Forms.TextBox();
			lblAnswer = new System.Windows.Forms.Label();
			txtAnswer = new System.Windows.Forms.TextBox();
			lblStatus = new System.Windows.Forms.Label();
			cboStatus = new System.Windows.Forms.ComboBox();
			cmdSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)grdTickets).BeginInit();
			grpTicket.SuspendLayout();
			SuspendLayout();
			// 
			// grdTickets
			// 
			grdTickets.AllowUserToAddRows = false;
			grdTickets.AllowUserToDeleteRows = false;
			grdTickets.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grdTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colRaisedBy, colSubject, colStatus, colCreated, colAnswered });
			grdTickets.Location = new System.Drawing.Point(12, 12);
			grdTickets.MultiSelect = false;
			grdTickets.Name = "grdTickets";
			grdTickets.ReadOnly = true;
			grdTickets.RowHeadersVisible = false;
			grdTickets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			grdTickets.Size = new System.Drawing.Size(660, 200);
			grdTickets.TabIndex = 0;
			grdTickets.SelectionChanged += grdTickets_SelectionChanged;
			// 
			// colRaisedBy
			// 
			colRaisedBy.HeaderText = "Raised By";
			colRaisedBy.Name = "colRaisedBy";
			// 
			// colSubject
			// 
			colSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			colSubject.HeaderText = "Subject";
			colSubject.Name = "colSubject";
			// 
			// colStatus
			// 
			colStatus.HeaderText = "Status";
			colStatus.Name = "colStatus";
			colStatus.Width = 80;
			// 
			// colCreated
			// 
			colCreated.HeaderText = "Raised";
			colCreated.Name = "colCreated";
			colCreated.Width = 120;
			// 
			// colAnswered
			// 
			colAnswered.HeaderText = "Answered";
			colAnswered.Name = "colAnswered";
			colAnswered.Width = 120;
			// 
			// grpTicket
			// 
			grpTicket.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grpTicket.Controls.Add(lblDescription);
			grpTicket.Controls.Add(txtDescription);
			grpTicket.Controls.Add(lblAnswer);
			grpTicket.Controls.Add(txtAnswer);
			grpTicket.Controls.Add(lblStatus);
			grpTicket.Controls.Add(cboStatus);
			grpTicket.Controls.Add(cmdSave);
			grpTicket.Location = new System.Drawing.Point(12, 220);
			grpTicket.Name = "grpTicket";
			grpTicket.Size = new System.Drawing.Size(660, 230);
			grpTicket.TabIndex = 1;
			grpTicket.TabStop = false;
			grpTicket.Text = "Ticket";
			// 
			// lblDescription
			// 
			lblDescription.AutoSize = true;
			lblDescription.Location = new System.Drawing.Point(10, 24);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size(63, 13);
			lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtDescription.Location = new System.Drawing.Point(90, 21);
			txtDescription.Multiline = true;
			txtDescription.Name = "txtDescription";
			txtDescription.ReadOnly = true;
			txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtDescription.Size = new System.Drawing.Size(560, 70);
			txtDescription.TabIndex = 0;
			// 
			// lblAnswer
			// 
			lblAnswer.AutoSize = true;
			lblAnswer.Location = new System.Drawing.Point(10, 100);
			lblAnswer.Name = "lblAnswer";
			lblAnswer.Size = new System.Drawing.Size(45, 13);
			lblAnswer.Text = "Answer:";
			// 
			// txtAnswer
			// 
			txtAnswer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtAnswer.Location = new System.Drawing.Point(90, 97);
			txtAnswer.Multiline = true;
			txtAnswer.Name = "txtAnswer";
			txtAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtAnswer.Size = new System.Drawing.Size(560, 70);
			txtAnswer.TabIndex = 1;
			// 
			// lblStatus
			// 
			lblStatus.AutoSize = true;
			lblStatus.Location = new System.Drawing.Point(10, 180);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new System.Drawing.Size(40, 13);
			lblStatus.Text = "Status:";
			// 
			// cboStatus
			// 
			cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboStatus.Location = new System.Drawing.Point(90, 177);
			cboStatus.Name = "cboStatus";
			cboStatus.Size = new System.Drawing.Size(121, 21);
			cboStatus.TabIndex = 2;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(575, 195);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 3;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// frmSupportManager
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(684, 462);
			Controls.Add(grdTickets);
			Controls.Add(grpTicket);
			Name = "frmSupportManager";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Support Manager";
			Load += frmSupportManager_Load;
			((System.ComponentModel.ISupportInitialize)grdTickets).EndInit();
			grpTicket.ResumeLayout(false);
			grpTicket.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.DataGridView grdTickets;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRaisedBy;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCreated;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAnswered;
		private System.Windows.Forms.GroupBox grpTicket;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblAnswer;
		private System.Windows.Forms.TextBox txtAnswer;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ComboBox cboStatus;
		private System.Windows.Forms.Button cmdSave;
	}
}
