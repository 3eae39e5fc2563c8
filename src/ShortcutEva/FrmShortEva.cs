using System;
using System.Windows.Forms;
using BelnoTor.DvEvaluate;

namespace BelnoTor.ShortcutEva
{
    /// <summary>
    /// Property dialog of the shortcut tool: the rules and limits of every evaluation tool of the
    /// job in one place. A set row is written back to its evaluation tool at once.
    /// </summary>
    public partial class FrmShortEva : Form
    {
        dvShortEva dvTool;

        public FrmShortEva(dvShortEva dv)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = dv;
        }

        private void FrmShortEva_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            // Takes copies of the evaluation tools' items; EvaTlNames is null before this.
            dvTool.RefreshEvaluateLimit();
            cbxOpt.Items.AddRange(Enum.GetNames(typeof(EvaOpt)));
            for (int i = 0; i < dvTool.EvaTlNames.Length; i++)
            {
                // Combo index i is the tool EvaTlNames[i].
                cbxEvaTool.Items.Add(dvTool.GetEvaUserName(i));
            }
            if (cbxEvaTool.Items.Count > 0)
            {
                cbxEvaTool.SelectedIndex = 0;
            }
            UpdateTbxBySelectedRow();
        }

        /// <summary>The evaluation tool shown, or "" when there is none.</summary>
        string EvaName
        {
            get { return cbxEvaTool.SelectedIndex >= 0 ? dvTool.EvaTlNames[cbxEvaTool.SelectedIndex] : ""; }
        }

        /// <summary>The row being edited, or -1.</summary>
        int NoCur
        {
            get { return lvwLimits.SelectedIndices.Count > 0 ? lvwLimits.SelectedIndices[0] : -1; }
        }

        private void cbxEvaTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvwLimits.Items.Clear();
            var list = dvTool.GetEvaList(EvaName);
            for (int i = 0; i < list.Count; i++)
            {
                lvwLimits.Items.Add(i.ToString());
                for (int n = 0; n < 5; n++)
                {
                    lvwLimits.Items[i].SubItems.Add("");
                }
                RefreshRow(i);
            }
            UpdateTbxBySelectedRow();
        }

        void RefreshRow(int i)
        {
            EvaBase eva = dvTool.GetEvaList(EvaName)[i];
            lvwLimits.Items[i].SubItems[1].Text = eva.ToolDesc;
            lvwLimits.Items[i].SubItems[2].Text = eva.QtData.ToString();
            lvwLimits.Items[i].SubItems[3].Text = eva.eOpt.ToString();
            lvwLimits.Items[i].SubItems[4].Text = eva.MinLimit.ToString();
            lvwLimits.Items[i].SubItems[5].Text = eva.MaxLimit.ToString();
        }

        private void lvwLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTbxBySelectedRow();
        }

        void UpdateTbxBySelectedRow()
        {
            int i = NoCur;
            gpxLimit.Enabled = i >= 0;
            if (i >= 0)
            {
                EvaBase eva = dvTool.GetEvaList(EvaName)[i];
                float max = eva.MaxLimit;
                dvTool.GetEvaListUp(EvaName, i, ref max);
                cbxOpt.SelectedIndex = (int)eva.eOpt;
                tbxMin.Text = eva.MinLimit.ToString();
                tbxMax.Text = max.ToString();
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int i = NoCur;
            float value;
            dvTool.SetEvaList(EvaName, i, (EvaOpt)cbxOpt.SelectedIndex);
            // Text that does not parse leaves the stored limit as it was.
            if (float.TryParse(tbxMin.Text, out value))
            {
                dvTool.SetEvaListDn(EvaName, i, value);
            }
            if (float.TryParse(tbxMax.Text, out value))
            {
                dvTool.SetEvaListUp(EvaName, i, value);
            }
            // The edited copies go to the evaluation tools, which use them from their next run.
            dvTool.SetEvaluateLimit();
            RefreshRow(i);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
