namespace BelnoTor.ShortcutEva
{
    partial class FrmShortEva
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
            this.lblEvaTool = new System.Windows.Forms.Label();
            this.cbxEvaTool = new System.Windows.Forms.ComboBox();
            this.lvwLimits = new System.Windows.Forms.ListView();
            this.gpxLimit = new System.Windows.Forms.GroupBox();
            this.lblOpt = new System.Windows.Forms.Label();
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.tbxMin = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.tbxMax = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEvaTool
            // 
            this.lblEvaTool.Location = new System.Drawing.Point(12, 16);
            this.lblEvaTool.Name = "lblEvaTool";
            this.lblEvaTool.Size = new System.Drawing.Size(60, 12);
            this.lblEvaTool.TabIndex = 0;
            this.lblEvaTool.Text = "评估工具";
            this.lblEvaTool.AutoSize = true;
            // 
            // cbxEvaTool
            // 
            this.cbxEvaTool.Location = new System.Drawing.Point(80, 12);
            this.cbxEvaTool.Name = "cbxEvaTool";
            this.cbxEvaTool.Size = new System.Drawing.Size(300, 20);
            this.cbxEvaTool.TabIndex = 1;
            this.cbxEvaTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEvaTool.FormattingEnabled = true;
            this.cbxEvaTool.SelectedIndexChanged += new System.EventHandler(this.cbxEvaTool_SelectedIndexChanged);
            // 
            // lvwLimits
            // 
            this.lvwLimits.Columns.Add("序号", 36, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Columns.Add("描述", 80, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Columns.Add("引用", 150, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Columns.Add("判定", 90, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Columns.Add("下限", 70, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Columns.Add("上限", 70, System.Windows.Forms.HorizontalAlignment.Center);
            this.lvwLimits.Location = new System.Drawing.Point(12, 44);
            this.lvwLimits.Name = "lvwLimits";
            this.lvwLimits.Size = new System.Drawing.Size(520, 220);
            this.lvwLimits.TabIndex = 2;
            this.lvwLimits.FullRowSelect = true;
            this.lvwLimits.GridLines = true;
            this.lvwLimits.HideSelection = false;
            this.lvwLimits.MultiSelect = false;
            this.lvwLimits.UseCompatibleStateImageBehavior = false;
            this.lvwLimits.View = System.Windows.Forms.View.Details;
            this.lvwLimits.SelectedIndexChanged += new System.EventHandler(this.lvwLimits_SelectedIndexChanged);
            // 
            // gpxLimit
            // 
            this.gpxLimit.Controls.Add(this.lblOpt);
            this.gpxLimit.Controls.Add(this.cbxOpt);
            this.gpxLimit.Controls.Add(this.lblMin);
            this.gpxLimit.Controls.Add(this.tbxMin);
            this.gpxLimit.Controls.Add(this.lblMax);
            this.gpxLimit.Controls.Add(this.tbxMax);
            this.gpxLimit.Controls.Add(this.btnSet);
            this.gpxLimit.Location = new System.Drawing.Point(12, 272);
            this.gpxLimit.Name = "gpxLimit";
            this.gpxLimit.Size = new System.Drawing.Size(520, 60);
            this.gpxLimit.TabIndex = 3;
            this.gpxLimit.TabStop = false;
            this.gpxLimit.Text = "判定与上下限";
            // 
            // lblOpt
            // 
            this.lblOpt.Location = new System.Drawing.Point(10, 26);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(60, 12);
            this.lblOpt.TabIndex = 0;
            this.lblOpt.Text = "判定";
            this.lblOpt.AutoSize = true;
            // 
            // cbxOpt
            // 
            this.cbxOpt.Location = new System.Drawing.Point(46, 22);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(110, 20);
            this.cbxOpt.TabIndex = 1;
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FormattingEnabled = true;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(170, 26);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(60, 12);
            this.lblMin.TabIndex = 2;
            this.lblMin.Text = "下限";
            this.lblMin.AutoSize = true;
            // 
            // tbxMin
            // 
            this.tbxMin.Location = new System.Drawing.Point(206, 22);
            this.tbxMin.Name = "tbxMin";
            this.tbxMin.Size = new System.Drawing.Size(80, 21);
            this.tbxMin.TabIndex = 3;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(300, 26);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(60, 12);
            this.lblMax.TabIndex = 4;
            this.lblMax.Text = "上限";
            this.lblMax.AutoSize = true;
            // 
            // tbxMax
            // 
            this.tbxMax.Location = new System.Drawing.Point(336, 22);
            this.tbxMax.Name = "tbxMax";
            this.tbxMax.Size = new System.Drawing.Size(80, 21);
            this.tbxMax.TabIndex = 5;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(428, 18);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 6;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(452, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmShortEva
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 410);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gpxLimit);
            this.Controls.Add(this.lvwLimits);
            this.Controls.Add(this.cbxEvaTool);
            this.Controls.Add(this.lblEvaTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmShortEva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快捷判定";
            this.Load += new System.EventHandler(this.FrmShortEva_Load);
            this.gpxLimit.ResumeLayout(false);
            this.gpxLimit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEvaTool;
        private System.Windows.Forms.ComboBox cbxEvaTool;
        private System.Windows.Forms.ListView lvwLimits;
        private System.Windows.Forms.GroupBox gpxLimit;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox tbxMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox tbxMax;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;
    }
}
