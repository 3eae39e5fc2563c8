namespace BelnoTor.DvPutStack
{
    partial class FrmStack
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
            this.lvwContext = new BelnoTor.DvPutStack.uListViewStack();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gpxItem = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.lblItemType = new System.Windows.Forms.Label();
            this.cbxItemType = new System.Windows.Forms.ComboBox();
            this.lblQuote = new System.Windows.Forms.Label();
            this.tbxQuote = new System.Windows.Forms.TextBox();
            this.btnQuote = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.gpxBulk = new System.Windows.Forms.GroupBox();
            this.cbxTask = new System.Windows.Forms.ComboBox();
            this.btnAddTask = new System.Windows.Forms.Button();
            this.cbxEva = new System.Windows.Forms.ComboBox();
            this.btnAddEva = new System.Windows.Forms.Button();
            this.gpxStack = new System.Windows.Forms.GroupBox();
            this.lblQType = new System.Windows.Forms.Label();
            this.cbxQType = new System.Windows.Forms.ComboBox();
            this.btnSetType = new System.Windows.Forms.Button();
            this.chkByStackID = new System.Windows.Forms.CheckBox();
            this.lblId = new System.Windows.Forms.Label();
            this.uQuoteId = new BelnoTor.ToolBase.uQuoteOne();
            this.lblStackNames = new System.Windows.Forms.Label();
            this.cbxStackNames = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpxItem.SuspendLayout();
            this.gpxBulk.SuspendLayout();
            this.gpxStack.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwContext
            // 
            this.lvwContext.Location = new System.Drawing.Point(12, 12);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(400, 254);
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 274);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(100, 274);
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
            this.gpxItem.Controls.Add(this.lblItemType);
            this.gpxItem.Controls.Add(this.cbxItemType);
            this.gpxItem.Controls.Add(this.lblQuote);
            this.gpxItem.Controls.Add(this.tbxQuote);
            this.gpxItem.Controls.Add(this.btnQuote);
            this.gpxItem.Controls.Add(this.btnSet);
            this.gpxItem.Location = new System.Drawing.Point(420, 6);
            this.gpxItem.Name = "gpxItem";
            this.gpxItem.Size = new System.Drawing.Size(350, 120);
            this.gpxItem.TabIndex = 3;
            this.gpxItem.Text = "入栈项";
            this.gpxItem.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(10, 26);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(60, 12);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "注释";
            this.lblDesc.AutoSize = true;
            // 
            // tbxDesc
            // 
            this.tbxDesc.Location = new System.Drawing.Point(70, 22);
            this.tbxDesc.Name = "tbxDesc";
            this.tbxDesc.Size = new System.Drawing.Size(140, 21);
            this.tbxDesc.TabIndex = 1;
            // 
            // lblItemType
            // 
            this.lblItemType.Location = new System.Drawing.Point(10, 58);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(60, 12);
            this.lblItemType.TabIndex = 2;
            this.lblItemType.Text = "类型";
            this.lblItemType.AutoSize = true;
            // 
            // cbxItemType
            // 
            this.cbxItemType.Location = new System.Drawing.Point(70, 54);
            this.cbxItemType.Name = "cbxItemType";
            this.cbxItemType.Size = new System.Drawing.Size(140, 20);
            this.cbxItemType.TabIndex = 3;
            this.cbxItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxItemType.FormattingEnabled = true;
            // 
            // lblQuote
            // 
            this.lblQuote.Location = new System.Drawing.Point(10, 90);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(60, 12);
            this.lblQuote.TabIndex = 4;
            this.lblQuote.Text = "表达式";
            this.lblQuote.AutoSize = true;
            // 
            // tbxQuote
            // 
            this.tbxQuote.Location = new System.Drawing.Point(70, 86);
            this.tbxQuote.Name = "tbxQuote";
            this.tbxQuote.Size = new System.Drawing.Size(200, 21);
            this.tbxQuote.TabIndex = 5;
            this.tbxQuote.ReadOnly = true;
            // 
            // btnQuote
            // 
            this.btnQuote.Location = new System.Drawing.Point(276, 84);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(30, 25);
            this.btnQuote.TabIndex = 6;
            this.btnQuote.Text = "…";
            this.btnQuote.UseVisualStyleBackColor = true;
            this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(260, 20);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 28);
            this.btnSet.TabIndex = 7;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // gpxBulk
            // 
            this.gpxBulk.Controls.Add(this.cbxTask);
            this.gpxBulk.Controls.Add(this.btnAddTask);
            this.gpxBulk.Controls.Add(this.cbxEva);
            this.gpxBulk.Controls.Add(this.btnAddEva);
            this.gpxBulk.Location = new System.Drawing.Point(420, 132);
            this.gpxBulk.Name = "gpxBulk";
            this.gpxBulk.Size = new System.Drawing.Size(350, 86);
            this.gpxBulk.TabIndex = 4;
            this.gpxBulk.Text = "批量添加";
            this.gpxBulk.TabStop = false;
            // 
            // cbxTask
            // 
            this.cbxTask.Location = new System.Drawing.Point(10, 22);
            this.cbxTask.Name = "cbxTask";
            this.cbxTask.Size = new System.Drawing.Size(200, 20);
            this.cbxTask.TabIndex = 0;
            this.cbxTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTask.FormattingEnabled = true;
            // 
            // btnAddTask
            // 
            this.btnAddTask.Location = new System.Drawing.Point(220, 18);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Size = new System.Drawing.Size(120, 28);
            this.btnAddTask.TabIndex = 1;
            this.btnAddTask.Text = "按工序添加";
            this.btnAddTask.UseVisualStyleBackColor = true;
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // cbxEva
            // 
            this.cbxEva.Location = new System.Drawing.Point(10, 54);
            this.cbxEva.Name = "cbxEva";
            this.cbxEva.Size = new System.Drawing.Size(200, 20);
            this.cbxEva.TabIndex = 2;
            this.cbxEva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEva.FormattingEnabled = true;
            // 
            // btnAddEva
            // 
            this.btnAddEva.Location = new System.Drawing.Point(220, 50);
            this.btnAddEva.Name = "btnAddEva";
            this.btnAddEva.Size = new System.Drawing.Size(120, 28);
            this.btnAddEva.TabIndex = 3;
            this.btnAddEva.Text = "按评价添加";
            this.btnAddEva.UseVisualStyleBackColor = true;
            this.btnAddEva.Click += new System.EventHandler(this.btnAddEva_Click);
            // 
            // gpxStack
            // 
            this.gpxStack.Controls.Add(this.lblQType);
            this.gpxStack.Controls.Add(this.cbxQType);
            this.gpxStack.Controls.Add(this.btnSetType);
            this.gpxStack.Controls.Add(this.chkByStackID);
            this.gpxStack.Controls.Add(this.lblId);
            this.gpxStack.Controls.Add(this.uQuoteId);
            this.gpxStack.Location = new System.Drawing.Point(420, 224);
            this.gpxStack.Name = "gpxStack";
            this.gpxStack.Size = new System.Drawing.Size(350, 118);
            this.gpxStack.TabIndex = 5;
            this.gpxStack.Text = "入栈设置";
            this.gpxStack.TabStop = false;
            // 
            // lblQType
            // 
            this.lblQType.Location = new System.Drawing.Point(10, 26);
            this.lblQType.Name = "lblQType";
            this.lblQType.Size = new System.Drawing.Size(60, 12);
            this.lblQType.TabIndex = 0;
            this.lblQType.Text = "全部类型";
            this.lblQType.AutoSize = true;
            // 
            // cbxQType
            // 
            this.cbxQType.Location = new System.Drawing.Point(70, 22);
            this.cbxQType.Name = "cbxQType";
            this.cbxQType.Size = new System.Drawing.Size(140, 20);
            this.cbxQType.TabIndex = 1;
            this.cbxQType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxQType.FormattingEnabled = true;
            // 
            // btnSetType
            // 
            this.btnSetType.Location = new System.Drawing.Point(220, 18);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(120, 28);
            this.btnSetType.TabIndex = 2;
            this.btnSetType.Text = "设为全部类型";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // chkByStackID
            // 
            this.chkByStackID.Location = new System.Drawing.Point(12, 52);
            this.chkByStackID.Name = "chkByStackID";
            this.chkByStackID.Size = new System.Drawing.Size(200, 24);
            this.chkByStackID.TabIndex = 3;
            this.chkByStackID.Text = "依据栈名(ID)入栈";
            this.chkByStackID.UseVisualStyleBackColor = true;
            this.chkByStackID.CheckedChanged += new System.EventHandler(this.chkByStackID_CheckedChanged);
            // 
            // lblId
            // 
            this.lblId.Location = new System.Drawing.Point(10, 88);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(60, 12);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "栈名(ID)";
            this.lblId.AutoSize = true;
            // 
            // uQuoteId
            // 
            this.uQuoteId.Location = new System.Drawing.Point(70, 84);
            this.uQuoteId.Name = "uQuoteId";
            this.uQuoteId.Size = new System.Drawing.Size(270, 24);
            this.uQuoteId.TabIndex = 5;
            this.uQuoteId.toolInst = null;
            this.uQuoteId.yQuote = BelnoTor.ToolBase.QuoteType.Const;
            // 
            // lblStackNames
            // 
            this.lblStackNames.Location = new System.Drawing.Point(12, 318);
            this.lblStackNames.Name = "lblStackNames";
            this.lblStackNames.Size = new System.Drawing.Size(60, 12);
            this.lblStackNames.TabIndex = 6;
            this.lblStackNames.Text = "堆栈数据";
            this.lblStackNames.AutoSize = true;
            // 
            // cbxStackNames
            // 
            this.cbxStackNames.Location = new System.Drawing.Point(80, 314);
            this.cbxStackNames.Name = "cbxStackNames";
            this.cbxStackNames.Size = new System.Drawing.Size(200, 20);
            this.cbxStackNames.TabIndex = 7;
            this.cbxStackNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStackNames.FormattingEnabled = true;
            this.cbxStackNames.SelectedIndexChanged += new System.EventHandler(this.cbxStackNames_SelectedIndexChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 310);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 28);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "清空堆栈";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(690, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmStack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 420);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cbxStackNames);
            this.Controls.Add(this.lblStackNames);
            this.Controls.Add(this.gpxStack);
            this.Controls.Add(this.gpxBulk);
            this.Controls.Add(this.gpxItem);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvwContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmStack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "入栈";
            this.Load += new System.EventHandler(this.FrmStack_Load);
            this.gpxItem.ResumeLayout(false);
            this.gpxItem.PerformLayout();
            this.gpxBulk.ResumeLayout(false);
            this.gpxBulk.PerformLayout();
            this.gpxStack.ResumeLayout(false);
            this.gpxStack.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelnoTor.DvPutStack.uListViewStack lvwContext;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox gpxItem;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.Label lblItemType;
        private System.Windows.Forms.ComboBox cbxItemType;
        private System.Windows.Forms.Label lblQuote;
        private System.Windows.Forms.TextBox tbxQuote;
        private System.Windows.Forms.Button btnQuote;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.GroupBox gpxBulk;
        private System.Windows.Forms.ComboBox cbxTask;
        private System.Windows.Forms.Button btnAddTask;
        private System.Windows.Forms.ComboBox cbxEva;
        private System.Windows.Forms.Button btnAddEva;
        private System.Windows.Forms.GroupBox gpxStack;
        private System.Windows.Forms.Label lblQType;
        private System.Windows.Forms.ComboBox cbxQType;
        private System.Windows.Forms.Button btnSetType;
        private System.Windows.Forms.CheckBox chkByStackID;
        private System.Windows.Forms.Label lblId;
        private BelnoTor.ToolBase.uQuoteOne uQuoteId;
        private System.Windows.Forms.Label lblStackNames;
        private System.Windows.Forms.ComboBox cbxStackNames;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCancel;
    }
}
