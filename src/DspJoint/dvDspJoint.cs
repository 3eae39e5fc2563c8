/*
 * Tracks the pass/fail state of a fixed number of joined segments and shows them as a row of
 * numbered labels. Each Execute reads a segment number, a state and a text through three
 * PropertyPath inputs. When the number equals JointIni, the state array and the per-slot boolean
 * result are rebuilt first, so that segment opens a new round; then the matching slot is filled
 * and its state is written into the per-slot result. After InitializeResultData, ListJoint holds
 * DetectionNumber entries, and LoadParameters, DuplicateTool and InitializeAddTool each call it as
 * their last step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DspJoint
{
    public class dvDspJoint : DvTsBase
    {
        /// <summary>
        /// One entry per segment, indexed by segment number minus one. It is replaced by a new
        /// array on initialization and whenever Execute sees JointIni.
        /// </summary>
        public DspData[] ListJoint;

        /// <summary>
        /// Segment number that starts a new round. It defaults to 1, so the first segment clears
        /// all earlier states.
        /// </summary>
        public int JointIni;

        public PropertyPath PtyIndex;

        public PropertyPath PtyState;

        public PropertyPath PtyText;

        /// <summary>
        /// Lower bound in pixels for each label's width in GenJointLbl. It is loaded and saved with
        /// the other parameters.
        /// </summary>
        internal int MinWidth = 32;

        public dvDspJoint(ToolProperty tPy)
        {
            this.Name = tPy.ToolName;
            this.ToolPty = tPy;
            PtyIndex = new PropertyPath();       
            PtyState = new PropertyPath();
            PtyText = new PropertyPath();
            JointIni = 1;  
           
            // Ten slots until LoadParameters or DuplicateTool replaces the count.
            DetectionNumber = 10;
            ListJoint = new DspData[DetectionNumber];
            for (int i = 0; i < DetectionNumber; i++)
            {
                ListJoint[i] = new DspData();
            }
        }

        public enum PropertyRst
        {
            判定值,
            拼接个数,
            状态列表,
            拼接状态
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();

            ToolPty.ToolState = true;

            ListJoint = new DspData[DetectionNumber];
            for (int i = 0; i < DetectionNumber; i++)
            {
                ListJoint[i] = new DspData();
            }

            // PropertyNames[0] is 判定值, which is set true here and is not touched by Execute.
            SetResultData(PropertyNames[0], true);          
            SetResultData(PropertyRst.拼接个数.ToString(), DetectionNumber);
            SetResultData(PropertyRst.状态列表.ToString(), ListJoint);        
            // Per-slot booleans that Execute sets by zero-based index.
            SetResultData(PropertyRst.拼接状态.ToString(), GenInstanceDict(QuoteType.布尔型) as Dictionary<string, object>);
        }

        
        /// <summary>
        /// Clears the panel and adds one bordered label per slot, numbered 1 to DetectionNumber and
        /// laid side by side from the left edge. The labels are returned in slot order.
        /// </summary>
        public Label[] GenJointLbl(Panel ctrl)
        {
            ctrl.Controls.Clear();
            ctrl.AutoScroll = true;
            Label[] lblN = new Label[DetectionNumber];

            Point point = new Point(0, 0);

            // A 400-pixel panel with 10 slots gives 40-pixel labels. A 200-pixel panel gives 20,
            // which is raised to MinWidth 32, so the row is 320 pixels wide inside an AutoScroll
            // panel.
            int lblWidth = Math.Max(MinWidth, ctrl.Width / DetectionNumber);
            int lblHeigh = ctrl.Height;
            // When the minimum width is in force, the labels are made 18 pixels shorter than the
            // panel.
            if (lblWidth == MinWidth)
            {
                lblHeigh = ctrl.Height - 18;
            }

            for (int i = 0; i < DetectionNumber; i++)
            {
                lblN[i] = new Label();
                ctrl.Controls.Add(lblN[i]);
                point.X = i * lblWidth;
                lblN[i].BorderStyle = BorderStyle.FixedSingle;
                lblN[i].Location = point;
                lblN[i].Name = "lblJ" + i.ToString();
                lblN[i].Size = new Size(lblWidth, lblHeigh);
                lblN[i].TabIndex = i;
                lblN[i].Text = (i + 1).ToString();
                lblN[i].TextAlign = ContentAlignment.MiddleCenter;
            }

            return lblN;
        }

        public static string[] PropertyNames
        {
            get
            {
                return Enum.GetNames(typeof(PropertyRst));
            }
        }

        public override string ShowText
        {
            get
            {
                // Lists each slot's state in order, for example "状态显示：True | False | " for two
                // slots, with a trailing separator.
                string txt = string.Empty;

                for (int i = 0; i < DetectionNumber; i++)
                {
                    txt += ListJoint[i].State.ToString() + " | ";
                }

                return "状态显示：" + txt;
            }
        }

        /// <summary>
        /// 拼接处理
        /// </summary>
        public override void Execute()
        {
            // EspTime records this run's duration in milliseconds.
            swh.Reset();
            swh.Start();

            int dspIndex = PtyIndex.ValueI(toolInst);
            // The reset happens before the slot is written, so the starting segment's own state
            // survives into the new round. If JointIni lies outside 1..DetectionNumber, the arrays
            // are cleared but nothing is recorded for that number.
            if (dspIndex == JointIni)
            {
                ListJoint = new DspData[DetectionNumber];
                for (int i = 0; i < DetectionNumber; i++)
                {
                    ListJoint[i] = new DspData();
                }
                SetResultData(PropertyRst.拼接状态.ToString(), GenInstanceDict(QuoteType.布尔型) as Dictionary<string, object>);
            }

            // Segment numbers are 1-based: number 5 fills ListJoint[4]. Out-of-range numbers, such
            // as 0 or 11 with ten slots, change no slot but still republish the list below.
            if (dspIndex <= DetectionNumber && dspIndex > 0)
            {
                int index = dspIndex - 1;

                bool dstate = PtyState.ValueB(toolInst);
                // Joint encodes true as 1 and false as 2.
                ListJoint[index].Joint = dstate ? 1 : 2;
                ListJoint[index].State = dstate;
                ListJoint[index].Text = PtyText.ValueS(toolInst);
                SetResultData(PropertyRst.拼接状态.ToString(), index, dstate);
            }

            // Republished on every run because a reset replaces the array object.
            SetResultData(PropertyRst.状态列表.ToString(), ListJoint);

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {
        }

        public override void LoadParameters(XmlNode xNode)
        {
            // Attributes are matched by name in any order. Unknown names are ignored, missing ones
            // keep their current values, and Convert.ToInt32 throws on a non-numeric value.
            int xCnt = xNode.Attributes.Count;
            for (int i = 0; i < xCnt; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "DetectionNumber":
                        DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "JointIni":
                        JointIni = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "MinWidth":
                        MinWidth = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    // The No, St and Txt groups fill the index, state and text paths. Tl, Rst,
                    // Inst and Value map to ToolName, ResultName, InstanceTxt and Value.
                    case "TlNo":
                        PtyIndex.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstNo":
                        PtyIndex.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstNo":
                        PtyIndex.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "ValueNo":
                        PtyIndex.Value = xNode.Attributes[i].Value;
                        break;
                    case "TlSt":
                        PtyState.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstSt":
                        PtyState.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstSt":
                        PtyState.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "ValueSt":
                        PtyState.Value = xNode.Attributes[i].Value;
                        break;
                    case "TlTxt":
                        PtyText.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstTxt":
                        PtyText.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxt":
                        PtyText.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "ValueTxt":
                        PtyText.Value = xNode.Attributes[i].Value;
                        break;
                }
            }

            // Resizes ListJoint to the loaded DetectionNumber, which Execute's range check
            // assumes.
            InitializeResultData();
        }

        public override void DuplicateTool(string sltName)
        {
            // If no tool of this name exists, or it is another tool type, only the
            // reinitialization below runs.
            if (toolInst.ContainsKey(sltName))
            {
                dvDspJoint srcTool = toolInst[sltName] as dvDspJoint;
                if (srcTool != null)
                {
                    PtyState = srcTool.PtyState.Clone();
                    PtyIndex = srcTool.PtyIndex.Clone();
                    PtyText = srcTool.PtyText.Clone();

                    DetectionNumber = srcTool.DetectionNumber;
                    JointIni = srcTool.JointIni;
                    MinWidth = srcTool.MinWidth;
                }
                srcTool = null;
            }

            InitializeResultData();
        }

        /// <summary>
        /// Attribute names mirror LoadParameters, so a saved element reloads to the same settings.
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            xEl.SetAttribute("JointIni", JointIni.ToString());
            xEl.SetAttribute("MinWidth", MinWidth.ToString());

            xEl.SetAttribute("TlSt", PtyState.ToolName);
            xEl.SetAttribute("RstSt", PtyState.ResultName);
            xEl.SetAttribute("InstSt", PtyState.InstanceTxt);
            xEl.SetAttribute("ValueSt", PtyState.Value.ToString());

            xEl.SetAttribute("TlNo", PtyIndex.ToolName);
            xEl.SetAttribute("RstNo", PtyIndex.ResultName);
            xEl.SetAttribute("InstNo", PtyIndex.InstanceTxt);
            xEl.SetAttribute("ValueNo", PtyIndex.Value.ToString());

            xEl.SetAttribute("TlTxt", PtyText.ToolName);
            xEl.SetAttribute("RstTxt", PtyText.ResultName);
            xEl.SetAttribute("InstTxt", PtyText.InstanceTxt);
            xEl.SetAttribute("ValueTxt", PtyText.Value.ToString());
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmDspJoint frmDspJoint = new FrmDspJoint(this);
            FormText = frmText;
            // True only when the dialog closes with OK; the form is disposed after it closes.
            bool Ret = frmDspJoint.ShowDialog() == DialogResult.OK;
            frmDspJoint.Dispose();
            return Ret;
        }

        public override void UpdateInVarName(string RmName)
        {
            // Each path is checked separately, so several can be reset with Initialize in one
            // call.
            if (PtyIndex.ToolName.Equals(RmName))
            {
                PtyIndex.Initialize();
            }
            if (PtyState.ToolName.Equals(RmName))
            {
                PtyState.Initialize();
            }
            if (PtyText.ToolName.Equals(RmName))
            {
                PtyText.Initialize();
            }
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
    }
}
