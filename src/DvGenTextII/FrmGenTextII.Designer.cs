namespace BelnoTor.DvGenTextII
{
    partial class FrmGenTextII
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetType = new System.Windows.Forms.Button();
            this.lvwContext = new BelnoTor.ToolBase.uListViewTx();
            this.cbxQuoteType = new System.Windows.Forms.ComboBox();
            this.btnSetVar = new System.Windows.Forms.Button();
            this.gpxValueCfg = new System.Windows.Forms.GroupBox();
            this.tbxUtSeparator = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxCmdTail = new System.Windows.Forms.TextBox();
            this.tbxCmdHead = new System.Windows.Forms.TextBox();
            this.tbxNoFormat = new System.Windows.Forms.TextBox();
            this.chkUseUtTail = new System.Windows.Forms.CheckBox();
            this.chkTrsNo = new System.Windows.Forms.CheckBox();
            this.chkUseUtHead = new System.Windows.Forms.CheckBox();
            this.tbxSeparator = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsRemoveTail = new System.Windows.Forms.CheckBox();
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
            this.btnSelectionValue = new System.Windows.Forms.Button();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.chkTrsState = new System.Windows.Forms.CheckBox();
            this.tbxTrsState = new System.Windows.Forms.TextBox();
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetType);
            this.groupBox1.Controls.Add(this.lvwContext);
            this.groupBox1.Controls.Add(this.cbxQuoteType);
            this.groupBox1.Controls.Add(this.btnSetVar);
            this.groupBox1.Controls.Add(this.gpxValueCfg);
            this.groupBox1.Controls.Add(this.tbxShowText);
            this.groupBox1.Location = new System.Drawing.Point(5, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(774, 450);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据选择";
            // 
            // btnSetType
            // 
            this.btnSetType.Location = new System.Drawing.Point(146, 20);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(75, 32);
            this.btnSetType.TabIndex = 53;
            this.btnSetType.Text = "设定类型";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(7, 55);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(526, 228);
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
            this.cbxQuoteType.SelectedIndexChanged += new System.EventHandler(this.cbxQuoteType_SelectedIndexChanged);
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
            this.gpxValueCfg.Controls.Add(this.tbxTrsState);
            this.gpxValueCfg.Controls.Add(this.tbxUtSeparator);
            this.gpxValueCfg.Controls.Add(this.chkTrsState);
            this.gpxValueCfg.Controls.Add(this.label4);
            this.gpxValueCfg.Controls.Add(this.tbxCmdTail);
            this.gpxValueCfg.Controls.Add(this.tbxCmdHead);
            this.gpxValueCfg.Controls.Add(this.tbxNoFormat);
            this.gpxValueCfg.Controls.Add(this.chkUseUtTail);
            this.gpxValueCfg.Controls.Add(this.chkTrsNo);
            this.gpxValueCfg.Controls.Add(this.chkUseUtHead);
            this.gpxValueCfg.Controls.Add(this.tbxSeparator);
            this.gpxValueCfg.Controls.Add(this.label1);
            this.gpxValueCfg.Controls.Add(this.chkIsRemoveTail);
            this.gpxValueCfg.Controls.Add(this.pnlBOOL);
            this.gpxValueCfg.Controls.Add(this.tbxShowName);
            this.gpxValueCfg.Controls.Add(this.tbxDeciPlaces);
            this.gpxValueCfg.Controls.Add(this.tbxSelectedValue);
            this.gpxValueCfg.Controls.Add(this.label5);
            this.gpxValueCfg.Controls.Add(this.label3);
            this.gpxValueCfg.Controls.Add(this.label2);
            this.gpxValueCfg.Controls.Add(this.btnDelete);
            this.gpxValueCfg.Controls.Add(this.btnSelectionValue);
            this.gpxValueCfg.Location = new System.Drawing.Point(539, 21);
            this.gpxValueCfg.Name = "gpxValueCfg";
            this.gpxValueCfg.Size = new System.Drawing.Size(228, 423);
            this.gpxValueCfg.TabIndex = 49;
            this.gpxValueCfg.TabStop = false;
            this.gpxValueCfg.Text = "值 配置";
            // 
            // tbxUtSeparator
            // 
            this.tbxUtSeparator.Location = new System.Drawing.Point(125, 150);
            this.tbxUtSeparator.Name = "tbxUtSeparator";
            this.tbxUtSeparator.Size = new System.Drawing.Size(100, 21);
            this.tbxUtSeparator.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 52;
            this.label4.Text = "单元分隔符";
            // 
            // tbxCmdTail
            // 
            this.tbxCmdTail.Location = new System.Drawing.Point(125, 267);
            this.tbxCmdTail.Name = "tbxCmdTail";
            this.tbxCmdTail.Size = new System.Drawing.Size(100, 21);
            this.tbxCmdTail.TabIndex = 56;
            // 
            // tbxCmdHead
            // 
            this.tbxCmdHead.Location = new System.Drawing.Point(125, 231);
            this.tbxCmdHead.Name = "tbxCmdHead";
            this.tbxCmdHead.Size = new System.Drawing.Size(100, 21);
            this.tbxCmdHead.TabIndex = 55;
            // 
            // tbxNoFormat
            // 
            this.tbxNoFormat.Location = new System.Drawing.Point(125, 303);
            this.tbxNoFormat.Name = "tbxNoFormat";
            this.tbxNoFormat.Size = new System.Drawing.Size(100, 21);
            this.tbxNoFormat.TabIndex = 57;
            // 
            // chkUseUtTail
            // 
            this.chkUseUtTail.AutoSize = true;
            this.chkUseUtTail.Location = new System.Drawing.Point(11, 268);
            this.chkUseUtTail.Name = "chkUseUtTail";
            this.chkUseUtTail.Size = new System.Drawing.Size(84, 16);
            this.chkUseUtTail.TabIndex = 54;
            this.chkUseUtTail.Text = "单元命令尾";
            this.chkUseUtTail.UseVisualStyleBackColor = true;
            // 
            // chkTrsNo
            // 
            this.chkTrsNo.AutoSize = true;
            this.chkTrsNo.Location = new System.Drawing.Point(11, 305);
            this.chkTrsNo.Name = "chkTrsNo";
            this.chkTrsNo.Size = new System.Drawing.Size(96, 16);
            this.chkTrsNo.TabIndex = 54;
            this.chkTrsNo.Text = "转换序号格式";
            this.chkTrsNo.UseVisualStyleBackColor = true;
            // 
            // chkUseUtHead
            // 
            this.chkUseUtHead.AutoSize = true;
            this.chkUseUtHead.Location = new System.Drawing.Point(11, 231);
            this.chkUseUtHead.Name = "chkUseUtHead";
            this.chkUseUtHead.Size = new System.Drawing.Size(84, 16);
            this.chkUseUtHead.TabIndex = 54;
            this.chkUseUtHead.Text = "单元命令头";
            this.chkUseUtHead.UseVisualStyleBackColor = true;
            // 
            // tbxSeparator
            // 
            this.tbxSeparator.Location = new System.Drawing.Point(125, 183);
            this.tbxSeparator.Name = "tbxSeparator";
            this.tbxSeparator.Size = new System.Drawing.Size(100, 21);
            this.tbxSeparator.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "组内分隔符";
            // 
            // chkIsRemoveTail
            // 
            this.chkIsRemoveTail.AutoSize = true;
            this.chkIsRemoveTail.Location = new System.Drawing.Point(11, 334);
            this.chkIsRemoveTail.Name = "chkIsRemoveTail";
            this.chkIsRemoveTail.Size = new System.Drawing.Size(96, 16);
            this.chkIsRemoveTail.TabIndex = 51;
            this.chkIsRemoveTail.Text = "去尾部分割符";
            this.chkIsRemoveTail.UseVisualStyleBackColor = true;
            // 
            // pnlBOOL
            // 
            this.pnlBOOL.Controls.Add(this.tbxNG);
            this.pnlBOOL.Controls.Add(this.label7);
            this.pnlBOOL.Controls.Add(this.tbxOK);
            this.pnlBOOL.Controls.Add(this.label8);
            this.pnlBOOL.Enabled = false;
            this.pnlBOOL.Location = new System.Drawing.Point(9, 389);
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
            this.tbxDeciPlaces.Size = new System.Drawing.Size(72, 21);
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
            this.label5.Location = new System.Drawing.Point(3, 106);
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
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(7, 289);
            this.tbxShowText.Multiline = true;
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.Size = new System.Drawing.Size(526, 155);
            this.tbxShowText.TabIndex = 46;
            // 
            // lblEspTime
            // 
            this.lblEspTime.AutoSize = true;
            this.lblEspTime.Location = new System.Drawing.Point(24, 478);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(0, 12);
            this.lblEspTime.TabIndex = 38;
            // 
            // chkTrsState
            // 
            this.chkTrsState.AutoSize = true;
            this.chkTrsState.Location = new System.Drawing.Point(11, 369);
            this.chkTrsState.Name = "chkTrsState";
            this.chkTrsState.Size = new System.Drawing.Size(96, 16);
            this.chkTrsState.TabIndex = 58;
            this.chkTrsState.Text = "使用状态转换";
            this.chkTrsState.UseVisualStyleBackColor = true;
            this.chkTrsState.CheckedChanged += new System.EventHandler(this.chkTrsState_CheckedChanged);
            // 
            // tbxTrsState
            // 
            this.tbxTrsState.Location = new System.Drawing.Point(125, 364);
            this.tbxTrsState.Name = "tbxTrsState";
            this.tbxTrsState.Size = new System.Drawing.Size(100, 21);
            this.tbxTrsState.TabIndex = 60;
            // 
            // FrmGenTextII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 512);
            this.ControlBox = false;
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGenTextII";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成文本";
            this.Load += new System.EventHandler(this.FrmGenTextII_Load);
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
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxShowName;
        private System.Windows.Forms.TextBox tbxSelectedValue;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelectionValue;
        private System.Windows.Forms.Button btnSetVar;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.TextBox tbxDeciPlaces;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gpxValueCfg;
        private System.Windows.Forms.ComboBox cbxQuoteType;
        private System.Windows.Forms.Panel pnlBOOL;
        private System.Windows.Forms.TextBox tbxNG;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxOK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.CheckBox chkIsRemoveTail;
        private ToolBase.uListViewTx lvwContext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxSeparator;
        private System.Windows.Forms.Button btnSetType;
        private System.Windows.Forms.CheckBox chkTrsState;
        private System.Windows.Forms.TextBox tbxNoFormat;
        private System.Windows.Forms.TextBox tbxCmdTail;
        private System.Windows.Forms.TextBox tbxCmdHead;
        private System.Windows.Forms.CheckBox chkTrsNo;
        private System.Windows.Forms.CheckBox chkUseUtTail;
        private System.Windows.Forms.CheckBox chkUseUtHead;
        private System.Windows.Forms.TextBox tbxUtSeparator;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxTrsState;
    }
}
