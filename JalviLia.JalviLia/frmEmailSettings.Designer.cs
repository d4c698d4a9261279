namespace JalviLia.JalviLia
{
	partial class frmEmailSettings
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
			lstMessages = new System.Windows.Forms.CheckedListBox();
			lblDescription = new System.Windows.Forms.Label();
			lblFromName = new System.Windows.Forms.Label();
			txtFromName = new System.Windows.Forms.TextBox();
			lblSubject = new System.Windows.Forms.Label();
			txtSubject = new System.Windows.Forms.TextBox();
			lblMessage = new System.Windows.Forms.Label();
			txtMessage = new System.Windows.Forms.TextBox();
			cmdInsertField = new System.Windows.Forms.Button();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// lstMessages
			// 
			lstMessages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lstMessages.CheckOnClick = true;
			lstMessages.IntegralHeight = false;
			lstMessages.Location = new System.Drawing.Point(12, 12);
			lstMessages.Name = "lstMessages";
			lstMessages.Size = new System.Drawing.Size(210, 266);
			lstMessages.TabIndex = 0;
			lstMessages.SelectedIndexChanged += lstMessages_SelectedIndexChanged;
			// 
			// lblDescription
			// 
			lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblDescription.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			lblDescription.Location = new System.Drawing.Point(234, 12);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size(354, 18);
			lblDescription.TabIndex = 1;
			// 
			// lblFromName
			// 
			lblFromName.AutoSize = true;
			lblFromName.Location = new System.Drawing.Point(234, 40);
			lblFromName.Name = "lblFromName";
			lblFromName.Size = new System.Drawing.Size(62, 13);
			lblFromName.TabIndex = 2;
			lblFromName.Text = "From name:";
			// 
			// txtFromName
			// 
			txtFromName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtFromName.Location = new System.Drawing.Point(306, 37);
			txtFromName.Name = "txtFromName";
			txtFromName.Size = new System.Drawing.Size(282, 20);
			txtFromName.TabIndex = 3;
			txtFromName.Enter += txtTemplate_Enter;
			// 
			// lblSubject
			// 
			lblSubject.AutoSize = true;
			lblSubject.Location = new System.Drawing.Point(234, 66);
			lblSubject.Name = "lblSubject";
			lblSubject.Size = new System.Drawing.Size(46, 13);
			lblSubject.TabIndex = 4;
			lblSubject.Text = "Subject:";
			// 
			// txtSubject
			// 
			txtSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtSubject.Location = new System.Drawing.Point(306, 63);
			txtSubject.Name = "txtSubject";
			txtSubject.Size = new System.Drawing.Size(282, 20);
			txtSubject.TabIndex = 5;
			txtSubject.Enter += txtTemplate_Enter;
			// 
			// lblMessage
			// 
			lblMessage.AutoSize = true;
			lblMessage.Location = new System.Drawing.Point(234, 92);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(53, 13);
			lblMessage.TabIndex = 6;
			lblMessage.Text = "Message:";
			// 
			// txtMessage
			// 
			txtMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtMessage.Location = new System.Drawing.Point(306, 89);
			txtMessage.Multiline = true;
			txtMessage.Name = "txtMessage";
			txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtMessage.Size = new System.Drawing.Size(282, 160);
			txtMessage.TabIndex = 7;
			txtMessage.Enter += txtTemplate_Enter;
			// 
			// cmdInsertField
			// 
			cmdInsertField.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cmdInsertField.Location = new System.Drawing.Point(306, 255);
			cmdInsertField.Name = "cmdInsertField";
			cmdInsertField.Size = new System.Drawing.Size(90, 23);
			cmdInsertField.TabIndex = 8;
			cmdInsertField.Text = "Insert Field...";
			cmdInsertField.UseVisualStyleBackColor = true;
			cmdInsertField.Click += cmdInsertField_Click;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(432, 290);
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
			cmdCancel.Location = new System.Drawing.Point(513, 290);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 10;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmEmailSettings
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(600, 325);
			Controls.Add(lstMessages);
			Controls.Add(lblDescription);
			Controls.Add(lblFromName);
			Controls.Add(txtFromName);
			Controls.Add(lblSubject);
			Controls.Add(txtSubject);
			Controls.Add(lblMessage);
			Controls.Add(txtMessage);
			Controls.Add(cmdInsertField);
			Controls.Add(cmdSave);
			Controls.Add(cmdCancel);
			Name = "frmEmailSettings";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Email Settings";
			Load += frmEmailSettings_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckedListBox lstMessages;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblFromName;
		private System.Windows.Forms.TextBox txtFromName;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Button cmdInsertField;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdCancel;
	}
}
