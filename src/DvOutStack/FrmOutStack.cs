using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvOutStack
{
    /// <summary>
    /// Property dialog of the pop tool: the stack tool it pops from, the source of the stack ID
    /// and the way a record is taken (first in first out, or by stack ID).
    /// </summary>
    public partial class FrmOutStack : Form
    {
        /// <summary>
        /// Edits are written straight into this tool object, not into a copy.
        /// </summary>
        dvOutStack dvTool;

        public FrmOutStack(dvOutStack tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmOutStack_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            //堆栈工具
            dvTool.InitializeToolList(cbxStack);
            //栈名来源
            uQuoteId.toolInst = dvTool.toolInst;
            uQuoteId.RefreshText(dvTool.InImage);
            uQuoteId.RefreshQuoteValueNotify += OnRefreshQuoteIdNotify;
            //取值方式：StackType 的序号即下拉框序号
            cbxMode.Items.AddRange(Enum.GetNames(typeof(StackType)));
            cbxMode.SelectedIndex = dvTool.isByStackID ? (int)StackType.依据栈名 : (int)StackType.先入先出栈;
            // Attached after the combos are filled, so only a user's choice writes back.
            cbxStack.SelectedIndexChanged += cbxStack_SelectedIndexChanged;
            cbxMode.SelectedIndexChanged += cbxMode_SelectedIndexChanged;
        }

        private void cbxStack_SelectedIndexChanged(object sender, EventArgs e)
        {
            dvTool.ptyStack.ToolName = new PropertyQuote(cbxStack.SelectedItem.ToString()).ToolName;
        }

        private void cbxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            dvTool.isByStackID = cbxMode.SelectedIndex == (int)StackType.依据栈名;
        }

        private void OnRefreshQuoteIdNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.InImage = e.Pty;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
