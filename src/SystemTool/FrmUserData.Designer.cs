namespace BelnoTor.SystemTool
{
    partial class FrmUserData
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
            this.lblType = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.lblIn0 = new System.Windows.Forms.Label();
            this.uQuoteIn0 = new BelnoTor.ToolBase.uQuoteFloat();
            this.lblIn1 = new System.Windows.Forms.Label();
            this.uQuoteIn1 = new BelnoTor.ToolBase.uQuoteFloat();
            this.lblIn2 = new System.Windows.Forms.Label();
            this.uQuoteIn2 = new BelnoTor.ToolBase.uQuoteFloat();
            this.lblIn3 = new System.Windows.Forms.Label();
            this.uQuoteIn3 = new BelnoTor.ToolBase.uQuoteFloat();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 19);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 12);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "类型";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new System.Drawing.Point(58, 14);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(159, 25);
            this.cbxType.TabIndex = 0;
            this.cbxType.SelectedIndexChanged += new System.EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // lblIn0
            // 
            this.lblIn0.AutoSize = true;
            this.lblIn0.Location = new System.Drawing.Point(12, 66);
            this.lblIn0.Name = "lblIn0";
            this.lblIn0.Size = new System.Drawing.Size(40, 12);
            this.lblIn0.TabIndex = 1;
            this.lblIn0.Text = "X";
            // 
            // uQuoteIn0
            // 
            this.uQuoteIn0.Location = new System.Drawing.Point(58, 60);
            this.uQuoteIn0.Name = "uQuoteIn0";
            this.uQuoteIn0.Size = new System.Drawing.Size(206, 28);
            this.uQuoteIn0.TabIndex = 2;
            this.uQuoteIn0.toolInst = null;
            this.uQuoteIn0.yQuote = BelnoTor.ToolBase.QuoteType.ConstNum;
            // 
            // lblIn1
            // 
            this.lblIn1.AutoSize = true;
            this.lblIn1.Location = new System.Drawing.Point(12, 102);
            this.lblIn1.Name = "lblIn1";
            this.lblIn1.Size = new System.Drawing.Size(40, 12);
            this.lblIn1.TabIndex = 3;
            this.lblIn1.Text = "X";
            // 
            // uQuoteIn1
            // 
            this.uQuoteIn1.Location = new System.Drawing.Point(58, 96);
            this.uQuoteIn1.Name = "uQuoteIn1";
            this.uQuoteIn1.Size = new System.Drawing.Size(206, 28);
            this.uQuoteIn1.TabIndex = 4;
            this.uQuoteIn1.toolInst = null;
            this.uQuoteIn1.yQuote = BelnoTor.ToolBase.QuoteType.ConstNum;
            // 
            // lblIn2
            // 
            this.lblIn2.AutoSize = true;
            this.lblIn2.Location = new System.Drawing.Point(12, 138);
            this.lblIn2.Name = "lblIn2";
            this.lblIn2.Size = new System.Drawing.Size(40, 12);
            this.lblIn2.TabIndex = 5;
            this.lblIn2.Text = "X";
            // 
            // uQuoteIn2
            // 
            this.uQuoteIn2.Location = new System.Drawing.Point(58, 132);
            this.uQuoteIn2.Name = "uQuoteIn2";
            this.uQuoteIn2.Size = new System.Drawing.Size(206, 28);
            this.uQuoteIn2.TabIndex = 6;
            this.uQuoteIn2.toolInst = null;
            this.uQuoteIn2.yQuote = BelnoTor.ToolBase.QuoteType.ConstNum;
            // 
            // lblIn3
            // 
            this.lblIn3.AutoSize = true;
            this.lblIn3.Location = new System.Drawing.Point(12, 174);
            this.lblIn3.Name = "lblIn3";
            this.lblIn3.Size = new System.Drawing.Size(40, 12);
            this.lblIn3.TabIndex = 7;
            this.lblIn3.Text = "X";
            // 
            // uQuoteIn3
            // 
            this.uQuoteIn3.Location = new System.Drawing.Point(58, 168);
            this.uQuoteIn3.Name = "uQuoteIn3";
            this.uQuoteIn3.Size = new System.Drawing.Size(206, 28);
            this.uQuoteIn3.TabIndex = 8;
            this.uQuoteIn3.toolInst = null;
            this.uQuoteIn3.yQuote = BelnoTor.ToolBase.QuoteType.ConstNum;
            // 
            // FrmUserData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 254);
            this.ControlBox = false;
            this.Controls.Add(this.uQuoteIn0);
            this.Controls.Add(this.lblIn0);
            this.Controls.Add(this.uQuoteIn1);
            this.Controls.Add(this.lblIn1);
            this.Controls.Add(this.uQuoteIn2);
            this.Controls.Add(this.lblIn2);
            this.Controls.Add(this.uQuoteIn3);
            this.Controls.Add(this.lblIn3);
            this.Controls.Add(this.cbxType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmUserData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户数据";
            this.Load += new System.EventHandler(this.FrmUserData_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Label lblIn0;
        private BelnoTor.ToolBase.uQuoteFloat uQuoteIn0;
        private System.Windows.Forms.Label lblIn1;
        private BelnoTor.ToolBase.uQuoteFloat uQuoteIn1;
        private System.Windows.Forms.Label lblIn2;
        private BelnoTor.ToolBase.uQuoteFloat uQuoteIn2;
        private System.Windows.Forms.Label lblIn3;
        private BelnoTor.ToolBase.uQuoteFloat uQuoteIn3;
    }
}
