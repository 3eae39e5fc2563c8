/*
 * Implements a modal editor for a text-analysis tool object (dvTool), which it edits in place
 * while the dialog is open. Load copies the tool's settings into the controls. Later handlers
 * write edits straight back into the tool: the input source (device list or quoted string), the
 * delimiter, and each parsed entry's type and description. The list control reports the selected
 * row through a custom notification. The form keeps that row in NoCur, which every per-entry read
 * and write indexes into TxtDict. IsModify records whether anything was applied, and the close
 * button turns it into the dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BelnoTor.Properties;
using BelnoTor.ToolBase;

namespace BelnoTor.DvTxtAnalysis
{
    public class FrmTxtAnalysis : Form
    {
        dvTxtAnalysis dvTool;
        /// <summary>
        /// Index of the edited row in dvTool.TxtDict. It starts at 0 and is replaced whenever the
        /// list reports a new selection or an add or remove.
        /// </summary>
        int NoCur;

        /// <summary>
        /// Set by SetInDataVar and SetParameter and never cleared. Once true, closing returns OK
        /// instead of Cancel.
        /// </summary>
        bool IsModify;

        public FrmTxtAnalysis(dvTxtAnalysis dv)
        {
            InitializeComponent();
            this.Icon = Resources.vd;

            dvTool = dv;

            lvwContext.SelectedChangedNotify += lvwContext_SelectedIndexChanged;
        }

        private void FrmTxtAnalysis_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;


            uQuoteData.yQuote = QuoteType.StringText;
            uQuoteData.toolInst = dvTool.toolInst;
            // The handler is attached only after the initial text is loaded, so anything raised
            // during RefreshText does not reach it.
            uQuoteData.RefreshText(dvTool.InStr);
            uQuoteData.RefreshQuoteValueNotify += OnRefreshQuoteDataNotify;

            dvTool.InitializeDeviceList(uCbxCameraSelection);

            chkClearData.Checked = dvTool.IsClearData;
            tbxDelimiter.Text = dvTool.Delimiter.ToString();

            // Both source panels start disabled in the designer. Setting Checked here fires the
            // CheckedChanged handlers, which enable the matching panel.
            if (dvTool.IsByCom)
                rdoByCom.Checked = true;
            else
                rdoByTxt.Checked = true;

            lvwContext.InitializeListView(dvTool.TxtDict);

            InitializeVars();

            // Fills the editors for NoCur, which is still 0 at this point, so the first entry is
            // shown if one exists.
            UpdateTbxByListSelectedIndex();
        }

        void InitializeVars()
        {
            lvwContext.RefreshLvwItems();
            gpxParam.Enabled = lvwContext.IsNotEmpty;
        }

        private void OnRefreshQuoteDataNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            // Quote edits go straight into the tool and do not set IsModify.
            dvTool.InStr = e.Pty;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsModify)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;

            Close();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            SetParameter();
        }

        private void uCbxCameraSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            dvTool.InQuote = new PropertyQuote(uCbxCameraSelection.SelectedItem.ToString());
        }

        /// <summary>
        /// Test pushes the source options into the tool, resets its result data, runs it and shows
        /// the received text.
        /// </summary>
        private void btnReadData_Click(object sender, EventArgs e)
        {
            SetInDataVar();

            dvTool.SetResultDataIni();

            dvTool.Execute();
            tbxRecevice.Text = dvTool.ReceiveStr;
        }

        void SetInDataVar()
        {
            IsModify = true;

            dvTool.IsClearData = chkClearData.Checked;
            dvTool.IsByCom = rdoByCom.Checked;
        }

        void SetParameter()
        {
            IsModify = true;

            // Empty input falls back to a comma. Otherwise only the first character is kept, so
            // ";|" becomes ';'. The delimiter is one value for the whole tool, not per entry.
            if (string.IsNullOrEmpty(tbxDelimiter.Text))
                dvTool.Delimiter = ',';
            else
                dvTool.Delimiter = tbxDelimiter.Text.ToCharArray()[0];

            // Combo index to QuoteType must mirror the reverse mapping in
            // UpdateTbxByListSelectedIndex. No selection (-1) falls to 字符串.
            switch (cbxType.SelectedIndex)
            {
                case 1:
                    dvTool.TxtDict[NoCur].QType = QuoteType.数字;
                    break;
                case 2:
                    dvTool.TxtDict[NoCur].QType = QuoteType.字符数字混合;
                    break;
                default:
                    dvTool.TxtDict[NoCur].QType = QuoteType.字符串;
                    break;
            }

            dvTool.TxtDict[NoCur].Descr = tbxDesp.Text;

            // Redraws only the edited row, not the whole list.
            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtDict[NoCur]);
        }

        private void rdoByCom_CheckedChanged(object sender, EventArgs e)
        {
            pnlByCom.Enabled = rdoByCom.Checked;
        }

        private void rdoByTxt_CheckedChanged(object sender, EventArgs e)
        {
            uQuoteData.Enabled = rdoByTxt.Checked;
        }

        void UpdateTbxByListSelectedIndex()
        {
            // Enable states are updated before the range guard, so they stay correct even when no
            // valid row exists.
            gpxParam.Enabled = lvwContext.IsNotEmpty;
            btnSet.Enabled = lvwContext.IsSelected;

            // Out-of-range example: with 3 entries and NoCur = 3, this returns and the editors
            // keep their old text.
            if (NoCur < 0 || dvTool.TxtDict.Count <= NoCur)
                return;

            tbxDesp.Text = dvTool.TxtDict[NoCur].Descr;

            switch (dvTool.TxtDict[NoCur].QType)
            {
                case QuoteType.字符数字混合:
                    cbxType.SelectedIndex = 2;
                    break;
                case QuoteType.数字:
                    cbxType.SelectedIndex = 1;
                    break;
                default:
                    cbxType.SelectedIndex = 0;
                    break;
            }
        }

        private void lvwContext_SelectedIndexChanged(object sender, ListSelectedChangedArgs e)
        {
            NoCur = e.Index;
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ComDataBase data = new ComDataBase(ItemType.String);
            lvwContext.AddListItem(data);
            // A new block count changes the result data, so it is set up again.
            dvTool.SetResultDataIni();
            // The list control decides which row is current after the add, so the index is read
            // back from it.
            NoCur = lvwContext.NoCur;

            UpdateTbxByListSelectedIndex();
        }

        private void btnRemoveAt_Click(object sender, EventArgs e)
        {
            // Removal uses the list control's own current row, and its updated index is read back
            // afterwards.
            lvwContext.RemoveListItem();
            dvTool.SetResultDataIni();
            NoCur = lvwContext.NoCur;

            UpdateTbxByListSelectedIndex();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and wires the handlers: the 测试 button runs btnReadData_Click and the
        /// 移除 button runs btnRemoveAt_Click. The cbxType items String, Int and Float sit at indexes
        /// 0, 1 and 2, which is the order the QuoteType switches depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxRecevice = new System.Windows.Forms.TextBox();
            this.chkClearData = new System.Windows.Forms.CheckBox();
            this.chkWaitReceiveEnable = new System.Windows.Forms.CheckBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbxDelimiter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoByCom = new System.Windows.Forms.RadioButton();
            this.rdoByTxt = new System.Windows.Forms.RadioButton();
            this.pnlByCom = new System.Windows.Forms.Panel();
            this.uCbxCameraSelection = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.tbxDesp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gpxParam = new System.Windows.Forms.GroupBox();
            this.uQuoteData = new BelnoTor.ToolBase.uQuoteOne();
            this.lvwContext = new BelnoTor.ToolBase.uListViewRx();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlByCom.SuspendLayout();
            this.gpxParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Enabled = false;
            this.btnSet.Location = new System.Drawing.Point(476, 231);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 32);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxRecevice);
            this.groupBox1.Location = new System.Drawing.Point(12, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 122);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接收的文本";
            // 
            // tbxRecevice
            // 
            this.tbxRecevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxRecevice.Location = new System.Drawing.Point(3, 17);
            this.tbxRecevice.Multiline = true;
            this.tbxRecevice.Name = "tbxRecevice";
            this.tbxRecevice.Size = new System.Drawing.Size(314, 102);
            this.tbxRecevice.TabIndex = 0;
            // 
            // chkClearData
            // 
            this.chkClearData.AutoSize = true;
            this.chkClearData.Location = new System.Drawing.Point(203, 4);
            this.chkClearData.Name = "chkClearData";
            this.chkClearData.Size = new System.Drawing.Size(96, 16);
            this.chkClearData.TabIndex = 16;
            this.chkClearData.Text = "清空接收文本";
            this.chkClearData.UseVisualStyleBackColor = true;
            // 
            // chkWaitReceiveEnable
            // 
            this.chkWaitReceiveEnable.AutoSize = true;
            this.chkWaitReceiveEnable.Location = new System.Drawing.Point(331, 4);
            this.chkWaitReceiveEnable.Name = "chkWaitReceiveEnable";
            this.chkWaitReceiveEnable.Size = new System.Drawing.Size(96, 16);
            this.chkWaitReceiveEnable.TabIndex = 17;
            this.chkWaitReceiveEnable.Text = "使能阻塞模式";
            this.chkWaitReceiveEnable.UseVisualStyleBackColor = true;
            this.chkWaitReceiveEnable.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(338, 338);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 32);
            this.btnTest.TabIndex = 18;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(476, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbxDelimiter
            // 
            this.tbxDelimiter.Location = new System.Drawing.Point(80, 17);
            this.tbxDelimiter.Name = "tbxDelimiter";
            this.tbxDelimiter.Size = new System.Drawing.Size(138, 21);
            this.tbxDelimiter.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "分割符";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvwContext);
            this.groupBox3.Location = new System.Drawing.Point(12, 214);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 156);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "解析后数据";
            // 
            // rdoByCom
            // 
            this.rdoByCom.AutoSize = true;
            this.rdoByCom.Location = new System.Drawing.Point(41, 20);
            this.rdoByCom.Name = "rdoByCom";
            this.rdoByCom.Size = new System.Drawing.Size(95, 16);
            this.rdoByCom.TabIndex = 24;
            this.rdoByCom.TabStop = true;
            this.rdoByCom.Text = "依据通讯选择";
            this.rdoByCom.UseVisualStyleBackColor = true;
            this.rdoByCom.CheckedChanged += new System.EventHandler(this.rdoByCom_CheckedChanged);
            // 
            // rdoByTxt
            // 
            this.rdoByTxt.AutoSize = true;
            this.rdoByTxt.Location = new System.Drawing.Point(41, 61);
            this.rdoByTxt.Name = "rdoByTxt";
            this.rdoByTxt.Size = new System.Drawing.Size(71, 16);
            this.rdoByTxt.TabIndex = 25;
            this.rdoByTxt.TabStop = true;
            this.rdoByTxt.Text = "依据字串";
            this.rdoByTxt.UseVisualStyleBackColor = true;
            this.rdoByTxt.CheckedChanged += new System.EventHandler(this.rdoByTxt_CheckedChanged);
            // 
            // pnlByCom
            // 
            this.pnlByCom.Controls.Add(this.uCbxCameraSelection);
            this.pnlByCom.Controls.Add(this.chkClearData);
            this.pnlByCom.Controls.Add(this.chkWaitReceiveEnable);
            this.pnlByCom.Enabled = false;
            this.pnlByCom.Location = new System.Drawing.Point(142, 16);
            this.pnlByCom.Name = "pnlByCom";
            this.pnlByCom.Size = new System.Drawing.Size(430, 25);
            this.pnlByCom.TabIndex = 26;
            // 
            // uCbxCameraSelection
            // 
            this.uCbxCameraSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uCbxCameraSelection.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uCbxCameraSelection.FormattingEnabled = true;
            this.uCbxCameraSelection.Location = new System.Drawing.Point(0, 0);
            this.uCbxCameraSelection.Name = "uCbxCameraSelection";
            this.uCbxCameraSelection.Size = new System.Drawing.Size(190, 25);
            this.uCbxCameraSelection.TabIndex = 18;
            this.uCbxCameraSelection.SelectedIndexChanged += new System.EventHandler(this.uCbxCameraSelection_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(338, 231);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 33;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(338, 269);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 32);
            this.btnRemove.TabIndex = 34;
            this.btnRemove.Text = "移除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemoveAt_Click);
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Items.AddRange(new object[] {
            "String",
            "Int",
            "Float"});
            this.cbxType.Location = new System.Drawing.Point(80, 49);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(138, 25);
            this.cbxType.TabIndex = 35;
            // 
            // tbxDesp
            // 
            this.tbxDesp.Location = new System.Drawing.Point(80, 85);
            this.tbxDesp.Name = "tbxDesp";
            this.tbxDesp.Size = new System.Drawing.Size(138, 21);
            this.tbxDesp.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "描述";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "类型";
            // 
            // gpxParam
            // 
            this.gpxParam.Controls.Add(this.label2);
            this.gpxParam.Controls.Add(this.tbxDelimiter);
            this.gpxParam.Controls.Add(this.label1);
            this.gpxParam.Controls.Add(this.label3);
            this.gpxParam.Controls.Add(this.tbxDesp);
            this.gpxParam.Controls.Add(this.cbxType);
            this.gpxParam.Enabled = false;
            this.gpxParam.Location = new System.Drawing.Point(338, 89);
            this.gpxParam.Name = "gpxParam";
            this.gpxParam.Size = new System.Drawing.Size(234, 122);
            this.gpxParam.TabIndex = 38;
            this.gpxParam.TabStop = false;
            // 
            // uQuoteData
            // 
            this.uQuoteData.Enabled = false;
            this.uQuoteData.Location = new System.Drawing.Point(142, 55);
            this.uQuoteData.Name = "uQuoteData";
            this.uQuoteData.Size = new System.Drawing.Size(265, 28);
            this.uQuoteData.TabIndex = 32;
            this.uQuoteData.toolInst = null;
            this.uQuoteData.yQuote = BelnoTor.ToolBase.QuoteType.FloatNo;
            // 
            // lvwContext
            // 
            this.lvwContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwContext.Location = new System.Drawing.Point(3, 17);
            this.lvwContext.Name = "lvwContext";
            this.lvwContext.Size = new System.Drawing.Size(314, 136);
            this.lvwContext.TabIndex = 0;
            this.lvwContext.UseCompatibleStateImageBehavior = false;
            // 
            // FrmTxtAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 382);
            this.ControlBox = false;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.uQuoteData);
            this.Controls.Add(this.pnlByCom);
            this.Controls.Add(this.rdoByTxt);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.rdoByCom);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpxParam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmTxtAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文本解析";
            this.Load += new System.EventHandler(this.FrmTxtAnalysis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.pnlByCom.ResumeLayout(false);
            this.pnlByCom.PerformLayout();
            this.gpxParam.ResumeLayout(false);
            this.gpxParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxRecevice;
        private System.Windows.Forms.CheckBox chkClearData;
        private System.Windows.Forms.CheckBox chkWaitReceiveEnable;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbxDelimiter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoByCom;
        private System.Windows.Forms.RadioButton rdoByTxt;
        private System.Windows.Forms.Panel pnlByCom;
        private uQuoteOne uQuoteData;
        private ComboBox uCbxCameraSelection;
        private uListViewRx lvwContext;
        private Button btnAdd;
        private Button btnRemove;
        private ComboBox cbxType;
        private TextBox tbxDesp;
        private Label label1;
        private Label label2;
        private GroupBox gpxParam;
    }
}
