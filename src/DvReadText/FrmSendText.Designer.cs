namespace BelnoTor.DvReadText
{
    partial class FrmSendText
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
            this.tbxReadPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxSeparator = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.lvwContext = new System.Windows.Forms.ListView();
            this.tbxShowText = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "导入文件";
            // 
            // tbxReadPath
            // 
            this.tbxReadPath.Location = new System.Drawing.Point(72, 13);
            this.tbxReadPath.Name = "tbxReadPath";
            this.tbxReadPath.Size = new System.Drawing.Size(300, 21);
            this.tbxReadPath.TabIndex = 1;
            this.tbxReadPath.TextChanged += new System.EventHandler(this.tbxReadPath_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(378, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(34, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "…";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "分割符";
            // 
            // tbxSeparator
            // 
            this.tbxSeparator.Location = new System.Drawing.Point(72, 45);
            this.tbxSeparator.Name = "tbxSeparator";
            this.tbxSeparator.Size = new System.Drawing.Size(60, 21);
            this.tbxSeparator.TabIndex = 4;
            this.tbxSeparator.TextChanged += new System.EventHandler(this.tbxSeparator_TextChanged);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(332, 40);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 32);
            this.btnRead.TabIndex = 5;
            this.btnRead.Text = "导入";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lvwContext
            // 
            this.lvwContext.Columns.Add("序号", 40);
            this.lvwContext.Columns.Add("No", 50);
            this.lvwContext.Columns.Add("X", 100);
            this.lvwContext.Columns.Add("Y", 100);
            this.lvwContext.Columns.Add("State", 90);
            this.lvwContext.FullRowSelect = true;
            this.lvwContext.GridLines = true;
            this.lvwContext.Location = new System.Drawing.Point(12, 80);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(400, 200);
            this.lvwContext.TabIndex = 6;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            this.lvwContext.View = System.Windows.Forms.View.Details;
            // 
            // tbxShowText
            // 
            this.tbxShowText.Location = new System.Drawing.Point(12, 288);
            this.tbxShowText.Multiline = true;
            this.tbxShowText.Name = "tbxShowText";
            this.tbxShowText.ReadOnly = true;
            this.tbxShowText.Size = new System.Drawing.Size(400, 50);
            this.tbxShowText.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(332, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSendText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 390);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxReadPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxSeparator);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lvwContext);
            this.Controls.Add(this.tbxShowText);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmSendText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入点位";
            this.Load += new System.EventHandler(this.FrmSendText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxReadPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxSeparator;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ListView lvwContext;
        private System.Windows.Forms.TextBox tbxShowText;
        private System.Windows.Forms.Button btnCancel;
    }
}
