/*
 * Decodes a space-separated hex frame, read as a string from another tool's result, into numeric
 * data blocks. Execute trims the input and turns it into bytes. It reads the block count from the
 * third byte, as byte count divided by four, and decodes each four-byte block from offset 3 as
 * float or int according to eQType. It then publishes 接收数据, 数据块个数, one 数据块N result per decoded
 * block, and 判定值. Result names are built from DetectionNumber; Execute overwrites that number with
 * the count it finds, and SaveParameters stores that count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvDataAnalysis
{
    public class dvDataAnalysis : DvTsBase
    {
        /// <summary>
        /// Input string as last trimmed by Execute, shown by ShowText.
        /// </summary>
        public string ReceiveStr;
        public List<string> AnalysisData;
        /// <summary>
        /// Text of each decoded block, rebuilt on every Execute.
        /// </summary>
        public List<string> TxtList;

        public bool IsByCom;

        /// <summary>
        /// 输入字符串
        /// </summary>
        public PropertyPath InStr;

        /// <summary>
        /// 是否清除输入字符串
        /// </summary>
        internal bool IsClearData { get; set; }

        /// <summary>
        /// 分隔符（截取通讯字符串...）
        /// </summary>
        public char Delimiter;

        private string Prefix = "A";
        /// <summary>
        /// Trailing characters stripped from the input before parsing.
        /// </summary>
        private char[] trimends = { ' ', '\r', '\n', ',' };

        /// <summary>
        /// Selects how each four-byte block is read; float by default.
        /// </summary>
        public QuoteType eQType = QuoteType.浮点型;

        public dvDataAnalysis(ToolProperty tPy)
        {
            this.Name = tPy.ToolName;
            this.ToolPty = tPy;

            InQuote = new PropertyQuote();
            InStr = new PropertyPath();

            TxtList = new List<string>();
            AnalysisData = new List<string>();

            IsClearData = true;
            ReceiveStr = string.Empty;
            Delimiter = ',';
            // No data blocks until a load or run sets the count.
            DetectionNumber = 0;
        }

        public enum PropertyRst
        {
            判定值,
            接收数据,
            数据块个数,
            数据块
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();

            // Starts failed; in Execute it turns true only when blocks are announced.
            ToolPty.ToolState = false;

            SetResultData(PropertyNames[0], false);
            SetResultData(PropertyNames[1], ReceiveStr);
            SetResultData(PropertyNames[2], 2);

            // InitialValue is the number of fixed names ahead of the blocks in PropertyNames, so x
            // indexes 数据块(x-3). For example, DetectionNumber 2 gives x = 3 and 4, that is 数据块0 and
            // 数据块1.
            InitialValue = 3;

            for (int x = InitialValue; x < DetectionNumber + InitialValue; x++)
            {
                // The default value matches the block type; any type not listed here gets no
                // initial block result.
                switch (eQType)
                {
                    case QuoteType.字符串型:
                        SetResultData(PropertyNames[x], string.Empty);
                        break;
                    case QuoteType.整型:
                        SetResultData(PropertyNames[x], 0);
                        break;

                    case QuoteType.浮点型:
                        SetResultData(PropertyNames[x], 0.0f);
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

        /// <summary>
        /// Result name for block i, for example 数据块0.
        /// </summary>
        string DataBlobName(int i)
        {
            return PropertyRst.数据块.ToString() + i.ToString();
        }
        /// <summary>
        /// Expects hex pairs separated by spaces, e.g. "01 03 08 ...". On a parse error the
        /// message is logged and no bytes are returned, so the frame yields no block.
        /// </summary>
        private byte[] HexStringToBytes(string text)
        {
            // Empty entries from repeated spaces are dropped before parsing.
            string[] vals = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] receiveBytes = new byte[vals.Length];
            try
            {
                for (int i = 0; i < vals.Length; i++)
                {
                    receiveBytes[i] = Convert.ToByte(vals[i], 16);
                }
            }
            catch (Exception ex)
            {
                WriteLineLogErr(ex.Message);
                receiveBytes = new byte[0];
            }

            return receiveBytes;
        }
        /// <summary>
        /// Rebuilt on every read from the current DetectionNumber: three fixed names followed by
        /// 数据块0 to 数据块(N-1).
        /// </summary>
        public string[] PropertyNames
        {
            get
            {
                List<string> rstName = new List<string>();
                rstName.Add(PropertyRst.判定值.ToString());
                rstName.Add(PropertyRst.接收数据.ToString());
                rstName.Add(PropertyRst.数据块个数.ToString());

                for (int i = 0; i < DetectionNumber; i++)
                {
                    rstName.Add(DataBlobName(i));
                }

                return rstName.ToArray();
            }
        }

        public override string ShowText
        {
            get
            {
                return "接收数据：" + ReceiveStr;
            }
        }

        public override void Execute()
        {
            // Everything is reset first, so a run with empty input reports zero blocks and a false
            // state.
            EspTime = 0;
            swh.Reset();
            swh.Start();
            ReceiveStr = string.Empty;
            ToolPty.ToolState = false;

            // Trailing spaces, CR, LF and commas are removed before the hex is parsed.
            ReceiveStr = InStr.ValueS(toolInst).TrimEnd(trimends);

            TxtList.Clear();
            DetectionNumber = 0;
            // The array has zero length here, so empty input leaves no bytes to decode.
            byte[] receiveBytes = new byte[DetectionNumber];

            if (!string.IsNullOrEmpty(ReceiveStr))
            {
                receiveBytes = HexStringToBytes(ReceiveStr);
                // Byte 2 gives the payload length in bytes; values of 3 or less give no block. For
                // example, 08 gives 2 blocks, and 06 gives 1 because of integer division.
                if (receiveBytes.Length > 2 && receiveBytes[2] > 3)
                {
                    DetectionNumber = receiveBytes[2] / 4;
                }
            }

            // Success means at least one block was announced, even if the frame is too short to
            // hold it.
            ToolPty.ToolState = DetectionNumber > 0;

            int detectnum = DetectionNumber;

            SetResultData(PropertyRst.接收数据.ToString(), ReceiveStr);

            SetResultData(PropertyRst.数据块个数.ToString(), DetectionNumber);

            for (int x = 0; x < detectnum; x++)
            {
                // Block x occupies bytes 3+4x to 6+4x, so it needs a frame of at least 7+4x bytes.
                // A shorter frame skips the block, with no result set and no text added. For
                // example, with 2 announced blocks and 9 bytes, only 数据块0 is decoded.
                if (receiveBytes.Length >= 7 + x * 4)
                {
                    switch (eQType)
                    {
                        case QuoteType.浮点型:
                            // BitConverter uses the running machine's byte order, so on a
                            // little-endian system the first of the four frame bytes is the
                            // lowest.
                            float xx = BitConverter.ToSingle(receiveBytes, 3 + x * 4);
                            SetResultData(DataBlobName(x), xx);                           
                            TxtList.Add(xx.ToString()); 
                            break;
                        case QuoteType.整型:
                            int ii = BitConverter.ToInt32(receiveBytes, 3 + x * 4);
                            SetResultData(DataBlobName(x), ii);                           
                            TxtList.Add(ii.ToString()); 
                            break;
                    }
                }               
            }
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {
        }

        public override void LoadParameters(XmlNode xNode)
        {
            // Attributes match by name in any order, and unknown names are ignored. TlName fills
            // InQuote; the other path attributes fill InStr.
            int xCnt = xNode.Attributes.Count;
            for (int i = 0; i < xCnt; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "TlName":
                        InQuote.ToolName = xNode.Attributes[i].Value;
                        break;

                    case "Value":
                        InStr.Value = xNode.Attributes[i].Value;
                        break;

                    case "TlNameStr":
                        InStr.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        InStr.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxt":
                        InStr.InstanceTxt = xNode.Attributes[i].Value;
                        break;

                    case "eQType":
                        // eQType is stored as its integer value.
                        eQType = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "IsByCom":
                        IsByCom = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "Delimiter":
                        Delimiter = Convert.ToChar(xNode.Attributes[i].Value);
                        break;
                    case "DetectionNumber":
                        DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                }
            }

            // Recreates the results for the loaded DetectionNumber, so block results exist before
            // the first run.
            InitializeResultData();
        }

        public override void DuplicateTool(string sltName)
        {
            // Without a matching tool of this type, only the reinitialization below runs.
            if (toolInst.ContainsKey(sltName))
            {
                dvDataAnalysis srcTool = toolInst[sltName] as dvDataAnalysis;
                if (srcTool != null)
                {
                    InStr = srcTool.InStr.Clone();
                    InQuote = srcTool.InQuote.Clone();

                    IsByCom = srcTool.IsByCom;
                    eQType = srcTool.eQType;

                    IsClearData = srcTool.IsClearData;
                    Delimiter = srcTool.Delimiter;
                    DetectionNumber = srcTool.DetectionNumber;
                    // The copy starts with an empty text list rather than the source's.
                    TxtList = new List<string>();
                }
                srcTool = null;
            }

            InitializeResultData();
        }

        /// <summary>
        /// Attribute names mirror LoadParameters. DetectionNumber is whatever the last run or load
        /// left, and it decides how many block results are created on reload.
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("Value", InStr.Value.ToString());
            xEl.SetAttribute("TlNameStr", InStr.ToolName);
            xEl.SetAttribute("RstName", InStr.ResultName);
            xEl.SetAttribute("InstTxt", InStr.InstanceTxt);
            xEl.SetAttribute("eQType", ((int)eQType).ToString());
            xEl.SetAttribute("TlName", InQuote.ToolName);
            xEl.SetAttribute("IsByCom", IsByCom.ToString());
            xEl.SetAttribute("Delimiter", Delimiter.ToString());
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmDataAnalysis frmPara = new FrmDataAnalysis(this);
            FormText = frmText;
            // True only for OK; the form is disposed after it closes.
            bool Ret = frmPara.ShowDialog() == DialogResult.OK;
            frmPara.Dispose();
            return Ret;
        }

        public override void UpdateInVarName(string RmName)
        {
            // Resets InStr when its ToolName equals RmName.
            if (InStr.ToolName.Equals(RmName))
            {
                InStr.Initialize();
            }
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
    }
}
