/*
 * Evaluates a list of text comparisons, each testing a left string against a right string for
 * equality or containment, and folds them into one pass/fail verdict for the tool. Each EvaTxtBase
 * item reads either side from another tool's result through a PropertyPath when one is set, and
 * otherwise keeps the fixed text it was given. Execute runs every item in list order and writes
 * each item's outcome, the AND of all outcomes, the Ok/Ng text, a comma-joined summary and a bit
 * field into ResultDataDict. The keys come from PropertyNames: four fixed keys followed by one
 * 单项结果 key per item, so InitializeResultData is rerun whenever the list changes (load, duplicate,
 * refresh) to keep the keys and the items matched. Parameters round-trip through XML child
 * elements named with the prefix plus an index.
 */
using System;
using System.Collections.Generic;
using BelnoTor.ToolBase;
using System.Xml;
using System.Windows.Forms;

namespace BelnoTor.DvEvaText
{
    /// <summary>
    /// 文本评估工具类
    /// </summary>
    public class dvEvaText : DvTsBase
    {
        /// <summary>
        /// Items in evaluation order; an item's index is both its bit position in 结果位排列 and the
        /// suffix of its 单项结果 key.
        /// </summary>
        public List<EvaTxtBase> TxtList;
        /// <summary>
        /// Text written to 结果转换 when every item passes; Ng is written otherwise, and both are
        /// replaced by saved or copied values.
        /// </summary>
        public string Ok;
        public string Ng;

        public int VarCnt => TxtList.Count;
        public string sFloatFormat { get; set; }

        public bool IsNotStatistic { get; set; }

        /// <summary>
        /// Saved items are named A0, A1, …, and LoadParameters takes any child element whose name
        /// starts with this prefix.
        /// </summary>
        private const string Prefix = "A";

        /// <summary>
        /// 返回各项的描述名称
        /// </summary>
        public string ToolDespName
        {
            get
            {
                // Only items whose left path has a non-null tool name are listed, each followed by
                // a comma, so descriptions "x" and "y" give "x,y," with a trailing comma.
                string temName = "";
                for (int i = 0; i < TxtList.Count; ++i)
                {
                    if (TxtList[i].QtDataL.ToolName != null)
                    {
                        temName += TxtList[i].ToolDesc + ",";
                    }
                }
                return temName;
            }
        }

        internal object InValue(int i)
        {
            // An index outside 0..VarCnt-1 falls back to item 0, e.g. InValue(7) with three items
            // re-reads item 0 and returns its left text.
            if (i < 0 || i >= VarCnt)
            {
                i = 0;
            }
            TxtList[i].SetValue(toolInst);
            return TxtList[i].ValueL;
        }

        public dvEvaText(ToolProperty tPy)
        {
            // ToolPty is assigned first because Name is taken from it.
            ToolPty = tPy;///重要
            Name = tPy.ToolName;
            TxtList = new List<EvaTxtBase>();
            Ok = "1";
            Ng = "2";
            sFloatFormat = "f3";
        }

        /// <summary>
        /// 工具的输出值初始化;
        /// </summary>
        public override void InitializeResultData()
        {
            ResultDataDictIni();
            // An empty list is filled with DetectionNumber blank items (empty left text, right
            // text "NULL", operator 相等); an existing list is kept.
            if (TxtList.Count == 0)
            {
                for (int i = 0; i < DetectionNumber; i++)
                {
                    TxtList.Add(new EvaTxtBase());
                }
            }
            this.ToolPty.ToolState = false;
            // Until the first Execute the verdict is false, the conversion text is Ng, the summary
            // is empty and the bit field is 0.
            ResultDataDict.Add(PropertyRst.判定值.ToString(), false);
            ResultDataDict.Add(PropertyRst.结果转换.ToString(), Ng);
            ResultDataDict.Add(PropertyRst.结果字符串.ToString(), "");
            ResultDataDict.Add(PropertyRst.结果位排列.ToString(), 0);
            // Four is the count of fixed keys in PropertyNames, so item i's key is PropertyNames[i
            // + 4], e.g. item 0 maps to "单项结果0".
            InitialValue = 4;
            for (int i = 0; i < TxtList.Count; i++)
            {
                // Per-item keys start true even though the overall verdict starts false.
                ResultDataDict.Add(PropertyNames[i + InitialValue], true);
            }
        }

        /// <summary>
        /// The first four names are used directly as keys; 单项结果 is only a prefix with the item
        /// index appended.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            结果转换,
            结果字符串,
            结果位排列,
            单项结果,
        }

        /// <summary>
        /// 刷新工具结果变量;
        /// </summary>
        public void RefreshResultData()
        {
            // An empty list leaves the result keys unchanged.
            if (TxtList.Count > 0)
            {
                // DetectionNumber is synced to the list so it agrees with the item count that gets
                // saved.
                DetectionNumber = TxtList.Count;
                this.InitializeResultData();
            }
        }

        public override void Release()
        { }

        /// <summary>
        ///  工具属性名的列表,在键值字典ResultDataDict中使用
        /// </summary>
        public string[] PropertyNames
        {
            get
            {
                // Rebuilt on every access from the current list, so the order is always the four
                // fixed keys then one key per item.
                List<string> properties = new List<string>();
                properties.Add(PropertyRst.判定值.ToString());
                properties.Add(PropertyRst.结果转换.ToString());
                properties.Add(PropertyRst.结果字符串.ToString());
                properties.Add(PropertyRst.结果位排列.ToString());
                for (int i = 0; i < TxtList.Count; i++)
                {
                    properties.Add(PropertyRst.单项结果.ToString() + i);
                }

                return properties.ToArray();
            }
        }

        /// <summary>
        /// 当输入变量修改时调用;
        /// </summary>
        /// <param name="RmName"></param>
        public override void UpdateInVarName(string RmName)
        {
            for (int i = 0; i < VarCnt; i++)
            {
                // Only the left side is reset when a referenced tool is renamed or removed; an
                // item with no left tool (a null name) is skipped.
                if (RmName.Equals(TxtList[i].QtDataL.ToolName))
                {
                    TxtList[i].QtDataL.Initialize();
                }
            }
        }

        /// <summary>
        ///  返回用于表格中各行数据显示的字符串
        /// </summary>
        public override string ShowText => "评估结果字符串：" + ResultDataDict[PropertyRst.结果字符串.ToString()]?.ToString();

        /// <summary>
        ///  工具执行方法
        /// </summary>
        public override void Execute()
        {
            this.EspTime = 0;
            swh.Reset();
            swh.Start();
            // Starting from true means an empty list yields a true verdict, the Ok text, an empty
            // summary and a bit field of 0.
            bool tState = true;
            string resultStr = String.Empty;
            int boolBit = 0;
            for (int i = 0; i < VarCnt; i++)
            {
                // Each item is re-read from the current tool results before its outcome is stored
                // under its own key.
                TxtList[i].SetValue(toolInst);
                ResultDataDict[PropertyNames[i + InitialValue]] = TxtList[i].ValueB;
				//列出所有的工具结果
                tState &= TxtList[i].ValueB;
                // Each item's text ends with a comma that is trimmed once at the end, e.g. "A"
                // passing and "B" failing give "A:True,B:False".
                resultStr += TxtList[i].ToString();
                // Bit i is set when item i passes, e.g. pass, fail, pass gives binary 101, which
                // is 5.
                boolBit |= Convert.ToInt32(TxtList[i].ValueB) << i;
            }
            this.ToolPty.ToolState = tState;
            ResultDataDict[PropertyRst.判定值.ToString()] = tState;
            ResultDataDict[PropertyRst.结果转换.ToString()] = tState ? Ok : Ng;
            ResultDataDict[PropertyRst.结果字符串.ToString()] = resultStr.TrimEnd(',');
            ResultDataDict[PropertyRst.结果位排列.ToString()] = boolBit;
            swh.Stop();
            this.EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 保存工具执行时所需的参数设置,在工程文件保存时调用
        /// </summary>
        /// <param name="xEl"></param>
        public override void SaveParameters(XmlElement xEl)
        {
            // ValueL and ValueR are saved as they stand, which after an Execute may be text last
            // read from a referenced tool rather than a typed value.
            int itemNo = 0;
            foreach (var item in TxtList)
            {
                XmlElement xItem = xEl.OwnerDocument.CreateElement(Prefix + itemNo++);
                xEl.AppendChild(xItem);
                xItem.SetAttribute("TlName", item.QtDataL.ToolName);
                xItem.SetAttribute("RstName", item.QtDataL.ResultName);
                xItem.SetAttribute("InstTxt", item.QtDataL.InstanceTxt);
                xItem.SetAttribute("Value", item.ValueL.ToString());
                xItem.SetAttribute("TlNameR", item.QtDataR.ToolName);
                xItem.SetAttribute("RstNameR", item.QtDataR.ResultName);
                xItem.SetAttribute("InstTxtR", item.QtDataR.InstanceTxt);
                xItem.SetAttribute("ValueR", item.ValueR.ToString());
                // The operator is stored as its integer so LoadParameters can cast it straight
                // back.
                xItem.SetAttribute("eOpt", ((int)item.eOpt).ToString());
                xItem.SetAttribute("ToolDesp", item.ToolDesc.ToString());
            }
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            xEl.SetAttribute("Ok", Ok);
            xEl.SetAttribute("Ng", Ng);
        }

        /// <summary>
        ///  复制工具中的参数
        /// </summary>
        /// <param name="sltName"></param>
        public override void DuplicateTool(string sltName)
        {
            // If the named tool is missing or is not a dvEvaText, nothing is copied and only the
            // result keys are rebuilt.
            if (toolInst.ContainsKey(sltName))
            {
                if (toolInst[sltName] is dvEvaText tCfg)
                {
                    DetectionNumber = tCfg.DetectionNumber;
                    Ok = tCfg.Ok;
                    Ng = tCfg.Ng;
                    // A fresh list of cloned items means later edits here do not change the source
                    // tool's items.
                    TxtList = new List<EvaTxtBase>();
                    foreach (EvaTxtBase item in tCfg.TxtList)
                    {
                        TxtList.Add(item.Clone());
                    }
                }
            }

            InitializeResultData();
        }

        /// <summary>
        /// 保存到文件中的参数加载
        /// </summary>
        /// <param name="xNode"></param>
        public override void LoadParameters(XmlNode xNode)
        {
            // Clearing first makes a load replace the items instead of appending to them.
            TxtList.Clear();
            for (int j = 0; j < xNode.Attributes.Count; j++)
            {
                if (xNode.Attributes[j].Name == "DetectionNumber")
                {
                    // Convert.ToInt32 throws a FormatException when the attribute is not a whole
                    // number.
                    DetectionNumber = Convert.ToInt32(xNode.Attributes[j].Value);
                }
                else if (xNode.Attributes[j].Name == "Ok")
                {
                    Ok = xNode.Attributes[j].Value;
                }
                else if (xNode.Attributes[j].Name == "Ng")
                {
                    Ng = xNode.Attributes[j].Value;
                }
            }
            foreach (XmlNode item in xNode.ChildNodes)
            {
                // Each matching child becomes one item in document order; attributes it lacks keep
                // the constructor defaults.
                if (item.Name.StartsWith(Prefix))
                {
                    EvaTxtBase evaTxt = new EvaTxtBase();
                    for (int j = 0, cnt = item.Attributes.Count; j < cnt; j++)
                    {
                        switch (item.Attributes[j].Name)
                        {
                            case "TlName":
                                evaTxt.QtDataL.ToolName = item.Attributes[j].Value;
                                break;

                            case "RstName":
                                evaTxt.QtDataL.ResultName = item.Attributes[j].Value;
                                break;

                            case "InstTxt":
                                evaTxt.QtDataL.InstanceTxt = item.Attributes[j].Value;
                                break;

                            case "Value":
                                // ValueLeft stores the text both in ValueL and in the left path's
                                // Value.
                                evaTxt.ValueLeft = item.Attributes[j].Value;
                                break;

                            case "TlNameR":
                                evaTxt.QtDataR.ToolName = item.Attributes[j].Value;
                                break;

                            case "RstNameR":
                                evaTxt.QtDataR.ResultName = item.Attributes[j].Value;
                                break;

                            case "InstTxtR":
                                evaTxt.QtDataR.InstanceTxt = item.Attributes[j].Value;
                                break;

                            case "ValueR":
                                evaTxt.ValueRight = item.Attributes[j].Value;
                                break;

                            case "eOpt":
                                // An integer that is not 包含 makes SetValue fall through to the
                                // equality test.
                                evaTxt.eOpt = (EvaTxtBase.OptType)Convert.ToInt32(item.Attributes[j].Value);
                                break;

                            case "ToolDesp":
                                evaTxt.ToolDesc = item.Attributes[j].Value;
                                break;
                        }
                    }
                    TxtList.Add(evaTxt);
                }
            }

            // DetectionNumber from the file only matters when no items were loaded, because
            // InitializeResultData fills only an empty list.
            InitializeResultData();
        }

        /// <summary>
        ///  弹出工具设置界面 执行参数设置
        /// </summary>
        /// <param name="frmText"></param>
        /// <returns></returns>
        public override bool ShowPropertyDlg(string frmText)
        {
            FormText = frmText;

            // Executing first lets the dialog open with current results.
            Execute();

            FrmEvaText frmEvaText = new FrmEvaText(this);
            // True only when the dialog closes with OK; the form is disposed whichever way it
            // closes.
            bool bRet = frmEvaText.ShowDialog() == DialogResult.OK;
            frmEvaText.Dispose();

            return bRet;
        }

        /// <summary>
        /// 点击界面初始化按钮 的时候触发的方法。
        /// </summary>
        public override void InitializeAddTool()
        {
            this.InitializeResultData();
        }
    }

    /// <summary>
    /// 文本相等包含评估类
    /// </summary>
    public class EvaTxtBase
    {
        public enum OptType
        {
            相等,
            包含,
        }

        /// <summary>
        /// When a path is empty that side compares its fixed text instead of another tool's result.
        /// </summary>
        public PropertyPath QtDataL;
        public PropertyPath QtDataR;
        public OptType eOpt;
        /// <summary>
        /// The right side defaults to "NULL", so a blank item fails 相等 against an empty left text.
        /// </summary>
        public string ValueR { get; private set; }
        public string ValueL { get; private set; }
        /// <summary>
        /// Outcome of the most recent SetValue; Clone copies it too.
        /// </summary>
        public bool ValueB;

        public string ToolDesc;

        public EvaTxtBase()
        {
            QtDataL = new PropertyPath();
            QtDataR = new PropertyPath();
            eOpt = OptType.相等;
            ValueR = "NULL";
            ToolDesc = string.Empty;
            ValueL = string.Empty;
        }

        public EvaTxtBase Clone()
        {
            EvaTxtBase copyObj = new EvaTxtBase();
            copyObj.eOpt = this.eOpt;
            // Paths are cloned so the copy can be repointed without affecting the original; the
            // strings are immutable and can be shared.
            copyObj.QtDataL = this.QtDataL.Clone();
            copyObj.QtDataR = this.QtDataR.Clone();
            copyObj.ValueR = this.ValueR;
            copyObj.ValueL = this.ValueL;
            copyObj.ValueB = this.ValueB;
            copyObj.ToolDesc = this.ToolDesc;
            return copyObj;
        }

        /// <summary>
        /// Write-only so the cached text and the path's Value cannot be set apart through this
        /// property.
        /// </summary>
        public string ValueLeft
        {
            set
            {
                QtDataL.Value = ValueL = value;
            }
        }

        public string ValueRight
        {
            set
            {
                QtDataR.Value = ValueR = value;
            }
        }

        /// <summary>
        /// 设置并运行对比结果
        /// </summary>
        /// <param name="dict"></param>
        public void SetValue(Dictionary<string, DvTsBase> dict)
        {
            // A side with a set path is re-read each run, e.g. left reading "AB12" against fixed
            // right "AB" gives true for 包含 and false for 相等.
            ValueL = QtDataL.IsEmpty ? ValueL : QtDataL.ValueS(dict);
            ValueR = QtDataR.IsEmpty ? ValueR : QtDataR.ValueS(dict);
            if (eOpt == OptType.包含)
            {
                // string.Contains and string.Equals both compare ordinally, so case and accents
                // must match exactly.
                ValueB = ValueL.Contains(ValueR);
            }
            else
            {
                ValueB = ValueL.Equals(ValueR);
            }
        }

        public override string ToString()
        {
            // The trailing comma lets Execute join items by plain concatenation and trim only the
            // final one.
            return ToolDesc + ":" + ValueB.ToString() + ",";
        }
    }
}
