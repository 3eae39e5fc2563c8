namespace BelnoTor.DvOutStack
{
    partial class FrmOutStack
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
            this.gpxStack = new System.Windows.Forms.GroupBox();
            this.lblStack = new System.Windows.Forms.Label();
            this.cbxStack = new System.Windows.Forms.ComboBox();
            this.lblId = new System.Windows.Forms.Label();
            this.uQuoteId = new BelnoTor.ToolBase.uQuoteOne();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxStack.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpxStack
            // 
            this.gpxStack.Controls.Add(this.lblStack);
            this.gpxStack.Controls.Add(this.cbxStack);
            this.gpxStack.Controls.Add(this.lblId);
            this.gpxStack.Controls.Add(this.uQuoteId);
            this.gpxStack.Controls.Add(this.lblMode);
            this.gpxStack.Controls.Add(this.cbxMode);
            this.gpxStack.Location = new System.Drawing.Point(12, 6);
            this.gpxStack.Name = "gpxStack";
            this.gpxStack.Size = new System.Drawing.Size(340, 130);
            this.gpxStack.TabIndex = 0;
            this.gpxStack.TabStop = false;
            this.gpxStack.Text = "出栈设置";
            // 
            // lblStack
            // 
            this.lblStack.AutoSize = true;
            this.lblStack.Location = new System.Drawing.Point(10, 28);
            this.lblStack.Name = "lblStack";
            this.lblStack.Size = new System.Drawing.Size(60, 12);
            this.lblStack.TabIndex = 0;
            this.lblStack.Text = "堆栈工具";
            // 
            // cbxStack
            // 
            this.cbxStack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStack.FormattingEnabled = true;
            this.cbxStack.Location = new System.Drawing.Point(90, 24);
            this.cbxStack.Name = "cbxStack";
            this.cbxStack.Size = new System.Drawing.Size(234, 20);
            this.cbxStack.TabIndex = 1;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(10, 62);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(60, 12);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "栈名(ID)";
            // 
            // uQuoteId
            // 
            this.uQuoteId.Location = new System.Drawing.Point(90, 56);
            this.uQuoteId.Name = "uQuoteId";
            this.uQuoteId.Size = new System.Drawing.Size(234, 24);
            this.uQuoteId.TabIndex = 3;
            this.uQuoteId.toolInst = null;
            this.uQuoteId.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(10, 96);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(60, 12);
            this.lblMode.TabIndex = 4;
            this.lblMode.Text = "取值方式";
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.FormattingEnabled = true;
            this.cbxMode.Location = new System.Drawing.Point(90, 92);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(234, 20);
            this.cbxMode.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(272, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmOutStack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 210);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gpxStack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmOutStack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出栈";
            this.Load += new System.EventHandler(this.FrmOutStack_Load);
            this.gpxStack.ResumeLayout(false);
            this.gpxStack.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpxStack;
        private System.Windows.Forms.Label lblStack;
        private System.Windows.Forms.ComboBox cbxStack;
        private System.Windows.Forms.Label lblId;
        private BelnoTor.ToolBase.uQuoteOne uQuoteId;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.Button btnCancel;
    }
}
