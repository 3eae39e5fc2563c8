// dvArray.cs -  数组
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Web.Script.Serialization;

using BelnoTor.ToolBase;

namespace BelnoTor.DvArray
{
    /// <summary>
    /// frmArray
    /// </summary>
    public partial class FrmArray : Form
    {
        /// <summary>
        /// Every handler reads and writes this tool directly, so each edit takes effect at once and
        /// nothing is rolled back when the form closes.
        /// </summary>
        dvArray dvTool;

        /// <summary>
        /// The tool must not be null, because the Load handler and every later handler use it
        /// without checking.
        /// </summary>
        public FrmArray(dvArray ary)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = ary;
        }

        /// <summary>
        /// The columns are created before any rows are added, and the controls are filled from the
        /// tool before the list shows its values.
        /// </summary>
        private void FrmArray_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            InitializeListView();
            InitializeGUI();
            RefreshTextItems();
        }
        private void OnRefreshQuoteCountNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyCnt = e.Pty;
            // After the count changes, the tool's result data is set up again.
            dvTool.SetResultDataIni();
        }
        private void OnRefreshQuoteArrayNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            dvTool.PtyAry = e.Pty;
            // The quote kind is copied back with the value, so the tool's QType follows whatever
            // the quote control now holds.
            dvTool.QType = uQuoteArray.yQuote;
        }
        private void InitializeListView()
        {
            lvwContext.View = View.Details;
            lvwContext.FullRowSelect = true;
            lvwContext.GridLines = true;

            lvwContext.Columns.Add("序号", 36, HorizontalAlignment.Center);
            lvwContext.Columns.Add("数组数值", 270, HorizontalAlignment.Center);
        }
        /// <summary>
        /// Each quote control gets its kind and tool instance before RefreshText, and its change
        /// handler is attached only after that first fill. The count control is set to ResNum here,
        /// which replaces the ConstNum given in the designer.
        /// </summary>
        private void InitializeGUI()
        {
            //检查个数
            uQuoteCount.yQuote = QuoteType.ResNum;
            uQuoteCount.toolInst = dvTool.toolInst;
            uQuoteCount.RefreshText(dvTool.PtyCnt);
            uQuoteCount.RefreshQuoteValueNotify += OnRefreshQuoteCountNotify;

            //数组类型
            uQuoteArray.yQuote = dvTool.QType;
            uQuoteArray.toolInst = dvTool.toolInst;
            uQuoteArray.RefreshText(dvTool.PtyAry);
            uQuoteArray.RefreshQuoteValueNotify += OnRefreshQuoteArrayNotify;

            //修改的参数
            string[] arQuoteType = dvTool.QTypeName;
            foreach (string str in arQuoteType)
                cbxQuoteType.Items.Add(str);
            // This cast relies on QTypeName listing names in QuoteType order. Setting
            // SelectedIndex here raises SelectedIndexChanged, but the Focused check there ignores
            // it.
            cbxQuoteType.SelectedIndex = (int)dvTool.QType;

            //数组类型
            arQuoteType = Enum.GetNames(typeof(dvArray.ArrayType));
            foreach (string str in arQuoteType)
                cbxArrayType.Items.Add(str);
            // Convert.ToInt32 gives 0 for false and 1 for true, so the second ArrayType name
            // stands for dynamic length.
            cbxArrayType.SelectedIndex = Convert.ToInt32(dvTool.IsDynLen);
            tbxExpressionSet.Text = dvTool.Expression;
            tbxExpressionIni.Text = dvTool.ExpressionIni;
        }
        /// <summary>
        /// Dynamic arrays list every element of DictAry. Fixed arrays read DetectionNumber entries
        /// starting at InitialValue; for example, InitialValue 2 and DetectionNumber 3 show
        /// PropertyNames 2, 3 and 4 as rows 0 to 2.
        /// </summary>
        private void RefreshTextItems()
        {
            lvwContext.Items.Clear();
            int i = 0;
            if (dvTool.IsDynLen)
            {
                foreach (object aryItem in dvTool.DictAry)
                {
                    lvwContext.Items.Add(i.ToString());
                    // The row at i gets its value first, and then i moves on to the next row.
                    lvwContext.Items[i++].SubItems.Add(aryItem.ToString());
                }
            }
            else
            {
                for (i = 0; i < dvTool.DetectionNumber; i++)
                {
                    lvwContext.Items.Add(i.ToString());
                    lvwContext.Items[i].SubItems.Add(
                        dvTool.ResultDataDict[dvTool.PropertyNames[dvTool.InitialValue + i]].ToString());
                }
            }
        }
        private void btnShowArray_Click(object sender, EventArgs e)
        {
            RefreshTextItems();
        }
        private void cbxQuoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change the user makes while the list has focus updates the quote kind.
            if (cbxQuoteType.Focused)
            {
                uQuoteArray.yQuote = (QuoteType)cbxQuoteType.SelectedIndex;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Close button returns OK because the edits are already stored in the tool.
            this.DialogResult = DialogResult.OK;
        }

        private void btnSetCondition_Click(object sender, EventArgs e)
        {
            FrmExpression frmCondition = new FrmExpression(dvTool.PathExpressSet);
            frmCondition.toolInst = dvTool.toolInst;
            frmCondition.quoteType = QuoteType.ResType;
            frmCondition.sExpress = dvTool.Expression;
            // The expression and its loop flag are copied only when the dialog returns OK. The
            // modal form is disposed by hand, since ShowDialog does not dispose it.
            if (frmCondition.ShowDialog() == DialogResult.OK)
            {
                dvTool.Expression = frmCondition.sExpress;
                dvTool.isExpLoopSet = frmCondition.PtyPath.IsForLoop;
                tbxExpressionSet.Text = dvTool.Expression;
            }
            frmCondition.Dispose();
        }

        private void btnIniCondition_Click(object sender, EventArgs e)
        {
            FrmExpression frmCondition = new FrmExpression(dvTool.PathExpressIni);
            frmCondition.toolInst = dvTool.toolInst;
            frmCondition.quoteType = QuoteType.ResType;
            frmCondition.sExpress = dvTool.ExpressionIni;
            if (frmCondition.ShowDialog() == DialogResult.OK)
            {
                dvTool.ExpressionIni = frmCondition.sExpress;
                dvTool.isExpLoopIni = frmCondition.PtyPath.IsForLoop;
                tbxExpressionIni.Text = dvTool.ExpressionIni;
            }
            frmCondition.Dispose();
        }

        private void cbxArrayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxArrayType.Focused)
            {
                // Index 1 means dynamic length, the same mapping the Load path uses when it sets
                // the selection.
                dvTool.IsDynLen = cbxArrayType.SelectedIndex == 1;
            }
        }
    }
}
