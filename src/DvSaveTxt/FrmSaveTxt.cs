/*
 * Edits the settings of a data-record tool in place, since every handler writes into the tool
 * object as soon as a control changes. Load copies the tool's values into the controls and only
 * then attaches the text-change handlers. The entry list, the edit group and the kind box stay in
 * step through UpdateTbxByListSelectedIndex, which every entry action ends with. The path pieces
 * work the same way through RefreshPathItems. Each path change also refreshes the combined path
 * shown in tbxShowPath.
 */
using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;
using BelnoTor.DvEvaluate;

namespace BelnoTor.DvSaveTxt
{
    /// <summary>
    /// Property dialog of the data-record tool: its entries (source, description, kind, line
    /// break, trailing separator), the file's path (a root folder in the fixed layout, or path
    /// pieces) and the file options; the rows of an evaluation tool can be imported as entries.
    /// </summary>
    public partial class FrmSaveTxt : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvSaveTxt dvTool;

        /// <summary>
        /// The kinds the record formats apart; every other kind is written as its text, shown as
        /// String.
        /// </summary>
        static readonly QuoteType[] Kinds =
        {
            QuoteType.Single, QuoteType.Point2, QuoteType.Point3,
            QuoteType.FloatArray, QuoteType.PointArray2, QuoteType.PointArray3, QuoteType.String
        };

        /// <summary>
        /// Takes the tool whose settings this form edits directly.
        /// </summary>
        public FrmSaveTxt(dvSaveTxt dv)
        {
            // Controls exist only after this call, so the event subscriptions below must follow
            // it.
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
            uQuoteValue.RefreshQuoteValueNotify += uQuoteValue_RefreshQuoteValueNotify;
            uQuotePath.RefreshQuoteValueNotify += uQuotePath_RefreshQuoteValueNotify;
        }

        private void FrmSaveTxt_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            uQuoteValue.toolInst = dvTool.toolInst;
            uQuotePath.toolInst = dvTool.toolInst;
            // Items go in the same order as Kinds, so a combo index and a Kinds index always name
            // the same kind; the lookup when a row is shown and the write on Set both rely on
            // this.
            foreach (QuoteType qt in Kinds)
            {
                cbxType.Items.Add(qt.ToString());
            }
            // Setting Checked here raises CheckedChanged, but those handlers ignore it because the
            // boxes are not focused yet.
            chkSaveDebug.Checked = dvTool.IsSaveDebugData;
            chkUseCover.Checked = dvTool.IsUseCover;
            chkDisTimer.Checked = dvTool.IsDisTimer;
            chkDisTitle.Checked = dvTool.IsDisTitle;
            chkFixPath.Checked = dvTool.IsFixPath;
            tbxSuffix.Text = dvTool.FileSuffix;
            tbxSeparator.Text = dvTool.CmdSeparator;
            tbxDecPlaces.Text = dvTool.DecPlaces.ToString();
            tbxSavePath.Text = dvTool.SaveDataPath;
            // Attached after the texts are loaded, so only an edit writes back.
            tbxSuffix.TextChanged += tbxSuffix_TextChanged;
            tbxSeparator.TextChanged += tbxSeparator_TextChanged;
            tbxDecPlaces.TextChanged += tbxDecPlaces_TextChanged;
            tbxSavePath.TextChanged += tbxSavePath_TextChanged;

            // Column order matches the subitems filled in RefreshPathItems and in the path
            // reference handler.
            lvwPath.Columns.Add("序号", 36, HorizontalAlignment.Center);
            lvwPath.Columns.Add("引用", 130, HorizontalAlignment.Center);
            lvwPath.Columns.Add("文本", 120, HorizontalAlignment.Center);
            // Selects the first piece when there is one; an empty list leaves nothing selected,
            // and the path editor and remove button stay disabled.
            RefreshPathItems(0);

            dvTool.InitializeToolList(cbxEva);
            lvwContext.InitializeListView(dvTool.TxtDict);
            tbxShowText.Text = dvTool.ShowText;
            // Sets up the edit group for whichever entry is current after the list is filled.
            UpdateTbxByListSelectedIndex();
        }

        /// <summary>
        /// Any change of row in the entry list reloads the edit group.
        /// </summary>
        private void lvwContext_SelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            UpdateTbxByListSelectedIndex();
        }

        /// <summary>
        /// Loads the current entry into the edit controls and redraws its row; with no valid row,
        /// such as when nothing is selected, the edit group and remove button are disabled and the
        /// boxes keep their old text.
        /// </summary>
        void UpdateTbxByListSelectedIndex()
        {
            int i = lvwContext.NoCur;
            bool isCur = i >= 0 && i < dvTool.VarCnt;
            gpxItem.Enabled = isCur;
            btnRemove.Enabled = isCur;
            if (isCur)
            {
                StaCsvBase st = dvTool.TxtDict[i];
                tbxDesc.Text = st.Description;
                int k = Array.IndexOf(Kinds, st.QType);
                // Kinds has seven entries, so a kind missing from it gives k = -1 and selects
                // index 6, String.
                cbxType.SelectedIndex = k >= 0 ? k : Kinds.Length - 1;
                uQuoteValue.RefreshText(st.QtData);
                // The value box is filled from InValue here, while the reference handler below
                // uses the entry's Value.
                tbxValue.Text = dvTool.InValue(i);
                chkUseEnter.Checked = st.IsUseEnter;
                chkRemTail.Checked = st.IsRemTail;
                lvwContext.RefreshTextSubItems(i, st);
            }
        }

        /// <summary>
        /// Runs when the reference control reports a new reference for the current entry.
        /// </summary>
        private void uQuoteValue_RefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            int i = lvwContext.NoCur;
            // Stores the new reference through the tool before the value box and row are refreshed
            // from the entry.
            dvTool.SetValue(i, e.Pty);
            // The reference box is left as the user edits it; only the value and the row follow.
            if (i >= 0 && i < dvTool.VarCnt)
            {
                tbxValue.Text = dvTool.TxtDict[i].Value;
                lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
            }
        }

        /// <summary>
        /// Commits the edit group to the current entry; the button sits in gpxItem, which is
        /// enabled only while NoCur is a valid row.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            StaCsvBase st = dvTool.TxtDict[lvwContext.NoCur];
            st.Description = tbxDesc.Text;
            st.QType = Kinds[cbxType.SelectedIndex];
            st.IsUseEnter = chkUseEnter.Checked;
            st.IsRemTail = chkRemTail.Checked;
            // Reloads the controls so the row and boxes show what was stored.
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new entry goes after the current row, or at the end of an empty list.
            int i = lvwContext.NoCur + 1;
            // With row 2 selected, the new entry is inserted at 3 and then selected.
            dvTool.AddDictItem(i);
            lvwContext.RefreshLvwItems();
            lvwContext.Items[i].Selected = true;
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lvwContext.RemoveListItem();
            UpdateTbxByListSelectedIndex();
        }

        /// <summary>
        /// Appends one entry per row of the evaluation tool chosen in cbxEva; nothing happens when
        /// none is chosen.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cbxEva.SelectedItem == null) { return; }
            // Each row of the evaluation tool becomes an entry recording the value the row
            // judges, titled with the row's description.
            foreach (EvaBase eva in dvTool.GenListByEva(cbxEva.SelectedItem.ToString()))
            {
                // Each new entry goes at the current end, so imported rows keep their order after
                // the existing entries.
                int i = dvTool.VarCnt;
                dvTool.AddDictItem(i);
                dvTool.TxtDict[i].Description = eva.ToolDesc;
                dvTool.TxtDict[i].QType = QuoteType.Single;
                dvTool.SetValue(i, eva.QtData);
            }
            // The list is rebuilt once after the loop, not once per imported row.
            lvwContext.RefreshLvwItems();
            UpdateTbxByListSelectedIndex();
        }

        /// <summary>
        /// Index of the first selected path piece, or -1 when none is selected.
        /// </summary>
        int PathCur
        {
            get { return lvwPath.SelectedIndices.Count > 0 ? lvwPath.SelectedIndices[0] : -1; }
        }

        /// <summary>Shows the path pieces and selects piece sel.</summary>
        void RefreshPathItems(int sel)
        {
            lvwPath.Items.Clear();
            for (int i = 0; i < dvTool.PathLst.Count; i++)
            {
                PathBase pb = (PathBase)dvTool.PathLst[i];
                ListViewItem item = lvwPath.Items.Add(i.ToString());
                item.SubItems.Add(pb.QtData.ToString());
                item.SubItems.Add(pb.GetPathName(dvTool.toolInst));
            }
            if (sel >= 0 && sel < lvwPath.Items.Count)
            {
                lvwPath.Items[sel].Selected = true;
            }
            // Read after the selection above, so the path editor is enabled only when a piece is
            // selected.
            uQuotePath.Enabled = PathCur >= 0;
            btnPathRemove.Enabled = PathCur >= 0;
            tbxShowPath.Text = dvTool.ShowDataPath;
        }

        private void lvwPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = PathCur;
            uQuotePath.Enabled = i >= 0;
            btnPathRemove.Enabled = i >= 0;
            if (i >= 0)
            {
                // Shows the selected piece's reference in the path editor.
                uQuotePath.RefreshText(((PathBase)dvTool.PathLst[i]).QtData);
            }
        }

        /// <summary>
        /// Stores the new reference and updates only that row's two subitems, so the selection is
        /// kept.
        /// </summary>
        private void uQuotePath_RefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            int i = PathCur;
            dvTool.SetPathValue(i, e.Pty);
            if (i >= 0)
            {
                PathBase pb = (PathBase)dvTool.PathLst[i];
                lvwPath.Items[i].SubItems[1].Text = pb.QtData.ToString();
                lvwPath.Items[i].SubItems[2].Text = pb.GetPathName(dvTool.toolInst);
            }
            // The combined path is refreshed even when no piece is selected.
            tbxShowPath.Text = dvTool.ShowDataPath;
        }

        private void btnPathAdd_Click(object sender, EventArgs e)
        {
            dvTool.PathLst.Add(new PathBase());
            // The appended piece becomes the selected one.
            RefreshPathItems(dvTool.PathLst.Count - 1);
        }

        private void btnPathRemove_Click(object sender, EventArgs e)
        {
            int i = PathCur;
            if (i < 0) { return; }
            dvTool.PathLst.RemoveAt(i);
            // Selection moves to the piece that took the removed one's place, or to the new last
            // one: removing index 2 of three pieces gives Math.Min(2, 1) = 1; removing the only
            // piece gives -1, so nothing is selected.
            RefreshPathItems(Math.Min(i, dvTool.PathLst.Count - 1));
        }

        private void chkFixPath_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click writes back, not the value set while the form loads.
            if (chkFixPath.Focused)
            {
                dvTool.IsFixPath = chkFixPath.Checked;
                // The shown path is refreshed so it follows the new setting.
                tbxShowPath.Text = dvTool.ShowDataPath;
            }
        }

        /// <summary>
        /// Every keystroke, including one that leaves the box empty, writes the root folder and
        /// refreshes the shown path.
        /// </summary>
        private void tbxSavePath_TextChanged(object sender, EventArgs e)
        {
            dvTool.SaveDataPath = tbxSavePath.Text;
            tbxShowPath.Text = dvTool.ShowDataPath;
        }

        private void chkSaveDebug_CheckedChanged(object sender, EventArgs e)
        {
            // Same focus guard as the fixed-path box.
            if (chkSaveDebug.Focused)
            {
                dvTool.IsSaveDebugData = chkSaveDebug.Checked;
            }
        }

        private void chkUseCover_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseCover.Focused)
            {
                dvTool.IsUseCover = chkUseCover.Checked;
            }
        }

        private void chkDisTimer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisTimer.Focused)
            {
                dvTool.IsDisTimer = chkDisTimer.Checked;
            }
        }

        private void chkDisTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisTitle.Focused)
            {
                dvTool.IsDisTitle = chkDisTitle.Checked;
            }
        }

        /// <summary>
        /// Each keystroke stores the suffix as typed, empty text included.
        /// </summary>
        private void tbxSuffix_TextChanged(object sender, EventArgs e)
        {
            dvTool.FileSuffix = tbxSuffix.Text;
        }

        private void tbxSeparator_TextChanged(object sender, EventArgs e)
        {
            dvTool.CmdSeparator = tbxSeparator.Text;
        }

        private void tbxDecPlaces_TextChanged(object sender, EventArgs e)
        {
            int iValue;
            // Text that does not parse leaves the stored count as it was.
            if (int.TryParse(tbxDecPlaces.Text, out iValue))
            {
                dvTool.DecPlaces = iValue;
            }
        }

        /// <summary>
        /// Runs the tool once with the current settings, then shows every entry's new value, the
        /// elapsed time and the resulting text.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            dvTool.Execute();
            for (int i = 0; i < dvTool.VarCnt; i++)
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
