/*
 * Shows EvaBase items as rows under eight centered columns. InitializeListView adds the headers,
 * AddListSubItems pads a new row, and RefreshTextSubItems then writes subitems 1 to 7 by index, so
 * padding must come first.
 */
using System.Windows.Forms;
using BelnoTor.ToolBase;
namespace BelnoTor.DvEvaluate
{
    /// <summary>
    /// List view for evaluation items: one row per EvaBase, with seven subitems after the row's
    /// own first column.
    /// </summary>
    class uListViewEva : uListViewBase<EvaBase>
    {
        public override void InitializeListView()
        {
            this.GridLines = true;
            this.Columns.Add("序号", 36, HorizontalAlignment.Center);
            this.Columns.Add("描述", 70, HorizontalAlignment.Center);
            this.Columns.Add("引用", 120, HorizontalAlignment.Center);
            this.Columns.Add("判定", 80, HorizontalAlignment.Center);
            this.Columns.Add("下限", 60, HorizontalAlignment.Center);
            this.Columns.Add("上限", 60, HorizontalAlignment.Center);
            this.Columns.Add("值", 60, HorizontalAlignment.Center);
            this.Columns.Add("结果", 50, HorizontalAlignment.Center);
        }
        /// <summary>
        /// The row's own text plus seven empty subitems gives eight cells, one per header. Without
        /// this padding, the indexed writes in RefreshTextSubItems would go out of range.
        /// </summary>
        public override void AddListSubItems(int i, object obj)
        {
            for (int n = 0; n < 7; n++)
            {
                this.Items[i].SubItems.Add("");
            }
            RefreshTextSubItems(i, obj);
        }
        /// <summary>
        /// The subitem order must match the column headers.
        /// </summary>
        public override void RefreshTextSubItems(int i, object obj)
        {
            EvaBase eva = (EvaBase)obj;
            // An index outside the rows is silently skipped. The cast above runs first, so a
            // non-EvaBase obj still throws.
            if (i >= 0 && i < this.Items.Count)
            {
                this.Items[i].SubItems[1].Text = eva.ToolDesc;
                this.Items[i].SubItems[2].Text = eva.QtData.ToString();
                this.Items[i].SubItems[3].Text = eva.eOpt.ToString();
                this.Items[i].SubItems[4].Text = eva.MinLimit.ToString();
                this.Items[i].SubItems[5].Text = eva.MaxLimit.ToString();
                this.Items[i].SubItems[6].Text = eva.ValueF.ToString();
                // The boolean result is shown as "T" or "F".
                this.Items[i].SubItems[7].Text = eva.ValueB ? "T" : "F";
            }
        }
    }
}
