/*
 * Lets the user edit the entries of the tool's TxtDict and run the tool to preview its output.
 * lvwContext lists the entries and reports selection changes, which set NoCur, the index every
 * handler edits. UpdateTbxByListSelectedIndex copies the entry at NoCur into the controls.
 * SetParameter copies the controls back into that entry and into the tool's form-wide settings.
 * Test calls Execute and shows the resulting text, the elapsed time and the refreshed rows.
 */
using System;
using BelnoTor.ToolBase;

namespace BelnoTor.DvGenerateTxt
{
    public partial class FrmGenText : System.Windows.Forms.Form
    {
        /// <summary>
        /// The caller's tool; the form reads and writes its settings directly, so edits take effect
        /// at once.
        /// </summary>
        private dvGenText dvTool;

        /// <summary>
        /// Index into dvTool.TxtDict of the entry being edited, starting at 0. Handlers index
        /// TxtDict with it directly, so it must point at an existing entry when they run.
        /// </summary>
        private int NoCur { get; set; }

        public FrmGenText(dvGenText dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            this.lvwContext.SelectedChangedNotify += lvwContext_SelectedIndexChanged;
        }
        private void FrmGenText_Load(object sender, EventArgs e)
        {
            // Order matters here: the quote type combo is filled before
            // UpdateTbxByListSelectedIndex, which sets its SelectedIndex from the entry type and
            // would fail on an empty combo.
            this.Text = dvTool.FormText;
            lvwContext.InitializeListView(dvTool.TxtDict);
            InitializeVars();
            InitializeQuoteTypeCbx();
            this.chkTrimEmpty.Checked = dvTool.IsTrimEmpty;
            this.chkIsRemoveTail.Checked = dvTool.IsRemoveTail;
            this.tbxSeparator.Text = dvTool.CmdSeparator;
            this.tbxGrpSeparator.Text = dvTool.GrpSeparator;
            UpdateTbxByListSelectedIndex();
        }
        void InitializeVars()
        {
            this.lvwContext.RefreshLvwItems();
            // The value group is usable only when the tool reports at least one variable.
            this.gpxValueCfg.Enabled = dvTool.VarCnt>0;
        }
        void InitializeQuoteTypeCbx()
        {
            var items = dvTool.QTypeName;
            for (int i = 0; i < items.Length; i++)
            {
                this.cbxQuoteType.Items.Add(items[i]);
            }
            // Preselects the second name, so QTypeName must hold at least two names.
            this.cbxQuoteType.SelectedIndex = 1;
        }

        private void btnSelectionValue_Click(object sender, EventArgs e)
        {
            // The picker receives the entry's type and the tool instance. Cancelling it leaves the
            // entry unchanged.
            var form = new FrmQuoteValue();
            form.quoteType = dvTool.TxtDict[NoCur].QType;
            form.toolInst = dvTool.toolInst;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dvTool.SetListQuote(NoCur, form.PtyPath);
                UpdateTbxByListSelectedIndex();
                this.lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtDict[NoCur]);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Replaces the reference with a new PropertyPath, then refreshes both the controls and
            // the list row.
            dvTool.TxtDict[NoCur].QtData = new PropertyPath();
            UpdateTbxByListSelectedIndex();
            this.lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtDict[NoCur]);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is its only shown way to close. Edits
            // already live in dvTool either way.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Test does not call SetParameter, so control edits not yet applied with Set are not
            // part of this run.
            dvTool.Execute();
            UpdateListForTest();
        }

        private void chkUseRate_CheckedChanged(object sender, System.EventArgs e)
        {
            // Acts only on user clicks. UpdateTbxByListSelectedIndex also sets Checked in code,
            // and those changes must not be written back.
            if (chkUseRate.Focused)
            {
                this.tbxRate.Enabled = this.chkUseRate.Checked;
                this.tbxOffset.Enabled = this.chkUseRate.Checked;
                this.dvTool.TxtDict[NoCur].IsUseRate = this.chkUseRate.Checked;
            }
        }

        private void btnSetVar_Click(object sender, EventArgs e)
        {
            SetParameter();
        }
        /// <summary>
        /// Rate and offset text that does not parse keeps the old value; for example, "abc" leaves
        /// Rate as it was. The value box is stored only while the entry has no reference.
        /// </summary>
        void SetParameter()
        {
            float value;
            if (float.TryParse(tbxRate.Text, out value))
            {
                dvTool.TxtDict[NoCur].Rate = value;
            }
            if (float.TryParse(tbxOffset.Text, out value))
            {
                dvTool.TxtDict[NoCur].Offset = value;
            }
            if (dvTool.TxtDict[NoCur].QtData.IsEmpty)
            {
                dvTool.TxtDict[NoCur].Value = tbxSelectedValue.Text;
                dvTool.TxtDict[NoCur].QtData.Value = tbxSelectedValue.Text;
            }
            if (tbxDeciPlaces.Text != null)
            {
                dvTool.TxtDict[NoCur].address = tbxDeciPlaces.Text;
            }
            dvTool.TxtDict[NoCur].OK = this.tbxOK.Text;
            dvTool.TxtDict[NoCur].NG = this.tbxNG.Text;
            dvTool.TxtDict[NoCur].Tail = this.tbxTail.Text;
            dvTool.TxtDict[NoCur].Head = this.tbxHead.Text;
            dvTool.TxtDict[NoCur].QType = (QuoteType)cbxQuoteType.SelectedIndex;
            dvTool.IsRemoveTail = this.chkIsRemoveTail.Checked;
            dvTool.IsTrimEmpty = this.chkTrimEmpty.Checked;
            dvTool.CmdSeparator = this.tbxSeparator.Text;
            dvTool.GrpSeparator = this.tbxGrpSeparator.Text;

            int iValue;
            if (int.TryParse(tbxDeciPlaces.Text, out iValue))
            {
                dvTool.TxtDict[NoCur].sFormat = "f" + iValue;
            }
            this.lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtDict[NoCur]);

        }
        void UpdateTbxByListSelectedIndex()
        {
            bool isHaveContext = this.lvwContext.IsNotEmpty;
            this.gpxValueCfg.Enabled = isHaveContext;
            this.tbxDeciPlaces.Enabled = isHaveContext;
            this.btnSetVar.Enabled = this.lvwContext.IsSelected;
            this.gpxValueCfg.Enabled = dvTool.VarCnt > 0;

            // A negative or past-the-end NoCur leaves the entry controls as they are.
            if (NoCur >= 0 && dvTool.TxtDict.Count > NoCur)
            {
                bool ispty = dvTool.TxtDict[NoCur].QtData.IsEmpty;
                var qType = dvTool.TxtDict[NoCur].QType;
                // The value box is editable only when no reference is set and the type is a pass
                // flag, an int or a float.
                ispty &= qType.Equals(QuoteType.ValPass) || qType.Equals(QuoteType.SingleInt)
                    || qType.Equals(QuoteType.ValueFloat) || qType.Equals(QuoteType.SingleFloat);
                tbxShowName.Text = dvTool.TxtDict[NoCur].QtData.ToString();
                tbxSelectedValue.Text = dvTool.TxtDict[NoCur].Value.ToString();
                tbxSelectedValue.ReadOnly = !ispty;
                tbxDeciPlaces.Text = dvTool.TxtDict[NoCur].sFormat.TrimStart('f');
                tbxRate.Text = dvTool.TxtDict[NoCur].Rate.ToString();
                tbxOffset.Text = dvTool.TxtDict[NoCur].Offset.ToString();
                chkUseRate.Checked = dvTool.TxtDict[NoCur].IsUseRate;
                tbxRate.Enabled = chkUseRate.Checked;
                tbxOffset.Enabled = chkUseRate.Checked;
                // The OK/NG texts apply only to the ValPass and ValuesBool types.
                this.pnlBOOL.Enabled = dvTool.TxtDict[NoCur].QType == QuoteType.ValPass || dvTool.TxtDict[NoCur].QType == QuoteType.ValuesBool;
                tbxOK.Text = dvTool.TxtDict[NoCur].OK.ToString();
                tbxNG.Text = dvTool.TxtDict[NoCur].NG.ToString();
                tbxHead.Text = dvTool.TxtDict[NoCur].Head.ToString();
                tbxTail.Text = dvTool.TxtDict[NoCur].Tail.ToString();
                cbxQuoteType.SelectedIndex = (int)dvTool.TxtDict[NoCur].QType;
            }
        }
        void UpdateListForTest()
        {
            this.lblEspTime.Text = "耗时：" + dvTool.EspTime + " ms";
            this.tbxShowText.Text = dvTool.ShowText;
            int index = 0;
            foreach (var item in dvTool.TxtDict)
            {
                // Assumes the list rows are in the same order as TxtDict's enumeration.
                this.lvwContext.RefreshTextSubItems(index++, item);
            }
        }

        private void lvwContext_SelectedIndexChanged(object sender, ListSelectedChangedArgs e)
        {
            NoCur = e.Index;
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new entry takes the type chosen in the combo. The list view selects it and
            // reports its index.
            var item = new ComDataBase(cbxQuoteType.SelectedIndex);
            this.lvwContext.AddListItem(item);
            NoCur = this.lvwContext.NoCur;
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemoveAt_Click(object sender, EventArgs e)
        {
            // The list view removes its current row and picks the next index, which the form
            // adopts.
            this.lvwContext.RemoveListItem();
            NoCur = this.lvwContext.NoCur;
            UpdateTbxByListSelectedIndex();
        }


    }
}
