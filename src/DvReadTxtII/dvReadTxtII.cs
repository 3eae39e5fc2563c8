/*
 * Reads a delimited data file from sFilePath, splits it into fields and publishes each field as a
 * typed result entry. Alongside the fields it publishes a pass flag, the raw lines, a status flag
 * and a block count. LoadParameters builds TxtDict from XML child elements and then calls
 * InitializeResultData to size and reset the result entries. SaveParameters writes the same
 * attributes back. Execute reads the file, fills AnalysisData, converts each field by the QType of
 * the matching TxtDict entry and, when IsClearData is set, deletes the file. DetectionNumber sets
 * both how many block names PropertyNames yields and how many TxtDict entries Execute reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using BelnoTor.ToolBase;

namespace BelnoTor.DvReadTxtII
{
    /// <summary>
    /// A file-reading tool on DvTsBase whose per-run state lives in AnalysisData and ReceiveStr,
    /// while TxtDict, Delimiter, sFilePath and the flags form its saved configuration.
    /// </summary>
    public class dvReadTxtII : DvTsBase
    {
        /// <summary>
        /// Name prefix for the child XML elements that hold TxtDict entries: SaveParameters writes
        /// A0, A1, and so on, and LoadParameters accepts any child whose name starts with it.
        /// </summary>
        private string Prefix = "A";
        /// <summary>
        /// Result entry names in the order PropertyNames lists them; the integer value of the last
        /// member, 4, is also the index of the first data block name, so reordering members shifts
        /// that offset.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            接收数据,
            数据状态,
            数据块个数,
            数据块,
        }

        /// <summary>
        /// Fields split from the last file read, in file order; emptied on each Execute and shown
        /// by ShowText.
        /// </summary>
        public List<string> AnalysisData;
        /// <summary>
        /// One entry per data block: its QType picks how the matching field is converted, and
        /// Execute stores the converted value back into it.
        /// </summary>
        public List<ComDataBase> TxtDict;

        /// <summary>
        /// Trailing characters stripped from a line before splitting, so a line ending in a comma,
        /// space or line break gives no empty last field.
        /// </summary>
        private char[] trimends = new char[] { ' ', '\r', '\n', ',' };

        public bool IsByCom = false;
        public PropertyPath InStr;

        /// <summary>
        /// When true, Execute deletes the data file after reading it, so the next run sees only
        /// newly written data.
        /// </summary>
        internal bool IsClearData { get; set; }

        /// <summary>
        /// Field separator inside the value line; LoadParameters reads it from an attribute that
        /// must be exactly one character.
        /// </summary>
        public char Delimiter;
        /// <summary>
        /// Raw lines of the last read, or null when the file did not exist.
        /// </summary>
        public string[] ReceiveStr;

        /// <summary>
        /// Sets defaults: comma delimiter, delete-after-read on, and no data blocks until a load or
        /// InitializeResultData sets the count.
        /// </summary>
        public dvReadTxtII(ToolProperty tPy)
        {
            this.Name = tPy.ToolName;
            ToolPty = tPy;
            InQuote = new PropertyQuote();
            InStr = new PropertyPath();
            TxtDict = new List<ComDataBase>();
            AnalysisData = new List<string>();
            IsClearData = true;
            ReceiveStr = null;
            Delimiter = ',';
            DetectionNumber = 0;
        }

        #region  Override the Methods
        /// <summary>
        /// Resets DetectionNumber to TxtDict.Count and gives each block an empty value of its type.
        /// With two entries k runs over 4 and 5, so PropertyNames[4], 数据块0, takes TxtDict[0]'s
        /// type; a QType other than String, Integer or Single leaves that block unset here.
        /// </summary>
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = false;

            DetectionNumber = TxtDict.Count;
            SetResultData(PropertyNames[0], false);
            SetResultData(PropertyNames[1], ReceiveStr);
            SetResultData(PropertyNames[2], false);
            SetResultData(PropertyNames[3], DetectionNumber);
            InitialValue = (int)PropertyRst.数据块;
            for (int k = InitialValue; k < DetectionNumber + InitialValue; k++)
            {
                switch (TxtDict[k - InitialValue].QType)
                {
                    case QuoteType.String:
                        SetResultData(PropertyNames[k], string.Empty);
                        break;
                    case QuoteType.Integer:
                        SetResultData(PropertyNames[k], 0);
                        break;
                    case QuoteType.Single:
                        SetResultData(PropertyNames[k], (float)0);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        ///  初始設定各資料項目
        /// </summary>
        public void SetResultDataIni()
        {
            // 初始化 ResultData
            InitializeResultData();
        }


        /// <summary>
        /// Fills the combo box through the base helper, using the context stored in InQuote and the
        /// list from GenInComList.
        /// </summary>
        public void InitializeDeviceList(ComboBox uCbxCom)
        {
            InitializeToolList(uCbxCom, InQuote.Context, GenInComList());
        }

        /// <summary>
        /// Joins the enum name with the index, so index 3 gives 数据块3; PropertyNames and Execute
        /// both rely on this form.
        /// </summary>
        private string DataBlobName(int i)
        {
            return PropertyRst.数据块 + i.ToString();
        }

        /// <summary>
        /// Returns every line of the file, or null when it does not exist, which Execute treats as
        /// a failed read.
        /// </summary>
        public string[] ReadDataTxt(string path)
        {
            if (File.Exists(path))
            {
               return File.ReadAllLines(path);//read txt. file.
            }
            return null;
        }

        /// <summary>
        /// Reads back the status flag stored by Execute, which is true only when the file carried
        /// Flag=1.
        /// </summary>
        public bool GetDataState
        {
            get
            {
                return GetResultBoolean("数据状态");
            }
        }

        /// <summary>
        /// Four fixed names followed by one block name per DetectionNumber; with DetectionNumber 2
        /// the array has six names, ending in 数据块0 and 数据块1.
        /// </summary>
        public string[] PropertyNames
        {
            get
            {
                List<string> stlist = new List<string>();
                stlist.Add(PropertyRst.判定值.ToString());
                stlist.Add(PropertyRst.接收数据.ToString());
                stlist.Add(PropertyRst.数据状态.ToString());
                stlist.Add(PropertyRst.数据块个数.ToString());
                for (int i = 0; i < DetectionNumber; i++)
                {
                    stlist.Add(DataBlobName(i));
                }
                return stlist.ToArray();
            }
        }

        /// <summary>
        /// Appends each field and a comma to the label, so fields 1 and 2 give 接收字串：1,2, with a
        /// trailing comma; with no fields only the label remains.
        /// </summary>
        public override string ShowText
        {
            get
            {
                string str = "接收字串：";
                for (int i = 0; i < AnalysisData.Count; i++)
                {
                    str += AnalysisData[i] + ",";
                }
                return str;
            }
        }

        /// <summary>
        /// Reads and parses the data file, publishes all results and times the run in EspTime.
        /// </summary>
        public override void Execute()
        {
             
            EspTime = 0;
            swh.Reset();            //stopwatch
            swh.Start();
            ToolPty.ToolState = false;

            bool dataState = false;
            AnalysisData.Clear(); 
            ReceiveStr = ReadDataTxt(sFilePath);

            // A missing file leaves ToolState false, dataState false and AnalysisData empty, so
            // every block falls back to its default below.
            if (ReceiveStr != null)
            {
                ToolPty.ToolState = true;
                // Files of three or more lines use a keyed form in which the third line must read
                // Flag=... and the second Value=...; the first line and any lines after the third
                // are ignored. A two-line or empty file matches neither branch and yields no
                // fields.
                if (ReceiveStr.Length >= 3)
                {
                    // Only the text between the first and second '=' is kept; the state is set
                    // only when the key is exactly Flag and the value exactly 1.
                    string[] tmpStr = ReceiveStr[2].TrimEnd(trimends).Split('=');    //Data Status  
                    if (tmpStr.Length > 1 && tmpStr[0].Equals("Flag"))
                    {
                        dataState = tmpStr[1].Equals("1");
                    }
                    // For example, Value=12,3.5,ok, trims to Value=12,3.5,ok and yields the fields
                    // 12, 3.5 and ok.
                    tmpStr = ReceiveStr[1].TrimEnd(trimends).Split('=');   //Data Value
                    if (tmpStr.Length > 1 && tmpStr[0].Equals("Value"))
                    {
                        AnalysisData = new List<string>(tmpStr[1].Split(Delimiter));    
                    }
                }
                else if (ReceiveStr.Length == 1)
                {
                    // A single-line file holds just the delimited values, with no key and no
                    // status flag.
                    string tmpStr = ReceiveStr[0].TrimEnd(trimends);   //Data Value
                    AnalysisData = new List<string>(tmpStr.Split(Delimiter));    
                }
            }
            SetResultData(PropertyRst.数据状态.ToString(), dataState);

            
            // Runs even when nothing was parsed; File.Delete does not throw when the file is
            // already gone.
            if (IsClearData)
            {
                File.Delete(sFilePath);
            }
            
            // Only fields that have both a value and a block are converted and extra fields are
            // dropped, so 5 fields with 3 blocks convert 3.
            int count = Math.Min(AnalysisData.Count, DetectionNumber);
            SetResultData(PropertyRst.接收数据.ToString(), ReceiveStr);
            SetResultData(PropertyRst.数据块个数.ToString(), DetectionNumber);

            for (int j = 0; j < count; j++)
            {
                switch (TxtDict[j].QType)
                {
                    case QuoteType.String:
                        SetResultData(DataBlobName(j), AnalysisData[j]);
                        TxtDict[j].Value = AnalysisData[j];
                        break;
                    case QuoteType.Integer:
                        // A field that fails to parse becomes 0, because TryParse sets its output
                        // to zero on failure; float parsing follows the current culture's decimal
                        // separator.
                        int iValue = 0;
                        int.TryParse(AnalysisData[j], out iValue);
                        SetResultData(DataBlobName(j), iValue);
                        TxtDict[j].Value = iValue;
                        break;
                    case QuoteType.Single:
                        float fValue = 0;
                        float.TryParse(AnalysisData[j], out fValue);
                        SetResultData(DataBlobName(j), fValue);
                        TxtDict[j].Value = fValue;
                        break;
                    default:
                        SetResultData(DataBlobName(j), AnalysisData[j]);
                        TxtDict[j].Value = AnalysisData[j];
                        break;
                }
            }
            // Blocks without a matching field get a typed empty value so values from an earlier
            // run do not linger; 1 field with 3 blocks resets blocks 1 and 2.
            for (int j = AnalysisData.Count; j < DetectionNumber; j++)
            {
                switch (TxtDict[j].QType)
                {
                    case QuoteType.String:
                        SetResultData(DataBlobName(j), string.Empty);
                        break;
                    case QuoteType.Integer:
                        SetResultData(DataBlobName(j), 0);
                        break;
                    case QuoteType.Single:
                        SetResultData(DataBlobName(j), (float)0);
                        break;
                    default:
                        SetResultData(DataBlobName(j), string.Empty);
                        break;
                }
            }
            // ToolState is true when the file was read.
            SetResultData(PropertyRst.判定值.ToString(), this.ToolPty.ToolState);
            // Elapsed time covers reading, deleting and all result updates.
            swh.Stop();           //Measurement.

            this.EspTime = swh.ElapsedMilliseconds;  //Total time.
        }

        public override void Release()
        {
        }

        /// <summary>
        /// Applies each known attribute by name and ignores others; a malformed boolean, character
        /// or integer value makes Convert throw.
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            int count = xNode.Attributes.Count;
            for (int i = 0; i < count; i++)
            {
                string name = xNode.Attributes[i].Name;

                switch (name)
                {
                    case "TlName":
                        InQuote.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "Context":
                        InQuote.Context = xNode.Attributes[i].Value;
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
                    case "IsClearData":
                        IsClearData = Convert.ToBoolean(xNode.Attributes[i].Value);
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
                    case "sFilePath":
                        sFilePath = xNode.Attributes[i].Value;
                        break;
                }

            }

            // Each child named with Prefix becomes a new TxtDict entry in document order, appended
            // to the existing list; only QType, stored as its integer, and Descr are read.
            foreach (XmlNode xNd in xNode.ChildNodes)
            {
                if (xNd.Name.StartsWith(Prefix))
                {
                    ComDataBase cdb = new ComDataBase(2);
                    count = xNd.Attributes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        switch (xNd.Attributes[i].Name)
                        {
                            case "QType":
                                cdb.QType = (QuoteType)Convert.ToInt32(xNd.Attributes[i].Value);
                                break;
                            case "Descr":
                                cdb.Descr = xNd.Attributes[i].Value;
                                break;
                        }
                    }
                    TxtDict.Add(cdb);
                }
            }
            // Also resets DetectionNumber to the number of entries now in TxtDict, replacing the
            // value from the DetectionNumber attribute.
            InitializeResultData();
        }

        /// <summary>
        /// Copies settings from the named tool when it is a dvReadTxtII, with TxtDict rebuilt as a
        /// new list of cloned entries so adding or removing entries leaves the source's list alone.
        /// Result entries are rebuilt in every case, even when no such tool exists.
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                dvReadTxtII dr2 = toolInst[sltName] as dvReadTxtII;
                if (dr2 != null)
                {
                    InStr = dr2.InStr.Clone();
                    InQuote = dr2.InQuote.Clone();
                    IsByCom = dr2.IsByCom;
                    IsClearData = dr2.IsClearData;
                    Delimiter = dr2.Delimiter;
                    DetectionNumber = dr2.DetectionNumber;
                    sFilePath = dr2.sFilePath;
                    TxtDict = new List<ComDataBase>();
                    foreach (ComDataBase cdb in dr2.TxtDict)
                    {
                        TxtDict.Add(cdb.Clone());
                    }
                }
                dr2 = null;
            }
            InitializeResultData();
        }

        /// <summary>
        /// Writes the same attribute names LoadParameters reads, then one child per TxtDict entry
        /// with QType as its integer; each entry's Value is not saved.
        /// </summary>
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
            xEl.SetAttribute("sFilePath", sFilePath.ToString());

            int cn = 0;
            foreach (ComDataBase cdb in TxtDict)
            {
                XmlElement xdl = xEl.OwnerDocument.CreateElement(Prefix + (cn++).ToString());
                xEl.AppendChild(xdl);
                xdl.SetAttribute("QType", ((int)cdb.QType).ToString());
                xdl.SetAttribute("Descr", cdb.Descr);
            }

        }

        /// <summary>
        /// Shows the settings dialog modally and returns true only when it closed with OK, then
        /// disposes it.
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmReadTxtII dlg = new FrmReadTxtII(this);
            FormText = frmText;
            bool isOK = dlg.ShowDialog() == DialogResult.OK;
            dlg.Dispose();
            return isOK;
        }

        /// <summary>
        /// Clears InQuote when its tool name equals RmName, so it stops referring to that tool.
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            if (InQuote.ToolName.Equals(RmName))
            {
                InQuote.Initialize();
            }
        }

        /// <summary>
        /// A newly added tool starts with result entries sized from its current TxtDict.
        /// </summary>
        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
        #endregion
    }
}
