/*
 * Shows the entries of a data record in a details list, one row per StaCsvBase. AddListSubItems
 * adds blank cells and RefreshTextSubItems fills them, so a row can later be redrawn in place.
 */
using System.Windows.Forms;
using BelnoTor.ToolBase;
namespace BelnoTor.DvSaveTxt
{
    /// <summary>
    /// List view for the entries of a data record: one row per StaCsvBase, in column order.
    /// </summary>
    class uListViewSaveTxt : uListViewBase<StaCsvBase>
    {
        /// <summary>
        /// Seven columns: the index column, then six that RefreshTextSubItems fills.
        /// </summary>
        public override void InitializeListView()
        {
            this.GridLines = true;
            this.Columns.Add("序号", 36, HorizontalAlignment.Center);
            this.Columns.Add("描述", 80, HorizontalAlignment.Center);
            this.Columns.Add("类型", 80, HorizontalAlignment.Center);
            this.Columns.Add("引用", 140, HorizontalAlignment.Center);
            this.Columns.Add("值", 100, HorizontalAlignment.Center);
            this.Columns.Add("换行", 40, HorizontalAlignment.Center);
            this.Columns.Add("去尾", 40, HorizontalAlignment.Center);
        }
        /// <summary>
        /// The item's own text is the first subitem, so six blanks bring it to seven cells, one per
        /// column.
        /// </summary>
        public override void AddListSubItems(int i, object obj)
        {
            for (int n = 0; n < 6; n++)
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
            StaCsvBase st = (StaCsvBase)obj;
            // An index outside the items is ignored and nothing changes.
            if (i >= 0 && i < this.Items.Count)
            {
                this.Items[i].SubItems[1].Text = st.Description;
                this.Items[i].SubItems[2].Text = st.QType.ToString();
                this.Items[i].SubItems[3].Text = st.QtData.ToString();
                this.Items[i].SubItems[4].Text = st.Value;
                // The two flags are shown as T or F.
                this.Items[i].SubItems[5].Text = st.IsUseEnter ? "T" : "F";
                this.Items[i].SubItems[6].Text = st.IsRemTail ? "T" : "F";
            }
        }
    }
}
