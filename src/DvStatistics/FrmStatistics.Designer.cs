namespace BelnoTor.DvStatistics
{
    partial class FrmStatistics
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
            this.lvwContext = new BelnoTor.DvStatistics.uListViewSta();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gpxItem = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblQuote = new System.Windows.Forms.Label();
            this.uQuoteCheck = new BelnoTor.ToolBase.uQuoteOne();
            this.gpxOption = new System.Windows.Forms.GroupBox();
            this.lblState = new System.Windows.Forms.Label();
            this.uQuoteState = new BelnoTor.ToolBase.uQuoteOne();
            this.chkEqTrue = new System.Windows.Forms.CheckBox();
            this.chkRealSave = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxItem.SuspendLayout();
            this.gpxOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(12, 12);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(500, 200);
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(526, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(526, 48);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 28);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gpxItem
            // 
            this.gpxItem.Controls.Add(this.lblDesc);
            this.gpxItem.Controls.Add(this.tbxDesc);
            this.gpxItem.Controls.Add(this.btnSet);
            this.gpxItem.Controls.Add(this.lblQuote);
            this.gpxItem.Controls.Add(this.uQuoteCheck);
            this.gpxItem.Location = new System.Drawing.Point(12, 218);
            this.gpxItem.Name = "gpxItem";
            this.gpxItem.Size = new System.Drawing.Size(500, 84);
            this.gpxItem.TabIndex = 3;
            this.gpxItem.TabStop = false;
            this.gpxItem.Text = "统计项";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(10, 26);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(60, 12);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "描述";
            this.lblDesc.AutoSize = true;
            // 
            // tbxDesc
            // 
            this.tbxDesc.Location = new System.Drawing.Point(60, 22);
            this.tbxDesc.Name = "tbxDesc";
            this.tbxDesc.Size = new System.Drawing.Size(160, 21);
            this.tbxDesc.TabIndex = 1;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(406, 18);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(10, 56);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(60, 12);
            this.lblQuote.TabIndex = 3;
            this.lblQuote.Text = "判定";
            this.lblQuote.AutoSize = true;
            // 
            // uQuoteCheck
            // 
            this.uQuoteCheck.Location = new System.Drawing.Point(60, 50);
            this.uQuoteCheck.Name = "uQuoteCheck";
            this.uQuoteCheck.Size = new System.Drawing.Size(340, 26);
            this.uQuoteCheck.TabIndex = 4;
            this.uQuoteCheck.toolInst = null;
            this.uQuoteCheck.yQuote = BelnoTor.ToolBase.QuoteType.ResType;
            // 
            // gpxOption
            // 
            this.gpxOption.Controls.Add(this.lblState);
            this.gpxOption.Controls.Add(this.uQuoteState);
            this.gpxOption.Controls.Add(this.chkEqTrue);
            this.gpxOption.Controls.Add(this.chkRealSave);
            this.gpxOption.Location = new System.Drawing.Point(12, 308);
            this.gpxOption.Name = "gpxOption";
            this.gpxOption.Size = new System.Drawing.Size(500, 84);
            this.gpxOption.TabIndex = 4;
            this.gpxOption.TabStop = false;
            this.gpxOption.Text = "清零与保存";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(10, 26);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(60, 12);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "清零条件";
            this.lblState.AutoSize = true;
            // 
            // uQuoteState
            // 
            this.uQuoteState.Location = new System.Drawing.Point(80, 20);
            this.uQuoteState.Name = "uQuoteState";
            this.uQuoteState.Size = new System.Drawing.Size(300, 26);
            this.uQuoteState.TabIndex = 1;
            this.uQuoteState.toolInst = null;
            this.uQuoteState.yQuote = BelnoTor.ToolBase.QuoteType.ResType;
            // 
            // chkEqTrue
            // 
            this.chkEqTrue.Location = new System.Drawing.Point(390, 20);
            this.chkEqTrue.Name = "chkEqTrue";
            this.chkEqTrue.Size = new System.Drawing.Size(100, 24);
            this.chkEqTrue.TabIndex = 2;
            this.chkEqTrue.Text = "为真时清零";
            this.chkEqTrue.UseVisualStyleBackColor = true;
            this.chkEqTrue.CheckedChanged += new System.EventHandler(this.chkEqTrue_CheckedChanged);
            // 
            // chkRealSave
            // 
            this.chkRealSave.Location = new System.Drawing.Point(10, 52);
            this.chkRealSave.Name = "chkRealSave";
            this.chkRealSave.Size = new System.Drawing.Size(300, 24);
            this.chkRealSave.TabIndex = 3;
            this.chkRealSave.Text = "统计数据保存到文件";
            this.chkRealSave.UseVisualStyleBackColor = true;
            this.chkRealSave.CheckedChanged += new System.EventHandler(this.chkRealSave_CheckedChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(526, 308);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 28);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "清零";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(526, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 430);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.gpxOption);
            this.Controls.Add(this.gpxItem);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvwContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmStatistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "统计";
            this.Load += new System.EventHandler(this.FrmStatistics_Load);
            this.gpxItem.ResumeLayout(false);
            this.gpxItem.PerformLayout();
            this.gpxOption.ResumeLayout(false);
            this.gpxOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelnoTor.DvStatistics.uListViewSta lvwContext;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox gpxItem;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblQuote;
        private BelnoTor.ToolBase.uQuoteOne uQuoteCheck;
        private System.Windows.Forms.GroupBox gpxOption;
        private System.Windows.Forms.Label lblState;
        private BelnoTor.ToolBase.uQuoteOne uQuoteState;
        private System.Windows.Forms.CheckBox chkEqTrue;
        private System.Windows.Forms.CheckBox chkRealSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCancel;
    }
}
