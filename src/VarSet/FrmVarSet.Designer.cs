namespace BelnoTor.VarSet
{
    partial class FrmVarSet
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
            this.uQuoteTarget = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxQType = new System.Windows.Forms.ComboBox();
            this.uQuoteValue = new BelnoTor.ToolBase.uQuoteOne();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uQuoteTarget);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "赋值目标";
            // 
            // uQuoteTarget
            // 
            this.uQuoteTarget.Location = new System.Drawing.Point(9, 24);
            this.uQuoteTarget.Name = "uQuoteTarget";
            this.uQuoteTarget.Size = new System.Drawing.Size(234, 28);
            this.uQuoteTarget.TabIndex = 0;
            this.uQuoteTarget.toolInst = null;
            this.uQuoteTarget.yQuote = BelnoTor.ToolBase.QuoteType.ResType;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxQType);
            this.groupBox2.Controls.Add(this.uQuoteValue);
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 98);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据-类型-赋值";
            // 
            // cbxQType
            // 
            this.cbxQType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxQType.FormattingEnabled = true;
            this.cbxQType.Location = new System.Drawing.Point(9, 25);
            this.cbxQType.Name = "cbxQType";
            this.cbxQType.Size = new System.Drawing.Size(159, 25);
            this.cbxQType.TabIndex = 0;
            this.cbxQType.SelectedIndexChanged += new System.EventHandler(this.cbxQType_SelectedIndexChanged);
            // 
            // uQuoteValue
            // 
            this.uQuoteValue.Location = new System.Drawing.Point(9, 60);
            this.uQuoteValue.Name = "uQuoteValue";
            this.uQuoteValue.Size = new System.Drawing.Size(234, 28);
            this.uQuoteValue.TabIndex = 1;
            this.uQuoteValue.toolInst = null;
            this.uQuoteValue.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmVarSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 234);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmVarSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "变量赋值";
            this.Load += new System.EventHandler(this.FrmVarSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private BelnoTor.ToolBase.uQuoteOne uQuoteTarget;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxQType;
        private BelnoTor.ToolBase.uQuoteOne uQuoteValue;
        private System.Windows.Forms.Button btnCancel;
    }
}
