using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// frmDictionary: key, value or source cache, value type, cache length and mode
    /// </summary>
    public partial class FrmDictionary : Form
    {
        dvDictionary dvTool;
        // The value types the cache publishes as typed arrays, then ResType for any other value.
        static readonly QuoteType[] DictTypes = { QuoteType.Bool, QuoteType.Int, QuoteType.Float, QuoteType.Point3, QuoteType.Point, QuoteType.String, QuoteType.ResType };

        public FrmDictionary(dvDictionary tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmDictionary_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;

            uQuoteCnt.yQuote = QuoteType.Const;
            uQuoteCnt.toolInst = dvTool.toolInst;
            uQuoteCnt.RefreshText(dvTool.PtyCnt);
            uQuoteCnt.RefreshQuoteValueNotify += OnRefreshQuoteCntNotify;

            uQuoteAry.yQuote = dvTool.QType;
            uQuoteAry.toolInst = dvTool.toolInst;
            uQuoteAry.RefreshText(dvTool.PtyAry);
            uQuoteAry.RefreshQuoteValueNotify += OnRefreshQuoteAryNotify;

            foreach (QuoteType qt in DictTypes)
                cbxQuoteType.Items.Add(qt.ToString());
            // A type outside the list is published as object[], as ResType is.
            int index = Array.IndexOf(DictTypes, dvTool.QType);
            cbxQuoteType.SelectedIndex = index >= 0 ? index : DictTypes.Length - 1;

            // false gives index 0 (read another cache) and true gives index 1 (write this one).
            cbxDictIn.Items.Add("读取缓存");
            cbxDictIn.Items.Add("写入缓存");
            cbxDictIn.SelectedIndex = Convert.ToInt32(dvTool.IsDictIn);

            nudDictLen.Value = Math.Max(nudDictLen.Minimum, Math.Min(nudDictLen.Maximum, dvTool.DictLen));
            nudDictLen.ValueChanged += nudDictLen_ValueChanged;
        }
        private void OnRefreshQuoteCntNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyCnt = e.Pty;
        }
        private void OnRefreshQuoteAryNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyAry = e.Pty;
        }
        private void cbxQuoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user selection writes back, not the selection set while the form loads.
            if (cbxQuoteType.Focused && cbxQuoteType.SelectedIndex >= 0)
            {
                dvTool.QType = DictTypes[cbxQuoteType.SelectedIndex];
                uQuoteAry.yQuote = dvTool.QType;
            }
        }
        private void cbxDictIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxDictIn.Focused)
            {
                dvTool.IsDictIn = cbxDictIn.SelectedIndex == 1;
            }
        }
        private void nudDictLen_ValueChanged(object sender, EventArgs e)
        {
            dvTool.DictLen = (int)nudDictLen.Value;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
