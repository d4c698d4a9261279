namespace JalviLia.JalviLia
{
	using System.Windows.Forms;

	partial class frmOperationEntry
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
			lblLocation = new System.Windows.Forms.Label();
			txtLocation = new System.Windows.Forms.TextBox();
			lblNotes = new System.Windows.Forms.Label();
			txtNotes = new System.Windows.Forms.TextBox();
			grpEvents = new System.Windows.Forms.GroupBox();
			grdEvents = new System.Windows.Forms.DataGridView();
			lblEventDate = new System.Windows.Forms.Label();
			txtEventDate = new System.Windows.Forms.TextBox();
			lblEventTime = new System.Windows.Forms.Label();
			txtEventTime = new System.Windows.Forms.TextBox();
			lblClearDate = new System.Windows.Forms.Label();
			txtClearDate = new System.Windows.Forms.TextBox();
			lblClearTime = new System.Windows.Forms.Label();
			txtClearTime = new System.Windows.Forms.TextBox();
			lblIncidentReport = new System.Windows.Forms.Label();
			cboIncidentReport = new System.Windows.Forms.ComboBox();
			lblEventNotes = new System.Windows.Forms.Label();
			txtEventNotes = new System.Windows.Forms.TextBox();
			cmdAddEvent = new System.Windows.Forms.Button();
			cmdRemoveEvent = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colCleared = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colEventNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colIncidentReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
			grpEvents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdEvents).BeginInit();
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
			txtStartTime.Location = new System.Drawing.Point(80, 12);
			txtStartTime.Name = "txtStartTime";
			txtStartTime.Size = new System.Drawing.Size(140, 20);
			txtStartTime.TabIndex = 1;
			// 
			// lblEndTime
			// 
			lblEndTime.AutoSize = true;
			lblEndTime.Location = new System.Drawing.Point(240, 15);
			lblEndTime.Name = "lblEndTime";
			lblEndTime.TabIndex = 2;
			lblEndTime.Text = "End:";
			// 
			// txtEndTime
			// 
			txtEndTime.Location = new System.Drawing.Point(280, 12);
			txtEndTime.Name = "txtEndTime";
			txtEndTime.Size = new System.Drawing.Size(140, 20);
			txtEndTime.TabIndex = 3;
			// 
			// lblLocation
			// 
			lblLocation.AutoSize = true;
			lblLocation.Location = new System.Drawing.Point(12, 41);
			lblLocation.Name = "lblLocation";
			lblLocation.TabIndex = 4;
			lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			txtLocation.Location = new System.Drawing.Point(80, 38);
			txtLocation.Name = "txtLocation";
			txtLocation.Size = new System.Drawing.Size(536, 20);
			txtLocation.TabIndex = 5;
			// 
			// lblNotes
			// 
			lblNotes.AutoSize = true;
			lblNotes.Location = new System.Drawing.Point(12, 67);
			lblNotes.Name = "lblNotes";
			lblNotes.TabIndex = 6;
			lblNotes.Text = "Notes:";
			// 
			// txtNotes
			// 
			txtNotes.Location = new System.Drawing.Point(80, 64);
			txtNotes.Multiline = true;
			txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtNotes.Name = "txtNotes";
			txtNotes.Size = new System.Drawing.Size(536, 50);
			txtNotes.TabIndex = 7;
			// 
			// grpEvents
			// 
			grpEvents.Controls.Add(grdEvents);
			grpEvents.Controls.Add(lblEventDate);
			grpEvents.Controls.Add(txtEventDate);
			grpEvents.Controls.Add(lblEventTime);
			grpEvents.Controls.Add(txtEventTime);
			grpEvents.Controls.Add(lblClearDate);
			grpEvents.Controls.Add(txtClearDate);
			grpEvents.Controls.Add(lblClearTime);
			grpEvents.Controls.Add(txtClearTime);
			grpEvents.Controls.Add(lblIncidentReport);
			grpEvents.Controls.Add(cboIncidentReport);
			grpEvents.Controls.Add(lblEventNotes);
			grpEvents.Controls.Add(txtEventNotes);
			grpEvents.Controls.Add(cmdAddEvent);
			grpEvents.Controls.Add(cmdRemoveEvent);
			grpEvents.Location = new System.Drawing.Point(12, 122);
			grpEvents.Name = "grpEvents";
			grpEvents.Size = new System.Drawing.Size(604, 300);
			grpEvents.TabIndex = 8;
			grpEvents.TabStop = false;
			grpEvents.Text = "Events";
			// 
			// grdEvents
			// 
			grdEvents.AllowUserToAddRows = false;
			grdEvents.AllowUserToDeleteRows = false;
			grdEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grdEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colTime, colCleared, colEventNotes, colIncidentReport });
			grdEvents.Location = new System.Drawing.Point(8, 19);
			grdEvents.MultiSelect = false;
			grdEvents.Name = "grdEvents";
			grdEvents.ReadOnly = true;
			grdEvents.RowHeadersVisible = false;
			grdEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			grdEvents.Size = new System.Drawing.Size(588, 150);
			grdEvents.TabIndex = 9;
			// 
			// lblEventDate
			// 
			lblEventDate.AutoSize = true;
			lblEventDate.Location = new System.Drawing.Point(8, 181);
			lblEventDate.Name = "lblEventDate";
			lblEventDate.TabIndex = 10;
			lblEventDate.Text = "Date:";
			// 
			// txtEventDate
			// 
			txtEventDate.Location = new System.Drawing.Point(80, 178);
			txtEventDate.Name = "txtEventDate";
			txtEventDate.Size = new System.Drawing.Size(100, 20);
			txtEventDate.TabIndex = 11;
			// 
			// lblEventTime
			// 
			lblEventTime.AutoSize = true;
			lblEventTime.Location = new System.Drawing.Point(200, 181);
			lblEventTime.Name = "lblEventTime";
			lblEventTime.TabIndex = 12;
			lblEventTime.Text = "Time:";
			// 
			// txtEventTime
			// 
			txtEventTime.Location = new System.Drawing.Point(260, 178);
			txtEventTime.Name = "txtEventTime";
			txtEventTime.Size = new System.Drawing.Size(60, 20);
			txtEventTime.TabIndex = 13;
			// 
			// lblClearDate
			// 
			lblClearDate.AutoSize = true;
			lblClearDate.Location = new System.Drawing.Point(8, 207);
			lblClearDate.Name = "lblClearDate";
			lblClearDate.TabIndex = 14;
			lblClearDate.Text = "Clear Date:";
			// 
			// txtClearDate
			// 
			txtClearDate.Location = new System.Drawing.Point(80, 204);
			txtClearDate.Name = "txtClearDate";
			txtClearDate.Size = new System.Drawing.Size(100, 20);
			txtClearDate.TabIndex = 15;
			// 
			// lblClearTime
			// 
			lblClearTime.AutoSize = true;
			lblClearTime.Location = new System.Drawing.Point(200, 207);
			lblClearTime.Name = "lblClearTime";
			lblClearTime.TabIndex = 16;
			lblClearTime.Text = "Clear Time:";
			// 
			// txtClearTime
			// 
			txtClearTime.Location = new System.Drawing.Point(260, 204);
			txtClearTime.Name = "txtClearTime";
			txtClearTime.Size = new System.Drawing.Size(60, 20);
			txtClearTime.TabIndex = 17;
			// 
			// lblIncidentReport
			// 
			lblIncidentReport.AutoSize = true;
			lblIncidentReport.Location = new System.Drawing.Point(340, 181);
			lblIncidentReport.Name = "lblIncidentReport";
			lblIncidentReport.TabIndex = 18;
			lblIncidentReport.Text = "Incident Report:";
			// 
			// cboIncidentReport
			// 
			cboIncidentReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboIncidentReport.FormattingEnabled = true;
			cboIncidentReport.Location = new System.Drawing.Point(436, 178);
			cboIncidentReport.Name = "cboIncidentReport";
			cboIncidentReport.Size = new System.Drawing.Size(160, 21);
			cboIncidentReport.TabIndex = 19;
			// 
			// lblEventNotes
			// 
			lblEventNotes.AutoSize = true;
			lblEventNotes.Location = new System.Drawing.Point(8, 233);
			lblEventNotes.Name = "lblEventNotes";
			lblEventNotes.TabIndex = 20;
			lblEventNotes.Text = "Notes:";
			// 
			// txtEventNotes
			// 
			txtEventNotes.Location = new System.Drawing.Point(80, 230);
			txtEventNotes.Name = "txtEventNotes";
			txtEventNotes.Size = new System.Drawing.Size(516, 20);
			txtEventNotes.TabIndex = 21;
			// 
			// cmdAddEvent
			// 
			cmdAddEvent.Location = new System.Drawing.Point(8, 264);
			cmdAddEvent.Name = "cmdAddEvent";
			cmdAddEvent.Size = new System.Drawing.Size(90, 23);
			cmdAddEvent.TabIndex = 22;
			cmdAddEvent.Text = "Add Event";
			cmdAddEvent.UseVisualStyleBackColor = true;
			cmdAddEvent.Click += cmdAddEvent_Click;
			// 
			// cmdRemoveEvent
			// 
			cmdRemoveEvent.Location = new System.Drawing.Point(104, 264);
			cmdRemoveEvent.Name = "cmdRemoveEvent";
			cmdRemoveEvent.Size = new System.Drawing.Size(100, 23);
			cmdRemoveEvent.TabIndex = 23;
			cmdRemoveEvent.Text = "Remove Event";
			cmdRemoveEvent.UseVisualStyleBackColor = true;
			cmdRemoveEvent.Click += cmdRemoveEvent_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(541, 430);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 24;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(460, 430);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 25;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// colTime
			// 
			colTime.HeaderText = "Time";
			colTime.Name = "colTime";
			colTime.ReadOnly = true;
			colTime.Width = 120;
			// 
			// colCleared
			// 
			colCleared.HeaderText = "Cleared";
			colCleared.Name = "colCleared";
			colCleared.ReadOnly = true;
			colCleared.Width = 120;
			// 
			// colEventNotes
			// 
			colEventNotes.HeaderText = "Notes";
			colEventNotes.Name = "colEventNotes";
			colEventNotes.ReadOnly = true;
			colEventNotes.Width = 220;
			// 
			// colIncidentReport
			// 
			colIncidentReport.HeaderText = "Incident Report";
			colIncidentReport.Name = "colIncidentReport";
			colIncidentReport.ReadOnly = true;
			colIncidentReport.Width = 110;
			// 
			// frmOperationEntry
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(628, 465);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(grpEvents);
			Controls.Add(txtNotes);
			Controls.Add(lblNotes);
			Controls.Add(txtLocation);
			Controls.Add(lblLocation);
			Controls.Add(txtEndTime);
			Controls.Add(lblEndTime);
			Controls.Add(txtStartTime);
			Controls.Add(lblStartTime);
			Name = "frmOperationEntry";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Operation";
			Load += frmOperationEntry_Load;
			((System.ComponentModel.ISupportInitialize)grdEvents).EndInit();
			grpEvents.ResumeLayout(false);
			grpEvents.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label lblStartTime;
		private TextBox txtStartTime;
		private Label lblEndTime;
		private TextBox txtEndTime;
		private Label lblLocation;
		private TextBox txtLocation;
		private Label lblNotes;
		private TextBox txtNotes;
		private GroupBox grpEvents;
		private DataGridView grdEvents;
		private Label lblEventDate;
		private TextBox txtEventDate;
		private Label lblEventTime;
		private TextBox txtEventTime;
		private Label lblClearDate;
		private TextBox txtClearDate;
		private Label lblClearTime;
		private TextBox txtClearTime;
		private Label lblIncidentReport;
		private ComboBox cboIncidentReport;
		private Label lblEventNotes;
		private TextBox txtEventNotes;
		private Button cmdAddEvent;
		private Button cmdRemoveEvent;
		private Button cmdSave;
		private Button cmdCancel;
		private DataGridViewTextBoxColumn colTime;
		private DataGridViewTextBoxColumn colCleared;
		private DataGridViewTextBoxColumn colEventNotes;
		private DataGridViewTextBoxColumn colIncidentReport;
	}
}
