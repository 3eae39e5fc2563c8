namespace BelnoTor.DvEvaluate
{
    partial class FrmEvaluate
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
            this.lvwContext = new BelnoTor.DvEvaluate.uListViewEva();
            this.gpxTool = new System.Windows.Forms.GroupBox();
            this.lblOk = new System.Windows.Forms.Label();
            this.tbxOk = new System.Windows.Forms.TextBox();
            this.lblNg = new System.Windows.Forms.Label();
            this.tbxNg = new System.Windows.Forms.TextBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.tbxDecimals = new System.Windows.Forms.TextBox();
            this.chkOperateOR = new System.Windows.Forms.CheckBox();
            this.chkNotStatistic = new System.Windows.Forms.CheckBox();
            this.gpxItem = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.lblQuote = new System.Windows.Forms.Label();
            this.tbxQuote = new System.Windows.Forms.TextBox();
            this.btnQuote = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbxValue = new System.Windows.Forms.TextBox();
            this.lblOpt = new System.Windows.Forms.Label();
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.tbxMin = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.tbxMax = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxTool.SuspendLayout();
            this.gpxItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(12, 12);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(560, 230);
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // gpxTool
            // 
            this.gpxTool.Controls.Add(this.lblOk);
            this.gpxTool.Controls.Add(this.tbxOk);
            this.gpxTool.Controls.Add(this.lblNg);
            this.gpxTool.Controls.Add(this.tbxNg);
            this.gpxTool.Controls.Add(this.lblDecimals);
            this.gpxTool.Controls.Add(this.tbxDecimals);
            this.gpxTool.Controls.Add(this.chkOperateOR);
            this.gpxTool.Controls.Add(this.chkNotStatistic);
            this.gpxTool.Location = new System.Drawing.Point(580, 6);
            this.gpxTool.Name = "gpxTool";
            this.gpxTool.Size = new System.Drawing.Size(190, 236);
            this.gpxTool.TabIndex = 1;
            this.gpxTool.TabStop = false;
            this.gpxTool.Text = "评估设置";
            // 
            // lblOk
            // 
            this.lblOk.Location = new System.Drawing.Point(10, 28);
            this.lblOk.Name = "lblOk";
            this.lblOk.Size = new System.Drawing.Size(60, 12);
            this.lblOk.TabIndex = 0;
            this.lblOk.Text = "OK值";
            this.lblOk.AutoSize = true;
            // 
            // tbxOk
            // 
            this.tbxOk.Location = new System.Drawing.Point(80, 24);
            this.tbxOk.Name = "tbxOk";
            this.tbxOk.Size = new System.Drawing.Size(96, 21);
            this.tbxOk.TabIndex = 1;
            // 
            // lblNg
            // 
            this.lblNg.Location = new System.Drawing.Point(10, 60);
            this.lblNg.Name = "lblNg";
            this.lblNg.Size = new System.Drawing.Size(60, 12);
            this.lblNg.TabIndex = 2;
            this.lblNg.Text = "NG值";
            this.lblNg.AutoSize = true;
            // 
            // tbxNg
            // 
            this.tbxNg.Location = new System.Drawing.Point(80, 56);
            this.tbxNg.Name = "tbxNg";
            this.tbxNg.Size = new System.Drawing.Size(96, 21);
            this.tbxNg.TabIndex = 3;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(10, 92);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(60, 12);
            this.lblDecimals.TabIndex = 4;
            this.lblDecimals.Text = "小数位数";
            this.lblDecimals.AutoSize = true;
            // 
            // tbxDecimals
            // 
            this.tbxDecimals.Location = new System.Drawing.Point(80, 88);
            this.tbxDecimals.Name = "tbxDecimals";
            this.tbxDecimals.Size = new System.Drawing.Size(96, 21);
            this.tbxDecimals.TabIndex = 5;
            // 
            // chkOperateOR
            // 
            this.chkOperateOR.Location = new System.Drawing.Point(12, 120);
            this.chkOperateOR.Name = "chkOperateOR";
            this.chkOperateOR.Size = new System.Drawing.Size(160, 24);
            this.chkOperateOR.TabIndex = 6;
            this.chkOperateOR.Text = "或运算(OR)";
            this.chkOperateOR.UseVisualStyleBackColor = true;
            this.chkOperateOR.CheckedChanged += new System.EventHandler(this.chkOperateOR_CheckedChanged);
            // 
            // chkNotStatistic
            // 
            this.chkNotStatistic.Location = new System.Drawing.Point(12, 150);
            this.chkNotStatistic.Name = "chkNotStatistic";
            this.chkNotStatistic.Size = new System.Drawing.Size(160, 24);
            this.chkNotStatistic.TabIndex = 7;
            this.chkNotStatistic.Text = "不参与统计";
            this.chkNotStatistic.UseVisualStyleBackColor = true;
            this.chkNotStatistic.CheckedChanged += new System.EventHandler(this.chkNotStatistic_CheckedChanged);
            // 
            // gpxItem
            // 
            this.gpxItem.Controls.Add(this.lblDesc);
            this.gpxItem.Controls.Add(this.tbxDesc);
            this.gpxItem.Controls.Add(this.lblQuote);
            this.gpxItem.Controls.Add(this.tbxQuote);
            this.gpxItem.Controls.Add(this.btnQuote);
            this.gpxItem.Controls.Add(this.lblValue);
            this.gpxItem.Controls.Add(this.tbxValue);
            this.gpxItem.Controls.Add(this.lblOpt);
            this.gpxItem.Controls.Add(this.cbxOpt);
            this.gpxItem.Controls.Add(this.lblMin);
            this.gpxItem.Controls.Add(this.tbxMin);
            this.gpxItem.Controls.Add(this.lblMax);
            this.gpxItem.Controls.Add(this.tbxMax);
            this.gpxItem.Controls.Add(this.btnSet);
            this.gpxItem.Location = new System.Drawing.Point(12, 248);
            this.gpxItem.Name = "gpxItem";
            this.gpxItem.Size = new System.Drawing.Size(560, 118);
            this.gpxItem.TabIndex = 2;
            this.gpxItem.TabStop = false;
            this.gpxItem.Text = "评估项";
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
            this.tbxDesc.Size = new System.Drawing.Size(120, 21);
            this.tbxDesc.TabIndex = 1;
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(196, 26);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(60, 12);
            this.lblQuote.TabIndex = 2;
            this.lblQuote.Text = "引用";
            this.lblQuote.AutoSize = true;
            // 
            // tbxQuote
            // 
            this.tbxQuote.Location = new System.Drawing.Point(240, 22);
            this.tbxQuote.Name = "tbxQuote";
            this.tbxQuote.Size = new System.Drawing.Size(230, 21);
            this.tbxQuote.TabIndex = 3;
            this.tbxQuote.ReadOnly = true;
            // 
            // btnQuote
            // 
            this.btnQuote.Location = new System.Drawing.Point(476, 20);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(30, 25);
            this.btnQuote.TabIndex = 4;
            this.btnQuote.Text = "…";
            this.btnQuote.UseVisualStyleBackColor = true;
            this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 58);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(60, 12);
            this.lblValue.TabIndex = 5;
            this.lblValue.Text = "当前值";
            this.lblValue.AutoSize = true;
            // 
            // tbxValue
            // 
            this.tbxValue.Location = new System.Drawing.Point(60, 54);
            this.tbxValue.Name = "tbxValue";
            this.tbxValue.Size = new System.Drawing.Size(120, 21);
            this.tbxValue.TabIndex = 6;
            this.tbxValue.ReadOnly = true;
            // 
            // lblOpt
            // 
            this.lblOpt.Location = new System.Drawing.Point(196, 58);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(60, 12);
            this.lblOpt.TabIndex = 7;
            this.lblOpt.Text = "判定";
            this.lblOpt.AutoSize = true;
            // 
            // cbxOpt
            // 
            this.cbxOpt.Location = new System.Drawing.Point(240, 54);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(120, 20);
            this.cbxOpt.TabIndex = 8;
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FormattingEnabled = true;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(10, 90);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(60, 12);
            this.lblMin.TabIndex = 9;
            this.lblMin.Text = "下限";
            this.lblMin.AutoSize = true;
            // 
            // tbxMin
            // 
            this.tbxMin.Location = new System.Drawing.Point(60, 86);
            this.tbxMin.Name = "tbxMin";
            this.tbxMin.Size = new System.Drawing.Size(120, 21);
            this.tbxMin.TabIndex = 10;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(196, 90);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(60, 12);
            this.lblMax.TabIndex = 11;
            this.lblMax.Text = "上限";
            this.lblMax.AutoSize = true;
            // 
            // tbxMax
            // 
            this.tbxMax.Location = new System.Drawing.Point(240, 86);
            this.tbxMax.Name = "tbxMax";
            this.tbxMax.Size = new System.Drawing.Size(120, 21);
            this.tbxMax.TabIndex = 12;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(466, 82);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 13;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(580, 250);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(670, 250);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 28);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblEspTime
            // 
            this.lblEspTime.Location = new System.Drawing.Point(18, 378);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(120, 12);
            this.lblEspTime.TabIndex = 5;
            this.lblEspTime.Text = "耗时：";
            this.lblEspTime.AutoSize = true;
            // 
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(12, 398);
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.Size = new System.Drawing.Size(560, 21);
            this.tbxShowText.TabIndex = 6;
            this.tbxShowText.ReadOnly = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(580, 394);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 28);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(670, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEvaluate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 464);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.tbxShowText);
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gpxItem);
            this.Controls.Add(this.gpxTool);
            this.Controls.Add(this.lvwContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmEvaluate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "判定";
            this.Load += new System.EventHandler(this.FrmEvaluate_Load);
            this.gpxTool.ResumeLayout(false);
            this.gpxTool.PerformLayout();
            this.gpxItem.ResumeLayout(false);
            this.gpxItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelnoTor.DvEvaluate.uListViewEva lvwContext;
        private System.Windows.Forms.GroupBox gpxTool;
        private System.Windows.Forms.Label lblOk;
        private System.Windows.Forms.TextBox tbxOk;
        private System.Windows.Forms.Label lblNg;
        private System.Windows.Forms.TextBox tbxNg;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.TextBox tbxDecimals;
        private System.Windows.Forms.CheckBox chkOperateOR;
        private System.Windows.Forms.CheckBox chkNotStatistic;
        private System.Windows.Forms.GroupBox gpxItem;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.Label lblQuote;
        private System.Windows.Forms.TextBox tbxQuote;
        private System.Windows.Forms.Button btnQuote;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbxValue;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.TextBox tbxMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox tbxMax;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
    }
}
