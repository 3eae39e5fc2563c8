/*
 * Edits and tests one data-analysis tool. Load copies the tool's input string reference and block
 * type into the controls. Edits go back to the tool through the quote control's notify event and
 * the combo handler. Test calls SetResultDataIni and then Execute, and shows the received text,
 * each decoded block and the elapsed time.
 */
using System;
using System.Windows.Forms;
using BelnoTor.Properties;
using BelnoTor.ToolBase;

namespace BelnoTor.DvDataAnalysis
{
    public partial class FrmDataAnalysis : Form
    {
        dvDataAnalysis dvTool;

        /// <summary>
        /// Value types of the combo, in its order: the types Execute decodes a block as.
        /// </summary>
        static readonly QuoteType[] BlockTypes = { QuoteType.浮点型, QuoteType.整型 };

        public FrmDataAnalysis(dvDataAnalysis dv)
        {
            InitializeComponent();
            this.Icon = Resources.vd;
            dvTool = dv;
        }

        private void FrmDataAnalysis_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;

            uQuoteData.yQuote = QuoteType.字符串型;
            uQuoteData.toolInst = dvTool.toolInst;
            uQuoteData.RefreshText(dvTool.InStr);
            uQuoteData.RefreshQuoteValueNotify += OnRefreshQuoteValueNotify;

            // The combo index follows BlockTypes order, so 整型 selects index 1; a type not in the
            // array gives -1 and leaves the combo empty.
            cbxType.SelectedIndex = Array.IndexOf(BlockTypes, dvTool.eQType);
        }

        private void OnRefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.InStr = e.Pty;
        }

        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user choice writes back, not the selection set while the form loads.
            if (cbxType.Focused && cbxType.SelectedIndex >= 0)
            {
                // The designer adds 浮点型 and 整型 to the combo in the same order as BlockTypes, so
                // the index maps straight across.
                dvTool.eQType = BlockTypes[cbxType.SelectedIndex];
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            dvTool.SetResultDataIni();
            dvTool.Execute();

            tbxRecevice.Text = dvTool.ReceiveStr;
            lbxData.Items.Clear();
            for (int i = 0; i < dvTool.TxtList.Count; i++)
                lbxData.Items.Add("数据块" + i + "：" + dvTool.TxtList[i]);
            lblEspTime.Text = "耗时：" + dvTool.EspTime + " ms";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
