namespace BelnoTor.LightControl
{
    partial class FrmLightControl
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
            this.gbxType = new System.Windows.Forms.GroupBox();
            this.lblStrobeType = new System.Windows.Forms.Label();
            this.cbxStrobeType = new System.Windows.Forms.ComboBox();
            this.lblCommonType = new System.Windows.Forms.Label();
            this.cbxCommonType = new System.Windows.Forms.ComboBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.nudDelay = new System.Windows.Forms.NumericUpDown();
            this.gbxStrobe = new System.Windows.Forms.GroupBox();
            this.lblStrobeChannel = new System.Windows.Forms.Label();
            this.lblStrobeLight = new System.Windows.Forms.Label();
            this.lblStrobePulse = new System.Windows.Forms.Label();
            this.lblStrobeOpen = new System.Windows.Forms.Label();
            this.lblStrobeHard = new System.Windows.Forms.Label();
            this.btnStrobeSerial = new System.Windows.Forms.Button();
            this.gbxCommon = new System.Windows.Forms.GroupBox();
            this.lblCommonChannel = new System.Windows.Forms.Label();
            this.lblCommonLight = new System.Windows.Forms.Label();
            this.lblCommonOpen = new System.Windows.Forms.Label();
            this.lblCommonHard = new System.Windows.Forms.Label();
            this.btnCommonSerial = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxType.SuspendLayout();
            this.gbxStrobe.SuspendLayout();
            this.gbxCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxType
            // 
            this.gbxType.Controls.Add(this.lblStrobeType);
            this.gbxType.Controls.Add(this.cbxStrobeType);
            this.gbxType.Controls.Add(this.lblCommonType);
            this.gbxType.Controls.Add(this.cbxCommonType);
            this.gbxType.Controls.Add(this.lblDelay);
            this.gbxType.Controls.Add(this.nudDelay);
            this.gbxType.Location = new System.Drawing.Point(12, 8);
            this.gbxType.Name = "gbxType";
            this.gbxType.Size = new System.Drawing.Size(600, 52);
            this.gbxType.TabIndex = 1;
            this.gbxType.TabStop = false;
            this.gbxType.Text = "光源类型";
            // 
            // lblStrobeType
            // 
            this.lblStrobeType.AutoSize = true;
            this.lblStrobeType.Location = new System.Drawing.Point(12, 23);
            this.lblStrobeType.Name = "lblStrobeType";
            this.lblStrobeType.Size = new System.Drawing.Size(53, 12);
            this.lblStrobeType.TabIndex = 2;
            this.lblStrobeType.Text = "频闪光源";
            // 
            // cbxStrobeType
            // 
            this.cbxStrobeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStrobeType.FormattingEnabled = true;
            this.cbxStrobeType.Location = new System.Drawing.Point(70, 19);
            this.cbxStrobeType.Name = "cbxStrobeType";
            this.cbxStrobeType.Size = new System.Drawing.Size(100, 20);
            this.cbxStrobeType.TabIndex = 3;
            this.cbxStrobeType.SelectedIndexChanged += new System.EventHandler(this.cbxStrobeType_SelectedIndexChanged);
            // 
            // lblCommonType
            // 
            this.lblCommonType.AutoSize = true;
            this.lblCommonType.Location = new System.Drawing.Point(200, 23);
            this.lblCommonType.Name = "lblCommonType";
            this.lblCommonType.Size = new System.Drawing.Size(53, 12);
            this.lblCommonType.TabIndex = 4;
            this.lblCommonType.Text = "普通光源";
            // 
            // cbxCommonType
            // 
            this.cbxCommonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCommonType.FormattingEnabled = true;
            this.cbxCommonType.Location = new System.Drawing.Point(258, 19);
            this.cbxCommonType.Name = "cbxCommonType";
            this.cbxCommonType.Size = new System.Drawing.Size(100, 20);
            this.cbxCommonType.TabIndex = 5;
            this.cbxCommonType.SelectedIndexChanged += new System.EventHandler(this.cbxCommonType_SelectedIndexChanged);
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(390, 23);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(53, 12);
            this.lblDelay.TabIndex = 6;
            this.lblDelay.Text = "延时(ms)";
            // 
            // nudDelay
            // 
            this.nudDelay.Location = new System.Drawing.Point(448, 19);
            this.nudDelay.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new System.Drawing.Size(70, 21);
            this.nudDelay.TabIndex = 7;
            this.nudDelay.ValueChanged += new System.EventHandler(this.nudDelay_ValueChanged);
            // 
            // gbxStrobe
            // 
            this.gbxStrobe.Controls.Add(this.lblStrobeChannel);
            this.gbxStrobe.Controls.Add(this.lblStrobeLight);
            this.gbxStrobe.Controls.Add(this.lblStrobePulse);
            this.gbxStrobe.Controls.Add(this.lblStrobeOpen);
            this.gbxStrobe.Controls.Add(this.lblStrobeHard);
            this.gbxStrobe.Controls.Add(this.btnStrobeSerial);
            this.gbxStrobe.Location = new System.Drawing.Point(12, 68);
            this.gbxStrobe.Name = "gbxStrobe";
            this.gbxStrobe.Size = new System.Drawing.Size(330, 210);
            this.gbxStrobe.TabIndex = 8;
            this.gbxStrobe.TabStop = false;
            this.gbxStrobe.Text = "频闪光源";
            // 
            // lblStrobeChannel
            // 
            this.lblStrobeChannel.AutoSize = true;
            this.lblStrobeChannel.Location = new System.Drawing.Point(10, 22);
            this.lblStrobeChannel.Name = "lblStrobeChannel";
            this.lblStrobeChannel.Size = new System.Drawing.Size(29, 12);
            this.lblStrobeChannel.TabIndex = 9;
            this.lblStrobeChannel.Text = "通道";
            // 
            // lblStrobeLight
            // 
            this.lblStrobeLight.AutoSize = true;
            this.lblStrobeLight.Location = new System.Drawing.Point(70, 22);
            this.lblStrobeLight.Name = "lblStrobeLight";
            this.lblStrobeLight.Size = new System.Drawing.Size(29, 12);
            this.lblStrobeLight.TabIndex = 10;
            this.lblStrobeLight.Text = "亮度";
            // 
            // lblStrobePulse
            // 
            this.lblStrobePulse.AutoSize = true;
            this.lblStrobePulse.Location = new System.Drawing.Point(140, 22);
            this.lblStrobePulse.Name = "lblStrobePulse";
            this.lblStrobePulse.Size = new System.Drawing.Size(53, 12);
            this.lblStrobePulse.TabIndex = 11;
            this.lblStrobePulse.Text = "发光时间";
            // 
            // lblStrobeOpen
            // 
            this.lblStrobeOpen.AutoSize = true;
            this.lblStrobeOpen.Location = new System.Drawing.Point(215, 22);
            this.lblStrobeOpen.Name = "lblStrobeOpen";
            this.lblStrobeOpen.Size = new System.Drawing.Size(29, 12);
            this.lblStrobeOpen.TabIndex = 12;
            this.lblStrobeOpen.Text = "打开";
            // 
            // lblStrobeHard
            // 
            this.lblStrobeHard.AutoSize = true;
            this.lblStrobeHard.Location = new System.Drawing.Point(262, 22);
            this.lblStrobeHard.Name = "lblStrobeHard";
            this.lblStrobeHard.Size = new System.Drawing.Size(41, 12);
            this.lblStrobeHard.TabIndex = 13;
            this.lblStrobeHard.Text = "硬触发";
            // 
            // btnStrobeSerial
            // 
            this.btnStrobeSerial.Location = new System.Drawing.Point(10, 172);
            this.btnStrobeSerial.Name = "btnStrobeSerial";
            this.btnStrobeSerial.Size = new System.Drawing.Size(100, 28);
            this.btnStrobeSerial.TabIndex = 14;
            this.btnStrobeSerial.Text = "串口设置";
            this.btnStrobeSerial.UseVisualStyleBackColor = true;
            this.btnStrobeSerial.Click += new System.EventHandler(this.btnStrobeSerial_Click);
            // 
            // gbxCommon
            // 
            this.gbxCommon.Controls.Add(this.lblCommonChannel);
            this.gbxCommon.Controls.Add(this.lblCommonLight);
            this.gbxCommon.Controls.Add(this.lblCommonOpen);
            this.gbxCommon.Controls.Add(this.lblCommonHard);
            this.gbxCommon.Controls.Add(this.btnCommonSerial);
            this.gbxCommon.Location = new System.Drawing.Point(352, 68);
            this.gbxCommon.Name = "gbxCommon";
            this.gbxCommon.Size = new System.Drawing.Size(260, 210);
            this.gbxCommon.TabIndex = 15;
            this.gbxCommon.TabStop = false;
            this.gbxCommon.Text = "普通光源";
            // 
            // lblCommonChannel
            // 
            this.lblCommonChannel.AutoSize = true;
            this.lblCommonChannel.Location = new System.Drawing.Point(10, 22);
            this.lblCommonChannel.Name = "lblCommonChannel";
            this.lblCommonChannel.Size = new System.Drawing.Size(29, 12);
            this.lblCommonChannel.TabIndex = 16;
            this.lblCommonChannel.Text = "通道";
            // 
            // lblCommonLight
            // 
            this.lblCommonLight.AutoSize = true;
            this.lblCommonLight.Location = new System.Drawing.Point(70, 22);
            this.lblCommonLight.Name = "lblCommonLight";
            this.lblCommonLight.Size = new System.Drawing.Size(29, 12);
            this.lblCommonLight.TabIndex = 17;
            this.lblCommonLight.Text = "亮度";
            // 
            // lblCommonOpen
            // 
            this.lblCommonOpen.AutoSize = true;
            this.lblCommonOpen.Location = new System.Drawing.Point(145, 22);
            this.lblCommonOpen.Name = "lblCommonOpen";
            this.lblCommonOpen.Size = new System.Drawing.Size(29, 12);
            this.lblCommonOpen.TabIndex = 18;
            this.lblCommonOpen.Text = "打开";
            // 
            // lblCommonHard
            // 
            this.lblCommonHard.AutoSize = true;
            this.lblCommonHard.Location = new System.Drawing.Point(192, 22);
            this.lblCommonHard.Name = "lblCommonHard";
            this.lblCommonHard.Size = new System.Drawing.Size(41, 12);
            this.lblCommonHard.TabIndex = 19;
            this.lblCommonHard.Text = "硬触发";
            // 
            // btnCommonSerial
            // 
            this.btnCommonSerial.Location = new System.Drawing.Point(10, 172);
            this.btnCommonSerial.Name = "btnCommonSerial";
            this.btnCommonSerial.Size = new System.Drawing.Size(100, 28);
            this.btnCommonSerial.TabIndex = 20;
            this.btnCommonSerial.Text = "串口设置";
            this.btnCommonSerial.UseVisualStyleBackColor = true;
            this.btnCommonSerial.Click += new System.EventHandler(this.btnCommonSerial_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(432, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(532, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmLightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 332);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbxCommon);
            this.Controls.Add(this.gbxStrobe);
            this.Controls.Add(this.gbxType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmLightControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "光源控制";
            this.Load += new System.EventHandler(this.FrmLightControl_Load);
            this.gbxType.ResumeLayout(false);
            this.gbxType.PerformLayout();
            this.gbxStrobe.ResumeLayout(false);
            this.gbxStrobe.PerformLayout();
            this.gbxCommon.ResumeLayout(false);
            this.gbxCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxType;
        private System.Windows.Forms.Label lblStrobeType;
        private System.Windows.Forms.ComboBox cbxStrobeType;
        private System.Windows.Forms.Label lblCommonType;
        private System.Windows.Forms.ComboBox cbxCommonType;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.NumericUpDown nudDelay;
        private System.Windows.Forms.GroupBox gbxStrobe;
        private System.Windows.Forms.Label lblStrobeChannel;
        private System.Windows.Forms.Label lblStrobeLight;
        private System.Windows.Forms.Label lblStrobePulse;
        private System.Windows.Forms.Label lblStrobeOpen;
        private System.Windows.Forms.Label lblStrobeHard;
        private System.Windows.Forms.Button btnStrobeSerial;
        private System.Windows.Forms.GroupBox gbxCommon;
        private System.Windows.Forms.Label lblCommonChannel;
        private System.Windows.Forms.Label lblCommonLight;
        private System.Windows.Forms.Label lblCommonOpen;
        private System.Windows.Forms.Label lblCommonHard;
        private System.Windows.Forms.Button btnCommonSerial;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
