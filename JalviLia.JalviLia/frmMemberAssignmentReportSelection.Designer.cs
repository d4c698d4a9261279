namespace JalviLia.JalviLia
{
    partial class frmMemberAssignmentReportSelection
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMember = new System.Windows.Forms.Label();
            this.cboMember = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Location = new System.Drawing.Point(12, 67);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(45, 13);
            this.lblMember.TabIndex = 4;
            this.lblMember.Text = "Member";
            // 
            // cboMember
            // 
            this.cboMember.DisplayMember = "Name";
            this.cboMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMember.Location = new System.Drawing.Point(80, 64);
            this.cboMember.Name = "cboMember";
            this.cboMember.Size = new System.Drawing.Size(160, 21);
            this.cboMember.TabIndex = 5;
            // 
            // frmMemberAssignmentReportSelection
            // 
            this.Controls.Add(this.cboMember);
            this.Controls.Add(this.lblMember);
            this.Name = "frmMemberAssignmentReportSelection";
            this.Text = "Member Assignment Report";
            this.Load += new System.EventHandler(this.frmMemberAssignmentReportSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.ComboBox cboMember;
    }
}
