/*
 * Edits the text-generation settings of a dvGenTextII tool and of its single TxtBs entry. On Load
 * the tool's values are copied into the controls, and SetParameter copies them back; changes in
 * the controls reach dvTool only through btnSetVar, because closing does not copy them. Picking a
 * reference with FrmQuoteValue or deleting it replaces TxtBs.QtData. After either,
 * UpdateTbxByListSelectedIndex recomputes which boxes are editable and the list row is redrawn.
 * Test runs the tool's Execute and shows its elapsed time and output text.
 */
using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;
using BelnoTor.Properties;


namespace BelnoTor.DvGenTextII
{
    public partial class FrmGenTextII : Form
    {


        /// <summary>
        /// Row index of TxtBs in lvwContext. The list is built from a one-element list, so row 0 is
        /// the only row.
        /// </summary>
        private const int NoCur = 0;

        private dvGenTextII dvTool;




        /// <summary>
        /// dv is only stored here and first read in FrmGenTextII_Load, so it must be set before the
        /// form is shown.
        /// </summary>
        public FrmGenTextII(dvGenTextII dv)
        {
            InitializeComponent();
            Icon = Resources.vd;
            dvTool = dv;
        }
        private void FrmGenTextII_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            lvwContext.InitializeListView(new System.Collections.Generic.List<ComDataBase>() {dvTool.TxtBs});
            InitializeVars();
            // Setting SelectedIndex inside this call raises cbxQuoteType_SelectedIndexChanged, so
            // eQType and btnSetType.Enabled are set before the user touches the combo box.
            InitializeQuoteTypeCbx();
            //界面显示
            //基本参数
            chkIsRemoveTail.Checked = dvTool.IsRemoveTail;
            tbxSeparator.Text = dvTool.CmdSeparator;
            tbxCmdTail.Text = dvTool.CmdTail;
            tbxCmdHead.Text = dvTool.CmdHead;
            tbxNoFormat.Text = dvTool.TrsNoFormate;
            tbxUtSeparator.Text = dvTool.UtSeparator;
            tbxTrsState.Text = dvTool.TrsState;
            chkTrsState.Checked = dvTool.IsTrsState;
            chkTrsNo.Checked = dvTool.IsTrsNo;
            chkUseUtHead.Checked = dvTool.IsUseHead;
            chkUseUtTail.Checked = dvTool.IsUseTail;
            //数据选择及设定
            var isEmpty = dvTool.TxtBs.QtData.IsEmpty
                            && (dvTool.TxtBs.QType == QuoteType.单数值
                            || dvTool.TxtBs.QType == QuoteType.包装器数值
                            || dvTool.TxtBs.QType == QuoteType.角度);

            tbxShowName.Text = dvTool.TxtBs.QtData.ToString();
            tbxSelectedValue.Text = dvTool.TxtBs.Value.ToString();
            // The value box is editable only while nothing is referenced and the type is read as a
            // single number; otherwise it just shows the referenced value.
            tbxSelectedValue.ReadOnly = !isEmpty;
            // sFormat such as "f3" is shown as "3". TrimStart removes every leading 'f', not just
            // one.
            tbxDeciPlaces.Text = dvTool.TxtBs.sFormat.TrimStart(new char[]{'f'});
            tbxOK.Text = dvTool.TxtBs.OK;
            tbxNG.Text = dvTool.TxtBs.NG;
            // 按列表中选择条目更新界面
            UpdateTbxByListSelectedIndex();
        }
        private void InitializeVars()
        {
            lvwContext.RefreshLvwItems();
        }
        /// <summary>
        /// Items are added in QTypeName order, and the selected index is later cast straight to
        /// QuoteType, so that order must match the enum's numeric values.
        /// </summary>
        private void InitializeQuoteTypeCbx()
        {
            var quoteTypeNames = dvTool.QTypeName;
            for (int index = 0; index < quoteTypeNames.Length; index++)
            {
                cbxQuoteType.Items.Add(quoteTypeNames[index]);
            }
            // QTypeName needs at least two entries, or setting index 1 throws.
            cbxQuoteType.SelectedIndex = 1;
        }





        /// <summary>
        /// 选择一个引用值
        /// </summary>
        private void btnSelectionValue_Click(object sender, EventArgs e)
        {
            FrmQuoteValue frmQv = new FrmQuoteValue();
            frmQv.quoteType = dvTool.TxtBs.QType;
            frmQv.toolInst = dvTool.toolInst;
            // 打开一个对话框并传回一个数据区和地址或名称对
            if (frmQv.ShowDialog() == DialogResult.OK)
            {
                // Stores the dialog's property path as the reference of row 0, which is TxtBs.
                dvTool.SetListQuote(NoCur, frmQv.PtyPath);
                UpdateTbxByListSelectedIndex();
                lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtBs);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the way to close it; it saves nothing
            // from the controls.
            DialogResult = DialogResult.OK;
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Execute fills EspTime and ShowText, which UpdateListForTest then reads.
            dvTool.Execute();
            UpdateListForTest();
        }
        /// <summary>
        /// 删除引用
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A fresh PropertyPath counts as empty, so for the three numeric types the value box
            // becomes editable again.
            dvTool.TxtBs.QtData = new PropertyPath();
            // 重新显示界面
            UpdateTbxByListSelectedIndex();
            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtBs);
        }
        /// <summary>
        /// 设置
        /// </summary>
        private void btnSetVar_Click(object sender, EventArgs e)
        {
            SetParameter();
        }
        private void SetParameter()
        {
            dvTool.IsTrsNo = chkTrsNo.Checked;
            dvTool.TrsNoFormate = tbxNoFormat.Text;
            dvTool.IsUseHead = chkUseUtHead.Checked;
            dvTool.CmdHead = tbxCmdHead.Text;
            dvTool.CmdTail = tbxCmdTail.Text;
            dvTool.IsUseTail = chkUseUtTail.Checked;
            dvTool.IsTrsState = chkTrsState.Checked;
            dvTool.UtSeparator = tbxUtSeparator.Text;
            dvTool.TrsState = tbxTrsState.Text;


            //如果是直接输入数据，把数据写入选择值，为兼容
            if (dvTool.TxtBs.QtData.IsEmpty)
            {
                // With no reference, a String type takes the text as is. Any other type takes it
                // only if it parses as a float, so "abc" leaves Value unchanged.
                if (dvTool.TxtBs.QType == QuoteType.String)
                    dvTool.TxtBs.Value = tbxSelectedValue.Text;
                else if (float.TryParse(tbxSelectedValue.Text, out float value))
                    dvTool.TxtBs.Value = tbxSelectedValue.Text;
                // Execute reads the constant from the quote.
                dvTool.TxtBs.QtData.Value = dvTool.TxtBs.Value;
            }

            if (tbxDeciPlaces.Text != null)
                dvTool.TxtBs.address  = tbxDeciPlaces.Text;

            dvTool.TxtBs.OK = tbxOK.Text;
            dvTool.TxtBs.NG = tbxNG.Text;

            dvTool.IsRemoveTail = chkIsRemoveTail.Checked;
            dvTool.CmdSeparator = tbxSeparator.Text;
            // "3" becomes "f3". Text that is not an integer leaves sFormat as it was.
            if (int.TryParse(tbxDeciPlaces.Text, out int decimals))
                dvTool.TxtBs.sFormat = "f" + decimals.ToString();

            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtBs);
        }
        private void UpdateTbxByListSelectedIndex()
        {
            // With an empty list the whole value-config group and the Set button are disabled.
            bool isSel = lvwContext.IsNotEmpty;
            gpxValueCfg.Enabled = isSel;
            btnSetVar.Enabled = isSel;
            tbxDeciPlaces.Enabled = isSel;
            bool isEmpty = dvTool.TxtBs.QtData.IsEmpty
                            && (dvTool.TxtBs.QType == QuoteType.单数值
                            || dvTool.TxtBs.QType == QuoteType.包装器数值
                            || dvTool.TxtBs.QType == QuoteType.角度);

            tbxShowName.Text = dvTool.TxtBs.QtData.ToString();
            tbxSelectedValue.Text = dvTool.TxtBs.Value.ToString();
            tbxSelectedValue.ReadOnly = !isEmpty;
            tbxDeciPlaces.Text = dvTool.TxtBs.sFormat.TrimStart(new char[] { 'f' });
        }
        private void UpdateListForTest()
        {
            // Shows the last Execute time in milliseconds.
            lblEspTime.Text = "耗时：" + dvTool.EspTime.ToString() + " ms";
            tbxShowText.Text = dvTool.ShowText;
            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtBs);
        }
        /// <summary>
        /// 设置数据类型
        /// </summary>
        private void btnSetType_Click(object sender, EventArgs e)
        {
            // Applies the type last chosen in the combo box; this button is enabled only for the
            // types listed in the handler below.
            dvTool.TxtBs.QType = eQType;
            lvwContext.RefreshTextSubItems(NoCur, dvTool.TxtBs);
        }
        private QuoteType eQType;
        private void cbxQuoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on the combo items being in enum order.
            eQType = (QuoteType)cbxQuoteType.SelectedIndex;
            // 只有包括这些类型的才能设置
            bool enabled = eQType == QuoteType.单数值
                        || eQType == QuoteType.包装器数值
                        || eQType == QuoteType.角度
                        || eQType == QuoteType.二维点位
                        || eQType == QuoteType.三维点位
                        || eQType == QuoteType.类型
                        || eQType == QuoteType.一维数组
                        || eQType == QuoteType.二维数组
                        || eQType == QuoteType.三维数组
                        || eQType == QuoteType.类型组
                        || eQType == QuoteType.字符串数组;
            btnSetType.Enabled = enabled;
        }

        private void chkTrsState_CheckedChanged(object sender, EventArgs e)
        {
            // The OK/NG texts apply only with state conversion on. The panel starts disabled in
            // the designer, and Load enables it by setting chkTrsState.Checked, which raises this
            // handler when the value changes.
            pnlBOOL.Enabled = chkTrsState.Checked;
        }
    }

}
