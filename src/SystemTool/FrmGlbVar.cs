using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// frmGlbVar: the variables of one type; add, remove, and set a value and description
    /// </summary>
    public partial class FrmGlbVar : Form
    {
        dvGlbVar dvTool;
        // The value text shown for the selected variable, to tell whether the user edited it.
        string shownValue = "";

        public FrmGlbVar(dvGlbVar tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmGlbVar_Load(object sender, EventArgs e)
        {
            // The tool copies its published values into its table after creating this form, so
            // the table is read here.
            Text = dvTool.FormText;
            lvwVar.SelectedChangedNotify += OnSelectedChangedNotify;
            // Combo index i is the type code i of dvGlbVar.GenVarFix.
            cbxVarType.Items.AddRange(new object[] { "字符串", "整型", "浮点", "布尔", "二维点", "三维点", "布尔数组" });
            cbxVarType.SelectedIndex = 0;
        }
        private void cbxVarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the variables of the chosen type are listed.
            dvTool.GenGuiList(cbxVarType.SelectedIndex);
            lvwVar.InitializeListView(dvTool.ListVar);
            ShowSelected(-1);
        }
        private void OnSelectedChangedNotify(object sender, ListSelectedChangedArgs e)
        {
            ShowSelected(e.Index);
        }
        private void ShowSelected(int index)
        {
            bool has = index >= 0 && index < dvTool.ListVar.Count;
            shownValue = has ? dvTool.GenVarText(cbxVarType.SelectedIndex, index) : "";
            tbxValue.Text = shownValue;
            tbxDescribe.Text = has ? ((GvarBase)dvTool.ListVar[index]).Describe : "";
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            GvarBase vb = dvTool.GenVarBase(cbxVarType.SelectedIndex, dvTool.ListVar.Count);
            dvTool.SetDictVar(vb);
            // ListVar is the list the view shows, so the view adds the variable to it.
            lvwVar.AddListItem(vb);
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (!lvwVar.IsSelected) return;
            dvTool.RemoveDictVar(lvwVar.NoCur);
            lvwVar.RemoveListItem();
            ShowSelected(lvwVar.NoCur);
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            int index = lvwVar.NoCur;
            if (!lvwVar.IsSelected || index < 0) return;
            GvarBase vb = (GvarBase)dvTool.ListVar[index];
            // The value is set only when its text was edited: a bool array is shown with its
            // count, which is no input form.
            if (tbxValue.Text != shownValue)
            {
                object value = dvTool.GenVarValue(cbxVarType.SelectedIndex, tbxValue.Text);
                // Text that is no point gives the string "0"; a point variable keeps its value.
                if (value is string && cbxVarType.SelectedIndex != 0)
                {
                    ShowSelected(index);
                    return;
                }
                vb.Value = value;
            }
            vb.Describe = tbxDescribe.Text;
            lvwVar.RefreshTextSubItems(index, vb);
            ShowSelected(index);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it; the tool
            // then publishes the variables and writes its file.
            this.DialogResult = DialogResult.OK;
        }
    }
}
