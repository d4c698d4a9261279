namespace JalviLia.JalviLia.ControlSets.Filter
{
    partial class Query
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtField = new System.Windows.Forms.TextBox();
            this.cmdSelectField = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFilterType = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblHigh = new System.Windows.Forms.Label();
            this.txtHigh = new System.Windows.Forms.TextBox();
            this.dtpValue = new System.Windows.Forms.DateTimePicker();
            this.dtpHigh = new System.Windows.Forms.DateTimePicker();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.cboHigh = new System.Windows.Forms.ComboBox();
            this.txtList = new System.Windows.Forms.TextBox();
            this.cmdList = new System.Windows.Forms.Button();
            this.lblList = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field:";
            // 
            // txtField
            // 
            this.txtField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtField.Location = new System.Drawing.Point(41, 3);
            this.txtField.Name = "txtField";
            this.txtField.ReadOnly = true;
            this.txtField.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtField.Size = new System.Drawing.Size(132, 20);
            this.txtField.TabIndex = 0;
            // 
            // cmdSelectField
            // 
            this.cmdSelectField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdSelectField.Location = new System.Drawing.Point(41, 29);
            this.cmdSelectField.Name = "cmdSelectField";
            this.cmdSelectField.Size = new System.Drawing.Size(132, 23);
            this.cmdSelectField.TabIndex = 1;
            this.cmdSelectField.Text = "Select Field";
            this.cmdSelectField.UseVisualStyleBackColor = true;
            this.cmdSelectField.Click += new System.EventHandler(this.cmdSelectField_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(179, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Filter Type:";
            // 
            // cboFilterType
            // 
            this.cboFilterType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilterType.FormattingEnabled = true;
            this.cboFilterType.Location = new System.Drawing.Point(244, 3);
            this.cboFilterType.Name = "cboFilterType";
            this.cboFilterType.Size = new System.Drawing.Size(131, 21);
            this.cboFilterType.TabIndex = 2;
            this.cboFilterType.SelectedIndexChanged += new System.EventHandler(this.cboFilterType_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(381, 6);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(37, 13);
            this.lblValue.TabIndex = 5;
            this.lblValue.Text = "Value:";
            this.lblValue.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(424, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(154, 20);
            this.txtValue.TabIndex = 3;
            this.txtValue.Visible = false;
            this.txtValue.TextChanged += new System.EventHandler(this.QueryValueChanged);
            // 
            // lblHigh
            // 
            this.lblHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHigh.AutoSize = true;
            this.lblHigh.Location = new System.Drawing.Point(381, 32);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(32, 13);
            this.lblHigh.TabIndex = 5;
            this.lblHigh.Text = "High:";
            this.lblHigh.Visible = false;
            // 
            // txtHigh
            // 
            this.txtHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHigh.Location = new System.Drawing.Point(424, 29);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Size = new System.Drawing.Size(154, 20);
            this.txtHigh.TabIndex = 4;
            this.txtHigh.Visible = false;
            this.txtHigh.TextChanged += new System.EventHandler(this.QueryHighChanged);
            // 
            // dtpValue
            // 
            this.dtpValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpValue.CustomFormat = "MM/dd/yyyy";
            this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValue.Location = new System.Drawing.Point(424, 4);
            this.dtpValue.Name = "dtpValue";
            this.dtpValue.Size = new System.Drawing.Size(154, 20);
            this.dtpValue.TabIndex = 5;
            this.dtpValue.Visible = false;
            this.dtpValue.ValueChanged += new System.EventHandler(this.QueryValueChanged);
            // 
            // dtpHigh
            // 
            this.dtpHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpHigh.CustomFormat = "MM/dd/yyyy";
            this.dtpHigh.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHigh.Location = new System.Drawing.Point(424, 30);
            this.dtpHigh.Name = "dtpHigh";
            this.dtpHigh.Size = new System.Drawing.Size(154, 20);
            this.dtpHigh.TabIndex = 6;
            this.dtpHigh.Visible = false;
            this.dtpHigh.ValueChanged += new System.EventHandler(this.QueryHighChanged);
            // 
            // cboValue
            // 
            this.cboValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(424, 3);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(154, 21);
            this.cboValue.TabIndex = 7;
            this.cboValue.Visible = false;
            this.cboValue.SelectedIndexChanged += new System.EventHandler(this.QueryValueChanged);
            // 
            // cboHigh
            // 
            this.cboHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHigh.FormattingEnabled = true;
            this.cboHigh.Location = new System.Drawing.Point(424, 31);
            this.cboHigh.Name = "cboHigh";
            this.cboHigh.Size = new System.Drawing.Size(154, 21);
            this.cboHigh.TabIndex = 8;
            this.cboHigh.Visible = false;
            this.cboHigh.SelectedIndexChanged += new System.EventHandler(this.QueryHighChanged);
            // 
            // txtList
            // 
            this.txtList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtList.Location = new System.Drawing.Point(424, 3);
            this.txtList.Multiline = true;
            this.txtList.Name = "txtList";
            this.txtList.ReadOnly = true;
            this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtList.Size = new System.Drawing.Size(112, 49);
            this.txtList.TabIndex = 9;
            this.txtList.Visible = false;
            // 
            // cmdList
            // 
            this.cmdList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdList.Location = new System.Drawing.Point(542, 3);
            this.cmdList.Name = "cmdList";
            this.cmdList.Size = new System.Drawing.Size(36, 49);
            this.cmdList.TabIndex = 10;
            this.cmdList.Text = "List";
            this.cmdList.UseVisualStyleBackColor = true;
            this.cmdList.Visible = false;
            this.cmdList.Click += new System.EventHandler(this.cmdList_Click);
            // 
            // lblList
            // 
            this.lblList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblList.AutoSize = true;
            this.lblList.Location = new System.Drawing.Point(381, 6);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(26, 13);
            this.lblList.TabIndex = 5;
            this.lblList.Text = "List:";
            this.lblList.Visible = false;
            // 
            // Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.cmdList);
            this.Controls.Add(this.txtList);
            this.Controls.Add(this.cboHigh);
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.dtpHigh);
            this.Controls.Add(this.dtpValue);
            this.Controls.Add(this.txtHigh);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cboFilterType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdSelectField);
            this.Controls.Add(this.txtField);
            this.Controls.Add(this.label1);
            this.Name = "Query";
            this.Size = new System.Drawing.Size(581, 58);
            this.Load += new System.EventHandler(this.Query_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtField;
        private System.Windows.Forms.Button cmdSelectField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboFilterType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.TextBox txtHigh;
        private System.Windows.Forms.DateTimePicker dtpValue;
        private System.Windows.Forms.DateTimePicker dtpHigh;
        private System.Windows.Forms.ComboBox cboValue;
        private System.Windows.Forms.ComboBox cboHigh;
        private System.Windows.Forms.TextBox txtList;
        private System.Windows.Forms.Button cmdList;
        private System.Windows.Forms.Label lblList;
    }
}
