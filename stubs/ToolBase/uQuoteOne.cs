// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace BelnoTor.ToolBase
{
    /// <summary>Raised with the reference a user picked.</summary>
    public class RefreshQuoteValueChangeArgs : EventArgs
    {
        public RefreshQuoteValueChangeArgs(PropertyPath pty)
        {
            Pty = pty;
        }

        public PropertyPath Pty { get; private set; }
    }

    /// <summary>
    /// One reference: shows the current path, or the constant when it has none. "…" picks
    /// another tool's result (FrmQuoteValue); typing in the box sets a constant.
    /// </summary>
    public class uQuoteOne : UserControl
    {
        readonly TextBox tbxQuote = new TextBox { Name = "tbxQuote", Dock = DockStyle.Fill };
        readonly Button btnQuote = new Button { Name = "btnQuote", Text = "…", Dock = DockStyle.Right, Width = 30 };
        bool refreshing;

        public uQuoteOne()
        {
            Controls.Add(tbxQuote);
            Controls.Add(btnQuote);
            Height = 24;
            tbxQuote.TextChanged += OnConstantChanged;
            btnQuote.Click += OnPickClick;
        }

        /// <summary>The kind of value the reference stands for.</summary>
        public QuoteType yQuote { get; set; }

        public Dictionary<string, DvTsBase> toolInst { get; set; }

        public event EventHandler<RefreshQuoteValueChangeArgs> RefreshQuoteValueNotify;

        public void RefreshText(PropertyPath pty)
        {
            refreshing = true;
            tbxQuote.Text = pty.IsEmpty ? Convert.ToString(pty.Value, CultureInfo.InvariantCulture) : pty.ToString();
            refreshing = false;
        }

        void OnConstantChanged(object sender, EventArgs e)
        {
            if (refreshing) return;
            double d;
            var pty = new PropertyPath();
            if (double.TryParse(tbxQuote.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                pty.Value = (float)d;
            else
                pty.Value = tbxQuote.Text;
            Raise(pty, false);
        }

        void OnPickClick(object sender, EventArgs e)
        {
            using (var dlg = new FrmQuoteValue { quoteType = yQuote, toolInst = toolInst })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Raise(dlg.PtyPath, true);
            }
        }

        void Raise(PropertyPath pty, bool show)
        {
            if (show) RefreshText(pty);
            var handler = RefreshQuoteValueNotify;
            if (handler != null) handler(this, new RefreshQuoteValueChangeArgs(pty));
        }
    }
}
