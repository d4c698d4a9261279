namespace JalviLia.JalviLia
{
	using System.Windows.Forms;

	partial class frmAssignmentService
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
			label2 = new System.Windows.Forms.Label();
			txtServiceNumber = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			txtDescription = new System.Windows.Forms.TextBox();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 15);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(67, 13);
			label2.TabIndex = 0;
			label2.Text = "Service No.:";
			// 
			// txtServiceNumber
			// 
			txtServiceNumber.Location = new System.Drawing.Point(90, 12);
			txtServiceNumber.Name = "txtServiceNumber";
			txtServiceNumber.Size = new System.Drawing.Size(60, 20);
			txtServiceNumber.TabIndex = 1;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 41);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(63, 13);
			label1.TabIndex = 2;
			label1.Text = "Description:";
			// 
			// txtDescription
			// 
			txtDescription.Location = new System.Drawing.Point(90, 38);
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new System.Drawing.Size(180, 20);
			txtDescription.TabIndex = 3;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(195, 71);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 4;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdCancel.Location = new System.Drawing.Point(114, 71);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 5;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmAssignmentService
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(284, 104);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(txtDescription);
			Controls.Add(label1);
			Controls.Add(txtServiceNumber);
			Controls.Add(label2);
			Name = "frmAssignmentService";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Shift Service";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label2;
		private TextBox txtServiceNumber;
		private Label label1;
		private TextBox txtDescription;
		private Button cmdSave;
		private Button cmdCancel;
	}
}
