// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Picks a result of a tool of the job: lists every tool's results with their current
    /// values; an entry index ("[n]") and whether the loop index drives it can be added.
    /// </summary>
    public class FrmQuoteValue : Form
    {
        readonly ListView lvwResults = new ListView { Name = "lvwResults", View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Bounds = new System.Drawing.Rectangle(12, 12, 460, 300) };
        readonly TextBox tbxIndex = new TextBox { Name = "tbxIndex", Bounds = new System.Drawing.Rectangle(60, 322, 60, 23) };
        readonly CheckBox chkLoop = new CheckBox { Name = "chkLoop", Text = "跟随循环", Bounds = new System.Drawing.Rectangle(140, 322, 100, 24) };
        readonly Button btnOk = new Button { Name = "btnOk", Text = "确定", Bounds = new System.Drawing.Rectangle(300, 320, 80, 28) };
        readonly Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Bounds = new System.Drawing.Rectangle(392, 320, 80, 28), DialogResult = DialogResult.Cancel };

        public FrmQuoteValue()
        {
            Text = "选择引用";
            ClientSize = new System.Drawing.Size(484, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            lvwResults.Columns.Add("工具", 120);
            lvwResults.Columns.Add("结果", 140);
            lvwResults.Columns.Add("值", 180);
            Controls.Add(lvwResults);
            Controls.Add(new Label { Text = "索引", Bounds = new System.Drawing.Rectangle(12, 325, 45, 20) });
            Controls.AddRange(new Control[] { tbxIndex, chkLoop, btnOk, btnCancel });
            CancelButton = btnCancel;
            btnOk.Click += OnOkClick;
            Load += OnLoad;
        }

        /// <summary>The kind of value wanted.</summary>
        public QuoteType quoteType { get; set; }

        public Dictionary<string, DvTsBase> toolInst { get; set; }

        /// <summary>The picked reference, after OK.</summary>
        public PropertyPath PtyPath { get; private set; }

        void OnLoad(object sender, EventArgs e)
        {
            if (toolInst == null) return;
            foreach (var tool in toolInst)
                foreach (var result in tool.Value.ResultDataDict)
                    lvwResults.Items.Add(new ListViewItem(new[] { tool.Key, result.Key, ValueText.Of(result.Value) }));
        }

        void OnOkClick(object sender, EventArgs e)
        {
            if (lvwResults.SelectedItems.Count == 0) return;
            var item = lvwResults.SelectedItems[0];
            string index = tbxIndex.Text.Trim();
            PtyPath = new PropertyPath
            {
                ToolName = item.Text,
                ResultName = item.SubItems[1].Text,
                InstanceTxt = index == "" ? "" : "[" + index + "]",
                IsForLoop = chkLoop.Checked
            };
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Text of a result value; arrays, lists and dictionaries show their entries.</summary>
    internal static class ValueText
    {
        public static string Of(object value)
        {
            var dict = value as IDictionary;
            if (dict != null)
                return "{" + string.Join(", ", dict.Keys.Cast<object>().Select(k => k + ":" + Of(dict[k]))) + "}";
            if (value is IEnumerable && !(value is string))
                return "{" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Of)) + "}";
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }
    }
}
