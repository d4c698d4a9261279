namespace JalviLia.JalviLia
{
	using Base.Forms;
	partial class frmSupportMyTickets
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
			colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colAnswered = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			grpNew = new System.Windows.Forms.GroupBox();
			lblSubject = new System.Windows.Forms.Label();
			txtSubject = new System.Windows.Forms.TextBox();
			lblDescription = new System.Windows.Forms.Label();
			txtDescription = new System.Windows.Forms.TextBox();
			cmdSubmit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)grdTickets).BeginInit();
			grpNew.SuspendLayout();
			SuspendLayout();
			// 
			// grdTickets
			// 
			grdTickets.AllowUserToAddRows = false;
			grdTickets.AllowUserToDeleteRows = false;
			grdTickets.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grdTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colSubject, colStatus, colCreated, colAnswered, colAnswer });
			grdTickets.Location = new System.Drawing.Point(12, 12);
			grdTickets.Name = "grdTickets";
			grdTickets.ReadOnly = true;
			grdTickets.RowHeadersVisible = false;
			grdTickets.Size = new System.Drawing.Size(660, 200);
			grdTickets.TabIndex = 0;
			// 
			// colSubject
			// 
			colSubject.HeaderText = "Subject";
			colSubject.Name = "colSubject";
			colSubject.Width = 150;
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
			// colAnswer
			// 
			colAnswer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			colAnswer.HeaderText = "Answer";
			colAnswer.Name = "colAnswer";
			// 
			// grpNew
			// 
			grpNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grpNew.Controls.Add(lblSubject);
			grpNew.Controls.Add(txtSubject);
			grpNew.Controls.Add(lblDescription);
			grpNew.Controls.Add(txtDescription);
			grpNew.Controls.Add(cmdSubmit);
			grpNew.Location = new System.Drawing.Point(12, 220);
			grpNew.Name = "grpNew";
			grpNew.Size = new System.Drawing.Size(660, 170);
			grpNew.TabIndex = 1;
			grpNew.TabStop = false;
			grpNew.Text = "New Ticket";
			// 
			// lblSubject
			// 
			lblSubject.AutoSize = true;
			lblSubject.Location = new System.Drawing.Point(10, 24);
			lblSubject.Name = "lblSubject";
			lblSubject.Size = new System.Drawing.Size(46, 13);
			lblSubject.Text = "Subject:";
			// 
			// txtSubject
			// 
			txtSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtSubject.Location = new System.Drawing.Point(90, 21);
			txtSubject.Name = "txtSubject";
			txtSubject.Size = new System.Drawing.Size(560, 20);
			txtSubject.TabIndex = 0;
			// 
			// lblDescription
			// 
			lblDescription.AutoSize = true;
			lblDescription.Location = new System.Drawing.Point(10, 50);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size(63, 13);
			lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtDescription.Location = new System.Drawing.Point(90, 47);
			txtDescription.Multiline = true;
			txtDescription.Name = "txtDescription";
			txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtDescription.Size = new System.Drawing.Size(560, 80);
			txtDescription.TabIndex = 1;
			// 
			// cmdSubmit
			// 
			cmdSubmit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSubmit.Location = new System.Drawing.Point(575, 135);
			cmdSubmit.Name = "cmdSubmit";
			cmdSubmit.Size = new System.Drawing.Size(75, 23);
			cmdSubmit.TabIndex = 2;
			cmdSubmit.Text = "Submit";
			cmdSubmit.UseVisualStyleBackColor = true;
			cmdSubmit.Click += cmdSubmit_Click;
			// 
			// frmSupportMyTickets
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(684, 402);
			Controls.Add(grdTickets);
			Controls.Add(grpNew);
			Name = "frmSupportMyTickets";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "My Tickets";
			Load += frmSupportMyTickets_Load;
			((System.ComponentModel.ISupportInitialize)grdTickets).EndInit();
			grpNew.ResumeLayout(false);
			grpNew.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.DataGridView grdTickets;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCreated;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAnswered;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAnswer;
		private System.Windows.Forms.GroupBox grpNew;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Button cmdSubmit;
	}
}
