namespace BelnoTor.DvGenerateTxt
{
    partial class FrmGenText
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnRemoveAt = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvwContext = new BelnoTor.ToolBase.uListViewTx();
            this.cbxQuoteType = new System.Windows.Forms.ComboBox();
            this.btnSetVar = new System.Windows.Forms.Button();
            this.gpxValueCfg = new System.Windows.Forms.GroupBox();
            this.tbxTail = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxHead = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxGrpSeparator = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxSeparator = new System.Windows.Forms.TextBox();
            this.pnlBOOL = new System.Windows.Forms.Panel();
            this.tbxNG = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxOK = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxShowName = new System.Windows.Forms.TextBox();
            this.tbxDeciPlaces = new System.Windows.Forms.TextBox();
            this.tbxSelectedValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSelectionValue = new System.Windows.Forms.Button();
            this.tbxOffset = new System.Windows.Forms.TextBox();
            this.tbxRate = new System.Windows.Forms.TextBox();
            this.chkUseRate = new System.Windows.Forms.CheckBox();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.chkIsRemoveTail = new System.Windows.Forms.CheckBox();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.chkTrimEmpty = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gpxValueCfg.SuspendLayout();
            this.pnlBOOL.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(592, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(440, 468);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 32);
            this.btnTest.TabIndex = 32;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnRemoveAt
            // 
            this.btnRemoveAt.Location = new System.Drawing.Point(278, 20);
            this.btnRemoveAt.Name = "btnRemoveAt";
            this.btnRemoveAt.Size = new System.Drawing.Size(75, 32);
            this.btnRemoveAt.TabIndex = 36;
            this.btnRemoveAt.Text = "移除";
            this.btnRemoveAt.UseVisualStyleBackColor = true;
            this.btnRemoveAt.Click += new System.EventHandler(this.btnRemoveAt_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(165, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 32);
            this.btnAdd.TabIndex = 35;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvwContext);
            this.groupBox1.Controls.Add(this.cbxQuoteType);
            this.groupBox1.Controls.Add(this.btnSetVar);
            this.groupBox1.Controls.Add(this.gpxValueCfg);
            this.groupBox1.Controls.Add(this.tbxShowText);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnRemoveAt);
            this.groupBox1.Location = new System.Drawing.Point(5, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(774, 450);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据选择";
            // 
            // lvwContext
            // 
            this.lvwContext.IsSelected = false;
            this.lvwContext.Location = new System.Drawing.Point(7, 55);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(526, 389);
            this.lvwContext.TabIndex = 52;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            // 
            // cbxQuoteType
            // 
            this.cbxQuoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQuoteType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxQuoteType.FormattingEnabled = true;
            this.cbxQuoteType.Location = new System.Drawing.Point(7, 24);
            this.cbxQuoteType.Name = "cbxQuoteType";
            this.cbxQuoteType.Size = new System.Drawing.Size(121, 25);
            this.cbxQuoteType.TabIndex = 51;
            // 
            // btnSetVar
            // 
            this.btnSetVar.Enabled = false;
            this.btnSetVar.Location = new System.Drawing.Point(440, 20);
            this.btnSetVar.Name = "btnSetVar";
            this.btnSetVar.Size = new System.Drawing.Size(75, 32);
            this.btnSetVar.TabIndex = 46;
            this.btnSetVar.Text = "设置";
            this.btnSetVar.UseVisualStyleBackColor = true;
            this.btnSetVar.Click += new System.EventHandler(this.btnSetVar_Click);
            // 
            // gpxValueCfg
            // 
            this.gpxValueCfg.Controls.Add(this.tbxTail);
            this.gpxValueCfg.Controls.Add(this.label11);
            this.gpxValueCfg.Controls.Add(this.tbxHead);
            this.gpxValueCfg.Controls.Add(this.label10);
            this.gpxValueCfg.Controls.Add(this.tbxGrpSeparator);
            this.gpxValueCfg.Controls.Add(this.label9);
            this.gpxValueCfg.Controls.Add(this.label1);
            this.gpxValueCfg.Controls.Add(this.tbxSeparator);
            this.gpxValueCfg.Controls.Add(this.pnlBOOL);
            this.gpxValueCfg.Controls.Add(this.tbxShowName);
            this.gpxValueCfg.Controls.Add(this.tbxDeciPlaces);
            this.gpxValueCfg.Controls.Add(this.tbxSelectedValue);
            this.gpxValueCfg.Controls.Add(this.label5);
            this.gpxValueCfg.Controls.Add(this.label3);
            this.gpxValueCfg.Controls.Add(this.label2);
            this.gpxValueCfg.Controls.Add(this.btnDelete);
            this.gpxValueCfg.Controls.Add(this.label6);
            this.gpxValueCfg.Controls.Add(this.label4);
            this.gpxValueCfg.Controls.Add(this.btnSelectionValue);
            this.gpxValueCfg.Controls.Add(this.tbxOffset);
            this.gpxValueCfg.Controls.Add(this.tbxRate);
            this.gpxValueCfg.Controls.Add(this.chkUseRate);
            this.gpxValueCfg.Location = new System.Drawing.Point(539, 21);
            this.gpxValueCfg.Name = "gpxValueCfg";
            this.gpxValueCfg.Size = new System.Drawing.Size(228, 279);
            this.gpxValueCfg.TabIndex = 49;
            this.gpxValueCfg.TabStop = false;
            this.gpxValueCfg.Text = "值 配置";
            // 
            // tbxTail
            // 
            this.tbxTail.Location = new System.Drawing.Point(158, 253);
            this.tbxTail.Name = "tbxTail";
            this.tbxTail.Size = new System.Drawing.Size(67, 21);
            this.tbxTail.TabIndex = 58;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(128, 257);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 57;
            this.label11.Text = "后缀";
            // 
            // tbxHead
            // 
            this.tbxHead.Location = new System.Drawing.Point(50, 253);
            this.tbxHead.Name = "tbxHead";
            this.tbxHead.Size = new System.Drawing.Size(72, 21);
            this.tbxHead.TabIndex = 56;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 257);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 55;
            this.label10.Text = "前缀";
            // 
            // tbxGrpSeparator
            // 
            this.tbxGrpSeparator.Location = new System.Drawing.Point(158, 134);
            this.tbxGrpSeparator.Name = "tbxGrpSeparator";
            this.tbxGrpSeparator.Size = new System.Drawing.Size(67, 21);
            this.tbxGrpSeparator.TabIndex = 54;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(117, 137);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 53;
            this.label9.Text = "行隔符";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "分隔符";
            // 
            // tbxSeparator
            // 
            this.tbxSeparator.Location = new System.Drawing.Point(50, 133);
            this.tbxSeparator.Name = "tbxSeparator";
            this.tbxSeparator.Size = new System.Drawing.Size(63, 21);
            this.tbxSeparator.TabIndex = 39;
            // 
            // pnlBOOL
            // 
            this.pnlBOOL.Controls.Add(this.tbxNG);
            this.pnlBOOL.Controls.Add(this.label7);
            this.pnlBOOL.Controls.Add(this.tbxOK);
            this.pnlBOOL.Controls.Add(this.label8);
            this.pnlBOOL.Enabled = false;
            this.pnlBOOL.Location = new System.Drawing.Point(9, 222);
            this.pnlBOOL.Name = "pnlBOOL";
            this.pnlBOOL.Size = new System.Drawing.Size(216, 25);
            this.pnlBOOL.TabIndex = 50;
            // 
            // tbxNG
            // 
            this.tbxNG.Location = new System.Drawing.Point(149, 2);
            this.tbxNG.Name = "tbxNG";
            this.tbxNG.Size = new System.Drawing.Size(67, 21);
            this.tbxNG.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(126, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "NG";
            // 
            // tbxOK
            // 
            this.tbxOK.Location = new System.Drawing.Point(41, 2);
            this.tbxOK.Name = "tbxOK";
            this.tbxOK.Size = new System.Drawing.Size(72, 21);
            this.tbxOK.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "OK";
            // 
            // tbxShowName
            // 
            this.tbxShowName.Location = new System.Drawing.Point(6, 34);
            this.tbxShowName.Name = "tbxShowName";
            this.tbxShowName.ReadOnly = true;
            this.tbxShowName.Size = new System.Drawing.Size(216, 21);
            this.tbxShowName.TabIndex = 37;
            // 
            // tbxDeciPlaces
            // 
            this.tbxDeciPlaces.Enabled = false;
            this.tbxDeciPlaces.Location = new System.Drawing.Point(50, 103);
            this.tbxDeciPlaces.Name = "tbxDeciPlaces";
            this.tbxDeciPlaces.Size = new System.Drawing.Size(63, 21);
            this.tbxDeciPlaces.TabIndex = 48;
            // 
            // tbxSelectedValue
            // 
            this.tbxSelectedValue.Location = new System.Drawing.Point(9, 74);
            this.tbxSelectedValue.Name = "tbxSelectedValue";
            this.tbxSelectedValue.ReadOnly = true;
            this.tbxSelectedValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxSelectedValue.Size = new System.Drawing.Size(119, 21);
            this.tbxSelectedValue.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "小数位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "值：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "表达式：";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(183, 69);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 28);
            this.btnDelete.TabIndex = 45;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(127, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 41;
            this.label6.Text = "补偿";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "系数";
            // 
            // btnSelectionValue
            // 
            this.btnSelectionValue.Location = new System.Drawing.Point(147, 69);
            this.btnSelectionValue.Name = "btnSelectionValue";
            this.btnSelectionValue.Size = new System.Drawing.Size(28, 28);
            this.btnSelectionValue.TabIndex = 44;
            this.btnSelectionValue.Text = "…";
            this.btnSelectionValue.UseVisualStyleBackColor = true;
            this.btnSelectionValue.Click += new System.EventHandler(this.btnSelectionValue_Click);
            // 
            // tbxOffset
            // 
            this.tbxOffset.Enabled = false;
            this.tbxOffset.Location = new System.Drawing.Point(158, 195);
            this.tbxOffset.Name = "tbxOffset";
            this.tbxOffset.Size = new System.Drawing.Size(67, 21);
            this.tbxOffset.TabIndex = 42;
            // 
            // tbxRate
            // 
            this.tbxRate.Enabled = false;
            this.tbxRate.Location = new System.Drawing.Point(50, 192);
            this.tbxRate.Name = "tbxRate";
            this.tbxRate.Size = new System.Drawing.Size(72, 21);
            this.tbxRate.TabIndex = 42;
            // 
            // chkUseRate
            // 
            this.chkUseRate.AutoSize = true;
            this.chkUseRate.Location = new System.Drawing.Point(11, 170);
            this.chkUseRate.Name = "chkUseRate";
            this.chkUseRate.Size = new System.Drawing.Size(108, 16);
            this.chkUseRate.TabIndex = 43;
            this.chkUseRate.Text = "使用系数和补偿";
            this.chkUseRate.UseVisualStyleBackColor = true;
            this.chkUseRate.CheckedChanged += new System.EventHandler(this.chkUseRate_CheckedChanged);
            // 
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(539, 306);
            this.tbxShowText.Multiline = true;
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.Size = new System.Drawing.Size(227, 138);
            this.tbxShowText.TabIndex = 46;
            // 
            // chkIsRemoveTail
            // 
            this.chkIsRemoveTail.AutoSize = true;
            this.chkIsRemoveTail.Location = new System.Drawing.Point(338, 478);
            this.chkIsRemoveTail.Name = "chkIsRemoveTail";
            this.chkIsRemoveTail.Size = new System.Drawing.Size(96, 16);
            this.chkIsRemoveTail.TabIndex = 51;
            this.chkIsRemoveTail.Text = "去尾部分割符";
            this.chkIsRemoveTail.UseVisualStyleBackColor = true;
            // 
            // lblEspTime
            // 
            this.lblEspTime.AutoSize = true;
            this.lblEspTime.Location = new System.Drawing.Point(24, 478);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(0, 12);
            this.lblEspTime.TabIndex = 38;
            // 
            // chkTrimEmpty
            // 
            this.chkTrimEmpty.AutoSize = true;
            this.chkTrimEmpty.Location = new System.Drawing.Point(225, 478);
            this.chkTrimEmpty.Name = "chkTrimEmpty";
            this.chkTrimEmpty.Size = new System.Drawing.Size(84, 16);
            this.chkTrimEmpty.TabIndex = 52;
            this.chkTrimEmpty.Text = "移除空字段";
            this.chkTrimEmpty.UseVisualStyleBackColor = true;
            // 
            // FrmGenText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 512);
            this.ControlBox = false;
            this.Controls.Add(this.chkTrimEmpty);
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkIsRemoveTail);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGenText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成文本";
            this.Load += new System.EventHandler(this.FrmGenText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpxValueCfg.ResumeLayout(false);
            this.gpxValueCfg.PerformLayout();
            this.pnlBOOL.ResumeLayout(false);
            this.pnlBOOL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private ToolBase.uListViewTx lvwContext;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxSeparator;

        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnRemoveAt;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxShowName;
        private System.Windows.Forms.TextBox tbxSelectedValue;
        private System.Windows.Forms.CheckBox chkUseRate;
        private System.Windows.Forms.TextBox tbxRate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelectionValue;
        private System.Windows.Forms.Button btnSetVar;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.TextBox tbxDeciPlaces;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gpxValueCfg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxOffset;
        private System.Windows.Forms.ComboBox cbxQuoteType;
        private System.Windows.Forms.Panel pnlBOOL;
        private System.Windows.Forms.TextBox tbxNG;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxOK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.CheckBox chkIsRemoveTail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxGrpSeparator;
        private System.Windows.Forms.TextBox tbxHead;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxTail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkTrimEmpty;
    }
}
