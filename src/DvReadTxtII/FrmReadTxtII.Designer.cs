namespace BelnoTor.DvReadTxtII
{
    partial class FrmReadTxtII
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxDelimiter = new System.Windows.Forms.TextBox();
            this.chkClearData = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxRecevice = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvwContext = new BelnoTor.ToolBase.uListViewRx();
            this.gpxParam = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxDesp = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.lblShowText = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gpxParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件路径";
            // 
            // tbxFilePath
            // 
            this.tbxFilePath.Location = new System.Drawing.Point(72, 13);
            this.tbxFilePath.Name = "tbxFilePath";
            this.tbxFilePath.Size = new System.Drawing.Size(460, 21);
            this.tbxFilePath.TabIndex = 1;
            this.tbxFilePath.TextChanged += new System.EventHandler(this.tbxFilePath_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(538, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(34, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "…";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "分割符";
            // 
            // tbxDelimiter
            // 
            this.tbxDelimiter.Location = new System.Drawing.Point(72, 45);
            this.tbxDelimiter.Name = "tbxDelimiter";
            this.tbxDelimiter.Size = new System.Drawing.Size(60, 21);
            this.tbxDelimiter.TabIndex = 4;
            this.tbxDelimiter.TextChanged += new System.EventHandler(this.tbxDelimiter_TextChanged);
            // 
            // chkClearData
            // 
            this.chkClearData.AutoSize = true;
            this.chkClearData.Location = new System.Drawing.Point(160, 47);
            this.chkClearData.Name = "chkClearData";
            this.chkClearData.Size = new System.Drawing.Size(108, 16);
            this.chkClearData.TabIndex = 5;
            this.chkClearData.Text = "读取后删除文件";
            this.chkClearData.UseVisualStyleBackColor = true;
            this.chkClearData.CheckedChanged += new System.EventHandler(this.chkClearData_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxRecevice);
            this.groupBox1.Location = new System.Drawing.Point(12, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 122);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "读取的文本";
            // 
            // tbxRecevice
            // 
            this.tbxRecevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxRecevice.Multiline = true;
            this.tbxRecevice.Name = "tbxRecevice";
            this.tbxRecevice.ReadOnly = true;
            this.tbxRecevice.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvwContext);
            this.groupBox3.Location = new System.Drawing.Point(12, 204);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 156);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "解析后数据";
            // 
            // lvwContext
            // 
            this.lvwContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            // 
            // gpxParam
            // 
            this.gpxParam.Controls.Add(this.label2);
            this.gpxParam.Controls.Add(this.cbxType);
            this.gpxParam.Controls.Add(this.label4);
            this.gpxParam.Controls.Add(this.tbxDesp);
            this.gpxParam.Enabled = false;
            this.gpxParam.Location = new System.Drawing.Point(338, 76);
            this.gpxParam.Name = "gpxParam";
            this.gpxParam.Size = new System.Drawing.Size(234, 90);
            this.gpxParam.TabIndex = 8;
            this.gpxParam.TabStop = false;
            this.gpxParam.Text = "数据块";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "类型";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Items.AddRange(new object[] {
            "String",
            "Integer",
            "Single"});
            this.cbxType.Location = new System.Drawing.Point(60, 22);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(150, 20);
            this.cbxType.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "描述";
            // 
            // tbxDesp
            // 
            this.tbxDesp.Location = new System.Drawing.Point(60, 56);
            this.tbxDesp.Name = "tbxDesp";
            this.tbxDesp.Size = new System.Drawing.Size(150, 21);
            this.tbxDesp.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(338, 221);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(338, 259);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 32);
            this.btnRemove.TabIndex = 10;
            this.btnRemove.Text = "移除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSet
            // 
            this.btnSet.Enabled = false;
            this.btnSet.Location = new System.Drawing.Point(492, 172);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 32);
            this.btnSet.TabIndex = 11;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(338, 305);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(65, 12);
            this.lblState.TabIndex = 12;
            this.lblState.Text = "数据状态：";
            // 
            // lblShowText
            // 
            this.lblShowText.Location = new System.Drawing.Point(338, 325);
            this.lblShowText.Name = "lblShowText";
            this.lblShowText.Size = new System.Drawing.Size(234, 30);
            this.lblShowText.TabIndex = 13;
            this.lblShowText.Text = "接收字串：";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(338, 362);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 32);
            this.btnTest.TabIndex = 14;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(492, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmReadTxtII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 406);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFilePath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxDelimiter);
            this.Controls.Add(this.chkClearData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gpxParam);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblShowText);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmReadTxtII";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读取文本";
            this.Load += new System.EventHandler(this.FrmReadTxtII_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.gpxParam.ResumeLayout(false);
            this.gpxParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxDelimiter;
        private System.Windows.Forms.CheckBox chkClearData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxRecevice;
        private System.Windows.Forms.GroupBox groupBox3;
        private BelnoTor.ToolBase.uListViewRx lvwContext;
        private System.Windows.Forms.GroupBox gpxParam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxDesp;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblShowText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
    }
}
