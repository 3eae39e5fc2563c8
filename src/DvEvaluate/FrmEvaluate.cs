using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvEvaluate
{
    /// <summary>
    /// Property dialog of the evaluation tool: its items (source, rule, limits, description), the
    /// OK/NG texts, AND or OR, the float format and whether it is left out of the statistics.
    /// </summary>
    public partial class FrmEvaluate : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvEvaluate dvTool;

        public FrmEvaluate(dvEvaluate dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
        }

        private void FrmEvaluate_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            tbxOk.Text = dvTool.Ok;
            tbxNg.Text = dvTool.Ng;
            // sFloatFormat is stored as "f" plus the digit count, so "f3" shows as "3" here.
            tbxDecimals.Text = dvTool.sFloatFormat.TrimStart('f');
            // Attached after the texts are loaded, so only an edit writes back.
            tbxOk.TextChanged += tbxOk_TextChanged;
            tbxNg.TextChanged += tbxNg_TextChanged;
            tbxDecimals.TextChanged += tbxDecimals_TextChanged;
            chkOperateOR.Checked = dvTool.IsOperateOR;
            chkNotStatistic.Checked = dvTool.IsNotStatistic;
            // The combo index is the EvaOpt value, so the names are added in enum order.
            cbxOpt.Items.AddRange(Enum.GetNames(typeof(EvaOpt)));
            lvwContext.InitializeListView(dvTool.TxtList);
            tbxShowText.Text = dvTool.ShowText;
            UpdateTbxByListSelectedIndex();
        }

        private void tbxOk_TextChanged(object sender, EventArgs e)
        {
            dvTool.Ok = tbxOk.Text;
        }

        private void tbxNg_TextChanged(object sender, EventArgs e)
        {
            dvTool.Ng = tbxNg.Text;
        }

        private void tbxDecimals_TextChanged(object sender, EventArgs e)
        {
            int iValue;
            // Text that does not parse leaves the stored format as it was.
            if (int.TryParse(tbxDecimals.Text, out iValue))
            {
                dvTool.sFloatFormat = "f" + iValue;
            }
        }

        private void chkOperateOR_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click writes back, not the value set while the form loads.
            if (chkOperateOR.Focused)
            {
                dvTool.IsOperateOR = chkOperateOR.Checked;
            }
        }

        private void chkNotStatistic_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNotStatistic.Focused)
            {
                dvTool.IsNotStatistic = chkNotStatistic.Checked;
            }
        }

        private void lvwContext_SelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            UpdateTbxByListSelectedIndex();
        }

        void UpdateTbxByListSelectedIndex()
        {
            int i = lvwContext.NoCur;
            bool isCur = i >= 0 && i < dvTool.TxtList.Count;
            gpxItem.Enabled = isCur;
            btnRemove.Enabled = isCur;
            if (isCur)
            {
                EvaBase eva = dvTool.TxtList[i];
                tbxDesc.Text = eva.ToolDesc;
                tbxQuote.Text = eva.QtData.ToString();
                // The current value is read again from the source.
                tbxValue.Text = dvTool.InValue(i).ToString();
                cbxOpt.SelectedIndex = (int)eva.eOpt;
                tbxMin.Text = eva.MinLimit.ToString();
                tbxMax.Text = eva.MaxLimit.ToString();
                lvwContext.RefreshTextSubItems(i, eva);
            }
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            var form = new FrmQuoteValue();
            form.quoteType = QuoteType.ResNum;
            form.toolInst = dvTool.toolInst;
            if (form.ShowDialog() == DialogResult.OK)
            {
                dvTool.TxtList[i].QtData = form.PtyPath;
                UpdateTbxByListSelectedIndex();
            }
            form.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            float value;
            dvTool.TxtList[i].ToolDesc = tbxDesc.Text;
            dvTool.TxtList[i].eOpt = (EvaOpt)cbxOpt.SelectedIndex;
            // Text that does not parse leaves the stored limit as it was.
            if (float.TryParse(tbxMin.Text, out value))
            {
                dvTool.TxtList[i].MinLimit = value;
            }
            if (float.TryParse(tbxMax.Text, out value))
            {
                dvTool.TxtList[i].MaxLimit = value;
            }
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lvwContext.AddListItem(new EvaBase());
            // The result table gets an entry for each item.
            dvTool.RefreshResultData();
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lvwContext.RemoveListItem();
            dvTool.RefreshResultData();
            UpdateTbxByListSelectedIndex();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            dvTool.Execute();
            for (int i = 0; i < dvTool.TxtList.Count; i++)
            {
                lvwContext.RefreshTextSubItems(i, dvTool.TxtList[i]);
            }
            lblEspTime.Text = "耗时：" + dvTool.EspTime + " ms";
            tbxShowText.Text = dvTool.ShowText;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
