namespace JalviLia.JalviLia
{
	using Base.Forms;
	partial class frmNavigationSecurity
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNavigationSecurity));
			treNavigation = new System.Windows.Forms.TreeView();
			cmdSave = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// treNavigation
			// 
			treNavigation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			treNavigation.CheckBoxes = true;
			treNavigation.Location = new System.Drawing.Point(0, 0);
			treNavigation.Name = "treNavigation";
			treNavigation.Size = new System.Drawing.Size(495, 253);
			treNavigation.TabIndex = 0;
			// 
			// cmdSave
			// 
			cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdSave.Location = new System.Drawing.Point(408, 259);
			cmdSave.Name = "cmdSave";
			cmdSave.Size = new System.Drawing.Size(75, 23);
			cmdSave.TabIndex = 1;
			cmdSave.Text = "Save";
			cmdSave.UseVisualStyleBackColor = true;
			cmdSave.Click += cmdSave_Click;
			// 
			// frmNavigationSecurity
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(495, 291);
			Controls.Add(cmdSave);
			Controls.Add(treNavigation);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "frmNavigationSecurity";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Navigation Security";
			Load += frmNavigationSecurity_Load;
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TreeView treNavigation;
		private System.Windows.Forms.Button cmdSave;
	}
}
