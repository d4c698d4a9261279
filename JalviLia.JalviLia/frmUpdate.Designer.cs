namespace JalviLia.JalviLia
{
	using Base.Forms;
	partial class frmUpdate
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
			lblMessage = new System.Windows.Forms.Label();
			grdAssemblies = new System.Windows.Forms.DataGridView();
			colAssembly = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colOldVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colNewVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			lblRemind = new System.Windows.Forms.Label();
			nudMinutes = new System.Windows.Forms.NumericUpDown();
			lblMinutes = new System.Windows.Forms.Label();
			cmdSnooze = new System.Windows.Forms.Button();
			cmdUpdate = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)grdAssemblies).BeginInit();
			((System.ComponentModel.ISupportInitialize)nudMinutes).BeginInit();
			SuspendLayout();
			// 
			// lblMessage
			// 
			lblMessage.AutoSize = true;
			lblMessage.Location = new System.Drawing.Point(12, 12);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(250, 13);
			lblMessage.Text = "A newer version of the program is available:";
			// 
			// grdAssemblies
			// 
			grdAssemblies.AllowUserToAddRows = false;
			grdAssemblies.AllowUserToDeleteRows = false;
			grdAssemblies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grdAssemblies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colAssembly, colOldVersion, colNewVersion });
			grdAssemblies.Location = new System.Drawing.Point(12, 32);
			grdAssemblies.Name = "grdAssemblies";
			grdAssemblies.ReadOnly = true;
			grdAssemblies.RowHeadersVisible = false;
			grdAssemblies.Size = new System.Drawing.Size(380, 130);
			grdAssemblies.TabIndex = 0;
			// 
			// colAssembly
			// 
			colAssembly.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			colAssembly.HeaderText = "Assembly";
			colAssembly.Name = "colAssembly";
			// 
			// colOldVersion
			// 
			colOldVersion.HeaderText = "Current Version";
			colOldVersion.Name = "colOldVersion";
			// 
			// colNewVersion
			// 
			colNewVersion.HeaderText = "New Version";
			colNewVersion.Name = "colNewVersion";
			// 
			// lblRemind
			// 
			lblRemind.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lblRemind.AutoSize = true;
			lblRemind.Location = new System.Drawing.Point(12, 175);
			lblRemind.Name = "lblRemind";
			lblRemind.Size = new System.Drawing.Size(70, 13);
			lblRemind.Text = "Remind me in";
			// 
			// nudMinutes
			// 
			nudMinutes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			nudMinutes.Location = new System.Drawing.Point(88, 172);
			nudMinutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
			nudMinutes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nudMinutes.Name = "nudMinutes";
			nudMinutes.Size = new System.Drawing.Size(55, 20);
			nudMinutes.TabIndex = 1;
			nudMinutes.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// lblMinutes
			// 
			lblMinutes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lblMinutes.AutoSize = true;
			lblMinutes.Location = new System.Drawing.Point(148, 175);
			lblMinutes.Name = "lblMinutes";
			lblMinutes.Size = new System.Drawing.Size(43, 13);
			lblMinutes.Text = "minutes";
			// 
			// cmdSnooze
			// 
			cmdSnooze.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSnooze.Location = new System.Drawing.Point(226, 170);
			cmdSnooze.Name = "cmdSnooze";
			cmdSnooze.Size = new System.Drawing.Size(75, 23);
			cmdSnooze.TabIndex = 2;
			cmdSnooze.Text = "Snooze";
			cmdSnooze.UseVisualStyleBackColor = true;
			cmdSnooze.Click += cmdSnooze_Click;
			// 
			// cmdUpdate
			// 
			cmdUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdUpdate.Location = new System.Drawing.Point(307, 170);
			cmdUpdate.Name = "cmdUpdate";
			cmdUpdate.Size = new System.Drawing.Size(85, 23);
			cmdUpdate.TabIndex = 3;
			cmdUpdate.Text = "Update Now";
			cmdUpdate.UseVisualStyleBackColor = true;
			cmdUpdate.Click += cmdUpdate_Click;
			// 
			// frmUpdate
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(404, 205);
			Controls.Add(lblMessage);
			Controls.Add(grdAssemblies);
			Controls.Add(lblRemind);
			Controls.Add(nudMinutes);
			Controls.Add(lblMinutes);
			Controls.Add(cmdSnooze);
			Controls.Add(cmdUpdate);
			Name = "frmUpdate";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Update Available";
			Load += frmUpdate_Load;
			((System.ComponentModel.ISupportInitialize)grdAssemblies).EndInit();
			((System.ComponentModel.ISupportInitialize)nudMinutes).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.DataGridView grdAssemblies;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAssembly;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOldVersion;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNewVersion;
		private System.Windows.Forms.Label lblRemind;
		private System.Windows.Forms.NumericUpDown nudMinutes;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Button cmdSnooze;
		private System.Windows.Forms.Button cmdUpdate;
	}
}
