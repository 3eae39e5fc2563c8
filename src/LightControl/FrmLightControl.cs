/*
 * Shows one dialog for two light controllers, strobe and normal, and sends each edit to the
 * manager or the current controller as soon as it is made. Load builds one row of spinners and
 * check boxes per channel in each group box and fills them from the controllers. Shared handlers
 * find the channel from a control's Tag and the controller from its parent group box. The
 * refreshing flag and the Focused checks keep values written by code from being sent back to the
 * lights.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// 光源设置: the strobe and normal light types, the delay between frames, and each channel's
    /// brightness, pulse time, on/off and trigger mode. Every edit goes to the light at once;
    /// 保存 writes the settings files.
    /// </summary>
    public partial class FrmLightControl : Form
    {
        /// <summary>
        /// Shared with the caller. The form keeps no controller of its own and asks this manager
        /// for the current strobe or normal controller every time.
        /// </summary>
        LightControlManager dvTool;

        // One control per channel, named after its column and channel index (e.g. nudStrobeLight0).
        NumericUpDown[] nudStrobeLight, nudStrobePulse, nudCommonLight;
        CheckBox[] chkStrobeOpen, chkStrobeHard, chkCommonOpen, chkCommonHard;
        // Set while the spinners are filled from the lights: a click on a spinner's arrows does not
        // focus it, so Focused cannot tell a user's change from a fill.
        bool refreshing;

        public FrmLightControl(LightControlManager manager)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.vd;
            dvTool = manager;
        }

        private void FrmLightControl_Load(object sender, EventArgs e)
        {
            cbxStrobeType.Items.AddRange(Enum.GetNames(typeof(LightControlManager.StrobeLightEnum)));
            // Setting SelectedIndex here raises SelectedIndexChanged while the box is not focused,
            // so no controller is switched. Casting the index back to the enum needs the enum
            // values to run 0, 1, 2… in name order.
            cbxStrobeType.SelectedIndex = (int)dvTool.CurrentStrobeLightEnum;
            cbxCommonType.Items.AddRange(Enum.GetNames(typeof(LightControlManager.CommonLightEnum)));
            cbxCommonType.SelectedIndex = (int)dvTool.CurrentCommonLightEnum;
            refreshing = true;
            nudDelay.Value = dvTool.delaytime;
            refreshing = false;

            // The channel rows follow LightControlBase.ChannelEnum.
            string[] names = LightControlBase.sChannelEnum;
            int count = names.Length;
            nudStrobeLight = new NumericUpDown[count];
            nudStrobePulse = new NumericUpDown[count];
            chkStrobeOpen = new CheckBox[count];
            chkStrobeHard = new CheckBox[count];
            nudCommonLight = new NumericUpDown[count];
            chkCommonOpen = new CheckBox[count];
            chkCommonHard = new CheckBox[count];
            for (int i = 0; i < count; i++)
            {
                // Rows are 30 pixels apart, so channel 0 sits at y=45 and channel 2 at y=105. Each
                // label is 4 pixels lower so its text lines up with the spinner.
                int y = 45 + i * 30;
                gbxStrobe.Controls.Add(new Label { Text = names[i], AutoSize = true, Location = new Point(10, y + 4) });
                // The maximum of 255 keeps the (byte) cast in nudLight_ValueChanged in range. The
                // pulse maximum set here is replaced by RefreshStrobe.
                nudStrobeLight[i] = AddNumber(gbxStrobe, "nudStrobeLight", i, 70, y, 255, nudLight_ValueChanged);
                nudStrobePulse[i] = AddNumber(gbxStrobe, "nudStrobePulse", i, 140, y, 32767, nudStrobePulse_ValueChanged);
                chkStrobeOpen[i] = AddCheck(gbxStrobe, "chkStrobeOpen", i, 220, y, chkOpen_CheckedChanged);
                chkStrobeHard[i] = AddCheck(gbxStrobe, "chkStrobeHard", i, 270, y, chkHard_CheckedChanged);
                gbxCommon.Controls.Add(new Label { Text = names[i], AutoSize = true, Location = new Point(10, y + 4) });
                nudCommonLight[i] = AddNumber(gbxCommon, "nudCommonLight", i, 70, y, 255, nudLight_ValueChanged);
                chkCommonOpen[i] = AddCheck(gbxCommon, "chkCommonOpen", i, 150, y, chkOpen_CheckedChanged);
                chkCommonHard[i] = AddCheck(gbxCommon, "chkCommonHard", i, 200, y, chkHard_CheckedChanged);
            }
            // Both refreshes index the arrays, so they can only run after the loop has filled
            // every row.
            RefreshStrobe();
            RefreshCommon();
        }

        /// <summary>
        /// The handler is shared by every row. The channel travels in Tag as a boxed int, and
        /// handlers read it back with Convert.ToByte.
        /// </summary>
        private static NumericUpDown AddNumber(GroupBox box, string name, int channel, int x, int y, int max, EventHandler changed)
        {
            NumericUpDown nud = new NumericUpDown { Name = name + channel, Tag = channel, Location = new Point(x, y), Size = new Size(60, 21), Maximum = max };
            nud.ValueChanged += changed;
            box.Controls.Add(nud);
            return nud;
        }

        private static CheckBox AddCheck(GroupBox box, string name, int channel, int x, int y, EventHandler changed)
        {
            CheckBox chk = new CheckBox { Name = name + channel, Tag = channel, Location = new Point(x, y), Size = new Size(20, 21) };
            chk.CheckedChanged += changed;
            box.Controls.Add(chk);
            return chk;
        }

        /// <summary>
        /// Shows the strobe controller's values; the manager replaces the controller on a type
        /// change, so it is read from the manager each time.
        /// </summary>
        private void RefreshStrobe()
        {
            LightControlBase light = dvTool.StrobeLightControl;
            WdpLightControl2 wdp = light as WdpLightControl2;
            HegLightControl heg = light as HegLightControl;
            refreshing = true;
            for (int i = 0; i < nudStrobeLight.Length; i++)
            {
                // Setting Value outside Minimum..Maximum throws, so each stored value must fit the
                // range of its spinner.
                nudStrobeLight[i].Value = light.iLightNum[i];
                // WDP keeps a tenth of the pulse time in a byte; HEG keeps milliseconds.
                nudStrobePulse[i].Maximum = wdp != null ? 255 * WdpLightControl2.ibeilv : 32767;
                // Maximum is set before Value so a WDP pulse up to 255 × ibeilv fits. When the
                // switch is from HEG, a lower Maximum can clamp the old value and raise
                // ValueChanged. The refreshing flag stops that from being sent.
                nudStrobePulse[i].Increment = wdp != null ? WdpLightControl2.ibeilv : 1;
                // A stored WDP byte n shows as n × ibeilv. A HEG time is capped at 32767 to fit
                // the spinner's Maximum.
                nudStrobePulse[i].Value = wdp != null ? wdp.iPluseTime[i] * WdpLightControl2.ibeilv : Math.Min(heg.iPluseTime[i], 32767);
                chkStrobeOpen[i].Checked = light.bChannelStatus[i];
                chkStrobeHard[i].Checked = light.bHardTrigger[i];
            }
            refreshing = false;
        }

        private void RefreshCommon()
        {
            LightControlBase light = dvTool.CommonLightControl;
            refreshing = true;
            for (int i = 0; i < nudCommonLight.Length; i++)
            {
                nudCommonLight[i].Value = light.iLightNum[i];
                chkCommonOpen[i].Checked = light.bChannelStatus[i];
                chkCommonHard[i].Checked = light.bHardTrigger[i];
            }
            refreshing = false;
        }

        /// <summary>
        /// All of a row's controls are added straight to gbxStrobe or gbxCommon, so the parent
        /// alone picks the controller. Anything outside gbxStrobe counts as the normal light.
        /// </summary>
        private LightControlBase LightOf(Control control)
        {
            return control.Parent == gbxStrobe ? dvTool.StrobeLightControl : dvTool.CommonLightControl;
        }

        private void cbxStrobeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a choice made by the user switches the controller. The refresh then reads from
            // the new controller, because the manager has replaced the old one.
            if (cbxStrobeType.Focused)
            {
                dvTool.ChangeStrobeLight((LightControlManager.StrobeLightEnum)cbxStrobeType.SelectedIndex);
                RefreshStrobe();
            }
        }

        private void cbxCommonType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxCommonType.Focused)
            {
                dvTool.ChangeCommonLight((LightControlManager.CommonLightEnum)cbxCommonType.SelectedIndex);
                RefreshCommon();
            }
        }

        private void nudDelay_ValueChanged(object sender, EventArgs e)
        {
            if (!refreshing)
            {
                // Code sets the delay only inside Load, while refreshing is true, so only the
                // user's changes reach SetDelayTime.
                dvTool.SetDelayTime((int)nudDelay.Value);
            }
        }

        private void nudLight_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            if (!refreshing)
            {
                // The spinner's range of 0–255 keeps the (byte) cast from losing anything.
                LightOf(nud).SetLightNum(Convert.ToByte(nud.Tag), (byte)nud.Value);
            }
        }

        private void nudStrobePulse_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            if (!refreshing)
            {
                byte channel = Convert.ToByte(nud.Tag);
                // The pulse setter differs by controller type, so the current strobe controller is
                // checked again here. Both setters get the value exactly as the spinner shows it.
                WdpLightControl2 wdp = dvTool.StrobeLightControl as WdpLightControl2;
                if (wdp != null)
                {
                    wdp.SetPluseTime(channel, (int)nud.Value);
                }
                else
                {
                    ((HegLightControl)dvTool.StrobeLightControl).SetPluseTime(channel, (int)nud.Value);
                }
            }
        }

        private void chkOpen_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // A click on a check box focuses it, while the Checked writes in the refresh methods
            // happen unfocused. Only user clicks therefore send anything.
            if (chk.Focused)
            {
                LightControlBase light = LightOf(chk);
                byte channel = Convert.ToByte(chk.Tag);
                // Open/CloseChannel only send; the status kept in the file is set here.
                light.bChannelStatus[channel] = chk.Checked;
                if (chk.Checked)
                {
                    light.OpenChannel(channel);
                }
                else
                {
                    light.CloseChannel(channel);
                }
            }
        }

        private void chkHard_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Focused)
            {
                LightControlBase light = LightOf(chk);
                byte channel = Convert.ToByte(chk.Tag);
                if (chk.Checked)
                {
                    // Unlike chkOpen, this handler stores no flag itself. The refresh below reads
                    // bHardTrigger back from the controller.
                    light.SetHardTrigger(channel);
                }
                else
                {
                    light.SetSoftTrigger(channel);
                }
                // A trigger change may set other channels' modes and brightness too.
                if (light == dvTool.StrobeLightControl)
                {
                    RefreshStrobe();
                }
                else
                {
                    RefreshCommon();
                }
            }
        }

        private void btnStrobeSerial_Click(object sender, EventArgs e)
        {
            // The dialog is opened on the controller the manager holds now, so after a type change
            // it shows the new controller's port.
            dvTool.StrobeLightControl.ShowSerialPort("频闪光源串口");
        }

        private void btnCommonSerial_Click(object sender, EventArgs e)
        {
            dvTool.CommonLightControl.ShowSerialPort("普通光源串口");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every edit has already been sent to the lights, so this only writes the settings
            // files. Closing without saving leaves the lights changed and the files as they were.
            dvTool.SaveParam();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is the only way to close it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
