/*
 * Lets the user pick the shape type of a dvUserData tool and edit its numeric inputs. Four label
 * and input-control pairs are held in arrays whose indexes match the tool's PtyIn entries. On load
 * each control is bound to the tool, and its change notice writes back into PtyIn. RefreshInputs
 * shows one pair per PtyIn entry. A user type change rebuilds PtyIn through InitializePty.
 */
using System;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// frmUserData: the shape type and its numeric inputs
    /// </summary>
    public partial class FrmUserData : Form
    {
        dvUserData dvTool;
        Label[] lblIn;
        uQuoteFloat[] uQuoteIn;
        // Input labels by UserType: PointF2, PointF3, LineF2, CircleF.
        static readonly string[][] InNames =
        {
            new[] { "X", "Y" }, new[] { "X", "Y", "R" }, new[] { "X1", "Y1", "X2", "Y2" }, new[] { "X", "Y", "R" }
        };

        public FrmUserData(dvUserData tool)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = tool;
            lblIn = new[] { lblIn0, lblIn1, lblIn2, lblIn3 };
            uQuoteIn = new[] { uQuoteIn0, uQuoteIn1, uQuoteIn2, uQuoteIn3 };
        }

        private void FrmUserData_Load(object sender, EventArgs e)
        {
            Text = dvTool.FormText;
            foreach (uQuoteFloat uQuote in uQuoteIn)
            {
                uQuote.toolInst = dvTool.toolInst;
                uQuote.RefreshQuoteValueNotify += OnRefreshQuoteInNotify;
            }
            cbxType.Items.AddRange(Enum.GetNames(typeof(dvUserData.UserType)));
            // Setting the index here fires SelectedIndexChanged, but the combo is not focused yet,
            // so the loaded inputs are kept.
            cbxType.SelectedIndex = dvTool._iType;
            RefreshInputs();
        }
        private void RefreshInputs()
        {
            for (int i = 0; i < uQuoteIn.Length; i++)
            {
                // Pairs past PtyIn.Length are hidden. For example, type index 2 with four entries
                // is labelled X1, Y1, X2, Y2.
                bool used = i < dvTool.PtyIn.Length;
                lblIn[i].Visible = uQuoteIn[i].Visible = used;
                if (used)
                {
                    lblIn[i].Text = InNames[dvTool._iType][i];
                    uQuoteIn[i].RefreshText(dvTool.PtyIn[i]);
                }
            }
        }
        private void OnRefreshQuoteInNotify(object sender, RefreshQuoteValueChangeArgs e)
        {
            // The sender's position in uQuoteIn is the PtyIn index it edits.
            dvTool.PtyIn[Array.IndexOf(uQuoteIn, sender)] = e.Pty;
        }
        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user selection changes the type; it discards the inputs of the old type.
            if (cbxType.Focused)
            {
                dvTool.InitializePty(cbxType.SelectedIndex);
                RefreshInputs();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
