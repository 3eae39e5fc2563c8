/*
 * Evaluates up to six text expressions per run and publishes each result as an output slot named
 * ASN1 to ASN6, alongside a judgement flag that is always true. LoadParameters and SaveParameters
 * keep the expressions and a list of input variables in XML, and DuplicateTool copies them from
 * another calculator. When input variables are enabled, Execute first turns each variable into
 * text using its chosen operation. It then pastes that text into working copies of the
 * expressions, evaluates them and writes the results into the result dictionary that
 * InitializeResultData built.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvCalculator
{
    /// <summary>
    /// Expression slots live in ASNRst and input variables in TxtDict, and the position of each
    /// item in both lists is significant.
    /// </summary>
    public class dvCalculator : DvEpBase
    {
        /// <summary>
        /// The first name is the judgement entry and the remaining six are the expression result
        /// slots, so the member count also fixes how many ASNKey slots exist.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            ASN1,
            ASN2,
            ASN3,
            ASN4,
            ASN5,
            ASN6
        }

        /// <summary>
        /// Holds one entry per expression slot; index 0 feeds output "ASN1", index 5 feeds "ASN6".
        /// </summary>
        internal List<ASNKey> ASNRst;
        /// <summary>
        /// Each entry's index is part of its placeholder token, so the order of this list must
        /// survive save, load and duplication.
        /// </summary>
        internal List<QtDataBase> TxtDict;
        /// <summary>
        /// When false, Execute evaluates the stored expressions without computing or substituting
        /// any input variable.
        /// </summary>
        internal bool IsUseInVar;
        /// <summary>
        /// Used both to name the saved child elements and to pick them out again on load.
        /// </summary>
        private const string Prefix = "A";

        public dvCalculator(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;

            ASNRst = new List<ASNKey>();
            // Seven enum names minus the judgement entry gives six slots.
            for (int i = 0; i < PropertyNames.Length - 1; i++)
            {
                ASNRst.Add(new ASNKey());
            }

            TxtDict = new List<QtDataBase>();
        }

        public override void InitializeResultData()
        {
            // Rebuilds the result dictionary from scratch, so the Add calls below do not collide
            // with earlier keys.
            ResultDataDictIni();
            ToolPty.ToolState = true;

            ResultDataDict.Add(PropertyNames[(int)PropertyRst.判定值], true);
            InitialValue = 1;
            // With InitialValue 1 and seven names, i runs 1..6 and slot i-1 fills name i, for
            // example "ASN1" takes ASNRst[0].Value.
            for (int i = InitialValue; i < PropertyNames.Length; i++)
            {
                ResultDataDict.Add(PropertyNames[i], ASNRst[i - InitialValue].Value);
            }
        }

        /// <summary>
        /// Member names of OptFunc in declaration order.
        /// </summary>
        internal string[] OptFuncName => Enum.GetNames(typeof(OptFunc));

        /// <summary>
        /// Hides the base member so lookups by PropertyRst index resolve to this tool's seven
        /// names.
        /// </summary>
        public new static string[] PropertyNames => Enum.GetNames(typeof(PropertyRst));

        /// <summary>
        /// Fills in each input variable's Value text from its source value; Execute calls this
        /// before substitution, so the results always reflect the current run.
        /// </summary>
        private void GetInVar()
        {
            for (int i = 0; i < TxtDict.Count; i++)
            {
                switch ((OptFunc)TxtDict[i].Operate)
                {
                    case OptFunc.平方根:
                        //开平方
                        double Value = Math.Sqrt(TxtDict[i].QtData.ValueF(toolInst));
                        TxtDict[i].Value = Value.ToString();
                        break;
                    case OptFunc.Cos:
                        //余弦
                        double Cos = Math.Cos(TxtDict[i].QtData.ValueF(toolInst) * Math.PI / 180);
                        TxtDict[i].Value = Cos.ToString();
                        break;
                    case OptFunc.Sin:
                        //正弦
                        double Sin = Math.Sin(TxtDict[i].QtData.ValueF(toolInst) * Math.PI / 180);
                        TxtDict[i].Value = Sin.ToString();
                        break;
                    case OptFunc.Tan:
                        //正切
                        double Tan = Math.Tan(TxtDict[i].QtData.ValueF(toolInst) * Math.PI / 180);
                        TxtDict[i].Value = Tan.ToString();
                        break;

                    case OptFunc.高16位:
                        // The value's bytes are reinterpreted as a 32-bit integer rather than
                        // converted numerically, and the high or low half of that bit pattern is
                        // taken.
                        int X = BitConverter.ToInt32(BitConverter.GetBytes(TxtDict[i].QtData.ValueF(toolInst)), 0);
                        TxtDict[i].Value = TransData32ToBig16(X).ToString();
                        break;
                    case OptFunc.低16位:
                        int Y = BitConverter.ToInt32(BitConverter.GetBytes(TxtDict[i].QtData.ValueF(toolInst)), 0);
                        TxtDict[i].Value = TransData32ToLittle16(Y).ToString();
                        break;

                    default:
                        // An unknown operation code yields empty text, so its placeholder is
                        // simply removed from the expressions.
                        TxtDict[i].Value = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// 获取High 16Bits
        /// </summary>
        public ushort TransData32ToBig16(int X)
        {
            // Shift binds tighter than the mask, so this is (X >> 16) & 0xFFFF, and the mask keeps
            // a negative X in 0..65535 for the conversion; 0x12345678 gives 0x1234, which is 4660.
            return Convert.ToUInt16(X >> 16 & 0xFFFF);
        }

        /// <summary>
        /// 获取 Low 16Bits
        /// </summary>
        public ushort TransData32ToLittle16(int X)
        {
            // 0x12345678 gives 0x5678, which is 22136.
            return Convert.ToUInt16(X & 0xFFFF);
        }

        /// <summary>
        /// 释放
        /// </summary>
        public override void Release()
        {
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        public override string ShowText
        {
            get
            {
                string showTxt = string.Empty;
                for (int i = 0; i < ASNRst.Count; i++)
                {
                    // Six slots with values 1, 2.5, 0, 0, 0, 0 produce " ASN1=1 ASN2=2.5 ASN3=0
                    // ASN4=0 ASN5=0 ASN6=0", including the leading space.
                    showTxt += " ASN" + (i + 1).ToString() + "=" + ASNRst[i].Value.ToString();
                }

                return showTxt;
            }
        }

        public override void Execute()
        {
            EspTime = 0;
            swh.Reset();
            swh.Start();

            for (int i = 0; i < ASNRst.Count; i++)
            {
                // Starting each run from the saved Context stops substitutions from earlier runs
                // building up in CurTxt.
                ASNRst[i].CurTxt = ASNRst[i].Context;
            }

            //获取输送变量
            if (IsUseInVar)
            {
                GetInVar();
                for (int i = 0; i < ASNRst.Count; i++)
                {
                    for (int j = TxtDict.Count - 1; j >= 0; j--)
                    {
                        // Placeholders are matched as Description followed by the entry's index in
                        // TxtDict, so reordering or removing entries changes which token each one
                        // fills. Replacement runs from the last entry back, so a long token such as
                        // "x10" is replaced before "x1" could match inside it.
                        ASNRst[i].CurTxt = ASNRst[i].CurTxt.Replace(
                                        TxtDict[j].Description + j.ToString(),
                                        TxtDict[j].Value);
                    }
                }
            }

            for (int i = 0; i < ASNRst.Count; i++)
            {
                ASNRst[i].Value = ExecuteExpressionII(ASNRst[i].CurTxt);
                // The offset of one skips the judgement name, so slot i is written under "ASN"
                // plus i+1.
                SetResultData(PropertyNames[i + 1], ASNRst[i].Value);
            }

            ToolPty.ToolState = true;

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 新添加工具时
        /// </summary>
        public override void InitializeAddTool()
        {
            InitializeResultData();
        }

        /// <summary>
        /// 装载参数
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            int j = 0;
            for (int i = 0, attrscount = xNode.Attributes.Count; i < attrscount; i++)
            {
                string attrname = xNode.Attributes[i].Name;
                if (attrname.StartsWith("Context"))
                {
                    // The number after "Context" is used directly as the slot index, so it must be
                    // 0..5; a missing or non-numeric suffix makes Convert.ToInt32 throw.
                    j = Convert.ToInt32(attrname.Replace("Context", ""));
                    ASNRst[j].Context = xNode.Attributes[i].Value;
                }
            }

            // If the attribute is absent, the current flag is left unchanged.
            if (xNode.Attributes["IsUseInVar"] != null)
            {
                IsUseInVar = Convert.ToBoolean(xNode.Attributes["IsUseInVar"].Value);
            }

            // Child elements are read in document order, which sets each variable's index and so
            // its placeholder token.
            foreach (XmlNode node in xNode.ChildNodes)
            {
                //存储结果输出到字典
                if (node.Name.StartsWith(Prefix))
                {
                    var header = new QtDataBase();

                    for (int i = 0, attrscount = node.Attributes.Count; i < attrscount; i++)
                    {
                        switch (node.Attributes[i].Name)
                        {
                            case "TlNameX":
                                header.QtData.ToolName = node.Attributes[i].Value;
                                break;

                            case "RstNameX":
                                header.QtData.ResultName = node.Attributes[i].Value;
                                break;

                            case "InstTxtX":
                                header.QtData.InstanceTxt = node.Attributes[i].Value;
                                break;

                            case "ValueX":
                                header.QtData.Value = node.Attributes[i].Value;
                                break;

                            case "Value":
                                header.Value = node.Attributes[i].Value;
                                break;

                            case "Description":
                                header.Description = node.Attributes[i].Value;
                                break;

                            case "Operate":
                                header.Operate = Convert.ToInt32(node.Attributes[i].Value);
                                break;

                            // Unrecognised attributes are ignored, and the entry keeps the
                            // defaults of a new QtDataBase for those fields.
                            default: continue;
                        }
                    }

                    // Entries are appended, so anything already in TxtDict stays ahead of the
                    // loaded ones.
                    TxtDict.Add(header);
                }
            }
            InitializeResultData();
        }

        /// <summary>
        /// 复制工具时
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                // A missing name or a tool of another type leaves the current settings in place,
                // and only the result data is rebuilt.
                dvCalculator toolText = toolInst[sltName] as dvCalculator;
                if (toolText != null)
                {
                    IsUseInVar = toolText.IsUseInVar;
                    int i = 0;
                    foreach (var key in toolText.ASNRst)
                    {
                        // Each source slot replaces the slot at the same position, so the two
                        // tools do not share ASNKey instances.
                        ASNRst[i++] = key.Clone();
                    }

                    //公式输入字典
                    TxtDict = new List<QtDataBase>();
                    foreach (var h in toolText.TxtDict)
                    {
                        TxtDict.Add(h.Clone());
                    }
                }
                toolText = null;
            }
            InitializeResultData();
        }

        /// <summary>
        /// 存储参数
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            // Writes the same attribute names that LoadParameters reads, Context0 through Context5
            // included.
            xEl.SetAttribute("IsUseInVar", IsUseInVar.ToString());

            for (int i = 0; i < ASNRst.Count; i++)
            {
                xEl.SetAttribute("Context" + i.ToString(), ASNRst[i].Context);
            }

            foreach (var item in TxtDict)
            {
                // The element name is "A" followed by the description, so LoadParameters
                // recognises it by the prefix; a description with characters not allowed in an XML
                // name makes CreateElement throw.
                XmlElement elChd = xEl.OwnerDocument.CreateElement(Prefix + item.Description);
                xEl.AppendChild(elChd);

                elChd.SetAttribute("TlNameX", item.QtData.ToolName);
                elChd.SetAttribute("RstNameX", item.QtData.ResultName);
                elChd.SetAttribute("InstTxtX", item.QtData.InstanceTxt);
                elChd.SetAttribute("ValueX", item.QtData.Value.ToString());

                elChd.SetAttribute("Value", item.Value.ToString());
                elChd.SetAttribute("Description", item.Description.ToString());
                elChd.SetAttribute("Operate", item.Operate.ToString());
            }
        }

        /// <summary>
        /// 属性窗口
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FormText = frmText;
            FrmCalculator frm = new FrmCalculator(this);
            // Only an OK result reports true, and the dialog is disposed either way.
            var dr = (frm.ShowDialog() == DialogResult.OK);
            frm.Dispose();
            return dr;
        }

        /// <summary>
        /// 工具名更新(删除输出变量时候)
        /// </summary>
        /// <param name="RmName">删除名</param>
        public override void UpdateInVarName(string RmName)
        {
            foreach (var key in this.ASNRst)
            {
                // Any expression that mentions a result of the removed tool is cleared completely,
                // not just trimmed of that name.
                if (key.Context.Contains(RmName + "."))
                {
                    key.Context = string.Empty;
                }
            }

            foreach (var item in TxtDict)
            {
                // An input variable bound to the removed tool is reset through Initialize and
                // stays in the list, so its index and placeholder do not move.
                if (item.QtData.ToolName.Equals(RmName))
                {
                    item.QtData.Initialize();
                }
            }
        }

        /// <summary>
        /// Context is the saved expression, CurTxt is the per-run copy after substitution, and
        /// Value is the last evaluated result.
        /// </summary>
        public class ASNKey
        {
            public string Context;
            public string CurTxt;
            public float Value;

            public ASNKey()
            {
                Context = string.Empty;
                CurTxt = string.Empty;
                Value = 0f;
            }
            /// <summary>
            /// All three fields are strings or a float, so the copy shares no mutable state with
            /// the original.
            /// </summary>
            public ASNKey Clone()
            {
                var asn = new ASNKey
                {
                    Context = Context,
                    CurTxt = CurTxt,
                    Value = Value
                };
                return asn;
            }
        }
    }
}
