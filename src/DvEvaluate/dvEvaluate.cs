/*
 * Evaluates a configurable list of conditions and combines their results with AND or OR into one
 * OK/NG verdict. Each condition reads a number from another tool in toolInst and checks it against
 * limits. LoadParameters and SaveParameters round-trip the list as child elements A0, A1, … of the
 * tool's XML node, with the settings stored on the node itself. LoadParameters and DuplicateTool
 * both end by rebuilding the result table. InitializeResultData must run before Execute, because
 * Execute writes into keys that table creates: four fixed outputs plus one per-item entry named by
 * PropertyNames. EvaBase holds one condition and makes its comparison in SetValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvEvaluate
{
    /// <summary>
    /// 评估工具类
    /// </summary>
    public class dvEvaluate : DvTsBase
    {
        /// <summary>
        /// 运算个数
        /// </summary>
        public int VarCnt
        {
            // Counts every entry in TxtList, including entries with no source tool that Execute
            // skips.
            get { return TxtList.Count; }
        }
       
        /// <summary>
        /// 评估配置列表
        /// </summary>
        public List<EvaBase> TxtList;

        /// <summary>
        /// 生成文本
        /// </summary>
        public string GenTxt
        {
            // Execute rebuilds this as each evaluated entry's True/False followed by a semicolon,
            // e.g. "True;False;"; skipped entries add nothing.
            get;
            private set;
        }

        /// <summary>
        /// “OK”对应的值
        /// </summary>
        public string Ok;

        /// <summary>
        /// “NG”对应的值
        /// </summary>
        public string Ng;

        /// <summary>
        /// 统计时浮点数格式化
        /// </summary>
        public string sFloatFormat
        {
            get;
            set;
        }

        /// <summary>
        /// 是否不参与统计
        /// </summary>
        public bool IsNotStatistic
        {
            get;
            set;
        }

        /// <summary>
        /// 工具描述
        /// </summary>
        public string ToolDespName
        {
            get
            {
                // Joins the ToolDesc of each entry whose ToolName is not null, each followed by a
                // comma, so two such entries give "X,Y,"; an empty but non-null ToolName still
                // counts here, unlike in Execute.
                string str = "";
                for (int i = 0; i < TxtList.Count; i++)
                {
                    if (TxtList[i].QtData.ToolName != null)
                    {
                        str = str + TxtList[i].ToolDesc + ",";
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// 是否或运算
        /// </summary>
        public bool IsOperateOR;

        /// <summary>
        /// 变量前缀表
        /// </summary>
        private const string Prefix = "A";

        /// <summary>
        ///返回所有配置的值
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        internal object InValue(int i)
        {
            // An out-of-range index falls back to entry 0. The entry is then re-evaluated against
            // the current tools, so ValueF is fresh and ValueB is updated as a side effect.
            if (i < 0 || i >= VarCnt)
            {
                i = 0;
            }
            TxtList[i].SetValue(toolInst);
            return TxtList[i].ValueF;
        }

        /// <summary>
        /// 加载参数
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            //对参数进行初始化
            TxtList.Clear();
            // Node attributes are read first and unknown names are ignored; Convert throws on text
            // that is not a valid number or boolean.
            for (int j = 0; j < xNode.Attributes.Count; j++)
            {
                switch (xNode.Attributes[j].Name)
                {
                    case "Ok":
                        Ok = xNode.Attributes[j].Value;
                        break;
                    case "Ng":
                        Ng = xNode.Attributes[j].Value;
                        break;
                    case "sFloatFormat":
                        sFloatFormat = xNode.Attributes[j].Value;
                        break;
                    case "DetectionNumber":
                        DetectionNumber = Convert.ToInt32(xNode.Attributes[j].Value);
                        break;
                    case "IsNotStatistic":
                        IsNotStatistic = Convert.ToBoolean(xNode.Attributes[j].Value);
                        break;
                    case "IsOperateOR":
                        IsOperateOR = Convert.ToBoolean(xNode.Attributes[j].Value);
                        break;
                    default:
                        break;
                }
            }
            foreach (XmlNode childNode in xNode.ChildNodes)
            {
                // Only children whose name starts with Prefix become entries, in document order,
                // which is the A0, A1, … order SaveParameters writes. Attributes missing from a
                // child keep the EvaBase defaults.
                if (childNode.Name.StartsWith(Prefix))
                {
                    EvaBase etxt = new EvaBase();
                    int i = childNode.Attributes.Count;
                    for (int j = 0; j < i; j++)
                    {
                        switch (childNode.Attributes[j].Name)
                        {
                            case "TlName":
                                etxt.QtData.ToolName = childNode.Attributes[j].Value;
                                break;
                            case "RstName":
                                etxt.QtData.ResultName = childNode.Attributes[j].Value;
                                break;
                            case "InstTxt":
                                etxt.QtData.InstanceTxt = childNode.Attributes[j].Value;
                                break;
                            case "Value":
                                etxt.QtData.Value = childNode.Attributes[j].Value;
                                break;
                            case "eOpt":
                                etxt.eOpt = (EvaOpt)Convert.ToInt32(childNode.Attributes[j].Value);
                                break;
                            case "MaxLimit":
                                // Convert.ToSingle parses with the current culture, as the float
                                // ToString in SaveParameters formats with it, so a file reads back
                                // as written under the same culture.
                                etxt.MaxLimit = Convert.ToSingle(childNode.Attributes[j].Value);
                                break;
                            case "MinLimit":
                                etxt.MinLimit = Convert.ToSingle(childNode.Attributes[j].Value);
                                break;
                            case "ToolDesp":
                                etxt.ToolDesc = childNode.Attributes[j].Value;
                                break;
                            default:
                                break;
                        }
                    }
                    TxtList.Add(etxt);
                }
            }
            // Rebuilds the result table to match the loaded entries; if there were no A children,
            // InitializeResultData adds DetectionNumber default entries instead.
            InitializeResultData();//初始化结果
        }

        /// <summary>
        /// 评估工具
        /// </summary>
        /// <param name="tPy"></param>
        public dvEvaluate(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;
            // Starts with no entries; the result table is built later by InitializeAddTool,
            // LoadParameters or DuplicateTool.
            TxtList = new List<EvaBase>();
            // Default output codes, written to 结果转换 by Execute: "1" for a passing verdict and "2"
            // for a failing one.
            Ok = "1";
            Ng = "2";
            sFloatFormat = "f3";
        }

        /// <summary>
        /// 初始化结果
        /// </summary>
        public override void InitializeResultData()
        {
            ResultDataDictIni();//初始化总容器

            // An empty list is padded with DetectionNumber default entries so there are slots to
            // configure; with DetectionNumber 0 it stays empty.
            if (TxtList.Count == 0)
            {
                for (int i = 0; i < DetectionNumber; i++)
                {
                    TxtList.Add(new EvaBase());
                }
            }
            // The verdict reads NG until Execute runs.
            ToolPty.ToolState = false;
            ResultDataDict.Add(PropertyRst.判定值.ToString(), false);
            ResultDataDict.Add(PropertyRst.结果转换.ToString(), Ng);
            ResultDataDict.Add(PropertyRst.结果字符串.ToString(), "");
            ResultDataDict.Add(PropertyRst.结果位排列.ToString(), 0);
            // InitialValue is the count of fixed outputs above, so entry i maps to PropertyNames[i
            // + 4], e.g. entry 2 to 单项结果2. Each per-item output starts true.
            InitialValue = 4;
            for (int i = 0; i < TxtList.Count; i++)
            {
                ResultDataDict.Add(PropertyNames[i + InitialValue], true);
            }
        }

        /// <summary>
        /// 检测个数变化后刷新结果表
        /// </summary>
        public void RefreshResultData()
        {
            // Only a list of two or more entries resyncs DetectionNumber and rebuilds the table;
            // with zero or one entry nothing changes.
            if (TxtList.Count > 1)
            {
                DetectionNumber = TxtList.Count;
                InitializeResultData();
            }
        }
        
        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Release()
        {

        }

        /// <summary>
        /// 结果组：输出结果属性列表
        /// </summary>
        public enum PropertyRst
        {
            /// <summary>
            /// TRUE:OK,FALSE:NG
            /// </summary>
            判定值 = 0,
            /// <summary>
            /// Ok值:OK,Ng值:NG
            /// </summary>
            结果转换 = 1,
            /// <summary>
            /// 结果字符串，0,0,
            /// </summary>
            结果字符串 = 2,
            /// <summary>
            /// 结果按位排列，后续PLC通讯用
            /// </summary>
            结果位排列 = 3,
            /// <summary>
            /// 单项结果
            /// </summary>
            单项结果 = 4,
        }

        /// <summary>
        /// 属性列表
        /// </summary>
        public string[] PropertyNames
        {
            get
            {
                // Built anew on every access: the four fixed names in PropertyRst order, then
                // 单项结果0, 单项结果1, … one per entry. Three entries give seven names.
                List<string> names = new List<string>();
                names.Add(PropertyRst.判定值.ToString());
                names.Add(PropertyRst.结果转换.ToString());
                names.Add(PropertyRst.结果字符串.ToString());
                names.Add(PropertyRst.结果位排列.ToString());
                for (int i = 0; i < TxtList.Count; i++)
                {
                    names.Add(PropertyRst.单项结果.ToString() + i.ToString());
                }
                return names.ToArray();
            }
        }

        /// <summary>
        /// 用来更新引用属性
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            // Each entry that reads from the tool named RmName has its source path reset through
            // Initialize, while its limits and operator stay as they were.
            for (int i = 0; i < VarCnt; i++)
            {
                if (TxtList[i].QtData.ToolName.Equals(RmName))
                {
                    TxtList[i].QtData.Initialize();
                }
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public override string ShowText
        {
            // The null-conditional leaves the text after the colon empty when the stored value is
            // null.
            get { return "评估结果：" + ResultDataDict[PropertyRst.结果字符串.ToString()]?.ToString(); }
        }

        /// <summary>
        ///评估值
        /// </summary>
        public override void Execute()
        {
            EspTime = 0;
            swh.Reset();
            swh.Start();
            // The seed is the identity of the chosen operator: true for AND, false for OR. If no
            // entry is evaluated, AND yields OK and OR yields NG.
            bool bOut = IsOperateOR ? false : true;
            string gStr = string.Empty;
            GenTxt = string.Empty;
            int k = 0;
            for (int i = 0; i < VarCnt; i++)
            {
                // Entries without a source tool are skipped. They neither affect the verdict nor
                // set a bit, and their per-item output keeps its previous value.
                if (!string.IsNullOrEmpty(TxtList[i].QtData.ToolName))
                {
                    TxtList[i].SetValue(toolInst);
                    ResultDataDict[PropertyNames[i + InitialValue]] = TxtList[i].ValueB;
                    if (IsOperateOR)
                    {
                        bOut = bOut || TxtList[i].ValueB;
                    }
                    else
                    {
                        bOut = bOut && TxtList[i].ValueB;
                    }
                    GenTxt += TxtList[i].ValueB.ToString() + ";";
                    gStr += TxtList[i].ToString();
                    // Bit i holds entry i's result: with entries 0 and 2 true and entry 1 false, k
                    // is 1 | 4 = 5. C# uses only the low five bits of an int shift count, so bit
                    // positions repeat after index 31.
                    k |= (Convert.ToInt32(TxtList[i].ValueB) << i);
                }
            }
            ToolPty.ToolState = bOut;
            ResultDataDict[PropertyRst.判定值.ToString()] = bOut;
            ResultDataDict[PropertyRst.结果转换.ToString()] = bOut ? Ok : Ng;
            // Each entry's ToString ends with a comma, so trimming only the final one gives text
            // such as "P:T,Q:F".
            ResultDataDict[PropertyRst.结果字符串.ToString()] = gStr.TrimEnd(',');
            ResultDataDict[PropertyRst.结果位排列.ToString()] = k;
            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            int i = 0;
            foreach (EvaBase etxt in TxtList)
            {
                // Children are named A0, A1, …, so LoadParameters, which keeps any child starting
                // with Prefix, reads them back in this order.
                XmlElement xe1 = xEl.OwnerDocument.CreateElement(Prefix + (i++).ToString());//添加子节点
                xEl.AppendChild(xe1);
                xe1.SetAttribute("TlName", etxt.QtData.ToolName);
                xe1.SetAttribute("RstName", etxt.QtData.ResultName);
                xe1.SetAttribute("InstTxt", etxt.QtData.InstanceTxt);
                // Attribute names match the keys LoadParameters switches on; eOpt is stored as its
                // integer value and cast back on load.
                xe1.SetAttribute("Value", etxt.QtData.Value.ToString());
                xe1.SetAttribute("eOpt", ((int)etxt.eOpt).ToString());
                xe1.SetAttribute("MaxLimit", etxt.MaxLimit.ToString());
                xe1.SetAttribute("MinLimit", etxt.MinLimit.ToString());
                xe1.SetAttribute("ToolDesp", etxt.ToolDesc.ToString());
            }
            xEl.SetAttribute("sFloatFormat", sFloatFormat);
            xEl.SetAttribute("Ok", Ok);
            xEl.SetAttribute("Ng", Ng);
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            xEl.SetAttribute("IsNotStatistic", IsNotStatistic.ToString());
            xEl.SetAttribute("IsOperateOR", IsOperateOR.ToString());
        }

        /// <summary>
        /// 复制新增工具
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            // If the named tool exists and is a dvEvaluate, each of its entries is cloned so this
            // tool holds its own EvaBase objects. The result table is rebuilt in every case.
            if (toolInst.ContainsKey(sltName))
            {
                dvEvaluate temp = toolInst[sltName] as dvEvaluate;
                if (temp is dvEvaluate)
                {
                    TxtList = new List<EvaBase>();
                    foreach (EvaBase etxt in temp.TxtList)
                    {
                        TxtList.Add(etxt.Clone());
                    }
                    sFloatFormat = temp.sFloatFormat;
                    Ok = temp.Ok;
                    Ng = temp.Ng;
                    DetectionNumber = temp.DetectionNumber;
                    IsNotStatistic = temp.IsNotStatistic;
                    IsOperateOR = temp.IsOperateOR;
                }
                temp = null;
            }
            InitializeResultData();//初始化结果
        }

        /// <summary>
        /// 弹出属性对话框
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FormText = frmText;
            // Runs Execute first so each entry's ValueF and ValueB reflect current tool results
            // when FrmEvaluate shows them.
            Execute();//先自动执行一次，用来获取参考值
            FrmEvaluate dlgProp = new FrmEvaluate(this);
            // Returns true only if the dialog closes with OK; the form is disposed either way.
            bool rst = dlgProp.ShowDialog() == DialogResult.OK;
            dlgProp.Dispose();
            return rst;
        }

        /// <summary>
        /// 初始化新增工具
        /// </summary>
        public override void InitializeAddTool()
        {
            InitializeResultData();//初始化结果
        }
    }

    /// <summary>
    /// 判定基类
    /// </summary>
    public class EvaBase
    {
        /// <summary>
        /// 获取值渠道
        /// </summary>
        public PropertyPath QtData;

        /// <summary>
        /// 最大边界
        /// </summary>
        public float MaxLimit;

        /// <summary>
        /// 最小边界
        /// </summary>
        public float MinLimit;

        /// <summary>
        /// 工具描述
        /// </summary>
        public string ToolDesc;

        /// <summary>
        /// 判定
        /// </summary>
        public EvaOpt eOpt;

        /// <summary>
        /// 存储值
        /// </summary>
        public float ValueF;

        /// <summary>
        /// 存储值
        /// </summary>
        public bool ValueB;

        /// <summary>
        /// 本组判定
        /// </summary>
        public EvaBase()
        {
            // The defaults give an inclusive range check from 0 to 1, with no source tool.
            QtData = new PropertyPath();
            eOpt = EvaOpt.属于含边界;
            MaxLimit = 1;
            MinLimit = 0;
            ToolDesc = string.Empty;
            ValueB = false;
        }

        /// <summary>
        /// 本组判定
        /// </summary>
        public EvaBase(EvaBase eb)
        {
            // Copies the configuration and the last ValueF and takes its own path from
            // QtData.Clone; ValueB is not copied and stays false.
            eOpt = eb.eOpt;
            QtData = eb.QtData.Clone();
            MaxLimit = eb.MaxLimit;
            MinLimit = eb.MinLimit;
            ToolDesc = eb.ToolDesc;
            ValueF = eb.ValueF;
        }
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public EvaBase Clone()
        {
            // Copies the same fields as the copy constructor. The object initializer runs after
            // the parameterless constructor, so ValueB stays false and the default QtData is
            // replaced by the clone.
            return new EvaBase { eOpt = eOpt, QtData = QtData.Clone(), MaxLimit = MaxLimit, MinLimit = MinLimit, ToolDesc = ToolDesc, ValueF = ValueF };
        }

        /// <summary>
        /// 计算的值
        /// </summary>
        /// <param name="dict"></param>
        public void SetValue(Dictionary<string, DvTsBase> dict)
        {
            // Reads the current number from the referenced tool, then compares it. Single-bound
            // operators use only MinLimit; the four range operators use both limits.
            ValueF = QtData.ValueF(dict);
            switch (eOpt)
            {
                case EvaOpt.大于:
                    ValueB = ValueF > MinLimit;
                    break;

                case EvaOpt.大于等于:
                    ValueB = ValueF >= MinLimit;
                    break;

                case EvaOpt.小于:
                    ValueB = ValueF < MinLimit;
                    break;

                case EvaOpt.小于等于:
                    ValueB = ValueF <= MinLimit;
                    break;

                // Exact float comparison, with no tolerance.
                case EvaOpt.等于:
                    ValueB = ValueF == MinLimit;
                    break;

                case EvaOpt.不等于:
                    ValueB = ValueF != MinLimit;
                    break;

                // With MinLimit 0 and MaxLimit 1, a value of 1 passes here but fails 属于除边界 below.
                case EvaOpt.属于含边界:
                    ValueB = ValueF >= MinLimit && ValueF <= MaxLimit;
                    break;

                case EvaOpt.属于除边界:
                    ValueB = ValueF > MinLimit && ValueF < MaxLimit;
                    break;

                // Complement of 属于除边界: with limits 0 and 1, the value 0 passes here and 0.5 fails.
                case EvaOpt.区间外含边界:
                    ValueB = ValueF <= MinLimit || ValueF >= MaxLimit;
                    break;

                case EvaOpt.区间外除边界:
                    ValueB = ValueF < MinLimit || ValueF > MaxLimit;
                    break;

                // An operator outside the listed ones leaves ValueB at its previous result.
                default:
                    break;
            }
        }
        public override string ToString()
        {
            // Produces text such as "P:T," that Execute joins into 结果字符串.
            return ToolDesc + ":" + (ValueB ? "T" : "F") +","; 
        }
    }
}
