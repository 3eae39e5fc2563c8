using System;
using System.Windows.Forms;

using BelnoTor.ToolBase;

namespace BelnoTor.VarSet
{
    /// <summary>
    /// frmVarSet: the result written to (InImage), the value written (ptyValue) and its type.
    /// </summary>
    public partial class FrmVarSet : Form
    {
        dvVarSet dvTool;

        /// <summary>
        /// The types Execute writes, in the order the type combo lists them.
        /// </summary>
        static readonly QuoteType[] SetTypes =
        {
            QuoteType.双精度浮点数, QuoteType.单精度浮点数, QuoteType.Int,
            QuoteType.字符串, QuoteType.二维点, QuoteType.三维点
        };

        public FrmVarSet(dvVarSet tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmVarSet_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            InitializeGUI();
        }

        private void InitializeGUI()
        {
            //赋值目标
            uQuoteTarget.yQuote = QuoteType.ResType;
            uQuoteTarget.toolInst = dvTool.toolInst;
            uQuoteTarget.RefreshText(dvTool.InImage);
            uQuoteTarget.RefreshQuoteValueNotify += OnRefreshQuoteTargetNotify;

            //赋值数据
            uQuoteValue.yQuote = dvTool._Qtype;
            uQuoteValue.toolInst = dvTool.toolInst;
            uQuoteValue.RefreshText(dvTool.ptyValue);
            uQuoteValue.RefreshQuoteValueNotify += OnRefreshQuoteValueNotify;

            //数据类型
            foreach (QuoteType qt in SetTypes)
                cbxQType.Items.Add(qt.ToString());
            // A type Execute does not handle selects nothing.
            cbxQType.SelectedIndex = Array.IndexOf(SetTypes, dvTool._Qtype);
        }

        private void OnRefreshQuoteTargetNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.InImage = e.Pty;
        }

        private void OnRefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.ptyValue = e.Pty;
        }

        private void cbxQType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user selection changes the type, not the selection set while the form loads.
            if (cbxQType.Focused && cbxQType.SelectedIndex >= 0)
            {
                dvTool._Qtype = SetTypes[cbxQType.SelectedIndex];
                uQuoteValue.yQuote = dvTool._Qtype;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
