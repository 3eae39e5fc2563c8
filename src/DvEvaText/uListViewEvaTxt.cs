using System.Windows.Forms;
using BelnoTor.ToolBase;
namespace BelnoTor.DvEvaText
{
    /// <summary>
    /// List view for text comparisons: one row per EvaTxtBase, with seven subitems after the
    /// row's own first column. A side without a reference shows only its fixed text.
    /// </summary>
    class uListViewEvaTxt : uListViewBase<EvaTxtBase>
    {
        public override void InitializeListView()
        {
            this.GridLines = true;
            this.Columns.Add("序号", 36, HorizontalAlignment.Center);
            this.Columns.Add("描述", 70, HorizontalAlignment.Center);
            this.Columns.Add("左引用", 100, HorizontalAlignment.Center);
            this.Columns.Add("左值", 80, HorizontalAlignment.Center);
            this.Columns.Add("比较", 50, HorizontalAlignment.Center);
            this.Columns.Add("右引用", 100, HorizontalAlignment.Center);
            this.Columns.Add("右值", 80, HorizontalAlignment.Center);
            this.Columns.Add("结果", 50, HorizontalAlignment.Center);
        }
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
            EvaTxtBase eva = (EvaTxtBase)obj;
            if (i >= 0 && i < this.Items.Count)
            {
                this.Items[i].SubItems[1].Text = eva.ToolDesc;
                this.Items[i].SubItems[2].Text = eva.QtDataL.ToString();
                this.Items[i].SubItems[3].Text = eva.ValueL;
                this.Items[i].SubItems[4].Text = eva.eOpt.ToString();
                this.Items[i].SubItems[5].Text = eva.QtDataR.ToString();
                this.Items[i].SubItems[6].Text = eva.ValueR;
                this.Items[i].SubItems[7].Text = eva.ValueB.ToString();
            }
        }
    }
}
