namespace BelnoTor.DvArray
{
    partial class FrmArray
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
            this.lvwContext = new System.Windows.Forms.ListView();
            this.btnShowArray = new System.Windows.Forms.Button();
            this.cbxQuoteType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxArrayType = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbxExpressionSet = new System.Windows.Forms.TextBox();
            this.tbxExpressionIni = new System.Windows.Forms.TextBox();
            this.btnSetCondition = new System.Windows.Forms.Button();
            this.btnIniCondition = new System.Windows.Forms.Button();
            this.uQuoteCount = new BelnoTor.ToolBase.uQuoteOne();
            this.uQuoteArray = new BelnoTor.ToolBase.uQuoteOne();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(377, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvwContext
            // 
            this.lvwContext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwContext.FullRowSelect = true;
            this.lvwContext.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwContext.Location = new System.Drawing.Point(270, 12);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(352, 340);
            this.lvwContext.TabIndex = 53;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // btnShowArray
            // 
            this.btnShowArray.Location = new System.Drawing.Point(180, 368);
            this.btnShowArray.Name = "btnShowArray";
            this.btnShowArray.Size = new System.Drawing.Size(80, 32);
            this.btnShowArray.TabIndex = 54;
            this.btnShowArray.Text = "刷新数据";
            this.btnShowArray.UseVisualStyleBackColor = true;
            this.btnShowArray.Click += new System.EventHandler(this.btnShowArray_Click);
            // 
            // cbxQuoteType
            // 
            this.cbxQuoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQuoteType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxQuoteType.FormattingEnabled = true;
            this.cbxQuoteType.Location = new System.Drawing.Point(9, 25);
            this.cbxQuoteType.Name = "cbxQuoteType";
            this.cbxQuoteType.Size = new System.Drawing.Size(159, 25);
            this.cbxQuoteType.TabIndex = 52;
            this.cbxQuoteType.SelectedIndexChanged += new System.EventHandler(this.cbxQuoteType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uQuoteArray);
            this.groupBox1.Controls.Add(this.cbxQuoteType);
            this.groupBox1.Location = new System.Drawing.Point(12, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 98);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据-类型-赋值";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnIniCondition);
            this.groupBox2.Controls.Add(this.tbxExpressionIni);
            this.groupBox2.Location = new System.Drawing.Point(12, 288);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 64);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "初始化条件";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uQuoteCount);
            this.groupBox3.Controls.Add(this.cbxArrayType);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 98);
            this.groupBox3.TabIndex = 61;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数组类型";
            // 
            // cbxArrayType
            // 
            this.cbxArrayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArrayType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxArrayType.FormattingEnabled = true;
            this.cbxArrayType.Location = new System.Drawing.Point(9, 24);
            this.cbxArrayType.Name = "cbxArrayType";
            this.cbxArrayType.Size = new System.Drawing.Size(159, 25);
            this.cbxArrayType.TabIndex = 0;
            this.cbxArrayType.SelectedIndexChanged += new System.EventHandler(this.cbxArrayType_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnSetCondition);
            this.groupBox4.Controls.Add(this.tbxExpressionSet);
            this.groupBox4.Location = new System.Drawing.Point(12, 220);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 64);
            this.groupBox4.TabIndex = 62;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "赋值条件";
            // 
            // tbxExpressionSet
            // 
            this.tbxExpressionSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxExpressionSet.Location = new System.Drawing.Point(9, 26);
            this.tbxExpressionSet.Name = "tbxExpressionSet";
            this.tbxExpressionSet.Size = new System.Drawing.Size(159, 23);
            this.tbxExpressionSet.TabIndex = 1;
            // 
            // tbxExpressionIni
            // 
            this.tbxExpressionIni.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxExpressionIni.Location = new System.Drawing.Point(9, 25);
            this.tbxExpressionIni.Name = "tbxExpressionIni";
            this.tbxExpressionIni.Size = new System.Drawing.Size(159, 23);
            this.tbxExpressionIni.TabIndex = 2;
            // 
            // btnSetCondition
            // 
            this.btnSetCondition.Location = new System.Drawing.Point(173, 24);
            this.btnSetCondition.Name = "btnSetCondition";
            this.btnSetCondition.Size = new System.Drawing.Size(70, 28);
            this.btnSetCondition.TabIndex = 3;
            this.btnSetCondition.Text = "…";
            this.btnSetCondition.UseVisualStyleBackColor = true;
            this.btnSetCondition.Click += new System.EventHandler(this.btnSetCondition_Click);
            // 
            // btnIniCondition
            // 
            this.btnIniCondition.Location = new System.Drawing.Point(173, 23);
            this.btnIniCondition.Name = "btnIniCondition";
            this.btnIniCondition.Size = new System.Drawing.Size(70, 28);
            this.btnIniCondition.TabIndex = 3;
            this.btnIniCondition.Text = "…";
            this.btnIniCondition.UseVisualStyleBackColor = true;
            this.btnIniCondition.Click += new System.EventHandler(this.btnIniCondition_Click);
            // 
            // uQuoteCount
            // 
            this.uQuoteCount.Location = new System.Drawing.Point(9, 63);
            this.uQuoteCount.Name = "uQuoteCount";
            this.uQuoteCount.Size = new System.Drawing.Size(234, 28);
            this.uQuoteCount.TabIndex = 32;
            this.uQuoteCount.toolInst = null;
            this.uQuoteCount.yQuote = BelnoTor.ToolBase.QuoteType.ConstNum;
            // 
            // uQuoteArray
            // 
            this.uQuoteArray.Location = new System.Drawing.Point(9, 60);
            this.uQuoteArray.Name = "uQuoteArray";
            this.uQuoteArray.Size = new System.Drawing.Size(234, 28);
            this.uQuoteArray.TabIndex = 55;
            this.uQuoteArray.toolInst = null;
            this.uQuoteArray.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // FrmArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnShowArray);
            this.Controls.Add(this.lvwContext);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmArray";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据数组";
            this.Load += new System.EventHandler(this.FrmArray_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private BelnoTor.ToolBase.uQuoteOne uQuoteCount;
        private System.Windows.Forms.ListView lvwContext;
        private System.Windows.Forms.Button btnShowArray;
        private System.Windows.Forms.ComboBox cbxQuoteType;
        private BelnoTor.ToolBase.uQuoteOne uQuoteArray;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxArrayType;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbxExpressionIni;
        private System.Windows.Forms.TextBox tbxExpressionSet;
        private System.Windows.Forms.Button btnIniCondition;
        private System.Windows.Forms.Button btnSetCondition;
    }
}
