using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvCalculator
{
    /// <summary>
    /// Property dialog of the calculator: the six expressions ASN1..ASN6 and the input entries
    /// whose placeholders (名称 followed by the row number) they may use.
    /// </summary>
    public partial class FrmCalculator : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvCalculator dvTool;

        /// <summary>
        /// Box i holds the expression of ASNRst[i], that is of result ASN(i + 1).
        /// </summary>
        TextBox[] tbxASN;

        public FrmCalculator(dvCalculator dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            tbxASN = new[] { tbxASN1, tbxASN2, tbxASN3, tbxASN4, tbxASN5, tbxASN6 };
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
        }

        private void FrmCalculator_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            for (int i = 0; i < tbxASN.Length; i++)
            {
                tbxASN[i].Text = dvTool.ASNRst[i].Context;
                // Attached after the text is loaded, so only an edit writes back.
                tbxASN[i].TextChanged += tbxASN_TextChanged;
            }
            chkUseInVar.Checked = dvTool.IsUseInVar;
            // The combo index is the OptFunc value, so the names are added in enum order.
            cbxOperate.Items.AddRange(dvTool.OptFuncName);
            cbxOperate.SelectedIndex = 0;
            lvwContext.InitializeListView(dvTool.TxtDict);
            UpdateTbxByListSelectedIndex();
        }

        private void tbxASN_TextChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(tbxASN, sender);
            dvTool.ASNRst[i].Context = tbxASN[i].Text;
        }

        private void chkUseInVar_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click writes back, not the value set while the form loads.
            if (chkUseInVar.Focused)
            {
                dvTool.IsUseInVar = chkUseInVar.Checked;
            }
        }

        private void lvwContext_SelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            UpdateTbxByListSelectedIndex();
        }

        void UpdateTbxByListSelectedIndex()
        {
            int i = lvwContext.NoCur;
            bool isCur = i >= 0 && i < dvTool.TxtDict.Count;
            btnSet.Enabled = isCur;
            btnRemove.Enabled = isCur;
            btnQuote.Enabled = isCur;
            if (isCur)
            {
                QtDataBase qt = dvTool.TxtDict[i];
                tbxDescription.Text = qt.Description;
                // An unknown Operate code selects nothing; GetInVar gives it an empty value.
                cbxOperate.SelectedIndex = qt.Operate >= 0 && qt.Operate < cbxOperate.Items.Count ? qt.Operate : -1;
                tbxQuote.Text = qt.QtData.ToString();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new entry takes the name and function in the boxes; "x" when no name is given.
            var qt = new QtDataBase();
            qt.Description = tbxDescription.Text.Trim() == "" ? "x" : tbxDescription.Text.Trim();
            qt.Operate = Math.Max(0, cbxOperate.SelectedIndex);
            lvwContext.AddListItem(qt);
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The entries after it move up one row, and so do their placeholders.
            lvwContext.RemoveListItem();
            UpdateTbxByListSelectedIndex();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            dvTool.TxtDict[i].Description = tbxDescription.Text.Trim();
            if (cbxOperate.SelectedIndex >= 0)
            {
                dvTool.TxtDict[i].Operate = cbxOperate.SelectedIndex;
            }
            lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            var form = new FrmQuoteValue();
            form.quoteType = QuoteType.ResNum;
            form.toolInst = dvTool.toolInst;
            if (form.ShowDialog() == DialogResult.OK)
            {
                dvTool.TxtDict[i].QtData = form.PtyPath;
                tbxQuote.Text = form.PtyPath.ToString();
                lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
            }
            form.Dispose();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            dvTool.Execute();
            // 运算值 then shows the values put in place of the placeholders.
            for (int i = 0; i < dvTool.TxtDict.Count; i++)
            {
                lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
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
