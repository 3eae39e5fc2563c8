using System;
using System.Windows.Forms;

namespace BelnoTor.VarDefine
{
    /// <summary>
    /// frmVarDefine: shows the variable's current value; the tool has no settings.
    /// </summary>
    public partial class FrmVarDefine : Form
    {
        dvVarDefine dvTool;

        public FrmVarDefine(dvVarDefine tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmVarDefine_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            RefreshValue();
        }

        private void RefreshValue()
        {
            // Other tools (dvVarSet) may have replaced the value, and its type with it.
            object value = dvTool.GetResultData(dvVarDefine.PropertyRst.变量.ToString());
            tbxValue.Text = Convert.ToString(value);
            tbxType.Text = value == null ? "" : value.GetType().Name;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
