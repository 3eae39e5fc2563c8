namespace BelnoTor.DspJoint
{
    partial class FrmDspJoint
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.nudNumber = new System.Windows.Forms.NumericUpDown();
            this.lblJointIni = new System.Windows.Forms.Label();
            this.nudJointIni = new System.Windows.Forms.NumericUpDown();
            this.lblMinWidth = new System.Windows.Forms.Label();
            this.nudMinWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblIndex = new System.Windows.Forms.Label();
            this.uQuoteIndex = new BelnoTor.ToolBase.uQuoteOne();
            this.lblState = new System.Windows.Forms.Label();
            this.uQuoteState = new BelnoTor.ToolBase.uQuoteOne();
            this.lblText = new System.Windows.Forms.Label();
            this.uQuoteText = new BelnoTor.ToolBase.uQuoteOne();
            this.pnlJoint = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJointIni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinWidth)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.nudNumber);
            this.groupBox1.Controls.Add(this.lblJointIni);
            this.groupBox1.Controls.Add(this.nudJointIni);
            this.groupBox1.Controls.Add(this.lblMinWidth);
            this.groupBox1.Controls.Add(this.nudMinWidth);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "拼接设置";
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(9, 24);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(70, 23);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "拼接个数";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNumber
            // 
            this.nudNumber.Location = new System.Drawing.Point(85, 24);
            this.nudNumber.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNumber.Name = "nudNumber";
            this.nudNumber.Size = new System.Drawing.Size(150, 23);
            this.nudNumber.TabIndex = 1;
            this.nudNumber.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudNumber.ValueChanged += new System.EventHandler(this.nudNumber_ValueChanged);
            // 
            // lblJointIni
            // 
            this.lblJointIni.Location = new System.Drawing.Point(9, 56);
            this.lblJointIni.Name = "lblJointIni";
            this.lblJointIni.Size = new System.Drawing.Size(70, 23);
            this.lblJointIni.TabIndex = 2;
            this.lblJointIni.Text = "起始序号";
            this.lblJointIni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudJointIni
            // 
            this.nudJointIni.Location = new System.Drawing.Point(85, 56);
            this.nudJointIni.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudJointIni.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.nudJointIni.Name = "nudJointIni";
            this.nudJointIni.Size = new System.Drawing.Size(150, 23);
            this.nudJointIni.TabIndex = 3;
            this.nudJointIni.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJointIni.ValueChanged += new System.EventHandler(this.nudJointIni_ValueChanged);
            // 
            // lblMinWidth
            // 
            this.lblMinWidth.Location = new System.Drawing.Point(9, 88);
            this.lblMinWidth.Name = "lblMinWidth";
            this.lblMinWidth.Size = new System.Drawing.Size(70, 23);
            this.lblMinWidth.TabIndex = 4;
            this.lblMinWidth.Text = "最小宽度";
            this.lblMinWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMinWidth
            // 
            this.nudMinWidth.Location = new System.Drawing.Point(85, 88);
            this.nudMinWidth.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudMinWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMinWidth.Name = "nudMinWidth";
            this.nudMinWidth.Size = new System.Drawing.Size(150, 23);
            this.nudMinWidth.TabIndex = 5;
            this.nudMinWidth.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudMinWidth.ValueChanged += new System.EventHandler(this.nudMinWidth_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblIndex);
            this.groupBox2.Controls.Add(this.uQuoteIndex);
            this.groupBox2.Controls.Add(this.lblState);
            this.groupBox2.Controls.Add(this.uQuoteState);
            this.groupBox2.Controls.Add(this.lblText);
            this.groupBox2.Controls.Add(this.uQuoteText);
            this.groupBox2.Location = new System.Drawing.Point(276, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据来源";
            // 
            // lblIndex
            // 
            this.lblIndex.Location = new System.Drawing.Point(9, 24);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(40, 23);
            this.lblIndex.TabIndex = 0;
            this.lblIndex.Text = "序号";
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uQuoteIndex
            // 
            this.uQuoteIndex.Location = new System.Drawing.Point(50, 22);
            this.uQuoteIndex.Name = "uQuoteIndex";
            this.uQuoteIndex.Size = new System.Drawing.Size(214, 28);
            this.uQuoteIndex.TabIndex = 1;
            this.uQuoteIndex.toolInst = null;
            this.uQuoteIndex.yQuote = BelnoTor.ToolBase.QuoteType.整型;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(9, 56);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(40, 23);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "状态";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uQuoteState
            // 
            this.uQuoteState.Location = new System.Drawing.Point(50, 54);
            this.uQuoteState.Name = "uQuoteState";
            this.uQuoteState.Size = new System.Drawing.Size(214, 28);
            this.uQuoteState.TabIndex = 3;
            this.uQuoteState.toolInst = null;
            this.uQuoteState.yQuote = BelnoTor.ToolBase.QuoteType.布尔型;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(9, 88);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(40, 23);
            this.lblText.TabIndex = 4;
            this.lblText.Text = "文本";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uQuoteText
            // 
            this.uQuoteText.Location = new System.Drawing.Point(50, 86);
            this.uQuoteText.Name = "uQuoteText";
            this.uQuoteText.Size = new System.Drawing.Size(214, 28);
            this.uQuoteText.TabIndex = 5;
            this.uQuoteText.toolInst = null;
            this.uQuoteText.yQuote = BelnoTor.ToolBase.QuoteType.字符串型;
            // 
            // pnlJoint
            // 
            this.pnlJoint.Location = new System.Drawing.Point(12, 142);
            this.pnlJoint.Name = "pnlJoint";
            this.pnlJoint.Size = new System.Drawing.Size(536, 80);
            this.pnlJoint.TabIndex = 2;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(376, 232);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 32);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "刷新显示";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(468, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDspJoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 276);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlJoint);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmDspJoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拼接显示";
            this.Load += new System.EventHandler(this.FrmDspJoint_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJointIni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinWidth)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.NumericUpDown nudNumber;
        private System.Windows.Forms.Label lblJointIni;
        private System.Windows.Forms.NumericUpDown nudJointIni;
        private System.Windows.Forms.Label lblMinWidth;
        private System.Windows.Forms.NumericUpDown nudMinWidth;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblIndex;
        private BelnoTor.ToolBase.uQuoteOne uQuoteIndex;
        private System.Windows.Forms.Label lblState;
        private BelnoTor.ToolBase.uQuoteOne uQuoteState;
        private System.Windows.Forms.Label lblText;
        private BelnoTor.ToolBase.uQuoteOne uQuoteText;
        private System.Windows.Forms.Panel pnlJoint;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCancel;
    }
}
