namespace BelnoTor.DvSaveTxt
{
    partial class FrmSaveTxt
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
            this.lvwContext = new BelnoTor.DvSaveTxt.uListViewSaveTxt();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gpxImport = new System.Windows.Forms.GroupBox();
            this.cbxEva = new System.Windows.Forms.ComboBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.gpxFile = new System.Windows.Forms.GroupBox();
            this.chkSaveDebug = new System.Windows.Forms.CheckBox();
            this.chkUseCover = new System.Windows.Forms.CheckBox();
            this.chkDisTimer = new System.Windows.Forms.CheckBox();
            this.chkDisTitle = new System.Windows.Forms.CheckBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.tbxSuffix = new System.Windows.Forms.TextBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.tbxSeparator = new System.Windows.Forms.TextBox();
            this.lblDecPlaces = new System.Windows.Forms.Label();
            this.tbxDecPlaces = new System.Windows.Forms.TextBox();
            this.gpxItem = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.lblQuote = new System.Windows.Forms.Label();
            this.uQuoteValue = new BelnoTor.ToolBase.uQuoteOne();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbxValue = new System.Windows.Forms.TextBox();
            this.chkUseEnter = new System.Windows.Forms.CheckBox();
            this.chkRemTail = new System.Windows.Forms.CheckBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.gpxPath = new System.Windows.Forms.GroupBox();
            this.chkFixPath = new System.Windows.Forms.CheckBox();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.tbxSavePath = new System.Windows.Forms.TextBox();
            this.lvwPath = new System.Windows.Forms.ListView();
            this.lblPath = new System.Windows.Forms.Label();
            this.uQuotePath = new BelnoTor.ToolBase.uQuoteOne();
            this.btnPathAdd = new System.Windows.Forms.Button();
            this.btnPathRemove = new System.Windows.Forms.Button();
            this.lblShowPath = new System.Windows.Forms.Label();
            this.tbxShowPath = new System.Windows.Forms.TextBox();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxImport.SuspendLayout();
            this.gpxFile.SuspendLayout();
            this.gpxItem.SuspendLayout();
            this.gpxPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(12, 12);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(540, 200);
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(566, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(656, 12);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 28);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gpxImport
            // 
            this.gpxImport.Controls.Add(this.cbxEva);
            this.gpxImport.Controls.Add(this.btnImport);
            this.gpxImport.Location = new System.Drawing.Point(562, 48);
            this.gpxImport.Name = "gpxImport";
            this.gpxImport.Size = new System.Drawing.Size(226, 88);
            this.gpxImport.TabIndex = 3;
            this.gpxImport.TabStop = false;
            this.gpxImport.Text = "导入评价工具";
            // 
            // cbxEva
            // 
            this.cbxEva.Location = new System.Drawing.Point(10, 22);
            this.cbxEva.Name = "cbxEva";
            this.cbxEva.Size = new System.Drawing.Size(206, 20);
            this.cbxEva.TabIndex = 0;
            this.cbxEva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEva.FormattingEnabled = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(136, 52);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 28);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gpxFile
            // 
            this.gpxFile.Controls.Add(this.chkSaveDebug);
            this.gpxFile.Controls.Add(this.chkUseCover);
            this.gpxFile.Controls.Add(this.chkDisTimer);
            this.gpxFile.Controls.Add(this.chkDisTitle);
            this.gpxFile.Controls.Add(this.lblSuffix);
            this.gpxFile.Controls.Add(this.tbxSuffix);
            this.gpxFile.Controls.Add(this.lblSeparator);
            this.gpxFile.Controls.Add(this.tbxSeparator);
            this.gpxFile.Controls.Add(this.lblDecPlaces);
            this.gpxFile.Controls.Add(this.tbxDecPlaces);
            this.gpxFile.Location = new System.Drawing.Point(562, 142);
            this.gpxFile.Name = "gpxFile";
            this.gpxFile.Size = new System.Drawing.Size(226, 224);
            this.gpxFile.TabIndex = 4;
            this.gpxFile.TabStop = false;
            this.gpxFile.Text = "文件选项";
            // 
            // chkSaveDebug
            // 
            this.chkSaveDebug.Location = new System.Drawing.Point(10, 20);
            this.chkSaveDebug.Name = "chkSaveDebug";
            this.chkSaveDebug.Size = new System.Drawing.Size(200, 24);
            this.chkSaveDebug.TabIndex = 0;
            this.chkSaveDebug.Text = "保存调试数据";
            this.chkSaveDebug.UseVisualStyleBackColor = true;
            this.chkSaveDebug.CheckedChanged += new System.EventHandler(this.chkSaveDebug_CheckedChanged);
            // 
            // chkUseCover
            // 
            this.chkUseCover.Location = new System.Drawing.Point(10, 46);
            this.chkUseCover.Name = "chkUseCover";
            this.chkUseCover.Size = new System.Drawing.Size(200, 24);
            this.chkUseCover.TabIndex = 1;
            this.chkUseCover.Text = "覆盖文件(不追加)";
            this.chkUseCover.UseVisualStyleBackColor = true;
            this.chkUseCover.CheckedChanged += new System.EventHandler(this.chkUseCover_CheckedChanged);
            // 
            // chkDisTimer
            // 
            this.chkDisTimer.Location = new System.Drawing.Point(10, 72);
            this.chkDisTimer.Name = "chkDisTimer";
            this.chkDisTimer.Size = new System.Drawing.Size(200, 24);
            this.chkDisTimer.TabIndex = 2;
            this.chkDisTimer.Text = "不保存时间";
            this.chkDisTimer.UseVisualStyleBackColor = true;
            this.chkDisTimer.CheckedChanged += new System.EventHandler(this.chkDisTimer_CheckedChanged);
            // 
            // chkDisTitle
            // 
            this.chkDisTitle.Location = new System.Drawing.Point(10, 98);
            this.chkDisTitle.Name = "chkDisTitle";
            this.chkDisTitle.Size = new System.Drawing.Size(200, 24);
            this.chkDisTitle.TabIndex = 3;
            this.chkDisTitle.Text = "不保存标题";
            this.chkDisTitle.UseVisualStyleBackColor = true;
            this.chkDisTitle.CheckedChanged += new System.EventHandler(this.chkDisTitle_CheckedChanged);
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(10, 132);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(60, 12);
            this.lblSuffix.TabIndex = 4;
            this.lblSuffix.Text = "文件后缀";
            this.lblSuffix.AutoSize = true;
            // 
            // tbxSuffix
            // 
            this.tbxSuffix.Location = new System.Drawing.Point(90, 128);
            this.tbxSuffix.Name = "tbxSuffix";
            this.tbxSuffix.Size = new System.Drawing.Size(120, 21);
            this.tbxSuffix.TabIndex = 5;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(10, 162);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(60, 12);
            this.lblSeparator.TabIndex = 6;
            this.lblSeparator.Text = "分隔符";
            this.lblSeparator.AutoSize = true;
            // 
            // tbxSeparator
            // 
            this.tbxSeparator.Location = new System.Drawing.Point(90, 158);
            this.tbxSeparator.Name = "tbxSeparator";
            this.tbxSeparator.Size = new System.Drawing.Size(120, 21);
            this.tbxSeparator.TabIndex = 7;
            // 
            // lblDecPlaces
            // 
            this.lblDecPlaces.Location = new System.Drawing.Point(10, 192);
            this.lblDecPlaces.Name = "lblDecPlaces";
            this.lblDecPlaces.Size = new System.Drawing.Size(60, 12);
            this.lblDecPlaces.TabIndex = 8;
            this.lblDecPlaces.Text = "小数位数";
            this.lblDecPlaces.AutoSize = true;
            // 
            // tbxDecPlaces
            // 
            this.tbxDecPlaces.Location = new System.Drawing.Point(90, 188);
            this.tbxDecPlaces.Name = "tbxDecPlaces";
            this.tbxDecPlaces.Size = new System.Drawing.Size(120, 21);
            this.tbxDecPlaces.TabIndex = 9;
            // 
            // gpxItem
            // 
            this.gpxItem.Controls.Add(this.lblDesc);
            this.gpxItem.Controls.Add(this.tbxDesc);
            this.gpxItem.Controls.Add(this.lblType);
            this.gpxItem.Controls.Add(this.cbxType);
            this.gpxItem.Controls.Add(this.lblQuote);
            this.gpxItem.Controls.Add(this.uQuoteValue);
            this.gpxItem.Controls.Add(this.lblValue);
            this.gpxItem.Controls.Add(this.tbxValue);
            this.gpxItem.Controls.Add(this.chkUseEnter);
            this.gpxItem.Controls.Add(this.chkRemTail);
            this.gpxItem.Controls.Add(this.btnSet);
            this.gpxItem.Location = new System.Drawing.Point(12, 218);
            this.gpxItem.Name = "gpxItem";
            this.gpxItem.Size = new System.Drawing.Size(540, 118);
            this.gpxItem.TabIndex = 5;
            this.gpxItem.TabStop = false;
            this.gpxItem.Text = "数据项";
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
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(196, 26);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(60, 12);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "类型";
            this.lblType.AutoSize = true;
            // 
            // cbxType
            // 
            this.cbxType.Location = new System.Drawing.Point(240, 22);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(120, 20);
            this.cbxType.TabIndex = 3;
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(10, 58);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(60, 12);
            this.lblQuote.TabIndex = 4;
            this.lblQuote.Text = "引用";
            this.lblQuote.AutoSize = true;
            // 
            // uQuoteValue
            // 
            this.uQuoteValue.Location = new System.Drawing.Point(60, 52);
            this.uQuoteValue.Name = "uQuoteValue";
            this.uQuoteValue.Size = new System.Drawing.Size(300, 26);
            this.uQuoteValue.TabIndex = 5;
            this.uQuoteValue.toolInst = null;
            this.uQuoteValue.yQuote = BelnoTor.ToolBase.QuoteType.ResType;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 90);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(60, 12);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "当前值";
            this.lblValue.AutoSize = true;
            // 
            // tbxValue
            // 
            this.tbxValue.Location = new System.Drawing.Point(60, 86);
            this.tbxValue.Name = "tbxValue";
            this.tbxValue.Size = new System.Drawing.Size(300, 21);
            this.tbxValue.TabIndex = 7;
            this.tbxValue.ReadOnly = true;
            // 
            // chkUseEnter
            // 
            this.chkUseEnter.Location = new System.Drawing.Point(376, 20);
            this.chkUseEnter.Name = "chkUseEnter";
            this.chkUseEnter.Size = new System.Drawing.Size(150, 24);
            this.chkUseEnter.TabIndex = 8;
            this.chkUseEnter.Text = "换行";
            this.chkUseEnter.UseVisualStyleBackColor = true;
            // 
            // chkRemTail
            // 
            this.chkRemTail.Location = new System.Drawing.Point(376, 48);
            this.chkRemTail.Name = "chkRemTail";
            this.chkRemTail.Size = new System.Drawing.Size(150, 24);
            this.chkRemTail.TabIndex = 9;
            this.chkRemTail.Text = "不加分隔符";
            this.chkRemTail.UseVisualStyleBackColor = true;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(446, 82);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 10;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // gpxPath
            // 
            this.gpxPath.Controls.Add(this.chkFixPath);
            this.gpxPath.Controls.Add(this.lblSavePath);
            this.gpxPath.Controls.Add(this.tbxSavePath);
            this.gpxPath.Controls.Add(this.lvwPath);
            this.gpxPath.Controls.Add(this.lblPath);
            this.gpxPath.Controls.Add(this.uQuotePath);
            this.gpxPath.Controls.Add(this.btnPathAdd);
            this.gpxPath.Controls.Add(this.btnPathRemove);
            this.gpxPath.Controls.Add(this.lblShowPath);
            this.gpxPath.Controls.Add(this.tbxShowPath);
            this.gpxPath.Location = new System.Drawing.Point(12, 342);
            this.gpxPath.Name = "gpxPath";
            this.gpxPath.Size = new System.Drawing.Size(540, 214);
            this.gpxPath.TabIndex = 6;
            this.gpxPath.TabStop = false;
            this.gpxPath.Text = "保存路径";
            // 
            // chkFixPath
            // 
            this.chkFixPath.Location = new System.Drawing.Point(10, 20);
            this.chkFixPath.Name = "chkFixPath";
            this.chkFixPath.Size = new System.Drawing.Size(300, 24);
            this.chkFixPath.TabIndex = 0;
            this.chkFixPath.Text = "固定路径(根目录\\DvDatas\\工具名\\Data-日期)";
            this.chkFixPath.UseVisualStyleBackColor = true;
            this.chkFixPath.CheckedChanged += new System.EventHandler(this.chkFixPath_CheckedChanged);
            // 
            // lblSavePath
            // 
            this.lblSavePath.Location = new System.Drawing.Point(10, 54);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(70, 12);
            this.lblSavePath.TabIndex = 1;
            this.lblSavePath.Text = "根目录";
            this.lblSavePath.AutoSize = true;
            // 
            // tbxSavePath
            // 
            this.tbxSavePath.Location = new System.Drawing.Point(90, 50);
            this.tbxSavePath.Name = "tbxSavePath";
            this.tbxSavePath.Size = new System.Drawing.Size(436, 21);
            this.tbxSavePath.TabIndex = 2;
            // 
            // lvwPath
            // 
            this.lvwPath.Location = new System.Drawing.Point(10, 80);
            this.lvwPath.Name = "lvwPath";
            this.lvwPath.Size = new System.Drawing.Size(300, 100);
            this.lvwPath.TabIndex = 3;
            this.lvwPath.UseCompatibleStateImageBehavior = false;
            this.lvwPath.View = System.Windows.Forms.View.Details;
            this.lvwPath.FullRowSelect = true;
            this.lvwPath.HideSelection = false;
            this.lvwPath.MultiSelect = false;
            this.lvwPath.SelectedIndexChanged += new System.EventHandler(this.lvwPath_SelectedIndexChanged);
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(320, 84);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(60, 12);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "路径片段";
            this.lblPath.AutoSize = true;
            // 
            // uQuotePath
            // 
            this.uQuotePath.Location = new System.Drawing.Point(320, 102);
            this.uQuotePath.Name = "uQuotePath";
            this.uQuotePath.Size = new System.Drawing.Size(206, 26);
            this.uQuotePath.TabIndex = 5;
            this.uQuotePath.toolInst = null;
            this.uQuotePath.yQuote = BelnoTor.ToolBase.QuoteType.ResType;
            // 
            // btnPathAdd
            // 
            this.btnPathAdd.Location = new System.Drawing.Point(320, 140);
            this.btnPathAdd.Name = "btnPathAdd";
            this.btnPathAdd.Size = new System.Drawing.Size(80, 28);
            this.btnPathAdd.TabIndex = 6;
            this.btnPathAdd.Text = "添加";
            this.btnPathAdd.UseVisualStyleBackColor = true;
            this.btnPathAdd.Click += new System.EventHandler(this.btnPathAdd_Click);
            // 
            // btnPathRemove
            // 
            this.btnPathRemove.Location = new System.Drawing.Point(410, 140);
            this.btnPathRemove.Name = "btnPathRemove";
            this.btnPathRemove.Size = new System.Drawing.Size(80, 28);
            this.btnPathRemove.TabIndex = 7;
            this.btnPathRemove.Text = "删除";
            this.btnPathRemove.UseVisualStyleBackColor = true;
            this.btnPathRemove.Click += new System.EventHandler(this.btnPathRemove_Click);
            // 
            // lblShowPath
            // 
            this.lblShowPath.Location = new System.Drawing.Point(10, 190);
            this.lblShowPath.Name = "lblShowPath";
            this.lblShowPath.Size = new System.Drawing.Size(70, 12);
            this.lblShowPath.TabIndex = 8;
            this.lblShowPath.Text = "数据目录";
            this.lblShowPath.AutoSize = true;
            // 
            // tbxShowPath
            // 
            this.tbxShowPath.Location = new System.Drawing.Point(90, 186);
            this.tbxShowPath.Name = "tbxShowPath";
            this.tbxShowPath.Size = new System.Drawing.Size(436, 21);
            this.tbxShowPath.TabIndex = 9;
            this.tbxShowPath.ReadOnly = true;
            // 
            // lblEspTime
            // 
            this.lblEspTime.Location = new System.Drawing.Point(12, 566);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(80, 12);
            this.lblEspTime.TabIndex = 7;
            this.lblEspTime.Text = "耗时：";
            this.lblEspTime.AutoSize = true;
            // 
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(100, 562);
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.Size = new System.Drawing.Size(452, 21);
            this.tbxShowText.TabIndex = 8;
            this.tbxShowText.ReadOnly = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(566, 558);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 28);
            this.btnTest.TabIndex = 9;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(656, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSaveTxt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 612);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.tbxShowText);
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.gpxPath);
            this.Controls.Add(this.gpxItem);
            this.Controls.Add(this.gpxFile);
            this.Controls.Add(this.gpxImport);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvwContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmSaveTxt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存数据";
            this.Load += new System.EventHandler(this.FrmSaveTxt_Load);
            this.gpxImport.ResumeLayout(false);
            this.gpxImport.PerformLayout();
            this.gpxFile.ResumeLayout(false);
            this.gpxFile.PerformLayout();
            this.gpxItem.ResumeLayout(false);
            this.gpxItem.PerformLayout();
            this.gpxPath.ResumeLayout(false);
            this.gpxPath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelnoTor.DvSaveTxt.uListViewSaveTxt lvwContext;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox gpxImport;
        private System.Windows.Forms.ComboBox cbxEva;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox gpxFile;
        private System.Windows.Forms.CheckBox chkSaveDebug;
        private System.Windows.Forms.CheckBox chkUseCover;
        private System.Windows.Forms.CheckBox chkDisTimer;
        private System.Windows.Forms.CheckBox chkDisTitle;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.TextBox tbxSuffix;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.TextBox tbxSeparator;
        private System.Windows.Forms.Label lblDecPlaces;
        private System.Windows.Forms.TextBox tbxDecPlaces;
        private System.Windows.Forms.GroupBox gpxItem;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Label lblQuote;
        private BelnoTor.ToolBase.uQuoteOne uQuoteValue;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbxValue;
        private System.Windows.Forms.CheckBox chkUseEnter;
        private System.Windows.Forms.CheckBox chkRemTail;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.GroupBox gpxPath;
        private System.Windows.Forms.CheckBox chkFixPath;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.TextBox tbxSavePath;
        private System.Windows.Forms.ListView lvwPath;
        private System.Windows.Forms.Label lblPath;
        private BelnoTor.ToolBase.uQuoteOne uQuotePath;
        private System.Windows.Forms.Button btnPathAdd;
        private System.Windows.Forms.Button btnPathRemove;
        private System.Windows.Forms.Label lblShowPath;
        private System.Windows.Forms.TextBox tbxShowPath;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
    }
}
