/*
 * Lets the user choose where a dvReloadCfg tool gets its configuration name, which is stored in
 * the tool's InImage. On Load the quote control is set to string type, bound to the tool instance
 * and shown the current InImage. From then on, its change event writes each new choice back to
 * InImage.
 */
namespace BelnoTor.DvReloadCfg
{
    #region 引用命名空间
    using System;
    using System.Windows.Forms;
    using BelnoTor.ToolBase;
    #endregion

    /// <summary>
    /// frmReloadCfg: the result that names the configuration to reload (InImage).
    /// </summary>
    public partial class FrmReloadCfg : Form
    {
        dvReloadCfg dvTool;

        public FrmReloadCfg(dvReloadCfg tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmReloadCfg_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            //配置名来源
            uQuoteCfgName.yQuote = QuoteType.字符串;
            uQuoteCfgName.toolInst = dvTool.toolInst;
            uQuoteCfgName.RefreshText(dvTool.InImage);
            uQuoteCfgName.RefreshQuoteValueNotify += OnRefreshQuoteCfgNameNotify;
        }

        private void OnRefreshQuoteCfgNameNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            // The event's Pty is the newly chosen source, stored as is.
            dvTool.InImage = e.Pty;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
