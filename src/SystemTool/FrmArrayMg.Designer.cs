namespace BelnoTor.SystemTool
{
    partial class FrmArrayMg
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
            this.cbxMergType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxQuoteType = new System.Windows.Forms.ComboBox();
            this.uQuoteAry1 = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uQuoteAry2 = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxMergType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "运行方式";
            // 
            // cbxMergType
            // 
            this.cbxMergType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMergType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxMergType.FormattingEnabled = true;
            this.cbxMergType.Location = new System.Drawing.Point(9, 24);
            this.cbxMergType.Name = "cbxMergType";
            this.cbxMergType.Size = new System.Drawing.Size(159, 25);
            this.cbxMergType.TabIndex = 0;
            this.cbxMergType.SelectedIndexChanged += new System.EventHandler(this.cbxMergType_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxQuoteType);
            this.groupBox2.Controls.Add(this.uQuoteAry1);
            this.groupBox2.Location = new System.Drawing.Point(12, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 98);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数组类型-数组1";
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
            // uQuoteAry1
            // 
            this.uQuoteAry1.Location = new System.Drawing.Point(9, 60);
            this.uQuoteAry1.Name = "uQuoteAry1";
            this.uQuoteAry1.Size = new System.Drawing.Size(234, 28);
            this.uQuoteAry1.TabIndex = 1;
            this.uQuoteAry1.toolInst = null;
            this.uQuoteAry1.yQuote = BelnoTor.ToolBase.QuoteType.数组_数值;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uQuoteAry2);
            this.groupBox3.Location = new System.Drawing.Point(12, 182);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 64);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数组2（合并时）";
            // 
            // uQuoteAry2
            // 
            this.uQuoteAry2.Location = new System.Drawing.Point(9, 26);
            this.uQuoteAry2.Name = "uQuoteAry2";
            this.uQuoteAry2.Size = new System.Drawing.Size(234, 28);
            this.uQuoteAry2.TabIndex = 0;
            this.uQuoteAry2.toolInst = null;
            this.uQuoteAry2.yQuote = BelnoTor.ToolBase.QuoteType.数组_数值;
            // 
            // FrmArrayMg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 302);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmArrayMg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数组合并";
            this.Load += new System.EventHandler(this.FrmArrayMg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxMergType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxQuoteType;
        private BelnoTor.ToolBase.uQuoteOne uQuoteAry1;
        private System.Windows.Forms.GroupBox groupBox3;
        private BelnoTor.ToolBase.uQuoteOne uQuoteAry2;
    }
}
