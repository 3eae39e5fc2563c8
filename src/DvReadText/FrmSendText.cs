/*
 * Lets the user choose a text file and a separator for the point-reading tool, parse that file
 * into points on request, and view the tool's current points. The path and separator boxes write
 * into the tool on every edit, so the tool keeps the latest values even if no read happens. A read
 * checks that the file exists and hands the parsed list to the tool. It then redraws the list and
 * status text from the tool's own data, not from the parsed list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BelnoTor.Properties;
using BelnoTor.ToolBase;

namespace BelnoTor.DvReadText
{
    /// <summary>
    /// Imports the tool's point set from a text file: one point per line, the columns No, X, Y
    /// and State between separators, in the order the tool saves a point.
    /// </summary>
    public partial class FrmSendText : Form
    {
        dvReadText dvTool;

        public FrmSendText(dvReadText dv)
        {
            InitializeComponent();
            this.Icon = Resources.vd;
            dvTool = dv;
        }

        private void FrmSendText_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            // Assigning these boxes raises their TextChanged handlers, so both values are written
            // back into the tool before the list is drawn.
            tbxReadPath.Text = dvTool.ReadPath;
            tbxSeparator.Text = dvTool.Separator;
            RefreshPoints();
        }

        private void tbxReadPath_TextChanged(object sender, EventArgs e)
        {
            dvTool.ReadPath = tbxReadPath.Text;
        }

        private void tbxSeparator_TextChanged(object sender, EventArgs e)
        {
            // An empty box falls back to a comma.
            dvTool.Separator = tbxSeparator.Text == "" ? "," : tbxSeparator.Text;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件|*.txt;*.csv|所有文件|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                    tbxReadPath.Text = dlg.FileName;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // A missing file leaves the tool's points unchanged and only reports the path in the
            // status box.
            if (!File.Exists(dvTool.ReadPath))
            {
                tbxShowText.Text = "文件不存在：" + dvTool.ReadPath;
                return;
            }
            dvTool.RefreshResultData(ReadPoints(dvTool.ReadPath, dvTool.Separator));
            RefreshPoints();
        }

        /// <summary>
        /// One point per non-blank line. Missing columns, and numbers that do not parse, keep the
        /// point's defaults; extra columns are ignored.
        /// </summary>
        static List<RdBase> ReadPoints(string path, string separator)
        {
            List<RdBase> points = new List<RdBase>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() == "")
                    continue;
                // Split always returns at least one element, so cols[0] needs no length check. For
                // example, with separator "," the line "3, 1.5, 2,OK" gives No 3, X 1.5, Y 2 and
                // State OK after trimming.
                string[] cols = line.Split(new[] { separator }, StringSplitOptions.None);
                RdBase pt = new RdBase();
                int no;
                float x, y;
                if (int.TryParse(cols[0].Trim(), out no)) pt.No = no;
                if (cols.Length > 1 && float.TryParse(cols[1].Trim(), out x)) pt.X = x;
                if (cols.Length > 2 && float.TryParse(cols[2].Trim(), out y)) pt.Y = y;
                if (cols.Length > 3) pt.State = cols[3].Trim();
                points.Add(pt);
            }
            return points;
        }

        void RefreshPoints()
        {
            lvwContext.Items.Clear();
            for (int i = 0; i < dvTool.InData.Count; i++)
            {
                RdBase pt = dvTool.InData[i];
                // The first column is the row's position counted from 0, not the point's No. X and
                // Y show three decimals, so 1.5 appears as 1.500.
                lvwContext.Items.Add(new ListViewItem(new[] { i.ToString(), pt.No.ToString(), pt.X.ToString("f3"), pt.Y.ToString("f3"), pt.State }));
            }
            tbxShowText.Text = dvTool.ShowText;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, and it reports OK whether or not a
            // file was read.
            this.DialogResult = DialogResult.OK;
        }
    }
}
