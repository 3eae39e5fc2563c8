namespace BelnoTor.DvGenerateCmd
{
    partial class FrmGenCmd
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
            this.cbxPTL = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxCmdV2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxCmdType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uQuoteRst = new BelnoTor.ToolBase.uQuoteOne();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxPTL);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通信设备";
            // 
            // cbxPTL
            // 
            this.cbxPTL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPTL.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxPTL.FormattingEnabled = true;
            this.cbxPTL.Location = new System.Drawing.Point(9, 24);
            this.cbxPTL.Name = "cbxPTL";
            this.cbxPTL.Size = new System.Drawing.Size(312, 25);
            this.cbxPTL.TabIndex = 0;
            this.cbxPTL.SelectedIndexChanged += new System.EventHandler(this.cbxPTL_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbxCmdV2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbxCmdType);
            this.groupBox2.Location = new System.Drawing.Point(12, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 92);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "命令";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "命令类型";
            // 
            // cbxCmdType
            // 
            this.cbxCmdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCmdType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxCmdType.FormattingEnabled = true;
            this.cbxCmdType.Location = new System.Drawing.Point(90, 24);
            this.cbxCmdType.Name = "cbxCmdType";
            this.cbxCmdType.Size = new System.Drawing.Size(231, 25);
            this.cbxCmdType.TabIndex = 1;
            this.cbxCmdType.SelectedIndexChanged += new System.EventHandler(this.cbxCmdType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "命令参数2";
            // 
            // tbxCmdV2
            // 
            this.tbxCmdV2.Location = new System.Drawing.Point(90, 57);
            this.tbxCmdV2.Name = "tbxCmdV2";
            this.tbxCmdV2.Size = new System.Drawing.Size(120, 21);
            this.tbxCmdV2.TabIndex = 3;
            this.tbxCmdV2.TextChanged += new System.EventHandler(this.tbxCmdV2_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uQuoteRst);
            this.groupBox3.Location = new System.Drawing.Point(12, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "判定结果";
            // 
            // uQuoteRst
            // 
            this.uQuoteRst.Location = new System.Drawing.Point(9, 22);
            this.uQuoteRst.Name = "uQuoteRst";
            this.uQuoteRst.Size = new System.Drawing.Size(312, 28);
            this.uQuoteRst.TabIndex = 0;
            this.uQuoteRst.toolInst = null;
            this.uQuoteRst.yQuote = BelnoTor.ToolBase.QuoteType.Bool;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(170, 252);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 32);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(262, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblEspTime
            // 
            this.lblEspTime.AutoSize = true;
            this.lblEspTime.Location = new System.Drawing.Point(14, 262);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(41, 12);
            this.lblEspTime.TabIndex = 5;
            this.lblEspTime.Text = "耗时：";
            // 
            // FrmGenCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 296);
            this.ControlBox = false;
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGenCmd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成命令";
            this.Load += new System.EventHandler(this.FrmGenCmd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxPTL;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCmdType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxCmdV2;
        private System.Windows.Forms.GroupBox groupBox3;
        private BelnoTor.ToolBase.uQuoteOne uQuoteRst;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblEspTime;
    }
}
