namespace BelnoTor.SystemTool
{
    partial class FrmGlbVar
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
            this.cbxVarType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lvwVar = new BelnoTor.SystemTool.uListViewGvar();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbxValue = new System.Windows.Forms.TextBox();
            this.lblDescribe = new System.Windows.Forms.Label();
            this.tbxDescribe = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(532, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxVarType
            // 
            this.cbxVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVarType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxVarType.FormattingEnabled = true;
            this.cbxVarType.Location = new System.Drawing.Point(12, 14);
            this.cbxVarType.Name = "cbxVarType";
            this.cbxVarType.Size = new System.Drawing.Size(159, 25);
            this.cbxVarType.TabIndex = 0;
            this.cbxVarType.SelectedIndexChanged += new System.EventHandler(this.cbxVarType_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(186, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(276, 10);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 32);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lvwVar
            // 
            this.lvwVar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwVar.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwVar.Location = new System.Drawing.Point(12, 50);
            this.lvwVar.Name = "lvwVar";
            this.lvwVar.Size = new System.Drawing.Size(600, 250);
            this.lvwVar.TabIndex = 3;
            this.lvwVar.UseCompatibleStateImageBehavior = false;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 315);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(17, 12);
            this.lblValue.TabIndex = 4;
            this.lblValue.Text = "值";
            // 
            // tbxValue
            // 
            this.tbxValue.Location = new System.Drawing.Point(40, 311);
            this.tbxValue.Name = "tbxValue";
            this.tbxValue.Size = new System.Drawing.Size(180, 21);
            this.tbxValue.TabIndex = 5;
            // 
            // lblDescribe
            // 
            this.lblDescribe.AutoSize = true;
            this.lblDescribe.Location = new System.Drawing.Point(232, 315);
            this.lblDescribe.Name = "lblDescribe";
            this.lblDescribe.Size = new System.Drawing.Size(29, 12);
            this.lblDescribe.TabIndex = 6;
            this.lblDescribe.Text = "描述";
            // 
            // tbxDescribe
            // 
            this.tbxDescribe.Location = new System.Drawing.Point(268, 311);
            this.tbxDescribe.Name = "tbxDescribe";
            this.tbxDescribe.Size = new System.Drawing.Size(254, 21);
            this.tbxDescribe.TabIndex = 7;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(532, 305);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 32);
            this.btnSet.TabIndex = 8;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // FrmGlbVar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 390);
            this.ControlBox = false;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tbxDescribe);
            this.Controls.Add(this.lblDescribe);
            this.Controls.Add(this.tbxValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lvwVar);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cbxVarType);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGlbVar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局变量";
            this.Load += new System.EventHandler(this.FrmGlbVar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbxVarType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private BelnoTor.SystemTool.uListViewGvar lvwVar;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbxValue;
        private System.Windows.Forms.Label lblDescribe;
        private System.Windows.Forms.TextBox tbxDescribe;
        private System.Windows.Forms.Button btnSet;
    }
}
