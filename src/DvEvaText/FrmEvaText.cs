using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvEvaText
{
    /// <summary>
    /// Property dialog of the text evaluation tool: its items (left and right side, each a
    /// reference or a fixed text, the comparison and a description) and the OK/NG texts.
    /// </summary>
    public partial class FrmEvaText : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvEvaText dvTool;

        public FrmEvaText(dvEvaText dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
        }

        private void FrmEvaText_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            tbxOk.Text = dvTool.Ok;
            tbxNg.Text = dvTool.Ng;
            // Attached after the texts are loaded, so only an edit writes back.
            tbxOk.TextChanged += tbxOk_TextChanged;
            tbxNg.TextChanged += tbxNg_TextChanged;
            // The combo index is the OptType value, so the names are added in enum order.
            cbxOpt.Items.AddRange(Enum.GetNames(typeof(EvaTxtBase.OptType)));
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
                EvaTxtBase eva = dvTool.TxtList[i];
                tbxDesc.Text = eva.ToolDesc;
                // InValue compares again, so both sides show the current values of their sources.
                tbxLeftValue.Text = dvTool.InValue(i).ToString();
                tbxRightValue.Text = eva.ValueR;
                tbxLeftQuote.Text = eva.QtDataL.ToString();
                tbxRightQuote.Text = eva.QtDataR.ToString();
                // A side with a reference reads its value; only a side without one takes a
                // typed text.
                tbxLeftValue.ReadOnly = !eva.QtDataL.IsEmpty;
                tbxRightValue.ReadOnly = !eva.QtDataR.IsEmpty;
                cbxOpt.SelectedIndex = (int)eva.eOpt;
                lvwContext.RefreshTextSubItems(i, eva);
            }
        }

        /// <summary>A reference picked for a side, or null when the picker was cancelled.</summary>
        PropertyPath PickQuote()
        {
            PropertyPath pty = null;
            var form = new FrmQuoteValue();
            form.quoteType = QuoteType.ResType;
            form.toolInst = dvTool.toolInst;
            if (form.ShowDialog() == DialogResult.OK)
            {
                pty = form.PtyPath;
            }
            form.Dispose();
            return pty;
        }

        private void btnLeftQuote_Click(object sender, EventArgs e)
        {
            PropertyPath pty = PickQuote();
            if (pty != null)
            {
                dvTool.TxtList[lvwContext.NoCur].QtDataL = pty;
                UpdateTbxByListSelectedIndex();
            }
        }

        private void btnRightQuote_Click(object sender, EventArgs e)
        {
            PropertyPath pty = PickQuote();
            if (pty != null)
            {
                dvTool.TxtList[lvwContext.NoCur].QtDataR = pty;
                UpdateTbxByListSelectedIndex();
            }
        }

        private void btnLeftDelete_Click(object sender, EventArgs e)
        {
            // Without a reference the side compares the fixed text, at first the last value read.
            dvTool.TxtList[lvwContext.NoCur].QtDataL.Initialize();
            UpdateTbxByListSelectedIndex();
        }

        private void btnRightDelete_Click(object sender, EventArgs e)
        {
            dvTool.TxtList[lvwContext.NoCur].QtDataR.Initialize();
            UpdateTbxByListSelectedIndex();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            EvaTxtBase eva = dvTool.TxtList[lvwContext.NoCur];
            eva.ToolDesc = tbxDesc.Text;
            eva.eOpt = (EvaTxtBase.OptType)cbxOpt.SelectedIndex;
            if (eva.QtDataL.IsEmpty)
            {
                eva.ValueLeft = tbxLeftValue.Text;
            }
            if (eva.QtDataR.IsEmpty)
            {
                eva.ValueRight = tbxRightValue.Text;
            }
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lvwContext.AddListItem(new EvaTxtBase());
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
