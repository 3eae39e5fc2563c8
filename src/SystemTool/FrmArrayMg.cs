/*
 * Property dialog for the array merge tool: it loads the tool's two array references, the array
 * type and the run mode into its controls, then writes each change straight back to dvTool. The
 * uQuoteOne pickers report a new reference through RefreshQuoteValueNotify, and the handlers copy
 * it into PtyAry1 or PtyAry2. The combos write back only on a user selection. Closing keeps every
 * change already made.
 */
using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// frmArrayMg: the two arrays, their type and whether they are merged or paired
    /// </summary>
    public partial class FrmArrayMg : Form
    {
        dvArrayMerg dvTool;
        // The array types the merge handles, in combo order.
        static readonly QuoteType[] MergTypes = { QuoteType.数组_数值, QuoteType.数组_XYR };

        public FrmArrayMg(dvArrayMerg tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmArrayMg_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;

            uQuoteAry1.yQuote = dvTool.QType;
            uQuoteAry1.toolInst = dvTool.toolInst;
            uQuoteAry1.RefreshText(dvTool.PtyAry1);
            uQuoteAry1.RefreshQuoteValueNotify += OnRefreshQuoteAry1Notify;

            // Array 2 stays the numeric array type whatever QType is; only array 1 follows the
            // type combo.
            uQuoteAry2.yQuote = QuoteType.数组_数值;
            uQuoteAry2.toolInst = dvTool.toolInst;
            uQuoteAry2.RefreshText(dvTool.PtyAry2);
            uQuoteAry2.RefreshQuoteValueNotify += OnRefreshQuoteAry2Notify;

            foreach (QuoteType qt in MergTypes)
                cbxQuoteType.Items.Add(qt.ToString());
            // A QType not in MergTypes gives IndexOf -1, which leaves the combo with no selection.
            cbxQuoteType.SelectedIndex = Array.IndexOf(MergTypes, dvTool.QType);

            // false gives index 0 (pairs to midpoints) and true gives index 1 (merge).
            cbxMergType.Items.Add("点对求中点");
            cbxMergType.Items.Add("合并数组");
            cbxMergType.SelectedIndex = Convert.ToInt32(dvTool.IsMergData);
        }
        private void OnRefreshQuoteAry1Notify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyAry1 = e.Pty;
        }
        private void OnRefreshQuoteAry2Notify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyAry2 = e.Pty;
        }
        private void cbxQuoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user selection writes back, not the selection set while the form loads.
            if (cbxQuoteType.Focused && cbxQuoteType.SelectedIndex >= 0)
            {
                dvTool.QType = MergTypes[cbxQuoteType.SelectedIndex];
                // Gives the array 1 picker the new type at once, so its quote kind matches
                // dvTool.QType.
                uQuoteAry1.yQuote = dvTool.QType;
            }
        }
        private void cbxMergType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the type combo, the Focused check skips the index set while loading.
            if (cbxMergType.Focused)
            {
                dvTool.IsMergData = cbxMergType.SelectedIndex == 1;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button reports OK because nothing is left to apply when the dialog closes.
            this.DialogResult = DialogResult.OK;
        }
    }
}
