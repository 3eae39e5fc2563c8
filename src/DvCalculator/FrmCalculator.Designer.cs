namespace BelnoTor.DvCalculator
{
    partial class FrmCalculator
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
            this.gpxExpression = new System.Windows.Forms.GroupBox();
            this.lblASN1 = new System.Windows.Forms.Label();
            this.tbxASN1 = new System.Windows.Forms.TextBox();
            this.lblASN2 = new System.Windows.Forms.Label();
            this.tbxASN2 = new System.Windows.Forms.TextBox();
            this.lblASN3 = new System.Windows.Forms.Label();
            this.tbxASN3 = new System.Windows.Forms.TextBox();
            this.lblASN4 = new System.Windows.Forms.Label();
            this.tbxASN4 = new System.Windows.Forms.TextBox();
            this.lblASN5 = new System.Windows.Forms.Label();
            this.tbxASN5 = new System.Windows.Forms.TextBox();
            this.lblASN6 = new System.Windows.Forms.Label();
            this.tbxASN6 = new System.Windows.Forms.TextBox();
            this.chkUseInVar = new System.Windows.Forms.CheckBox();
            this.lvwContext = new BelnoTor.DvCalculator.uListViewCaT();
            this.gpxInput = new System.Windows.Forms.GroupBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.lblOperate = new System.Windows.Forms.Label();
            this.cbxOperate = new System.Windows.Forms.ComboBox();
            this.lblQuote = new System.Windows.Forms.Label();
            this.tbxQuote = new System.Windows.Forms.TextBox();
            this.btnQuote = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblEspTime = new System.Windows.Forms.Label();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxExpression.SuspendLayout();
            this.gpxInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpxExpression
            // 
            this.gpxExpression.Controls.Add(this.lblASN1);
            this.gpxExpression.Controls.Add(this.tbxASN1);
            this.gpxExpression.Controls.Add(this.lblASN2);
            this.gpxExpression.Controls.Add(this.tbxASN2);
            this.gpxExpression.Controls.Add(this.lblASN3);
            this.gpxExpression.Controls.Add(this.tbxASN3);
            this.gpxExpression.Controls.Add(this.lblASN4);
            this.gpxExpression.Controls.Add(this.tbxASN4);
            this.gpxExpression.Controls.Add(this.lblASN5);
            this.gpxExpression.Controls.Add(this.tbxASN5);
            this.gpxExpression.Controls.Add(this.lblASN6);
            this.gpxExpression.Controls.Add(this.tbxASN6);
            this.gpxExpression.Location = new System.Drawing.Point(12, 12);
            this.gpxExpression.Name = "gpxExpression";
            this.gpxExpression.Size = new System.Drawing.Size(300, 222);
            this.gpxExpression.TabIndex = 0;
            this.gpxExpression.TabStop = false;
            this.gpxExpression.Text = "表达式";
            // 
            // lblASN1
            // 
            this.lblASN1.Location = new System.Drawing.Point(10, 28);
            this.lblASN1.Name = "lblASN1";
            this.lblASN1.Size = new System.Drawing.Size(50, 12);
            this.lblASN1.TabIndex = 0;
            this.lblASN1.Text = "ASN1 =";
            this.lblASN1.AutoSize = true;
            // 
            // tbxASN1
            // 
            this.tbxASN1.Location = new System.Drawing.Point(60, 24);
            this.tbxASN1.Name = "tbxASN1";
            this.tbxASN1.Size = new System.Drawing.Size(228, 21);
            this.tbxASN1.TabIndex = 1;
            // 
            // lblASN2
            // 
            this.lblASN2.Location = new System.Drawing.Point(10, 60);
            this.lblASN2.Name = "lblASN2";
            this.lblASN2.Size = new System.Drawing.Size(50, 12);
            this.lblASN2.TabIndex = 2;
            this.lblASN2.Text = "ASN2 =";
            this.lblASN2.AutoSize = true;
            // 
            // tbxASN2
            // 
            this.tbxASN2.Location = new System.Drawing.Point(60, 56);
            this.tbxASN2.Name = "tbxASN2";
            this.tbxASN2.Size = new System.Drawing.Size(228, 21);
            this.tbxASN2.TabIndex = 3;
            // 
            // lblASN3
            // 
            this.lblASN3.Location = new System.Drawing.Point(10, 92);
            this.lblASN3.Name = "lblASN3";
            this.lblASN3.Size = new System.Drawing.Size(50, 12);
            this.lblASN3.TabIndex = 4;
            this.lblASN3.Text = "ASN3 =";
            this.lblASN3.AutoSize = true;
            // 
            // tbxASN3
            // 
            this.tbxASN3.Location = new System.Drawing.Point(60, 88);
            this.tbxASN3.Name = "tbxASN3";
            this.tbxASN3.Size = new System.Drawing.Size(228, 21);
            this.tbxASN3.TabIndex = 5;
            // 
            // lblASN4
            // 
            this.lblASN4.Location = new System.Drawing.Point(10, 124);
            this.lblASN4.Name = "lblASN4";
            this.lblASN4.Size = new System.Drawing.Size(50, 12);
            this.lblASN4.TabIndex = 6;
            this.lblASN4.Text = "ASN4 =";
            this.lblASN4.AutoSize = true;
            // 
            // tbxASN4
            // 
            this.tbxASN4.Location = new System.Drawing.Point(60, 120);
            this.tbxASN4.Name = "tbxASN4";
            this.tbxASN4.Size = new System.Drawing.Size(228, 21);
            this.tbxASN4.TabIndex = 7;
            // 
            // lblASN5
            // 
            this.lblASN5.Location = new System.Drawing.Point(10, 156);
            this.lblASN5.Name = "lblASN5";
            this.lblASN5.Size = new System.Drawing.Size(50, 12);
            this.lblASN5.TabIndex = 8;
            this.lblASN5.Text = "ASN5 =";
            this.lblASN5.AutoSize = true;
            // 
            // tbxASN5
            // 
            this.tbxASN5.Location = new System.Drawing.Point(60, 152);
            this.tbxASN5.Name = "tbxASN5";
            this.tbxASN5.Size = new System.Drawing.Size(228, 21);
            this.tbxASN5.TabIndex = 9;
            // 
            // lblASN6
            // 
            this.lblASN6.Location = new System.Drawing.Point(10, 188);
            this.lblASN6.Name = "lblASN6";
            this.lblASN6.Size = new System.Drawing.Size(50, 12);
            this.lblASN6.TabIndex = 10;
            this.lblASN6.Text = "ASN6 =";
            this.lblASN6.AutoSize = true;
            // 
            // tbxASN6
            // 
            this.tbxASN6.Location = new System.Drawing.Point(60, 184);
            this.tbxASN6.Name = "tbxASN6";
            this.tbxASN6.Size = new System.Drawing.Size(228, 21);
            this.tbxASN6.TabIndex = 11;
            // 
            // chkUseInVar
            // 
            this.chkUseInVar.Location = new System.Drawing.Point(18, 242);
            this.chkUseInVar.Name = "chkUseInVar";
            this.chkUseInVar.Size = new System.Drawing.Size(200, 24);
            this.chkUseInVar.TabIndex = 1;
            this.chkUseInVar.Text = "使用输入变量";
            this.chkUseInVar.UseVisualStyleBackColor = true;
            this.chkUseInVar.CheckedChanged += new System.EventHandler(this.chkUseInVar_CheckedChanged);
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(320, 18);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(390, 216);
            this.lvwContext.TabIndex = 2;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // gpxInput
            // 
            this.gpxInput.Controls.Add(this.lblDescription);
            this.gpxInput.Controls.Add(this.tbxDescription);
            this.gpxInput.Controls.Add(this.lblOperate);
            this.gpxInput.Controls.Add(this.cbxOperate);
            this.gpxInput.Controls.Add(this.lblQuote);
            this.gpxInput.Controls.Add(this.tbxQuote);
            this.gpxInput.Controls.Add(this.btnQuote);
            this.gpxInput.Controls.Add(this.btnAdd);
            this.gpxInput.Controls.Add(this.btnRemove);
            this.gpxInput.Controls.Add(this.btnSet);
            this.gpxInput.Location = new System.Drawing.Point(320, 240);
            this.gpxInput.Name = "gpxInput";
            this.gpxInput.Size = new System.Drawing.Size(390, 120);
            this.gpxInput.TabIndex = 3;
            this.gpxInput.TabStop = false;
            this.gpxInput.Text = "输入变量（占位符 = 名称 + 序号）";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 26);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 12);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "名称";
            this.lblDescription.AutoSize = true;
            // 
            // tbxDescription
            // 
            this.tbxDescription.Location = new System.Drawing.Point(70, 22);
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Size = new System.Drawing.Size(80, 21);
            this.tbxDescription.TabIndex = 1;
            // 
            // lblOperate
            // 
            this.lblOperate.Location = new System.Drawing.Point(170, 26);
            this.lblOperate.Name = "lblOperate";
            this.lblOperate.Size = new System.Drawing.Size(60, 12);
            this.lblOperate.TabIndex = 2;
            this.lblOperate.Text = "运算函数";
            this.lblOperate.AutoSize = true;
            // 
            // cbxOperate
            // 
            this.cbxOperate.Location = new System.Drawing.Point(240, 22);
            this.cbxOperate.Name = "cbxOperate";
            this.cbxOperate.Size = new System.Drawing.Size(136, 20);
            this.cbxOperate.TabIndex = 3;
            this.cbxOperate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperate.FormattingEnabled = true;
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(10, 58);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(60, 12);
            this.lblQuote.TabIndex = 4;
            this.lblQuote.Text = "表达式";
            this.lblQuote.AutoSize = true;
            // 
            // tbxQuote
            // 
            this.tbxQuote.Location = new System.Drawing.Point(70, 54);
            this.tbxQuote.Name = "tbxQuote";
            this.tbxQuote.Size = new System.Drawing.Size(270, 21);
            this.tbxQuote.TabIndex = 5;
            this.tbxQuote.ReadOnly = true;
            // 
            // btnQuote
            // 
            this.btnQuote.Location = new System.Drawing.Point(346, 52);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(30, 25);
            this.btnQuote.TabIndex = 6;
            this.btnQuote.Text = "…";
            this.btnQuote.UseVisualStyleBackColor = true;
            this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(70, 84);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(160, 84);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 28);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(250, 84);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 9;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblEspTime
            // 
            this.lblEspTime.Location = new System.Drawing.Point(18, 284);
            this.lblEspTime.Name = "lblEspTime";
            this.lblEspTime.Size = new System.Drawing.Size(120, 12);
            this.lblEspTime.TabIndex = 4;
            this.lblEspTime.Text = "耗时：";
            this.lblEspTime.AutoSize = true;
            // 
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(12, 304);
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.Size = new System.Drawing.Size(300, 21);
            this.tbxShowText.TabIndex = 5;
            this.tbxShowText.ReadOnly = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(540, 372);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 28);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(630, 372);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 440);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.tbxShowText);
            this.Controls.Add(this.lblEspTime);
            this.Controls.Add(this.gpxInput);
            this.Controls.Add(this.lvwContext);
            this.Controls.Add(this.chkUseInVar);
            this.Controls.Add(this.gpxExpression);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计算器";
            this.Load += new System.EventHandler(this.FrmCalculator_Load);
            this.gpxExpression.ResumeLayout(false);
            this.gpxExpression.PerformLayout();
            this.gpxInput.ResumeLayout(false);
            this.gpxInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpxExpression;
        private System.Windows.Forms.Label lblASN1;
        private System.Windows.Forms.TextBox tbxASN1;
        private System.Windows.Forms.Label lblASN2;
        private System.Windows.Forms.TextBox tbxASN2;
        private System.Windows.Forms.Label lblASN3;
        private System.Windows.Forms.TextBox tbxASN3;
        private System.Windows.Forms.Label lblASN4;
        private System.Windows.Forms.TextBox tbxASN4;
        private System.Windows.Forms.Label lblASN5;
        private System.Windows.Forms.TextBox tbxASN5;
        private System.Windows.Forms.Label lblASN6;
        private System.Windows.Forms.TextBox tbxASN6;
        private System.Windows.Forms.CheckBox chkUseInVar;
        private BelnoTor.DvCalculator.uListViewCaT lvwContext;
        private System.Windows.Forms.GroupBox gpxInput;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox tbxDescription;
        private System.Windows.Forms.Label lblOperate;
        private System.Windows.Forms.ComboBox cbxOperate;
        private System.Windows.Forms.Label lblQuote;
        private System.Windows.Forms.TextBox tbxQuote;
        private System.Windows.Forms.Button btnQuote;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
    }
}
