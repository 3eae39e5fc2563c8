/*
 * Edits the statistics tool's settings in place: the reset source, the reset flag, the save flag,
 * row descriptions and row quotes are written straight into the dvStatistics passed to the
 * constructor, so closing the dialog applies nothing further. Load copies the tool's values into
 * the controls and fills the list from TxtDict. The list's selection-changed event then drives
 * UpdateTbxByListSelectedIndex, which enables the item editor only for a row index below VarCnt.
 * After a row edit, that row's sub-items are redrawn from TxtDict, and adding or removing rows
 * raises IsModify.
 */
using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvStatistics
{
    /// <summary>
    /// Property dialog of the statistics tool: the counted checks (source, description), the
    /// reset source and the value that resets, whether the counts are kept in a file, and a
    /// button that clears the counts.
    /// </summary>
    public partial class FrmStatistics : Form
    {
        /// <summary>
        /// Set once in the constructor and read or written by every handler.
        /// </summary>
        dvStatistics dvTool;

        /// <summary>
        /// Checks were added or removed, so the tool's result tables must be built again.
        /// </summary>
        public bool IsModify { get; private set; }

        public FrmStatistics(dvStatistics dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
            uQuoteCheck.RefreshQuoteValueNotify += uQuoteCheck_RefreshQuoteValueNotify;
            uQuoteState.RefreshQuoteValueNotify += uQuoteState_RefreshQuoteValueNotify;
        }

        private void FrmStatistics_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            // The designer leaves toolInst null, so both quote controls get the tool instance
            // here, before RefreshText runs.
            uQuoteCheck.toolInst = dvTool.toolInst;
            uQuoteState.toolInst = dvTool.toolInst;
            uQuoteState.RefreshText(dvTool.QtState);
            chkEqTrue.Checked = dvTool.IsEqTrue;
            chkRealSave.Checked = dvTool.IsRealSaveData;
            lvwContext.InitializeListView(dvTool.TxtDict);
            UpdateTbxByListSelectedIndex();
        }

        private void lvwContext_SelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            UpdateTbxByListSelectedIndex();
        }

        void UpdateTbxByListSelectedIndex()
        {
            // A NoCur of -1, or any value at or past VarCnt (for example 3 with three rows),
            // disables the item group and the remove button and leaves the editor text as it was.
            int i = lvwContext.NoCur;
            bool isCur = i >= 0 && i < dvTool.VarCnt;
            gpxItem.Enabled = isCur;
            btnRemove.Enabled = isCur;
            if (isCur)
            {
                tbxDesc.Text = dvTool.TxtDict[i].Description;
                uQuoteCheck.RefreshText(dvTool.TxtDict[i].QtData);
                lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
            }
        }

        private void uQuoteCheck_RefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            int i = lvwContext.NoCur;
            // A quote change with no valid row selected is dropped; otherwise it is stored through
            // SetListQuote before the row text is redrawn.
            if (i < 0 || i >= dvTool.VarCnt) { return; }
            dvTool.SetListQuote(i, e.Pty);
            lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
        }

        private void uQuoteState_RefreshQuoteValueNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.QtState = e.Pty;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // NoCur is not range-checked here because btnSet sits inside gpxItem, which is
            // disabled whenever no valid row is current.
            dvTool.TxtDict[lvwContext.NoCur].Description = tbxDesc.Text;
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lvwContext.AddListItem(new StaCsvBase());
            IsModify = true;
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lvwContext.RemoveListItem();
            IsModify = true;
            UpdateTbxByListSelectedIndex();
        }

        private void chkEqTrue_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click writes back, not the value set while the form loads.
            if (chkEqTrue.Focused)
            {
                dvTool.IsEqTrue = chkEqTrue.Checked;
            }
        }

        private void chkRealSave_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRealSave.Focused)
            {
                dvTool.IsRealSaveData = chkRealSave.Checked;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dvTool.ClearData();
            // Every row from 0 to VarCnt-1 is redrawn so the list shows the cleared counts.
            for (int i = 0; i < dvTool.VarCnt; i++)
            {
                lvwContext.RefreshTextSubItems(i, dvTool.TxtDict[i]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is how it closes; setting DialogResult
            // closes a modal dialog and reports OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
