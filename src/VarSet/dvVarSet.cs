/*
 * Copies a value into another tool's result when run. InImage names the target tool and result,
 * ptyValue names the source, and _Qtype picks the conversion. Execute looks the target up in the
 * name-keyed toolInst and writes nothing when it is missing. LoadParameters and SaveParameters
 * store these settings as XML attributes with matching names. DuplicateTool copies them from
 * another dvVarSet, and UpdateInVarName clears references to a removed tool.
 */
using System.Xml;
using BelnoTor.ToolBase;
using System;

namespace BelnoTor.VarSet
{
    public class dvVarSet : DvTsBase
    {
        /// <summary>
        /// Tools PropertyPath
        /// </summary>
        public PropertyPath ptyValue { get; set; }
        /// <summary>
        /// Chooses how Execute converts the source value; the XML stores it as the enum's integer
        /// value.
        /// </summary>
        internal QuoteType _Qtype { get; set; }

        public dvVarSet(ToolProperty tPy)
        {
            this.Name = tPy.ToolName;
            this.ToolPty = tPy;
            this.ptyValue = new PropertyPath();
            this.InImage = new PropertyPath();
        }

        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = true;

            SetResultData(PropertyNames[0], true);//boolean
        }
        public enum PropertyRst
        {
            判定值
        }
        public static String[] PropertyNames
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
                // When ValueObj yields null, only the label is shown.
                return "变量赋值：" + ptyValue.ValueObj(this.toolInst)?.ToString();
            }
        }
        public override void Execute()
        {
            swh.Reset();
            swh.Start();

            // Both the target tool and its result key must already exist; otherwise only the
            // timing runs.
            if (toolInst.ContainsKey(InImage.ToolName) && toolInst[InImage.ToolName].ResultDataDict.ContainsKey(InImage.ResultName))
            {
                switch (_Qtype)
                {
                    // The double case casts the ValueF result, and the single case stores it as
                    // returned.
                    case QuoteType.双精度浮点数:
                        toolInst[InImage.ToolName].ResultDataDict[InImage.ResultName] = (double)ptyValue.ValueF(toolInst);
                        break;
                    case QuoteType.单精度浮点数:
                        toolInst[InImage.ToolName].ResultDataDict[InImage.ResultName] = ptyValue.ValueF(toolInst);
                        break;
                    // The numeric and string cases replace the dictionary entry directly, so the
                    // entry takes the converted value's type.
                    case QuoteType.Int:
                        toolInst[InImage.ToolName].ResultDataDict[InImage.ResultName] = ptyValue.ValueI(toolInst);
                        break;
                    case QuoteType.字符串:
                        toolInst[InImage.ToolName].ResultDataDict[InImage.ResultName] = ptyValue.ValueS(toolInst);
                        break;
                    case QuoteType.二维点:
                        // Points go through SetResultData; the point starts new and TryParse fills
                        // it by ref from the source object.
                        PointF2 PT2 = new PointF2();
                        PointF2.TryParse(ptyValue.ValueObj(this.toolInst), ref PT2);
                        toolInst[InImage.ToolName].SetResultData(InImage.ResultName, PT2);
                        break;
                    case QuoteType.三维点:
                        PointF3 PT3 = new PointF3();
                        PointF3.TryParse(ptyValue.ValueObj(this.toolInst), ref PT3);
                        toolInst[InImage.ToolName].SetResultData(InImage.ResultName, PT3);
                        break;
                    // Any other QuoteType leaves the target unchanged.
                    default:
                        break;
                }
            }

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }
        public override void Release()
        {
        }
        public override void LoadParameters(XmlNode xNode)
        {
            // Attributes are matched by name in any order. Unknown names are skipped, and missing
            // ones leave the current values.
            int number = xNode.Attributes.Count;
            for (int i = 0; i < number; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "TlNameIn":
                        InImage.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstNameIn":
                        InImage.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxtIn":
                        InImage.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "TlName":
                        ptyValue.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        ptyValue.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxt":
                        ptyValue.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "Value":
                        ptyValue.Value = xNode.Attributes[i].Value;
                        break;
                    case "Qtype":
                        // Qtype is stored as an integer, and Convert.ToInt32 throws on non-numeric
                        // text.
                        _Qtype = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    default:
                        break;
                }
            }
            // Results are reset after the settings are read.
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {

            // Attribute names pair with the cases in LoadParameters; the target's names carry the
            // suffix In.
            xEl.SetAttribute("TlNameIn", InImage.ToolName.ToString());
            xEl.SetAttribute("RstNameIn", InImage.ResultName.ToString());
            xEl.SetAttribute("InstTxtIn", InImage.InstanceTxt.ToString());
            xEl.SetAttribute("TlName", ptyValue.ToolName.ToString());
            xEl.SetAttribute("RstName", ptyValue.ResultName.ToString());
            xEl.SetAttribute("InstTxt", ptyValue.InstanceTxt.ToString());
            xEl.SetAttribute("Value", ptyValue.Value.ToString());
            xEl.SetAttribute("Qtype", ((int)_Qtype).ToString());
        }

        public override void DuplicateTool(string sltName)
        {
            // Settings are copied only from an existing tool of the same type, through Clone;
            // otherwise only the results are reset.
            if (toolInst.ContainsKey(sltName))
            {
                dvVarSet TPS = toolInst[sltName] as dvVarSet;
                if (TPS != null)
                {
                    this.InImage = TPS.InImage.Clone();
                    this.ptyValue = TPS.ptyValue.Clone();
                    this._Qtype = TPS._Qtype;
                }
            }
            InitializeResultData();
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmVarSet CfrmVarSet = new FrmVarSet(this);
            this.FormText = frmText;
            bool result = CfrmVarSet.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            CfrmVarSet.Dispose();
            return result;
        }
        public override void UpdateInVarName(string RmName)
        {
            // When a tool name is removed, Initialize clears whichever reference, target or
            // source, points at it.
            if (InImage.ToolName.Equals(RmName))
            {
                InImage.Initialize();
            }
            if (ptyValue.ToolName.Equals(RmName))
            {
                ptyValue.Initialize();
            }
        }

        public override void InitializeAddTool()
        {
            this.InitializeResultData();
        }
    }
}
