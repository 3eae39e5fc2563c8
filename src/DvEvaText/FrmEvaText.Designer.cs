namespace BelnoTor.DvEvaText
{
    partial class FrmEvaText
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
            this.lvwContext = new BelnoTor.DvEvaText.uListViewEvaTxt();
            this.gpxTool = new System.Windows.Forms.GroupBox();
            this.lblOk = new System.Windows.Forms.Label();
            this.tbxOk = new System.Windows.Forms.TextBox();
            this.lblNg = new System.Windows.Forms.Label();
            this.tbxNg = new System.Windows.Forms.TextBox();
            this.gpxItem = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.lblOpt = new System.Windows.Forms.Label();
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblLeft = new System.Windows.Forms.Label();
            this.tbxLeftQuote = new System.Windows.Forms.TextBox();
            this.btnLeftQuote = new System.Windows.Forms.Button();
            this.btnLeftDelete = new System.Windows.Forms.Button();
            this.tbxLeftValue = new System.Windows.Forms.TextBox();
            this.lblRight = new System.Windows.Forms.Label();
            this.tbxRightQuote = new System.Windows.Forms.TextBox();
            this.btnRightQuote = new System.Windows.Forms.Button();
            this.btnRightDelete = new System.Windows.Forms.Button();
            this.tbxRightValue = new System.Windows.Forms.TextBox();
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
            this.lvwContext.Size = new System.Drawing.Size(580, 230);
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
            this.gpxTool.Location = new System.Drawing.Point(600, 6);
            this.gpxTool.Name = "gpxTool";
            this.gpxTool.Size = new System.Drawing.Size(170, 100);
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
            this.tbxOk.Location = new System.Drawing.Point(60, 24);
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
            this.tbxNg.Location = new System.Drawing.Point(60, 56);
            this.tbxNg.Name = "tbxNg";
            this.tbxNg.Size = new System.Drawing.Size(96, 21);
            this.tbxNg.TabIndex = 3;
            // 
            // gpxItem
            // 
            this.gpxItem.Controls.Add(this.lblDesc);
            this.gpxItem.Controls.Add(this.tbxDesc);
            this.gpxItem.Controls.Add(this.lblOpt);
            this.gpxItem.Controls.Add(this.cbxOpt);
            this.gpxItem.Controls.Add(this.btnSet);
            this.gpxItem.Controls.Add(this.lblLeft);
            this.gpxItem.Controls.Add(this.tbxLeftQuote);
            this.gpxItem.Controls.Add(this.btnLeftQuote);
            this.gpxItem.Controls.Add(this.btnLeftDelete);
            this.gpxItem.Controls.Add(this.tbxLeftValue);
            this.gpxItem.Controls.Add(this.lblRight);
            this.gpxItem.Controls.Add(this.tbxRightQuote);
            this.gpxItem.Controls.Add(this.btnRightQuote);
            this.gpxItem.Controls.Add(this.btnRightDelete);
            this.gpxItem.Controls.Add(this.tbxRightValue);
            this.gpxItem.Location = new System.Drawing.Point(12, 248);
            this.gpxItem.Name = "gpxItem";
            this.gpxItem.Size = new System.Drawing.Size(580, 118);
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
            this.tbxDesc.Location = new System.Drawing.Point(50, 22);
            this.tbxDesc.Name = "tbxDesc";
            this.tbxDesc.Size = new System.Drawing.Size(120, 21);
            this.tbxDesc.TabIndex = 1;
            // 
            // lblOpt
            // 
            this.lblOpt.Location = new System.Drawing.Point(186, 26);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(60, 12);
            this.lblOpt.TabIndex = 2;
            this.lblOpt.Text = "比较";
            this.lblOpt.AutoSize = true;
            // 
            // cbxOpt
            // 
            this.cbxOpt.Location = new System.Drawing.Point(226, 22);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(100, 20);
            this.cbxOpt.TabIndex = 3;
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FormattingEnabled = true;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(486, 18);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(10, 58);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(60, 12);
            this.lblLeft.TabIndex = 5;
            this.lblLeft.Text = "左侧";
            this.lblLeft.AutoSize = true;
            // 
            // tbxLeftQuote
            // 
            this.tbxLeftQuote.Location = new System.Drawing.Point(50, 54);
            this.tbxLeftQuote.Name = "tbxLeftQuote";
            this.tbxLeftQuote.Size = new System.Drawing.Size(150, 21);
            this.tbxLeftQuote.TabIndex = 6;
            this.tbxLeftQuote.ReadOnly = true;
            // 
            // btnLeftQuote
            // 
            this.btnLeftQuote.Location = new System.Drawing.Point(204, 52);
            this.btnLeftQuote.Name = "btnLeftQuote";
            this.btnLeftQuote.Size = new System.Drawing.Size(30, 25);
            this.btnLeftQuote.TabIndex = 7;
            this.btnLeftQuote.Text = "…";
            this.btnLeftQuote.UseVisualStyleBackColor = true;
            this.btnLeftQuote.Click += new System.EventHandler(this.btnLeftQuote_Click);
            // 
            // btnLeftDelete
            // 
            this.btnLeftDelete.Location = new System.Drawing.Point(238, 52);
            this.btnLeftDelete.Name = "btnLeftDelete";
            this.btnLeftDelete.Size = new System.Drawing.Size(30, 25);
            this.btnLeftDelete.TabIndex = 8;
            this.btnLeftDelete.Text = "×";
            this.btnLeftDelete.UseVisualStyleBackColor = true;
            this.btnLeftDelete.Click += new System.EventHandler(this.btnLeftDelete_Click);
            // 
            // tbxLeftValue
            // 
            this.tbxLeftValue.Location = new System.Drawing.Point(276, 54);
            this.tbxLeftValue.Name = "tbxLeftValue";
            this.tbxLeftValue.Size = new System.Drawing.Size(290, 21);
            this.tbxLeftValue.TabIndex = 9;
            // 
            // lblRight
            // 
            this.lblRight.Location = new System.Drawing.Point(10, 90);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(60, 12);
            this.lblRight.TabIndex = 10;
            this.lblRight.Text = "右侧";
            this.lblRight.AutoSize = true;
            // 
            // tbxRightQuote
            // 
            this.tbxRightQuote.Location = new System.Drawing.Point(50, 86);
            this.tbxRightQuote.Name = "tbxRightQuote";
            this.tbxRightQuote.Size = new System.Drawing.Size(150, 21);
            this.tbxRightQuote.TabIndex = 11;
            this.tbxRightQuote.ReadOnly = true;
            // 
            // btnRightQuote
            // 
            this.btnRightQuote.Location = new System.Drawing.Point(204, 84);
            this.btnRightQuote.Name = "btnRightQuote";
            this.btnRightQuote.Size = new System.Drawing.Size(30, 25);
            this.btnRightQuote.TabIndex = 12;
            this.btnRightQuote.Text = "…";
            this.btnRightQuote.UseVisualStyleBackColor = true;
            this.btnRightQuote.Click += new System.EventHandler(this.btnRightQuote_Click);
            // 
            // btnRightDelete
            // 
            this.btnRightDelete.Location = new System.Drawing.Point(238, 84);
            this.btnRightDelete.Name = "btnRightDelete";
            this.btnRightDelete.Size = new System.Drawing.Size(30, 25);
            this.btnRightDelete.TabIndex = 13;
            this.btnRightDelete.Text = "×";
            this.btnRightDelete.UseVisualStyleBackColor = true;
            this.btnRightDelete.Click += new System.EventHandler(this.btnRightDelete_Click);
            // 
            // tbxRightValue
            // 
            this.tbxRightValue.Location = new System.Drawing.Point(276, 86);
            this.tbxRightValue.Name = "tbxRightValue";
            this.tbxRightValue.Size = new System.Drawing.Size(290, 21);
            this.tbxRightValue.TabIndex = 14;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(600, 250);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(690, 250);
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
            this.tbxShowText.Size = new System.Drawing.Size(580, 21);
            this.tbxShowText.TabIndex = 6;
            this.tbxShowText.ReadOnly = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(600, 394);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 28);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(690, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEvaText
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
            this.Name = "FrmEvaText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文本判定";
            this.Load += new System.EventHandler(this.FrmEvaText_Load);
            this.gpxTool.ResumeLayout(false);
            this.gpxTool.PerformLayout();
            this.gpxItem.ResumeLayout(false);
            this.gpxItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelnoTor.DvEvaText.uListViewEvaTxt lvwContext;
        private System.Windows.Forms.GroupBox gpxTool;
        private System.Windows.Forms.Label lblOk;
        private System.Windows.Forms.TextBox tbxOk;
        private System.Windows.Forms.Label lblNg;
        private System.Windows.Forms.TextBox tbxNg;
        private System.Windows.Forms.GroupBox gpxItem;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.TextBox tbxLeftQuote;
        private System.Windows.Forms.Button btnLeftQuote;
        private System.Windows.Forms.Button btnLeftDelete;
        private System.Windows.Forms.TextBox tbxLeftValue;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.TextBox tbxRightQuote;
        private System.Windows.Forms.Button btnRightQuote;
        private System.Windows.Forms.Button btnRightDelete;
        private System.Windows.Forms.TextBox tbxRightValue;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblEspTime;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
    }
}
