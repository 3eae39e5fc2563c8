/*
 * Collects values from a referenced tool result into a list, one value per run in which the append
 * expression holds, and publishes that list as named result entries. Execute first reads the
 * wanted count. It may then clear the list when the reset expression holds, and after that it
 * appends a value and rebuilds the typed array, the per-index slot, the count and, for booleans,
 * an overall AND. InitializeResultData and SetResultDataIni share the list and the result
 * dictionary, and the four fixed result names tie PropertyNames to the slot offset InitialValue.
 * Parameters round-trip through XML attributes, and both loading and duplicating end by
 * reinitialising the results.
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System;
using BelnoTor.ToolBase;
namespace BelnoTor.DvArray
{
    public class dvArray : DvEpBase
    {
        /// <summary>
        /// 数组的类型
        /// </summary>
        public QuoteType QType;
        /// <summary>
        /// 引用数组
        /// </summary>
        public PropertyPath PtyAry;
        /// <summary>
        /// 数组个数
        /// </summary>
        public PropertyPath PtyCnt;
        /// <summary>
        /// 数组容器
        /// </summary>
        public List<object> DictAry;
        /// <summary>
        /// 是否动态长度
        /// </summary>
        public bool IsDynLen = false;
        /// <summary>
        /// When set, SetRoiInstanceIndex re-indexes the leading reference of ExpressionIni to the
        /// current instance.
        /// </summary>
        public bool isExpLoopIni = false;
        /// <summary>
        /// When set, SetRoiInstanceIndex re-indexes the leading reference of Expression to the
        /// current instance.
        /// </summary>
        public bool isExpLoopSet = false;
        public string ExpressionIni = "";//数据初始化反转结束条件

        /// <summary>
        /// Cached paths for the leading reference of each expression; the getters below,
        /// SetRoiInstanceIndex, LoadParameters and DuplicateTool rebuild them from the expression
        /// text.
        /// </summary>
        PropertyPath PtyExpSet;
        PropertyPath PtyExpIni;
        /// <summary>
        /// Index of the most recently appended item, written in Execute.
        /// </summary>
        private int LastIndex;
        /// <summary>
        /// Builds a fresh path from the first reference in Expression on every read, so it follows
        /// the current text, and stores it in the cached field.
        /// </summary>
        internal PropertyPath PathExpressSet
        {
            get
            {
                PtyExpSet = new PropertyPath(GetFirstContext(Expression));
                PtyExpSet.IsForLoop = isExpLoopSet;
                return PtyExpSet;
            }
        }
        /// <summary>
        /// Same as PathExpressSet, but built from ExpressionIni and its loop flag.
        /// </summary>
        internal PropertyPath PathExpressIni
        {
            get
            {
                PtyExpIni = new PropertyPath(GetFirstContext(ExpressionIni));
                PtyExpIni.IsForLoop = isExpLoopIni;
                return PtyExpIni;
            }
        }
        public enum ArrayType { 固定长度, 动态长度 }
        /// <summary>
        /// The ToString of each member is a result-dictionary key; the first four are the fixed
        /// entries counted by InitialValue, and 数组单项 is the prefix of the per-index slots.
        /// </summary>
        private enum PropertyRst { 判定值, 数值个数, 总结果, 数据数组, 数组单项 }
        public dvArray(ToolProperty tPy)
        {
            // Starts with a zero count and empty expressions; PtyCnt is built from the constant
            // 0f.
            ToolPty = tPy;
            this.Name = tPy.ToolName;
            DetectionNumber = 0;
            PtyAry = new PropertyPath();
            PtyCnt = new PropertyPath(0f);
            DictAry = new List<object>();
            Expression = string.Empty;
            ExpressionIni = string.Empty; 
        }
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            if (DictAry == null)
            {
                DictAry = new List<object>();
            }
            else
            {
                DictAry.Clear();
            }
            ToolPty.ToolState = false;
            this.SetResultData(PropertyRst.判定值.ToString(), false);
            this.SetResultData(PropertyRst.数值个数.ToString(), DetectionNumber);
            // The empty data array is typed by QType, and Integer shares float storage with Float.
            switch (QType)
            {
                case QuoteType.Bolean:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new bool[0]);
                    break;
                case QuoteType.Float:
                case QuoteType.Integer:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new float[0]);
                    break;
                case QuoteType.PointF3:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new PointF3[0]);
                    break;
                case QuoteType.PointF2:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new PointF2[0]);
                    break;
                case QuoteType.String:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new string[0]);
                    break;
                default:
                    this.SetResultData(PropertyRst.数据数组.ToString(), new object[0]);
                    break;
            }
            // Four fixed entries precede the per-index slots in PropertyNames, so slot k lives at
            // name index k+4.
            InitialValue = 4;
            SetResultDataIni();
        }
        public void SetResultDataIni()
        {
            // Resets the overall result and empties the list, then fills every per-index slot with
            // a default for QType; 数据数组 and 数值个数 keep their last values until the next append.
            this.SetResultData(PropertyRst.总结果.ToString(), false);
            DictAry.Clear();
            object obj;
            switch (QType)
            {
                case QuoteType.Bolean:
                    obj = false;
                    break;
                case QuoteType.Float:
                case QuoteType.Integer:
                    obj = 0;
                    break;
                case QuoteType.PointF3:
                    obj = new PointF3();
                    break;
                case QuoteType.PointF2:
                    obj = new PointF2();
                    break;
                case QuoteType.String:
                    obj = string.Empty;
                    break;
                default:
                    obj = new object();
                    break;
            }
            // Example: with DetectionNumber 3, PropertyNames has seven names, and indices 4 to 6
            // (数组单项0 to 数组单项2) get the default.
            for (int i = InitialValue; i < PropertyNames.Length; i++)
            {
                this.SetResultData(PropertyNames[i], obj);
            }
        }
        public override void SetRoiInstanceIndex(int index)
        {
            InstIdx = index;
            // In a for-loop the array source is pointed at the current instance, so index 2 gives
            // "[2]".
            if (PtyAry.IsForLoop) PtyAry.InstanceTxt = "[" + index.ToString() + "]";
            if (isExpLoopSet)
            {
                // Re-parses the leading reference, swaps its instance text for the current index,
                // and splices it back in front of everything after the first ']' in Expression;
                // this relies on the first ']' closing that reference's instance text, and a
                // reference without instance text is left as it is.
                PtyExpSet = new PropertyPath(GetFirstContext(Expression));
                if (!string.IsNullOrEmpty(PtyExpSet.InstanceTxt))
                {
                    PtyExpSet.InstanceTxt = "[" + index.ToString() + "]";
                    Expression = PtyExpSet.ToString() + Expression.Remove(0, Expression.IndexOf(']') + 1);
                    PtyExpSet.IsForLoop = isExpLoopSet;
                }
            } 
            if (isExpLoopIni)
            {
                // Same rewrite as above, applied to the reset expression.
                PtyExpIni = new PropertyPath(GetFirstContext(ExpressionIni));
                if (!string.IsNullOrEmpty(PtyExpIni.InstanceTxt))
                {
                    PtyExpIni.InstanceTxt = "[" + index.ToString() + "]";
                    ExpressionIni = PtyExpIni.ToString() + ExpressionIni.Remove(0, ExpressionIni.IndexOf(']') + 1);
                    PtyExpIni.IsForLoop = isExpLoopIni;
                }
            }
        }
        public string[] PropertyNames
        {
            get
            {
                // Rebuilt on every read from DetectionNumber, so the slot set follows the latest
                // count; a count of 0 or less yields only the four fixed names.
                List<string> ty = new List<string>();
                ty.Add(PropertyRst.判定值.ToString());
                ty.Add(PropertyRst.数值个数.ToString());
                ty.Add(PropertyRst.总结果.ToString());
                ty.Add(PropertyRst.数据数组.ToString());
                for (int i = 0; i < DetectionNumber; i++)
                {
                    ty.Add(PropertyRst.数组单项.ToString() + i.ToString());
                }
                return ty.ToArray();
            }
        }

        public override void Release()
        {

        }
        /// <summary>
        /// 显示
        /// </summary>
        public override string ShowText
        {
            get
            {
                // Example: a count of 2 with items 1.5 and 2 gives "2 |1.5 |2".
                string s = DetectionNumber.ToString();
                foreach (var item in DictAry)
                {
                    s = s + " |" + item.ToString();
                }
                return s;
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Execute()
        {
            // The run's elapsed milliseconds end up in EspTime, measured with the stopwatch.
            EspTime = 0;
            swh.Reset();
            swh.Start();
            // The count is re-read on each run and truncated to int, so 3.9 becomes 3; it sizes
            // PropertyNames and, for fixed length, is the published count.
            DetectionNumber = (int)PtyCnt.ValueF(toolInst);
            this.SetResultData(PropertyRst.判定值.ToString(), true);
            // The reset is tested before the append, so when both expressions hold, the list ends
            // the run holding just the new item.
            if (ExecuteExpression(ExpressionIni))
            {
                SetResultDataIni();
            }
            if (ExecuteExpression(Expression))
            {
                DictAry.Add(PtyAry.ValueObj(toolInst));
                // i is the index of the value just added.
                int i = DictAry.Count - 1;
                // The typed data array is rebuilt from the whole list on every append.
                switch (QType)
                {
                    case QuoteType.Bolean:
                        // Overall result is the AND of every appended boolean since the last
                        // reset; the first append after a reset starts it from its own value.
                        bool result = i == 0 || GetResultBoolean(PropertyRst.总结果.ToString());
                        result &= Convert.ToBoolean(DictAry[i]);
                        this.SetResultData(PropertyRst.总结果.ToString(), result);
                        List<bool> lstbool = new List<bool>();
                        foreach (object item in DictAry)
                        {
                            lstbool.Add(Convert.ToBoolean(item));
                        }
                        this.SetResultData(PropertyRst.数据数组.ToString(), lstbool.ToArray());
                        break;
                    case QuoteType.Float:
                    case QuoteType.Integer:
                        // The unboxing cast needs each item to be a boxed float, and this holds
                        // for Integer too.
                        List<float> lst = new List<float>();
                        foreach (object item in DictAry)
                        {
                            lst.Add((float)item);
                        }
                        this.SetResultData(PropertyRst.数据数组.ToString(), lst.ToArray());
                        break;
                    case QuoteType.PointF3:
                        List<PointF3> lstpf = new List<PointF3>();
                        foreach (object item in DictAry)
                        {
                            lstpf.Add((PointF3)item);
                        }
                        this.SetResultData(PropertyRst.数据数组.ToString(), lstpf.ToArray());
                        break;
                    case QuoteType.PointF2:
                        List<PointF2> lstp2 = new List<PointF2>();
                        foreach (object item in DictAry)
                        {
                            lstp2.Add((PointF2)item);
                        }
                        this.SetResultData(PropertyRst.数据数组.ToString(), lstp2.ToArray());
                        break;
                    // String and every other type publish the list as object[].
                    default:
                        this.SetResultData(PropertyRst.数据数组.ToString(), DictAry.ToArray());
                        break;
                }
                // Only indices below DetectionNumber have a slot: with a count of 3, items 0 to 2
                // land in 数组单项0 to 数组单项2, while item 3 appears only in the data array.
                if (PropertyNames.Length > i + InitialValue)
                    ResultDataDict[PropertyNames[i + InitialValue]] = DictAry[i];
                // Dynamic length reports how many items are held; fixed length reports the
                // configured count, however many have been collected.
                if (IsDynLen)
                    this.SetResultData(PropertyRst.数值个数.ToString(), DictAry.Count);
                else
                    this.SetResultData(PropertyRst.数值个数.ToString(), DetectionNumber);
                LastIndex = i;
            }
            // The tool state is set true at the end of every run, whether or not an item was
            // appended.
            ToolPty.ToolState = true;

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }
        /// <summary>
        /// 加载工具参数
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            // Attributes are matched by name and unknown ones are ignored; a malformed number or
            // boolean throws from Convert.
            for (int i = 0, j = xNode.Attributes.Count; i < j; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "QType": QType = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value); break;
                    case "DetectionNumber": DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value); break;
                    case "TlName": PtyCnt.ToolName = xNode.Attributes[i].Value; break;
                    case "RstName": PtyCnt.ResultName = xNode.Attributes[i].Value; break;
                    case "InstTxt": PtyCnt.InstanceTxt = xNode.Attributes[i].Value; break;
                    case "ValueF": PtyCnt.Value = xNode.Attributes[i].Value; break;
                    case "IsDynLen": IsDynLen = Convert.ToBoolean(xNode.Attributes[i].Value); break;

                    case "TlNameAry": PtyAry.ToolName = xNode.Attributes[i].Value; break;
                    case "RstNameAry": PtyAry.ResultName = xNode.Attributes[i].Value; break;
                    case "InstTxtAry": PtyAry.InstanceTxt = xNode.Attributes[i].Value; break;
                    case "ValueAry": PtyAry.Value = xNode.Attributes[i].Value; break;
                    case "IsForLoop": PtyAry.IsForLoop = Convert.ToBoolean(xNode.Attributes[i].Value); break;

                    case "isExpLoopIni": isExpLoopIni = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "isExpLoopSet": isExpLoopSet = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "Expression": Expression = xNode.Attributes[i].Value; break;
                    case "ExpressionIni": ExpressionIni = xNode.Attributes[i].Value; break; 
                }
            }
            // Results are rebuilt only after all attributes are read, so the slots follow the
            // loaded count and type; the cached expression paths are then re-parsed from the
            // loaded text.
            InitializeResultData();
            if (isExpLoopSet)
            {
                PtyExpSet = new PropertyPath(GetFirstContext(Expression));
            }
            if (isExpLoopIni)
            {
                PtyExpIni = new PropertyPath(GetFirstContext(ExpressionIni));
            }
        }
        /// <summary>
        /// 通过名称复制运算工具
        /// </summary>
        /// <param name="sltName">输入名称</param>
        public override void DuplicateTool(string sltName)
        {
            // Configuration is copied only when the named instance exists and is a dvArray, with
            // the two paths taken through Clone; results are reinitialised in every case,
            // including when no source is found.
            if (toolInst.ContainsKey(sltName))
            {
                dvArray dy = toolInst[sltName] as dvArray;
                if (dy != null)
                {
                    PtyCnt = dy.PtyCnt.Clone();
                    PtyAry = dy.PtyAry.Clone();
                    DetectionNumber = dy.DetectionNumber;
                    QType = dy.QType; IsDynLen = dy.IsDynLen;
                    Expression = dy.Expression;
                    ExpressionIni = dy.ExpressionIni;
                    isExpLoopSet = dy.isExpLoopSet; 
                    isExpLoopIni = dy.isExpLoopIni;
                    if (isExpLoopSet)
                    {
                        PtyExpSet = new PropertyPath(GetFirstContext(Expression));
                    }
                    if (isExpLoopIni)
                    {
                        PtyExpIni = new PropertyPath(GetFirstContext(ExpressionIni));
                    }
                    
                }
                dy = null;
            }
            InitializeResultData();
        }
        /// <summary>
        /// 保存工具参数
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            // Attribute names mirror those read in LoadParameters; the cached expression paths are
            // not written, because loading re-parses them from the expressions.
            xEl.SetAttribute("QType", ((int)QType).ToString());
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            xEl.SetAttribute("TlName", PtyCnt.ToolName.ToString());
            xEl.SetAttribute("RstName", PtyCnt.ResultName.ToString());
            xEl.SetAttribute("InstTxt", PtyCnt.InstanceTxt.ToString());
            xEl.SetAttribute("ValueF", PtyCnt.Value.ToString());
            xEl.SetAttribute("IsDynLen", IsDynLen.ToString());
            xEl.SetAttribute("TlNameAry", PtyAry.ToolName.ToString());
            xEl.SetAttribute("RstNameAry", PtyAry.ResultName.ToString());
            xEl.SetAttribute("InstTxtAry", PtyAry.InstanceTxt.ToString());
            xEl.SetAttribute("ValueAry", PtyAry.Value.ToString());
            xEl.SetAttribute("IsForLoop", PtyAry.IsForLoop.ToString());
            xEl.SetAttribute("isExpLoopIni", isExpLoopIni.ToString());
            xEl.SetAttribute("ExpressionIni", ExpressionIni.ToString());
            xEl.SetAttribute("isExpLoopSet", isExpLoopSet.ToString());
            xEl.SetAttribute("Expression", Expression.ToString());
        }
        /// <summary>
        /// 显示属性对话框
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            // Returns true only when the dialog closes with OK, and the dialog is disposed after
            // it closes.
            FrmArray dlg = new FrmArray(this);
            FormText = frmText;
            bool dr = dlg.ShowDialog() == DialogResult.OK;
            dlg.Dispose();
            return dr;
        }
        public override void UpdateInVarName(string RmName)
        {
            // Called with the name of a tool that goes away: references to it are reset, and any
            // expression containing that name followed by a dot is cleared whole rather than
            // edited.
            if (PtyCnt.ToolName.Equals(RmName))
            {
                PtyCnt.Initialize();
            }
            if (PtyAry.ToolName.Equals(RmName))
            {
                PtyAry.Initialize();
            }
            if (Expression.Contains(RmName + "."))
            {
                Expression = string.Empty;
            }
            if (ExpressionIni.Contains(RmName + "."))
            {
                ExpressionIni = string.Empty;
            }
        }
        public override void InitializeAddTool()
        {
            // A newly added tool starts with the same empty results as one that has just been
            // loaded.
            InitializeResultData();
        }
    }
}
