/*
 * Shows global variables in a details list with grid lines and full-row selection: an unlabelled
 * narrow column, then name, value and description.
 */
namespace BelnoTor.SystemTool
{
    using System.Windows.Forms;
    using BelnoTor.ToolBase;

    internal class uListViewGvar : uListViewObj
    {
        public override void InitializeListView()
        {
            base.View = View.Details;
            base.FullRowSelect = true;
            base.GridLines = true;
            base.Columns.Add("", 30, HorizontalAlignment.Center);
            base.Columns.Add("变量名", 100, HorizontalAlignment.Center);
            base.Columns.Add("值", 150, HorizontalAlignment.Center);
            base.Columns.Add("描述", 300, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Sub-item 0 is the item's own text, so these three adds fill columns 1 to 3 in header
        /// order.
        /// </summary>
        public override void AddListSubItems(int i, object obj)
        {
            GvarBase gvar = (GvarBase) obj;
            base.Items[i].SubItems.Add(gvar.Name);
            base.Items[i].SubItems.Add(gvar.Text.ToString());
            base.Items[i].SubItems.Add(gvar.Describe);
        }

        public override void RefreshTextSubItems(int i, object obj)
        {
            GvarBase gvar = (GvarBase) obj;
            // Rows whose index is not below the number of TxtDict entries are left unchanged;
            // BeginUpdate and EndUpdate hold off redrawing until all three cells are set.
            if (base.TxtDict.Count > i)
            {
                base.BeginUpdate();
                base.Items[i].SubItems[1].Text = gvar.Name;
                base.Items[i].SubItems[2].Text = gvar.Text.ToString();
                base.Items[i].SubItems[3].Text = gvar.Describe;
                base.EndUpdate();
            }
        }
    }
}
