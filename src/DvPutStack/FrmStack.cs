using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvPutStack
{
    /// <summary>
    /// Property dialog of the push tool: the items of a record (source, type, description), items
    /// added in bulk from a task's or an evaluation tool's results, the type for all items, the
    /// ID mode and its source, and a view of the held records with a clear button.
    /// </summary>
    public partial class FrmStack : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvStack dvTool;

        public FrmStack(dvStack tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
            lvwContext.SelectedChangedNotify += lvwContext_SelectedChangedNotify;
        }

        private void FrmStack_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            // The combo index is the QuoteType value, so QTypeName lists the names in enum order.
            cbxItemType.Items.AddRange(dvTool.QTypeName);
            cbxQType.Items.AddRange(dvTool.QTypeName);
            cbxQType.SelectedIndex = (int)dvTool.QType;
            lvwContext.InitializeListView(dvTool.DataList);
            //批量添加：工序与评价工具
            dvTool.InitializeToolListByTask(cbxTask);
            dvTool.InitializeToolListByEva(cbxEva);
            //入栈方式与栈名来源
            chkByStackID.Checked = dvTool.isByStackID;
            uQuoteId.toolInst = dvTool.toolInst;
            uQuoteId.RefreshText(dvTool.InImage);
            uQuoteId.RefreshQuoteValueNotify += OnRefreshQuoteIdNotify;
            RefreshStackNames();
            UpdateTbxByListSelectedIndex();
        }

        private void lvwContext_SelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            UpdateTbxByListSelectedIndex();
        }

        void UpdateTbxByListSelectedIndex()
        {
            int i = lvwContext.NoCur;
            bool isCur = i >= 0 && i < dvTool.DataList.Count;
            gpxItem.Enabled = isCur;
            btnRemove.Enabled = isCur;
            if (isCur)
            {
                QtDataBase db = dvTool.DataList[i];
                tbxDesc.Text = db.Description;
                tbxQuote.Text = db.QtData.ToString();
                cbxItemType.SelectedIndex = (int)db.QType;
                lvwContext.RefreshTextSubItems(i, db);
            }
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            var form = new FrmQuoteValue();
            form.quoteType = dvTool.DataList[i].QType;
            form.toolInst = dvTool.toolInst;
            if (form.ShowDialog() == DialogResult.OK)
            {
                dvTool.DataList[i].QtData = form.PtyPath;
                UpdateTbxByListSelectedIndex();
            }
            form.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int i = lvwContext.NoCur;
            dvTool.DataList[i].Description = tbxDesc.Text;
            dvTool.DataList[i].QType = (QuoteType)cbxItemType.SelectedIndex;
            UpdateTbxByListSelectedIndex();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lvwContext.AddListItem(new QtDataBase(dvTool.QType));
            UpdateTbxByListSelectedIndex();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lvwContext.RemoveListItem();
            UpdateTbxByListSelectedIndex();
        }

        private void btnAddTask_Click(object sender, EventArgs e)
        {
            // The selected tool stands for its task: every evaluation tool of that task is added.
            foreach (QtDataBase db in dvTool.GenListByTask(cbxTask.SelectedItem.ToString()))
            {
                lvwContext.AddListItem(db);
            }
            UpdateTbxByListSelectedIndex();
        }

        private void btnAddEva_Click(object sender, EventArgs e)
        {
            foreach (QtDataBase db in dvTool.GenListByEva(cbxEva.SelectedItem.ToString()))
            {
                lvwContext.AddListItem(db);
            }
            UpdateTbxByListSelectedIndex();
        }

        private void btnSetType_Click(object sender, EventArgs e)
        {
            // Every item takes this type, and the outputs start again from its default.
            dvTool.QType = (QuoteType)cbxQType.SelectedIndex;
            dvTool.SetDataListIni();
            lvwContext.RefreshLvwItems();
            UpdateTbxByListSelectedIndex();
        }

        private void chkByStackID_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click writes back, not the value set while the form loads.
            if (chkByStackID.Focused)
            {
                dvTool.isByStackID = chkByStackID.Checked;
                RefreshStackNames();
            }
        }

        private void OnRefreshQuoteIdNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.InImage = e.Pty;
        }

        void RefreshStackNames()
        {
            cbxStackNames.Items.Clear();
            cbxStackNames.Items.AddRange(dvTool.GenStackNames());
            // The first name, the last popped record, is always there.
            cbxStackNames.SelectedIndex = 0;
        }

        private void cbxStackNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen record's values are shown in the 值 column.
            dvTool.RefreshInCpkForShow(cbxStackNames.SelectedItem.ToString());
            for (int i = 0; i < dvTool.DataList.Count; i++)
            {
                lvwContext.RefreshTextSubItems(i, dvTool.DataList[i]);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dvTool.OnStackClear();
            RefreshStackNames();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
