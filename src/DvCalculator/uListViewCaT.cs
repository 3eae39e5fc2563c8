/*
 * Sets up a six-column details list for calculator entries and writes one row per QtDataBase item:
 * its description, operation name, expression text, expression value and computed value.
 */
using System.Windows.Forms;
using BelnoTor.ToolBase;
namespace BelnoTor.DvCalculator
{
    class uListViewCaT : uListViewQT
    {
        public override void InitializeListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.Columns.Add("序号", 36, HorizontalAlignment.Center);
            this.Columns.Add("名称", 40, HorizontalAlignment.Center);
            this.Columns.Add("运算函数", 70, HorizontalAlignment.Center);
            this.Columns.Add("表达式", 110, HorizontalAlignment.Center);
            this.Columns.Add("值", 60, HorizontalAlignment.Center);
            this.Columns.Add("运算值", 60, HorizontalAlignment.Center);
        }
        public override void AddListSubItems(int i, object obj)
        {
            // Column 0 holds the row's own text, so these five sub-items fill columns 1 to 5 in
            // header order; obj must be a QtDataBase, and Operate must convert to OptFunc.
            QtDataBase qt = (QtDataBase)obj;
            this.Items[i].SubItems.Add(qt.Description);
            this.Items[i].SubItems.Add(((OptFunc)qt.Operate).ToString());
            this.Items[i].SubItems.Add(qt.QtData.ToString());
            this.Items[i].SubItems.Add(qt.QtData.Value.ToString());
            this.Items[i].SubItems.Add(qt.Value.ToString());
        }
        public override void RefreshTextSubItems(int i, object obj)
        {
            QtDataBase qt = (QtDataBase)obj;
            // Rows at or past the TxtDict count are skipped; BeginUpdate and EndUpdate batch the
            // five writes into one redraw.
            if (TxtDict.Count > i)
            {
                this.BeginUpdate();
                this.Items[i].SubItems[1].Text = (qt.Description);
                this.Items[i].SubItems[2].Text = ((OptFunc)qt.Operate).ToString();
                this.Items[i].SubItems[3].Text = qt.QtData.ToString();
                this.Items[i].SubItems[4].Text = qt.QtData.Value.ToString();
                this.Items[i].SubItems[5].Text = qt.Value.ToString();
                this.EndUpdate();
            }
        }
    }
}
