using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvGenerateCmd
{
    /// <summary>
    /// 生成命令设置窗口
    /// </summary>
    public partial class FrmGenCmd : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        private dvGenCmd dvTool;

        public FrmGenCmd(dvGenCmd dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
        }

        private void FrmGenCmd_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            //通信设备
            dvTool.InitializePTLList(cbxPTL);
            //命令类型
            dvTool.InitializeCmdType(cbxCmdType);
            //判定结果
            uQuoteRst.yQuote = QuoteType.Bool;
            uQuoteRst.toolInst = dvTool.toolInst;
            uQuoteRst.RefreshText(dvTool.PtyRst);
            uQuoteRst.RefreshQuoteValueNotify += OnRefreshQuoteRstNotify;
            //命令参数2
            tbxCmdV2.Text = dvTool.cmdV2.ToString();
        }

        private void OnRefreshQuoteRstNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyRst = e.Pty;
        }

        private void cbxPTL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the selection while the form loads also raises this event; only a user
            // choice writes back, so a device missing from the list is not dropped by opening.
            if (cbxPTL.Focused)
            {
                dvTool.InQuote = new PropertyQuote(cbxPTL.SelectedItem.ToString());
            }
        }

        private void cbxCmdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the CommondType names in enum order, so the index is the value.
            if (cbxCmdType.Focused)
            {
                dvTool.cmdType = (dvGenCmd.CommondType)cbxCmdType.SelectedIndex;
            }
        }

        private void tbxCmdV2_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a whole number leaves the stored value as it was.
            int value;
            if (int.TryParse(tbxCmdV2.Text, out value))
            {
                dvTool.cmdV2 = value;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The test really sends the command to the selected device.
            dvTool.Execute();
            lblEspTime.Text = "耗时：" + dvTool.EspTime + " ms";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
