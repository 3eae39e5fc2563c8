// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Edits a condition. Picking a path, an operator or a value writes "path op value" into the
    /// expression box, which can also be edited by hand (see Expression for the text).
    /// </summary>
    public class FrmExpression : Form
    {
        readonly TextBox tbxPath = new TextBox { Name = "tbxPath", ReadOnly = true, Bounds = new Rectangle(60, 12, 250, 23) };
        readonly Button btnPath = new Button { Name = "btnPath", Text = "…", Bounds = new Rectangle(316, 11, 40, 25) };
        readonly CheckBox chkLoop = new CheckBox { Name = "chkLoop", Text = "跟随循环", Bounds = new Rectangle(60, 42, 120, 24) };
        readonly ComboBox cbxOperator = new ComboBox { Name = "cbxOperator", DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(60, 72, 80, 23) };
        readonly TextBox tbxValue = new TextBox { Name = "tbxValue", Bounds = new Rectangle(150, 72, 160, 23) };
        readonly TextBox tbxExpress = new TextBox { Name = "tbxExpress", Bounds = new Rectangle(60, 106, 296, 23) };
        readonly Button btnOk = new Button { Name = "btnOk", Text = "确定", Bounds = new Rectangle(184, 142, 80, 28) };
        readonly Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Bounds = new Rectangle(276, 142, 80, 28), DialogResult = DialogResult.Cancel };

        public FrmExpression(PropertyPath pty)
        {
            PtyPath = pty.Clone();
            Text = "条件";
            ClientSize = new Size(370, 182);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "引用", Bounds = new Rectangle(12, 15, 45, 20) });
            Controls.Add(new Label { Text = "比较", Bounds = new Rectangle(12, 75, 45, 20) });
            Controls.Add(new Label { Text = "表达式", Bounds = new Rectangle(6, 109, 52, 20) });
            Controls.AddRange(new Control[] { tbxPath, btnPath, chkLoop, cbxOperator, tbxValue, tbxExpress, btnOk, btnCancel });
            CancelButton = btnCancel;
            cbxOperator.Items.AddRange(new object[] { "==", "!=", ">", ">=", "<", "<=" });
            cbxOperator.SelectedIndex = 0;
            tbxPath.Text = PtyPath.ToString();
            chkLoop.Checked = PtyPath.IsForLoop;
            btnPath.Click += OnPathClick;
            cbxOperator.SelectedIndexChanged += (s, e) => Compose();
            tbxValue.TextChanged += (s, e) => Compose();
            btnOk.Click += OnOkClick;
        }

        public Dictionary<string, DvTsBase> toolInst { get; set; }

        /// <summary>The kind of value the path is picked for.</summary>
        public QuoteType quoteType { get; set; }

        public string sExpress
        {
            get { return tbxExpress.Text; }
            set { tbxExpress.Text = value; }
        }

        /// <summary>The path the condition starts with; IsForLoop as ticked.</summary>
        public PropertyPath PtyPath { get; private set; }

        void OnPathClick(object sender, EventArgs e)
        {
            using (var dlg = new FrmQuoteValue { quoteType = quoteType, toolInst = toolInst })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                PtyPath = dlg.PtyPath;
                tbxPath.Text = PtyPath.ToString();
                chkLoop.Checked = PtyPath.IsForLoop;
                Compose();
            }
        }

        /// <summary>Writes "path op value"; a value that is no number, boolean or path is quoted.</summary>
        void Compose()
        {
            string value = tbxValue.Text.Trim();
            bool plain = Expression.FirstPath(value) == ""
                || (toolInst != null && toolInst.ContainsKey(new PropertyPath(value).ToolName));
            if (!plain) value = "\"" + value + "\"";
            tbxExpress.Text = PtyPath.ToString() + " " + cbxOperator.Text + " " + value;
        }

        void OnOkClick(object sender, EventArgs e)
        {
            PtyPath.IsForLoop = chkLoop.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
