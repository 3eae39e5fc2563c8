using System;
using System.Drawing;
using System.Windows.Forms;

using BelnoTor.ToolBase;

namespace BelnoTor.DspJoint
{
    /// <summary>
    /// frmDspJoint: the number of positions, the index that starts a new joint, the label width,
    /// the sources of index, state and text, and the joint as it stands.
    /// </summary>
    public partial class FrmDspJoint : Form
    {
        dvDspJoint dvTool;

        public FrmDspJoint(dvDspJoint tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
        }

        private void FrmDspJoint_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            InitializeGUI();
            ShowJoint();
        }

        private void InitializeGUI()
        {
            nudNumber.Value = dvTool.DetectionNumber;
            nudJointIni.Value = dvTool.JointIni;
            nudMinWidth.Value = dvTool.MinWidth;

            //序号
            uQuoteIndex.yQuote = QuoteType.整型;
            uQuoteIndex.toolInst = dvTool.toolInst;
            uQuoteIndex.RefreshText(dvTool.PtyIndex);
            uQuoteIndex.RefreshQuoteValueNotify += OnRefreshQuoteIndexNotify;

            //状态
            uQuoteState.yQuote = QuoteType.布尔型;
            uQuoteState.toolInst = dvTool.toolInst;
            uQuoteState.RefreshText(dvTool.PtyState);
            uQuoteState.RefreshQuoteValueNotify += OnRefreshQuoteStateNotify;

            //文本
            uQuoteText.yQuote = QuoteType.字符串型;
            uQuoteText.toolInst = dvTool.toolInst;
            uQuoteText.RefreshText(dvTool.PtyText);
            uQuoteText.RefreshQuoteValueNotify += OnRefreshQuoteTextNotify;
        }

        /// <summary>
        /// One label per position, green for a pass and red for a fail; a position not yet set
        /// keeps the panel's colour.
        /// </summary>
        private void ShowJoint()
        {
            Label[] lbls = dvTool.GenJointLbl(pnlJoint);
            DspData[] list = dvTool.GetResultData(dvDspJoint.PropertyRst.状态列表.ToString()) as DspData[];
            for (int i = 0; list != null && i < lbls.Length && i < list.Length; i++)
            {
                if (list[i].Joint == 1)
                    lbls[i].BackColor = Color.LimeGreen;
                else if (list[i].Joint == 2)
                    lbls[i].BackColor = Color.Red;
            }
        }

        private void OnRefreshQuoteIndexNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyIndex = e.Pty;
        }

        private void OnRefreshQuoteStateNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyState = e.Pty;
        }

        private void OnRefreshQuoteTextNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyText = e.Pty;
        }

        private void nudNumber_ValueChanged(object sender, EventArgs e)
        {
            int number = (int)nudNumber.Value;
            if (number != dvTool.DetectionNumber)
            {
                dvTool.DetectionNumber = number;
                // The list and the results are sized to the count, so they are set up again.
                dvTool.InitializeResultData();
                ShowJoint();
            }
        }

        private void nudJointIni_ValueChanged(object sender, EventArgs e)
        {
            dvTool.JointIni = (int)nudJointIni.Value;
        }

        private void nudMinWidth_ValueChanged(object sender, EventArgs e)
        {
            int width = (int)nudMinWidth.Value;
            if (width != dvTool.MinWidth)
            {
                dvTool.MinWidth = width;
                ShowJoint();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowJoint();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
