namespace JalviLia.JalviLia.ControlSets
{
    partial class List
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdList = new System.Windows.Forms.DataGridView();
            this.mnuOptions = new System.Windows.Forms.MenuStrip();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorTop = new System.Windows.Forms.ToolStripSeparator();
            this.separatorBottom = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterSeparatorTop = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFilterSeparatorBottom = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNewFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.panLoading = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.mnuOptions.SuspendLayout();
            this.panLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToDeleteRows = false;
            this.grdList.AllowUserToOrderColumns = true;
            this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdList.Location = new System.Drawing.Point(0, 27);
            this.grdList.Name = "grdList";
            this.grdList.ReadOnly = true;
            this.grdList.RowHeadersVisible = false;
            this.grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdList.Size = new System.Drawing.Size(472, 204);
            this.grdList.TabIndex = 0;
            this.grdList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdList_CellContentClick);
            // 
            // mnuOptions
            // 
            this.mnuOptions.AllowMerge = false;
            this.mnuOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView,
            this.mnuFilter});
            this.mnuOptions.Location = new System.Drawing.Point(0, 0);
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(472, 24);
            this.mnuOptions.TabIndex = 1;
            this.mnuOptions.Text = "menuStrip1";
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDefault,
            this.separatorTop,
            this.separatorBottom,
            this.mnuNew});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "View";
            // 
            // mnuDefault
            // 
            this.mnuDefault.Name = "mnuDefault";
            this.mnuDefault.Size = new System.Drawing.Size(180, 22);
            this.mnuDefault.Text = "Default";
            this.mnuDefault.Click += new System.EventHandler(this.mnuDefault_Click);
            // 
            // separatorTop
            // 
            this.separatorTop.Name = "separatorTop";
            this.separatorTop.Size = new System.Drawing.Size(177, 6);
            // 
            // separatorBottom
            // 
            this.separatorBottom.Name = "separatorBottom";
            this.separatorBottom.Size = new System.Drawing.Size(177, 6);
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(180, 22);
            this.mnuNew.Text = "New";
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            // 
            // mnuFilter
            // 
            this.mnuFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterSeparatorTop,
            this.mnuFilterSeparatorBottom,
            this.mnuNewFilter});
            this.mnuFilter.Name = "mnuFilter";
            this.mnuFilter.Size = new System.Drawing.Size(45, 20);
            this.mnuFilter.Text = "Filter";
            // 
            // mnuFilterSeparatorTop
            // 
            this.mnuFilterSeparatorTop.Name = "mnuFilterSeparatorTop";
            this.mnuFilterSeparatorTop.Size = new System.Drawing.Size(95, 6);
            // 
            // mnuFilterSeparatorBottom
            // 
            this.mnuFilterSeparatorBottom.Name = "mnuFilterSeparatorBottom";
            this.mnuFilterSeparatorBottom.Size = new System.Drawing.Size(95, 6);
            // 
            // mnuNewFilter
            // 
            this.mnuNewFilter.Name = "mnuNewFilter";
            this.mnuNewFilter.Size = new System.Drawing.Size(98, 22);
            this.mnuNewFilter.Text = "New";
            this.mnuNewFilter.Click += new System.EventHandler(this.mnuNewFilter_Click);
            // 
            // panLoading
            // 
            this.panLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panLoading.BackColor = System.Drawing.Color.Black;
            this.panLoading.Controls.Add(this.lblStatus);
            this.panLoading.Controls.Add(this.pictureBox1);
            this.panLoading.ForeColor = System.Drawing.Color.White;
            this.panLoading.Location = new System.Drawing.Point(136, 93);
            this.panLoading.Name = "panLoading";
            this.panLoading.Size = new System.Drawing.Size(200, 52);
            this.panLoading.TabIndex = 2;
            this.panLoading.UseWaitCursor = true;
            this.panLoading.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(57, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.UseWaitCursor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::JalviLia.JalviLia.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(0, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            // 
            // List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panLoading);
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.mnuOptions);
            this.Name = "List";
            this.Size = new System.Drawing.Size(472, 231);
            this.Load += new System.EventHandler(this.List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.mnuOptions.ResumeLayout(false);
            this.mnuOptions.PerformLayout();
            this.panLoading.ResumeLayout(false);
            this.panLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grdList;
        private System.Windows.Forms.MenuStrip mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuFilter;
        private System.Windows.Forms.ToolStripSeparator separatorTop;
        private System.Windows.Forms.ToolStripSeparator separatorBottom;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripSeparator mnuFilterSeparatorTop;
        private System.Windows.Forms.ToolStripSeparator mnuFilterSeparatorBottom;
        private System.Windows.Forms.ToolStripMenuItem mnuNewFilter;
        private System.Windows.Forms.Panel panLoading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuDefault;
    }
}
