/*
 * Edits a dvReadTxtII tool's settings: the file path, the delimiter, the clear-data flag and a
 * list of blocks, each with a description and a type. Text boxes and the checkbox write straight
 * to the tool on every change, so there is no separate save step. When the list's selection
 * changes, the handler stores the index in NoCur, and UpdateTbxByListSelectedIndex copies that
 * block into the editing controls. Set, Add and Remove change the blocks and then call
 * SetResultDataIni. Test resets the results, runs Execute and shows what it received.
 */
using System;
using System.Windows.Forms;
using BelnoTor.Properties;
using BelnoTor.ToolBase;

namespace BelnoTor.DvReadTxtII
{
    public partial class FrmReadTxtII : Form
    {
        dvReadTxtII dvTool;
        /// <summary>
        /// -1 means no block is selected. UpdateTbxByListSelectedIndex skips loading fields while
        /// NoCur is outside TxtDict.
        /// </summary>
        int NoCur = -1;

        /// <summary>Block types of the combo, in its order.</summary>
        static readonly QuoteType[] BlockTypes = { QuoteType.String, QuoteType.Integer, QuoteType.Single };

        public FrmReadTxtII(dvReadTxtII dv)
        {
            InitializeComponent();
            this.Icon = Resources.vd;
            dvTool = dv;

            lvwContext.SelectedChangedNotify += lvwContext_SelectedIndexChanged;
        }

        private void FrmReadTxtII_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;

            tbxFilePath.Text = dvTool.sFilePath;
            tbxDelimiter.Text = dvTool.Delimiter.ToString();
            chkClearData.Checked = dvTool.IsClearData;

            lvwContext.InitializeListView(dvTool.TxtDict);
            // NoCur is still -1 here, so this call only sets the enabled states.
            UpdateTbxByListSelectedIndex();
        }

        private void tbxFilePath_TextChanged(object sender, EventArgs e)
        {
            dvTool.sFilePath = tbxFilePath.Text;
        }

        private void tbxDelimiter_TextChanged(object sender, EventArgs e)
        {
            // An empty box falls back to a comma. Only the first character is kept.
            dvTool.Delimiter = tbxDelimiter.Text == "" ? ',' : tbxDelimiter.Text[0];
        }

        private void chkClearData_CheckedChanged(object sender, EventArgs e)
        {
            dvTool.IsClearData = chkClearData.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件|*.txt|所有文件|*.*";
                // Turning off the existence check lets the user pick a path to a file that does
                // not exist yet.
                dlg.CheckFileExists = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                    tbxFilePath.Text = dlg.FileName;
            }
        }

        void UpdateTbxByListSelectedIndex()
        {
            // The parameter group is enabled whenever the list has items, even if no block is
            // loaded into it.
            gpxParam.Enabled = lvwContext.IsNotEmpty;
            btnSet.Enabled = lvwContext.IsSelected;

            // For an index outside TxtDict, for example NoCur 3 with 3 blocks, the method returns
            // early and the fields keep their old text.
            if (NoCur < 0 || dvTool.TxtDict.Count <= NoCur)
                return;

            tbxDesp.Text = dvTool.TxtDict[NoCur].Descr;
            // IndexOf returns -1 for a type that is not in BlockTypes, and Math.Max maps that to
            // 0, the String entry.
            cbxType.SelectedIndex = Math.Max(0, Array.IndexOf(BlockTypes, dvTool.TxtDict[NoCur].QType));
        }

        private void lvwContext_SelectedIndexChanged(object sender, ListSelectedChangedArgs e)
        {
            NoCur = e.Index;
            UpdateTbxByListSelectedIndex();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 is clamped to 0, so String is stored. btnSet is enabled only
            // while the list reports a selection.
            dvTool.TxtDict[NoCur].QType = BlockTypes[Math.Max(0, cbxType.SelectedIndex)];
            dvTool.TxtDict[NoCur].Descr = tbxDesp.Text;
            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtDict[NoCur]);
            // The block's type sets its result's default, so the results are set up again.
            dvTool.SetResultDataIni();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lvwContext.AddListItem(new ComDataBase((int)QuoteType.String));
            // A new block count changes the result data, so it is set up again.
            dvTool.SetResultDataIni();
            // NoCur is read back from the list because adding or removing can move the selection.
            NoCur = lvwContext.NoCur;
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lvwContext.RemoveListItem();
            dvTool.SetResultDataIni();
            NoCur = lvwContext.NoCur;
            UpdateTbxByListSelectedIndex();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            dvTool.SetResultDataIni();
            dvTool.Execute();

            // A null ReceiveStr shows as empty text. Otherwise each received string goes on its
            // own line.
            tbxRecevice.Text = dvTool.ReceiveStr == null ? "" : string.Join(Environment.NewLine, dvTool.ReceiveStr);
            lblShowText.Text = dvTool.ShowText;
            lblState.Text = "数据状态：" + (dvTool.GetDataState ? "OK" : "NG");
            lvwContext.RefreshLvwItems();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing always returns OK, because every edit has already been written to the tool.
            this.DialogResult = DialogResult.OK;
        }
    }
}
