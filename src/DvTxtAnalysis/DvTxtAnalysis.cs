/*
 * Splits a received text line into typed data blocks and publishes them as named results. The text
 * comes either from a device tool looked up in toolInst by InQuote.ToolName and read through
 * ReadData (when IsByCom is set), or from another tool's result through InStr. Execute trims the
 * text, splits it on Delimiter and converts each field by the QType of the matching TxtDict entry.
 * Each field is stored under a result name 数据块0, 数据块1 and so on, which follow the four fixed
 * results. Settings are saved as XML attributes plus one child element per block, and
 * InitializeResultData must run after TxtDict changes so that DetectionNumber and the result slots
 * match the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvTxtAnalysis
{
    /// <summary>
    /// 字符系統
    /// </summary>
    public class dvTxtAnalysis : DvTsBase
    {
        /// <summary>
        /// 判定值
        /// 接收数据
        /// 数据状态：数据是否抓取正确
        /// 数据块个数：解析之数据个数
        /// </summary>

        public enum PropertyRst
        {
            判定值,
            接收数据,
            数据状态,
            /// <summary>
            /// The ordinal of 数据块 (4) is the index in PropertyNames where the per-block names
            /// start, so PropertyNames[4 + k] equals DataBlobName(k).
            /// </summary>
            数据块个数,
            数据块,
        }

        /// <summary>
        /// Element-name prefix shared by SaveParameters, which writes A0, A1, … and LoadParameters,
        /// which turns only children whose names start with it into blocks.
        /// </summary>
        string Prefix = "A";

        public string ReceiveStr;
        public List<string> AnalysisData;
        public List<ComDataBase> TxtDict;
        public bool IsByCom;

        public PropertyPath InStr;
        internal bool IsClearData { get; set; }
        public char Delimiter;
        /// <summary>
        /// Only these trailing characters are stripped, so a line ending such as "1,2,\r\n" becomes
        /// "1,2" and does not yield an extra empty last block.
        /// </summary>
        char[] trimends = new char[] { ' ', '\r', '\n', ',' };

        public dvTxtAnalysis(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            InQuote = new PropertyQuote();
            InStr = new PropertyPath();
            TxtDict = new List<ComDataBase>();
            AnalysisData = new List<string>();
            IsClearData = true;
            ReceiveStr = string.Empty;
            Delimiter = ',';
            // With zero blocks, PropertyNames holds only the four fixed names until a block list
            // is loaded or copied.
            DetectionNumber = 0;
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();
            ToolPty.ToolState = false;
            // This must be set before PropertyNames is read below, because that property sizes its
            // list from DetectionNumber; this keeps one result slot per TxtDict entry.
            DetectionNumber = TxtDict.Count;
            SetResultData(PropertyNames[0], false);
            SetResultData(PropertyNames[1], ReceiveStr);
            SetResultData(PropertyNames[2], !string.IsNullOrEmpty(ReceiveStr));
            SetResultData(PropertyNames[3], DetectionNumber);
            InitialValue = (int)PropertyRst.数据块;
            // i runs over result indices, so i - InitialValue is the block index; with 3 blocks, i
            // goes 4..6 and reads TxtDict[0..2].
            for (int i = InitialValue; i < DetectionNumber + InitialValue; i++)
            {
                switch (TxtDict[i - InitialValue].QType)
                {
                    case QuoteType.字符串: SetResultData(PropertyNames[i], string.Empty); break;
                    case QuoteType.数字: SetResultData(PropertyNames[i], 0); break;
                    case QuoteType.字符数字混合: SetResultData(PropertyNames[i], 0.0f); break;
                    // A QType outside these three cases leaves that slot unset here.
                    default:
                        break;
                }
            }
        }

        public void SetResultDataIni()
        {
            InitializeResultData();
        }

        public void InitializeDeviceList(ComboBox uCbxCom)
        {
            InitializeToolList(uCbxCom, InQuote.Context, GenInComList());
        }

        string DataBlobName(int i)
        {
            return PropertyRst.数据块.ToString() + i.ToString();
        }

        public string[] PropertyNames
        {
            get
            {
                List<string> rNames = new List<string>();
                rNames.Add(PropertyRst.判定值.ToString());
                rNames.Add(PropertyRst.接收数据.ToString());
                rNames.Add(PropertyRst.数据状态.ToString());
                rNames.Add(PropertyRst.数据块个数.ToString());
                for (int i = 0; i < DetectionNumber; i++)
                {
                    rNames.Add(DataBlobName(i));
                }
                return rNames.ToArray();
            }
        }

        public override string ShowText
        {
            get
            {
                return "接收字串：" + ReceiveStr;
            }
        }

        public override void Execute()
        {
            EspTime = 0;
            swh.Reset();
            swh.Start();
            ReceiveStr = string.Empty;
            ToolPty.ToolState = false;
            if (IsByCom)
            {
                if (toolInst.ContainsKey(InQuote.ToolName))
                {
                    ReceiveStr = ((DvCmBase)toolInst[InQuote.ToolName]).ReadData();
                    ToolPty.ToolState = true;
                }

                // The device buffer is cleared and the text logged only when the tool exists,
                // clearing is enabled and something was actually read, so an empty read leaves the
                // buffer untouched.
                if (toolInst.ContainsKey(InQuote.ToolName) && IsClearData && !string.IsNullOrEmpty(ReceiveStr))
                {
                    ((DvCmBase)toolInst[InQuote.ToolName]).ClearData();
                    DvBase.WriteLineLogCom(ShowText);
                }
            }
            else
            {
                ReceiveStr = InStr.ValueS(toolInst);
                // In this branch the judgement value is always true, even if the text is empty;
                // only 数据状态 reports emptiness.
                ToolPty.ToolState = true;
            }
            ReceiveStr = ReceiveStr.TrimEnd(trimends);

            SetResultData(PropertyRst.数据状态.ToString(), !string.IsNullOrEmpty(ReceiveStr));

            // An empty ReceiveStr still splits into one empty field, so AnalysisData.Count is at
            // least 1.
            AnalysisData = new List<string>(ReceiveStr.Split(Delimiter));
            // Fields beyond DetectionNumber are ignored; for "12,3.5,abc" with 4 blocks, count is
            // 3 and block 3 is filled by the loop below.
            int count = Math.Min(AnalysisData.Count, DetectionNumber);
            SetResultData(PropertyRst.接收数据.ToString(), ReceiveStr);
            SetResultData(PropertyRst.数据块个数.ToString(), DetectionNumber);
            for (int i = 0; i < count; i++)
            {
                switch (TxtDict[i].QType)
                {
                    case QuoteType.字符数字混合:
                        float fValue = 0;
                        // A failed parse leaves 0, and float.TryParse uses the current culture's
                        // decimal separator, so "3.5" reads as 3.5 only under a culture that uses
                        // '.'.
                        float.TryParse(AnalysisData[i], out fValue);
                        SetResultData(DataBlobName(i), fValue);
                        break;
                    case QuoteType.数字:
                        int iValue = 0;
                        int.TryParse(AnalysisData[i], out iValue);
                        SetResultData(DataBlobName(i), iValue);
                        break;
                    default:
                        SetResultData(DataBlobName(i), AnalysisData[i]);
                        break;
                }
            }

            // Blocks with no matching field get the same defaults as InitializeResultData, so a
            // short line never leaves values from the previous run; in the example above, block 3
            // of type 数字 becomes 0.
            for (int i = AnalysisData.Count; i < DetectionNumber; i++)
            {
                switch (TxtDict[i].QType)
                {
                    case QuoteType.字符数字混合:
                        SetResultData(DataBlobName(i), 0.0f);
                        break;
                    case QuoteType.数字:
                        SetResultData(DataBlobName(i), 0);
                        break;
                    default:
                        SetResultData(DataBlobName(i), string.Empty);
                        break;
                }
            }

            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);
            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {

        }

        /// <summary>
        /// Attributes are matched by name in any order and unknown ones are skipped; Convert.ToChar
        /// throws unless Delimiter is exactly one character, and Convert.ToBoolean accepts
        /// "True"/"False".
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            int cnt = xNode.Attributes.Count;
            for (int i = 0; i < cnt; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "TlName": InQuote.ToolName = xNode.Attributes[i].Value; break;
                    case "Context": InQuote.Context = xNode.Attributes[i].Value; break;

                    case "TlNameStr": InStr.ToolName = xNode.Attributes[i].Value; break;
                    case "RstName": InStr.ResultName = xNode.Attributes[i].Value; break;
                    case "InstTxt": InStr.InstanceTxt = xNode.Attributes[i].Value; break;

                    case "IsClearData": IsClearData = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "IsByCom": IsByCom = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "Delimiter": Delimiter = Convert.ToChar(xNode.Attributes[i].Value); break;
                    // This value is replaced by TxtDict.Count when InitializeResultData runs at
                    // the end.
                    case "DetectionNumber": DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value); break;

                    default:
                        break;
                }
            }
            foreach (XmlNode xi in xNode.ChildNodes)
            {
                if (xi.Name.StartsWith(Prefix))
                {
                    // Blocks are appended to the existing TxtDict in document order, and that
                    // order decides which split field each block reads.
                    ComDataBase pjb = new ComDataBase(2);
                    cnt = xi.Attributes.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        switch (xi.Attributes[i].Name)
                        {
                            // QType is stored as its integer value, matching what SaveParameters
                            // writes.
                            case "QType": pjb.QType = (QuoteType)Convert.ToInt32(xi.Attributes[i].Value); break;
                            case "Descr": pjb.Descr = xi.Attributes[i].Value; break;
                            default:
                                break;
                        }
                    }
                    TxtDict.Add(pjb);
                }
            }
            InitializeResultData();
        }

        public override void DuplicateTool(string sltName)
        {
            // If the named tool is missing or of another type, nothing is copied but the result
            // slots are still rebuilt from the current settings.
            if (toolInst.ContainsKey(sltName))
            {
                dvTxtAnalysis dv = toolInst[sltName] as dvTxtAnalysis;
                if (dv != null)
                {
                    InStr = dv.InStr.Clone();
                    InQuote = dv.InQuote.Clone();
                    IsByCom = dv.IsByCom;
                    IsClearData = dv.IsClearData;
                    Delimiter = dv.Delimiter;
                    DetectionNumber = dv.DetectionNumber;
                    TxtDict = new List<ComDataBase>();
                    // Each entry is cloned so edits to this tool's blocks do not change the source
                    // tool's list.
                    foreach (ComDataBase pj in dv.TxtDict)
                    {
                        TxtDict.Add(pj.Clone());
                    }
                }
                dv = null;
            }
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("TlName", InQuote.ToolName);
            xEl.SetAttribute("Context", InQuote.Context);

            xEl.SetAttribute("TlNameStr", InStr.ToolName);
            xEl.SetAttribute("RstName", InStr.ResultName);
            xEl.SetAttribute("InstTxt", InStr.InstanceTxt);

            xEl.SetAttribute("IsByCom", IsByCom.ToString());
            xEl.SetAttribute("IsClearData", IsClearData.ToString());
            xEl.SetAttribute("Delimiter", Delimiter.ToString());
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());

            // The counter gives the child elements the names A0, A1, … in list order, which
            // LoadParameters reads back in the same order.
            int cnt = 0;
            XmlElement xi;
            foreach (ComDataBase pj in TxtDict)
            {
                xi = xEl.OwnerDocument.CreateElement(Prefix + (cnt++).ToString());
                xEl.AppendChild(xi);
                xi.SetAttribute("QType", ((int)pj.QType).ToString());
                xi.SetAttribute("Descr", pj.Descr);
            }
        }


        public override bool ShowPropertyDlg(string frmText)
        {
            // The dialog is modal and receives this instance; the method returns true only when it
            // closes with OK, and the form is disposed either way.
            FrmTxtAnalysis vfrmPy = new FrmTxtAnalysis(this);
            FormText = frmText;
            bool res = vfrmPy.ShowDialog() == DialogResult.OK;
            vfrmPy.Dispose();
            return res;
        }

        public override void UpdateInVarName(string RmName)
        {
            // When the tool named by RmName is the one this tool reads from, InQuote is reset so
            // Execute no longer finds it in toolInst.
            if (InQuote.ToolName.Equals(RmName))
            {
                InQuote.Initialize();
            }
        }

        public override void InitializeAddTool()
        {
            // A newly added tool starts with result slots built from its current, possibly empty,
            // block list.
            InitializeResultData();
        }
    }
}
