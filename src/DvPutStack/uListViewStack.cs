/*
 * Shows QtDataBase entries as rows of a five-column detail list. InitializeListView defines the
 * columns, AddListSubItems fills a new row's type, expression, value and description cells, and
 * RefreshTextSubItems rewrites those cells in place.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvPutStack
{
    class uListViewStack: uListViewQT
    {
        public override void InitializeListView()
        {
            View = View.Details;
            FullRowSelect = true;
            GridLines = true;
            Columns.Add("序号", 40, HorizontalAlignment.Center);
            Columns.Add("类型", 60, HorizontalAlignment.Center);
            Columns.Add("表达式", 120, HorizontalAlignment.Left);
            Columns.Add("值", 75, HorizontalAlignment.Left);
            Columns.Add("注释", 95, HorizontalAlignment.Left);
        }

        /// <summary>
        /// The four sub-items follow the item's main text, so their order must match the columns. A
        /// non-QtDataBase obj makes the cast throw.
        /// </summary>
        public override void AddListSubItems(int i, object obj)
        {
            QtDataBase Qt = (QtDataBase)obj;
            Items[i].SubItems.Add(Qt.QType.ToString());
            Items[i].SubItems.Add(Qt.QtData.ToString());
            Items[i].SubItems.Add(Qt.Value.ToString());
            Items[i].SubItems.Add(Qt.Description);
        }

        public override void RefreshTextSubItems(int i, object obj)
        {
            QtDataBase Qt = (QtDataBase)obj;
            // Rows are rewritten only when TxtDict holds more than i entries.
            if (TxtDict.Count > i)
            {
                // Suspending redraw lets the four text changes repaint once.
                BeginUpdate();
                Items[i].SubItems[1].Text = Qt.QType.ToString();
                Items[i].SubItems[2].Text = Qt.QtData.ToString();
                Items[i].SubItems[3].Text = Qt.Value.ToString();
                Items[i].SubItems[4].Text = Qt.Description;
                EndUpdate();
            }
        }
    }
}
