/*
 * Builds one text string from an ordered list of entries, each of which reads a result of another
 * tool through its quote path in toolInst. ExecuteEx runs every entry through ExecuteSingle, which
 * converts the value according to its QType, optionally scales it by Rate and Offset, and joins
 * multi-part values with CmdSeparator. ExecuteEx then wraps each piece in its Head and Tail, joins
 * the pieces with GrpSeparator and appends TxtTail. Execute times that build and publishes the
 * text and a state flag in ResultDataDict under the names of PropertyRst. LoadParameters and
 * SaveParameters keep the settings as XML attributes and the entries as child elements whose names
 * start with Prefix.
 */
namespace BelnoTor.DvGenerateTxt
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using ToolBase;

    public class dvGenText : DvTsBase
    {
        /// <summary>
        /// Keys of the published results: the ToString of each member is the dictionary key, and
        /// PropertyNames lists them in declaration order.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            生成文本
        }

        /// <summary>
        /// One entry per piece of the output, in output order; SaveParameters writes them in this
        /// order and LoadParameters appends them in document order.
        /// </summary>
        public List<ComDataBase> TxtDict;

        internal int VarCnt => TxtDict.Count;

        /// <summary>
        /// Start of the child element names: SaveParameters writes "A0", "A1", and so on, and
        /// LoadParameters accepts any child whose name begins with it.
        /// </summary>
        private const string Prefix = "A";

        public string GenText { get; set; }

        /// <summary>
        /// When true, ExecuteEx strips trailing GrpSeparator characters before TxtTail is appended.
        /// </summary>
        public bool IsRemoveTail { get; set; }

        public string TxtTail { get; set; }

        /// <summary>
        /// When true, an entry whose converted text is empty is dropped entirely, together with its
        /// Head and Tail.
        /// </summary>
        public bool IsTrimEmpty { get; set; }

        /// <summary>
        /// CmdSeparator joins the parts of one entry (coordinates, array items) and GrpSeparator
        /// joins entries. Both are trimmed with TrimEnd over their character array, so every
        /// character counts on its own: a separator ";," strips any trailing run of ';' and ','
        /// characters.
        /// </summary>
        internal string CmdSeparator = ",";
        internal string GrpSeparator = ",";



        /// <summary>
        /// Starts with no entries and empty texts; entries and settings come later from
        /// LoadParameters or DuplicateTool.
        /// </summary>
        public dvGenText(ToolProperty tPy) : base()
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            GenText = "";
            TxtTail = string.Empty;
            TxtDict = new List<ComDataBase>();
        }

        /// <summary>
        /// Republishes the judgement key as true and the text key with the current GenText, so
        /// readers find both keys before the first Execute.
        /// </summary>
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = true;

            ResultDataDict.Add(PropertyRst.判定值.ToString(), true);
            ResultDataDict.Add(PropertyRst.生成文本.ToString(), GenText);
        }

        /// <summary>
        /// Replaces the quote of entry i and evaluates it once, so that the entry's Value shows the
        /// new source at once; the returned text is not kept. An i outside TxtDict makes the List
        /// indexer throw.
        /// </summary>
        public void SetListQuote(int i, PropertyPath qt)
        {
            this.TxtDict[i].QtData = qt;
            this.ExecuteSingle(TxtDict[i]);
        }

        /// <summary>
        /// Returns the text for one entry and, as a side effect, stores the unscaled value in
        /// sd.Value. The return is what ExecuteEx places between Head and Tail.
        /// </summary>
        private string ExecuteSingle(ComDataBase sd)
        {
            string qStr = string.Empty;
            object objValue;
            switch (sd.QType)
            {
                // sd.Value keeps the raw number and the returned text is scaled: 2.5 with Rate 2,
                // Offset 1 and format "f2" gives Value "2.50" and text "6.00".
                case QuoteType.SingleFloat:
                case QuoteType.ValueFloat:
                    float fValue = sd.QtData.ValueF(toolInst);
                    sd.Value = fValue.ToString(sd.sFormat);
                    if (sd.IsUseRate)
                    {
                        fValue = fValue * sd.Rate + sd.Offset;
                    }
                    qStr = fValue.ToString(sd.sFormat);
                    break;
                case QuoteType.LastProcessCount:
                case QuoteType.SingleInt:
                    // Scaling is done in float and cast back, which truncates toward zero: 7 with
                    // Rate 0.5 and Offset 0 gives 3.5 and then "3".
                    int iValue = sd.QtData.ValueI(toolInst);
                    sd.Value = iValue.ToString();
                    if (sd.IsUseRate)
                    {
                        fValue= iValue * sd.Rate + sd.Offset;
                        iValue = (int)fValue;
                    }
                    qStr = iValue.ToString();
                    break;
                case QuoteType.ValueString:
                    // Scaling applies only when the text parses as a float under the current
                    // culture: "12" with Rate 2 gives "24", while "abc" passes through unchanged.
                    sd.Value = qStr = sd.QtData.ValueS(toolInst);
                    if (float.TryParse(sd.Value.ToString(), out float sValue) && sd.IsUseRate)
                    {
                        qStr = (sValue * sd.Rate + sd.Offset).ToString();
                    }

                    break;
                case QuoteType.PointF2:
                    // On a parse failure the literal "0,0" is returned whatever CmdSeparator is.
                    // When parsing succeeds, the same Rate and Offset apply to both axes.
                    PointF2 pt2 = default(PointF2);
                    if (PointF2.TryParse(sd.QtData.ValueObj(toolInst), ref pt2))
                    {
                        sd.Value = pt2.ToString();
                        if (sd.IsUseRate)
                        {
                            pt2.X = pt2.X * sd.Rate + sd.Offset;
                            pt2.Y = pt2.Y * sd.Rate + sd.Offset;
                        }
                        qStr = pt2.ToString(sd.sFormat, this.CmdSeparator);
                    }
                    else
                    {
                        qStr = "0,0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.PointF3:
                    // On a parse failure the literal "0,0,0" is returned whatever CmdSeparator is.
                    PointF3 pt3 = default(PointF3);
                    if (PointF3.TryParse(sd.QtData.ValueObj(toolInst), ref pt3))
                    {
                        sd.Value = pt3.ToString();
                        if (sd.IsUseRate)
                        {
                            pt3.X = pt3.X * sd.Rate + sd.Offset;
                            pt3.Y = pt3.Y * sd.Rate + sd.Offset;
                        }
                        qStr = pt3.ToString(sd.sFormat, this.CmdSeparator);
                    }
                    else
                    {
                        qStr = "0,0,0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.RdStdRBase:
                    // A missing result, or one that is not an RdBase, makes the cast yield null,
                    // so the ?. skips Clone and the fallback "0,0,0,0" is used.
                    var record = sd.QtData.ValueObj(toolInst) as RdBase;
                    if (record?.Clone() is RdBase rBase)
                    {
                        sd.Value = rBase.ToString();
                        if (sd.IsUseRate)
                        {
                            // This changes X and Y on a copy, so the other tool's record stays as
                            // it published it.
                            rBase.X = rBase.X * sd.Rate + sd.Offset;
                            rBase.Y = rBase.Y * sd.Rate + sd.Offset;
                        }
                        qStr = rBase.ToString(sd.sFormat, CmdSeparator);
                    }
                    else
                    {
                        qStr = "0,0,0,0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValuesFloat:
                    // For the array cases sd.Value becomes the item count followed by the QType
                    // name, for example "2ValuesFloat". Each item is followed by CmdSeparator, and
                    // the last one is removed by the final TrimEnd: [1, 2.5] becomes
                    // "1.000,2.500". An empty array yields "", which IsTrimEmpty then drops.
                    objValue = sd.QtData.ValueObj(toolInst);
                    if (objValue is float[] fArr)
                    {
                        sd.Value = fArr.Length + sd.QType.ToString();
                        foreach (float f in fArr)
                        {
                            qStr += f.ToString("f3") + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValuesPointF2:
                    // Coordinates inside a point and the points themselves share CmdSeparator, so
                    // a reader of the text tells points apart only by counting two numbers per
                    // point.
                    objValue = sd.QtData.ValueObj(toolInst);
                    if (objValue is PointF2[] pArr)
                    {
                        sd.Value = pArr.Length + sd.QType.ToString();
                        foreach (PointF2 f in pArr)
                        {
                            qStr += f.ToString("f3",CmdSeparator) + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValuesPointF3:
                    objValue = sd.QtData.ValueObj(toolInst);
                    if (objValue is PointF3[] pArr3)
                    {
                        sd.Value = pArr3.Length + sd.QType.ToString();
                        foreach (PointF3 f in pArr3)
                        {
                            qStr += f.ToString("f3",CmdSeparator) + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValuesBool:
                    objValue = sd.QtData.ValueObj(toolInst);
                    // Each flag is written as the entry's OK or NG text; if the result is not a
                    // bool array, the entry yields a single NG.
                    if (objValue is bool[] bArr)
                    {
                        sd.Value = bArr.Length + sd.QType.ToString();
                        foreach (bool f in bArr)
                        {
                            qStr += f ? sd.OK : sd.NG;
                            qStr += this.CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = sd.NG;
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.VaArrInt:
                    objValue = sd.QtData.ValueObj (toolInst);
                    // Each element is written through its own ToString, separated by CmdSeparator.
                    if (objValue is object[] oArr)
                    {
                        sd.Value = oArr.Length + sd.QType.ToString();
                        foreach (object f in oArr)
                        {
                            qStr += f.ToString() + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValPass:
                    // sd.Value keeps "True" or "False", while the output uses the OK or NG text.
                    bool bValue = sd.QtData.ValueB(toolInst);
                    sd.Value = bValue.ToString();
                    qStr = bValue ? sd.OK : sd.NG;
                    break;
                case QuoteType.ListRdRse:
                    objValue = sd.QtData.ValueObj(toolInst);
                    // Each record is written with three decimals, and its fields and the records
                    // share CmdSeparator.
                    if (objValue is List<RdBase>)
                    {
                        foreach (RdBase rd in objValue as List<RdBase>)
                        {
                            qStr += rd.ToString("f3", CmdSeparator) + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                case QuoteType.ValuesStr:
                    objValue = sd.QtData.ValueObj (toolInst);
                    if (objValue is string[] sArr)
                    {
                        sd.Value = sArr.Length + sd.QType.ToString();
                        foreach (string f in sArr)
                        {
                            qStr += f + CmdSeparator;
                        }
                    }
                    else
                    {
                        qStr = "0";
                        sd.Value = qStr;
                    }
                    break;
                default:
                    // Any other QType writes the ToString of the quoted object, both as Value and
                    // as output.
                    sd.Value = qStr = sd.QtData.ValueObj(toolInst).ToString();
                    break;
            }
            // This strips separators appended after the last array item, and also any trailing
            // separator characters that belong to the value itself: a string result "a," with
            // separator "," comes out as "a".
            return qStr.TrimEnd(CmdSeparator.ToCharArray());
        }

        /// <summary>
        /// ToolState is false while the text is built. If an entry throws, it stays false and
        /// GenText keeps only the pieces built so far.
        /// </summary>
        internal void ExecuteEx()
        {
            ToolPty.ToolState = false;
            this.GenText = string.Empty;
            foreach (ComDataBase sd in TxtDict)
            {
                var vStr= this.ExecuteSingle(sd); 
                // Example with entries ("X=", "1") and ("Y=", ""), empty Tails and GrpSeparator
                // ";": with the flag off the text is "X=1;Y=;", with it on it is "X=1;".
                if (IsTrimEmpty)
                {
                    if (!string.IsNullOrEmpty(vStr))
                        this.GenText += sd.Head + vStr+sd.Tail + GrpSeparator;

                }
                else
                {
                    this.GenText += sd.Head + vStr  + sd.Tail + GrpSeparator;
                }
            }
            // Continuing the example, "X=1;" becomes "X=1"; without this step the trailing ";"
            // stays.
            if (IsRemoveTail)
            {
                this.GenText = this.GenText.TrimEnd(GrpSeparator.ToCharArray());
            }


            // TxtTail is appended after the trim, so it is never shortened even if it ends in
            // separator characters: a tail "#" gives "X=1#".
            this.GenText += TxtTail;

            ToolPty.ToolState = true;
        }

        public static string[] PropertyNames => Enum.GetNames(typeof(PropertyRst));

        /// <summary>
        /// Copies the entries and settings of another dvGenText registered in toolInst under
        /// sltName, putting each entry through ComDataBase.Clone into a fresh list. If the name is
        /// absent or belongs to another tool type, the settings stay as they are; result data is
        /// reset in either case.
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                var tls = toolInst[sltName] as dvGenText;
                if (tls is dvGenText)
                {
                    TxtDict = new List<ComDataBase>();
                    foreach (ComDataBase sd in tls.TxtDict)
                    {
                        TxtDict.Add(sd.Clone());
                    }
                    this.IsTrimEmpty = tls.IsTrimEmpty;
                    this.IsRemoveTail = tls.IsRemoveTail;
                    this.CmdSeparator = tls.CmdSeparator;
                    this.GrpSeparator = tls.GrpSeparator;
                    this.TxtTail = tls.TxtTail;
                }
                tls = null;
            }
            InitializeResultData();
        }
        public override string ShowText => GenText;

        /// <summary>
        /// Results are written only after ExecuteEx finishes, so the published text is always a
        /// completed build. EspTime holds the elapsed milliseconds of the whole run.
        /// </summary>
        public override void Execute()
        {
            this.EspTime = 0;
            swh.Reset();
            swh.Start();

            this.ExecuteEx();
            this.SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);
            this.SetResultData(PropertyRst.生成文本.ToString(), GenText);

            swh.Stop();

            this.EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {
        }

        /// <summary>
        /// Attributes are matched by exact name: unknown ones are ignored and missing ones leave
        /// the current value. Convert.ToBoolean accepts "True" or "False" as SaveParameters writes
        /// them and throws FormatException on other text.
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            for (var i = 0; i < xNode.Attributes.Count; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "IsTrimEmpty":
                        this.IsTrimEmpty = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "IsRemoveTail":
                        this.IsRemoveTail = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "CmdSeparator":
                        this.CmdSeparator = xNode.Attributes[i].Value;
                        break;
                    case "GrpSeparator":
                        this.GrpSeparator = xNode.Attributes[i].Value;
                        break;
                    case "TxtTail":
                        this.TxtTail = xNode.Attributes[i].Value;
                        break;
                }
            }
            // Entries are appended to TxtDict in document order, which becomes their output order.
            foreach (XmlNode subNode in xNode.ChildNodes)
            {
                if (subNode.Name.StartsWith(Prefix))
                {
                    // Any attribute missing from the element keeps the default that ComDataBase(0)
                    // gives it.
                    ComDataBase sd = new ComDataBase(0);
                    for (var i = 0; i < subNode.Attributes.Count; i++)
                    {
                        switch (subNode.Attributes[i].Name)
                        {
                            case "TlNameX":
                                sd.QtData.ToolName = subNode.Attributes[i].Value;
                                break;
                            case "RstNameX":
                                sd.QtData.ResultName = subNode.Attributes[i].Value;
                                break;
                            case "InstTxtX":
                                sd.QtData.InstanceTxt = subNode.Attributes[i].Value;
                                break;
                            case "IsForLoop":
                                sd.QtData.IsForLoop = Convert.ToBoolean(subNode.Attributes[i].Value);
                                break;
                            // The stored value goes both to the entry and to its quote.
                            case "Value":
                                sd.Value = subNode.Attributes[i].Value;
                                sd.QtData.Value = sd.Value;
                                break;
                                case "address":
                                    sd.address = subNode.Attributes[i].Value;
                                    break;
                            case "Rate":
                                // Convert.ToSingle parses with the current culture, as
                                // Rate.ToString does when saving, so a file reads back correctly
                                // under the same decimal separator.
                                sd.Rate = Convert.ToSingle(subNode.Attributes[i].Value);
                                break;
                            case "IsUseRate":
                                sd.IsUseRate = Convert.ToBoolean(subNode.Attributes[i].Value);
                                break;
                            case "QType":
                                // QType is stored as its integer value, so renumbering QuoteType
                                // would change what saved files mean.
                                sd.QType = (QuoteType)Convert.ToInt32(subNode.Attributes[i].Value);
                                break;
                            case "OK":
                                sd.OK = subNode.Attributes[i].Value;
                                break;
                            case "NG":
                                sd.NG = subNode.Attributes[i].Value;
                                break;
                            case "Format":
                                sd.sFormat = subNode.Attributes[i].Value;
                                break;
                            case "Offset":
                                sd.Offset = Convert.ToSingle(subNode.Attributes[i].Value);
                                break;
                            case "Head":
                                sd.Head = subNode.Attributes[i].Value;
                                break;
                            case "Tail":
                                sd.Tail = subNode.Attributes[i].Value;
                                break;
                        }
                    }
                    this.TxtDict.Add(sd);
                }
            }
            // Reinitializing here publishes both result keys with the loaded state.
            InitializeResultData();
        }

        /// <summary>
        /// Settings go on xEl itself, and each entry goes into its own child element named Prefix
        /// plus a running index. The index only makes the names unique; loading relies on the
        /// prefix and on element order.
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("IsTrimEmpty", IsTrimEmpty.ToString());
            xEl.SetAttribute("IsRemoveTail", IsRemoveTail.ToString());
            xEl.SetAttribute("CmdSeparator", CmdSeparator.ToString());
            xEl.SetAttribute("GrpSeparator", GrpSeparator.ToString());
            xEl.SetAttribute("TxtTail",TxtTail.ToString());
            int arrCnt = 0;
            foreach (ComDataBase sd in TxtDict)
            {
                XmlElement xEle = xEl.OwnerDocument.CreateElement(Prefix + (arrCnt++).ToString());
                xEl.AppendChild(xEle);
                xEle.SetAttribute("TlNameX", sd.QtData.ToolName);
                xEle.SetAttribute("RstNameX", sd.QtData.ResultName);
                xEle.SetAttribute("InstTxtX", sd.QtData.InstanceTxt);
                xEle.SetAttribute("IsForLoop", sd.QtData.IsForLoop.ToString());
                xEle.SetAttribute("Value", sd.Value.ToString());
                xEle.SetAttribute("address", sd.address.ToString());
                xEle.SetAttribute("Rate", sd.Rate.ToString());
                xEle.SetAttribute("IsUseRate", sd.IsUseRate.ToString());
                xEle.SetAttribute("QType", Convert.ToInt32(sd.QType).ToString());
                xEle.SetAttribute("Offset", sd.Offset.ToString());
                xEle.SetAttribute("OK", sd.OK.ToString());
                xEle.SetAttribute("NG", sd.NG.ToString());
                xEle.SetAttribute("Head", sd.Head.ToString());
                xEle.SetAttribute("Tail", sd.Tail.ToString());
                xEle.SetAttribute("Format", sd.sFormat.ToString());
            }
        }

        /// <summary>
        /// Shows the editor modally and returns true only when it closes with OK; the form is
        /// disposed in either case.
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmGenText fGenTxt = new FrmGenText(this);
            FormText = frmText;
            bool ret = fGenTxt.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            fGenTxt.Dispose();
            return ret;
        }

        /// <summary>
        /// Clears, through Initialize, InQuote and every entry quote whose ToolName equals RmName
        /// (an ordinal, case-sensitive comparison). The entries themselves stay in TxtDict.
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            if (InQuote.ToolName.Equals(RmName))
            {
                InQuote.Initialize();
            }
            for (var i = 0; i < VarCnt; i++)
            {
                if (TxtDict[i].QtData.ToolName.Equals(RmName))
                {
                    TxtDict[i].QtData.Initialize();
                }
            }
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }

        /// <summary>
        /// Only entries marked IsForLoop follow the index: index 3 sets their InstanceTxt to "[3]",
        /// while other entries keep the instance text they were given.
        /// </summary>
        public override void SetRoiInstanceIndex(int index)
        {
            InstIdx = index;
            foreach (ComDataBase sd in this.TxtDict)
            {
                if (sd.QtData.IsForLoop)
                {
                    sd.QtData.InstanceTxt = "[" + index.ToString() + "]";
                }
            }
        }
    }


}
