namespace JalviLia.JalviLia
{
	using Base.Forms;
	partial class frmIconCredits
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
			components = new System.ComponentModel.Container();
			imlIcons = new System.Windows.Forms.ImageList(components);
			lvwIcons = new System.Windows.Forms.ListView();
			cmdClose = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// imlIcons
			// 
			imlIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			imlIcons.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// lvwIcons
			// 
			lvwIcons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lvwIcons.LargeImageList = imlIcons;
			lvwIcons.Location = new System.Drawing.Point(12, 12);
			lvwIcons.Name = "lvwIcons";
			lvwIcons.Size = new System.Drawing.Size(560, 300);
			lvwIcons.TabIndex = 0;
			lvwIcons.UseCompatibleStateImageBehavior = false;
			// 
			// cmdClose
			// 
			cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdClose.Location = new System.Drawing.Point(497, 320);
			cmdClose.Name = "cmdClose";
			cmdClose.Size = new System.Drawing.Size(75, 23);
			cmdClose.TabIndex = 1;
			cmdClose.Text = "Close";
			cmdClose.UseVisualStyleBackColor = true;
			cmdClose.Click += cmdClose_Click;
			// 
			// frmIconCredits
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(584, 355);
			Controls.Add(lvwIcons);
			Controls.Add(cmdClose);
			Name = "frmIconCredits";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Icon Credits";
			Load += frmIconCredits_Load;
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ImageList imlIcons;
		private System.Windows.Forms.ListView lvwIcons;
		private System.Windows.Forms.Button cmdClose;
	}
}
