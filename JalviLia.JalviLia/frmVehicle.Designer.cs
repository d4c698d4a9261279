namespace JalviLia.JalviLia
{
	using System.Windows.Forms;

	partial class frmVehicle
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
			txtVehicleNumber = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			txtDescription = new System.Windows.Forms.TextBox();
			cmdSave = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(85, 13);
			label1.TabIndex = 0;
			label1.Text = "Vehicle Number:";
			// 
			// txtVehicleNumber
			// 
			txtVehicleNumber.Location = new System.Drawing.Point(106, 12);
			txtVehicleNumber.Name = "txtVehicleNumber";
			txtVehicleNumber.Size = new System.Drawing.Size(121, 20);
			txtVehicleNumber.TabIndex = 0;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 41);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(63, 13);
			label2.TabIndex = 2;
			label2.Text = "Description:";
			// 
			// txtDescription
			// 
			txtDescription.Location = new System.Drawing.Point(106, 38);
			txtDescription.Multiline = true;
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new System.Drawing.Size(200, 60);
			txtDescription.TabIndex = 1;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(231, 110);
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
			cmdCancel.Location = new System.Drawing.Point(150, 110);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += cmdCancel_Click;
			// 
			// frmVehicle
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(318, 143);
			Controls.Add(cmdCancel);
			Controls.Add(cmdSave);
			Controls.Add(txtDescription);
			Controls.Add(label2);
			Controls.Add(txtVehicleNumber);
			Controls.Add(label1);
			Name = "frmVehicle";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Vehicle";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label label1;
		private TextBox txtVehicleNumber;
		private Label label2;
		private TextBox txtDescription;
		private Button cmdSave;
		private Button cmdCancel;

	}
}
