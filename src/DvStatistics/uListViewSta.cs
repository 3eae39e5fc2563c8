/*
 * Shows counted checks in a details list, one row per StaCsvBase with its description, reference,
 * value, OK, NG and total counts and yield. AddListSubItems adds blank cells and
 * RefreshTextSubItems fills them, so counts can be redrawn in place.
 */
using System.Windows.Forms;
using BelnoTor.ToolBase;
namespace BelnoTor.DvStatistics
{
    /// <summary>
    /// List view for the counted checks: one row per StaCsvBase with its counts and yield.
    /// </summary>
    class uListViewSta : uListViewBase<StaCsvBase>
    {
        /// <summary>
        /// Eight columns: the index column, then seven that RefreshTextSubItems fills.
        /// </summary>
        public override void InitializeListView()
        {
            this.GridLines = true;
            this.Columns.Add("序号", 36, HorizontalAlignment.Center);
            this.Columns.Add("描述", 80, HorizontalAlignment.Center);
            this.Columns.Add("判定", 130, HorizontalAlignment.Center);
            this.Columns.Add("值", 50, HorizontalAlignment.Center);
            this.Columns.Add("OK", 50, HorizontalAlignment.Center);
            this.Columns.Add("NG", 50, HorizontalAlignment.Center);
            this.Columns.Add("总数", 50, HorizontalAlignment.Center);
            this.Columns.Add("良率", 50, HorizontalAlignment.Center);
        }
        public override void AddListSubItems(int i, object obj)
        {
            // The item's own text is the first subitem, so seven blanks bring it to eight cells,
            // one per column.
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
            StaCsvBase st = (StaCsvBase)obj;
            // An index outside the items is ignored and nothing changes.
            if (i >= 0 && i < this.Items.Count)
            {
                this.Items[i].SubItems[1].Text = st.Description;
                this.Items[i].SubItems[2].Text = st.QtData.ToString();
                this.Items[i].SubItems[3].Text = st.Value;
                this.Items[i].SubItems[4].Text = st.Ok.ToString();
                this.Items[i].SubItems[5].Text = st.Ng.ToString();
                this.Items[i].SubItems[6].Text = st.All.ToString();
                // OkPercent is shown with one decimal and a percent sign appended, so 97.26
                // appears as 97.3%.
                this.Items[i].SubItems[7].Text = string.Format("{0:f1}%", st.OkPercent);
            }
        }
    }
}
