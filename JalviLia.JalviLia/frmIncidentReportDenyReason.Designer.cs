namespace JalviLia.JalviLia
{
	partial class frmIncidentReportDenyReason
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
			lblReason = new System.Windows.Forms.Label();
			txtReason = new System.Windows.Forms.TextBox();
			cmdDeny = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// lblReason
			// 
			lblReason.AutoSize = true;
			lblReason.Location = new System.Drawing.Point(12, 9);
			lblReason.Name = "lblReason";
			lblReason.Size = new System.Drawing.Size(170, 13);
			lblReason.TabIndex = 0;
			lblReason.Text = "Why is this incident report denied?";
			// 
			// txtReason
			// 
			txtReason.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtReason.Location = new System.Drawing.Point(12, 28);
			txtReason.Multiline = true;
			txtReason.Name = "txtReason";
			txtReason.Size = new System.Drawing.Size(360, 70);
			txtReason.TabIndex = 1;
			// 
			// cmdDeny
			// 
			cmdDeny.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdDeny.Location = new System.Drawing.Point(216, 106);
			cmdDeny.Name = "cmdDeny";
			cmdDeny.Size = new System.Drawing.Size(75, 23);
			cmdDeny.TabIndex = 2;
			cmdDeny.Text = "Deny";
			cmdDeny.UseVisualStyleBackColor = true;
			cmdDeny.Click += cmdDeny_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(297, 106);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmIncidentReportDenyReason
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 141);
			Controls.Add(lblReason);
			Controls.Add(txtReason);
			Controls.Add(cmdDeny);
			Controls.Add(cmdCancel);
			Name = "frmIncidentReportDenyReason";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Deny Incident Report";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblReason;
		private System.Windows.Forms.TextBox txtReason;
		private System.Windows.Forms.Button cmdDeny;
		private System.Windows.Forms.Button cmdCancel;
	}
}
