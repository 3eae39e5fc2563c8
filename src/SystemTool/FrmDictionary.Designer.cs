namespace BelnoTor.SystemTool
{
    partial class FrmDictionary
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxDictIn = new System.Windows.Forms.ComboBox();
            this.lblDictLen = new System.Windows.Forms.Label();
            this.nudDictLen = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uQuoteCnt = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxQuoteType = new System.Windows.Forms.ComboBox();
            this.uQuoteAry = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDictLen)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxDictIn);
            this.groupBox1.Controls.Add(this.lblDictLen);
            this.groupBox1.Controls.Add(this.nudDictLen);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "缓存方式";
            // 
            // cbxDictIn
            // 
            this.cbxDictIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDictIn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxDictIn.FormattingEnabled = true;
            this.cbxDictIn.Location = new System.Drawing.Point(9, 24);
            this.cbxDictIn.Name = "cbxDictIn";
            this.cbxDictIn.Size = new System.Drawing.Size(159, 25);
            this.cbxDictIn.TabIndex = 0;
            this.cbxDictIn.SelectedIndexChanged += new System.EventHandler(this.cbxDictIn_SelectedIndexChanged);
            // 
            // lblDictLen
            // 
            this.lblDictLen.AutoSize = true;
            this.lblDictLen.Location = new System.Drawing.Point(9, 62);
            this.lblDictLen.Name = "lblDictLen";
            this.lblDictLen.Size = new System.Drawing.Size(53, 12);
            this.lblDictLen.TabIndex = 1;
            this.lblDictLen.Text = "缓存长度";
            // 
            // nudDictLen
            // 
            this.nudDictLen.Location = new System.Drawing.Point(80, 58);
            this.nudDictLen.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudDictLen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDictLen.Name = "nudDictLen";
            this.nudDictLen.Size = new System.Drawing.Size(88, 21);
            this.nudDictLen.TabIndex = 2;
            this.nudDictLen.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.uQuoteCnt);
            this.groupBox2.Location = new System.Drawing.Point(12, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 64);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "键";
            // 
            // uQuoteCnt
            // 
            this.uQuoteCnt.Location = new System.Drawing.Point(9, 26);
            this.uQuoteCnt.Name = "uQuoteCnt";
            this.uQuoteCnt.Size = new System.Drawing.Size(234, 28);
            this.uQuoteCnt.TabIndex = 0;
            this.uQuoteCnt.toolInst = null;
            this.uQuoteCnt.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbxQuoteType);
            this.groupBox3.Controls.Add(this.uQuoteAry);
            this.groupBox3.Location = new System.Drawing.Point(12, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 98);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数据类型-数值（读取时为缓存）";
            // 
            // cbxQuoteType
            // 
            this.cbxQuoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQuoteType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxQuoteType.FormattingEnabled = true;
            this.cbxQuoteType.Location = new System.Drawing.Point(9, 25);
            this.cbxQuoteType.Name = "cbxQuoteType";
            this.cbxQuoteType.Size = new System.Drawing.Size(159, 25);
            this.cbxQuoteType.TabIndex = 0;
            this.cbxQuoteType.SelectedIndexChanged += new System.EventHandler(this.cbxQuoteType_SelectedIndexChanged);
            // 
            // uQuoteAry
            // 
            this.uQuoteAry.Location = new System.Drawing.Point(9, 60);
            this.uQuoteAry.Name = "uQuoteAry";
            this.uQuoteAry.Size = new System.Drawing.Size(234, 28);
            this.uQuoteAry.TabIndex = 1;
            this.uQuoteAry.toolInst = null;
            this.uQuoteAry.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // FrmDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 334);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据缓存";
            this.Load += new System.EventHandler(this.FrmDictionary_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDictLen)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxDictIn;
        private System.Windows.Forms.Label lblDictLen;
        private System.Windows.Forms.NumericUpDown nudDictLen;
        private System.Windows.Forms.GroupBox groupBox2;
        private BelnoTor.ToolBase.uQuoteOne uQuoteCnt;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxQuoteType;
        private BelnoTor.ToolBase.uQuoteOne uQuoteAry;
    }
}
