/*
 * Turns one value quoted from another tool's results into a line of text and publishes it as this
 * tool's result. TxtBs holds the quote, and ExecuteSingle reads it through toolInst. It formats
 * the value according to QType into one or more units, each laid out as head, separator-joined
 * fields, tail and then the unit separator. Execute times ExecuteEx, which builds GenText, and
 * then writes the judge flag and the text into the two result entries that InitializeResultData
 * registers. LoadParameters and SaveParameters round-trip the settings and the single quote
 * through XML, and DuplicateTool copies them from another instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvGenTextII
{
    public class dvGenTextII : DvTsBase
    {
        /// <summary>
        /// The names double as result-dictionary keys. PropertyNames returns them in declaration
        /// order.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            文本II,
        }

        /// <summary>
        /// SaveParameters writes the quote as a child element named "A1". LoadParameters accepts
        /// any child whose name starts with this prefix.
        /// </summary>
        private const string Prefix = "A";

        /// <summary>
        /// When true, a record's state is not printed. Its text is compared with TrsState, and
        /// sd.OK is printed on a match and sd.NG otherwise.
        /// </summary>
        internal bool IsTrsState;
        /// <summary>
        /// When IsUseHead or IsUseTail is false, an empty string replaces CmdHead or CmdTail, but
        /// the CmdSeparator next to it is still written.
        /// </summary>
        internal bool IsUseHead;
        internal bool IsUseTail;

        /// <summary>
        /// When true, a record number is formatted through TrsNoFormate instead of plain ToString.
        /// </summary>
        internal bool IsTrsNo = false;
        internal string CmdHead;
        /// <summary>
        /// CmdSeparator goes between fields inside a unit. UtSeparator ends every unit.
        /// </summary>
        internal string CmdSeparator = ",";
        internal string CmdTail;
        internal string TrsNoFormate;
        internal string UtSeparator;
        internal string TrsState;
        public string GenText { get; set; }
        /// <summary>
        /// LoadParameters replaces this object whenever it finds a matching child element.
        /// </summary>
        public ComDataBase TxtBs;

        /// <summary>
        /// The trim uses TrimEnd with the characters of UtSeparator, so it removes any trailing run
        /// of those characters rather than one copy of the string. For example, UtSeparator ";,"
        /// strips both ";" and "," from the end.
        /// </summary>
        public bool IsRemoveTail { get; set; }

        public dvGenTextII(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            GenText = "";
            TxtBs = new ComDataBase((int)QuoteType.类型);
            CmdHead = string.Empty;
            CmdTail = string.Empty;
            // With "{0}", IsTrsNo produces the same text as plain ToString until another pattern
            // is loaded.
            TrsNoFormate = "{0}";
            UtSeparator = ",";
            TrsState = "默认";
        }

        /// <summary>
        /// Rebuilds the result dictionary with the judge flag set to true and the current GenText,
        /// so later SetResultData calls have their keys in place.
        /// </summary>
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = true;
            ResultDataDict.Add(PropertyRst.判定值.ToString(), true);
            ResultDataDict.Add(PropertyRst.文本II.ToString(), GenText);
        }

        /// <summary>
        /// The index argument is not read. The quote is replaced and evaluated once, but the
        /// returned text is discarded, so GenText changes only on the next ExecuteEx.
        /// </summary>
        public void SetListQuote(int i, PropertyPath qt)
        {
            TxtBs.QtData = qt;
            ExecuteSingle(TxtBs);
        }

        /// <summary>
        /// Returns an empty string when the quoted object is not of the type QType expects, or when
        /// QType has no case here.
        /// </summary>
        private string ExecuteSingle(ComDataBase sd)
        {
            string tt = string.Empty;
            switch (sd.QType)
            {
                case QuoteType.单数值:
                case QuoteType.包装器数值:
                case QuoteType.角度:
                    float val = sd.QtData.ValueF(toolInst);
                    // Example: head "H" in use, tail off, CmdSeparator ",", UtSeparator ";", value
                    // 1.5 and sFormat "f2" give "H,1.50,;".
                    tt += (IsUseHead ? CmdHead : "") + CmdSeparator + val.ToString(sd.sFormat) + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    break;

                case QuoteType.二维点位:
                    PointF2 ptf2 = default(PointF2);
                    // If the quoted object does not parse as a point, nothing is appended and the
                    // result stays empty.
                    if (PointF2.TryParse(sd.QtData.ValueObj(toolInst), ref ptf2))
                    {
                        tt += (IsUseHead ? CmdHead : "") + CmdSeparator + ptf2.ToString(sd.sFormat, CmdSeparator) + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                case QuoteType.三维点位:
                    PointF3 ptf3 = default(PointF3);
                    if (PointF3.TryParse(sd.QtData.ValueObj(toolInst), ref ptf3))
                    {
                        tt += (IsUseHead ? CmdHead : "") + CmdSeparator + ptf3.ToString(sd.sFormat, CmdSeparator) + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                // A record gives its number, X and Y with three decimals, and then its state. With
                // IsTrsState set, the OK or NG text has no CmdSeparator after it. Example: No 3, X
                // 1.2, Y 4, a state equal to TrsState, OK "1", "," and ";" with head and tail off
                // give ",3,1.200,4.000,1;". With IsTrsState off, the same record gives
                // ",3,1.200,4.000,<state>,;".
                case QuoteType.类型:
                    RdBase rt = sd.QtData.ValueObj(toolInst) as RdBase;
                    if (rt != null)
                        tt += (IsUseHead ? CmdHead : "") + CmdSeparator +
                            (IsTrsNo ? string.Format(TrsNoFormate, rt.No) : rt.No.ToString()) + CmdSeparator +
                            rt.X.ToString("f3") + CmdSeparator +
                            rt.Y.ToString("f3") + CmdSeparator +
                            (IsTrsState ?
                            (rt.State.ToString() == TrsState ? sd.OK : sd.NG) :
                            rt.State.ToString() + CmdSeparator) + (IsUseTail ? CmdTail : "") + UtSeparator;
                    break;

                // Every float becomes a complete unit with its own head and tail. The format is
                // fixed at "f3" and sd.sFormat is ignored, and an empty array yields an empty
                // string.
                case QuoteType.一维数组:
                    object tOD = sd.QtData.ValueObj(toolInst);
                    if (tOD is float[])
                    {
                        float[] in1d = tOD as float[];
                        foreach (float fl in in1d)
                            tt += (IsUseHead ? CmdHead : "") + CmdSeparator + fl.ToString("f3") + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                // Same per-element layout as the float array, with each point's coordinates joined
                // by CmdSeparator.
                case QuoteType.二维数组:
                    tOD = sd.QtData.ValueObj(toolInst);
                    if (tOD is PointF2[])
                    {
                        PointF2[] in2d = tOD as PointF2[];
                        foreach (PointF2 p in in2d)
                            tt += (IsUseHead ? CmdHead : "") + CmdSeparator + p.ToString("f3", CmdSeparator) + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                case QuoteType.三维数组:
                    tOD = sd.QtData.ValueObj(toolInst);
                    if (tOD is PointF3[])
                    {
                        PointF3[] in3d = tOD as PointF3[];
                        foreach (PointF3 p in in3d)
                            tt += (IsUseHead ? CmdHead : "") + CmdSeparator + p.ToString("f3", CmdSeparator) + CmdSeparator + (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                // Unlike the arrays, the whole list shares one head and one tail. The records are
                // concatenated between them, so an empty list still yields head, separator, tail
                // and UtSeparator.
                case QuoteType.类型组:
                    tOD = sd.QtData.ValueObj(toolInst);
                    if (tOD is List<RdBase>)
                    {
                        tt += (IsUseHead ? CmdHead : "") + CmdSeparator;
                        List<RdBase> cpg = tOD as List<RdBase>;
                        foreach (RdBase cp in cpg)
                            tt += (IsTrsNo ? string.Format(TrsNoFormate, cp.No) : cp.No.ToString()) + CmdSeparator + cp.X.ToString("f3") + CmdSeparator + cp.Y.ToString("f3") + CmdSeparator + (IsTrsState ?
                            (cp.State.ToString() == TrsState ? sd.OK : sd.NG) :
                            cp.State.ToString() + CmdSeparator);
                        tt += (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;

                // Each string is followed by CmdSeparator inside a single unit. A null or
                // non-string-array value adds nothing.
                case QuoteType.字符串数组:
                    string[] ssii = sd.QtData.ValueObj(toolInst) as string[];
                    if (ssii != null)
                    {
                        tt += (IsUseHead ? CmdHead : "") + CmdSeparator;
                        foreach (string s in ssii)
                        {
                            tt += s + CmdSeparator;
                        }
                        tt += (IsUseTail ? CmdTail : "") + UtSeparator;
                    }
                    break;
            }

            return tt;
        }

        /// <summary>
        /// ToolState is false while the text is built. If ExecuteSingle throws, the flag stays
        /// false and GenText stays empty.
        /// </summary>
        internal void ExecuteEx()
        {
            ToolPty.ToolState = false;
            GenText = string.Empty;
            string bs_Text = ExecuteSingle(TxtBs);
            if (IsRemoveTail)
            {
                bs_Text = bs_Text.TrimEnd(UtSeparator.ToCharArray());
            }
            // The carriage return is added after the trim, so IsRemoveTail never strips it. It is
            // appended even when the quote produced no text.
            GenText += bs_Text + "\r";
            ToolPty.ToolState = true;
        }

        public static string[] PropertyNames
        {
            get { return Enum.GetNames(typeof(PropertyRst)); }
        }

        /// <summary>
        /// The label is prefixed to the generated text for display.
        /// </summary>
        public override string ShowText
        {
            get
            {
                return "文本II：" + GenText;
            }
        }

        /// <summary>
        /// EspTime is measured in milliseconds and covers the text build and both result writes.
        /// </summary>
        public override void Execute()
        {
            EspTime = 0;
            swh.Reset();
            swh.Start();
            ExecuteEx();
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);
            SetResultData(PropertyRst.文本II.ToString(), GenText);
            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {
        }

        /// <summary>
        /// Attribute names must match exactly. Unknown attributes are ignored, and missing ones
        /// keep their current values. Convert.ToBoolean throws FormatException on anything but
        /// "True" or "False", ignoring case.
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            int ats = xNode.Attributes.Count;
            for (int k = 0; k < ats; k++)
            {
                switch (xNode.Attributes[k].Name)
                {
                    case "IsRemoveTail":
                        IsRemoveTail = Convert.ToBoolean(xNode.Attributes[k].Value);
                        break;
                    case "CmdSeparator":
                        CmdSeparator = xNode.Attributes[k].Value;
                        break;
                    case "UtSeparator":
                        UtSeparator = xNode.Attributes[k].Value;
                        break;
                    case "IsTrsNo":
                        IsTrsNo = Convert.ToBoolean(xNode.Attributes[k].Value);
                        break;
                    case "TrsNoFormate":
                        TrsNoFormate = xNode.Attributes[k].Value;
                        break;
                    case "IsTrsState":
                        IsTrsState = Convert.ToBoolean(xNode.Attributes[k].Value);
                        break;
                    case "IsUseTail":
                        IsUseTail = Convert.ToBoolean(xNode.Attributes[k].Value);
                        break;
                    case "CmdTail":
                        CmdTail = xNode.Attributes[k].Value;
                        break;
                    case "IsUseHead":
                        IsUseHead = Convert.ToBoolean(xNode.Attributes[k].Value);
                        break;
                    case "CmdHead":
                        CmdHead = xNode.Attributes[k].Value;
                        break;
                    case "TrsState":
                        TrsState = xNode.Attributes[k].Value;
                        break;
                }
            }
            // Each matching child starts from a fresh ComDataBase, so with several matches the
            // last one wins. With none, the previous TxtBs is kept.
            foreach (XmlNode xN in xNode.ChildNodes)
            {
                if (xN.Name.StartsWith(Prefix))
                {
                    TxtBs = new ComDataBase(0);
                    ats = xN.Attributes.Count;
                    for (int k = 0; k < ats; k++)
                    {
                        switch (xN.Attributes[k].Name)
                        {
                            case "TlNameX":
                                TxtBs.QtData.ToolName = xN.Attributes[k].Value;
                                break;
                            case "RstNameX":
                                TxtBs.QtData.ResultName = xN.Attributes[k].Value;
                                break;
                            case "InstTxtX":
                                TxtBs.QtData.InstanceTxt = xN.Attributes[k].Value;
                                break;
                            case "IsForLoop":
                                TxtBs.QtData.IsForLoop = Convert.ToBoolean(xN.Attributes[k].Value);
                                break;
                            case "Value":
                                TxtBs.Value = xN.Attributes[k].Value;
                                // The value is kept both on the entry and on its quote path.
                                TxtBs.QtData.Value = TxtBs.Value;
                                break;
                            case "address":
                                TxtBs.address = xN.Attributes[k].Value;
                                break;
                            case "Rate":
                                TxtBs.Rate = Convert.ToSingle(xN.Attributes[k].Value);
                                break;
                            case "IsUseRate":
                                TxtBs.IsUseRate = Convert.ToBoolean(xN.Attributes[k].Value);
                                break;
                            case "QType":
                                // QType is stored as the integer value of the enum, matching
                                // SaveParameters.
                                TxtBs.QType = (QuoteType)Convert.ToInt32(xN.Attributes[k].Value);
                                break;
                            case "Offset":
                                TxtBs.Offset = Convert.ToSingle(xN.Attributes[k].Value);
                                break;
                            case "OK":
                                TxtBs.OK = xN.Attributes[k].Value;
                                break;

                            case "NG":
                                TxtBs.NG = xN.Attributes[k].Value;
                                break;

                            case "Format":
                                TxtBs.sFormat = xN.Attributes[k].Value;
                                break;
                        }
                    }
                }
            }
            // Runs last so the result entries are rebuilt after the settings change.
            InitializeResultData();
        }

        /// <summary>
        /// Copies nothing unless the named tool exists and is a dvGenTextII. In every case the
        /// result entries are reset afterwards.
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                dvGenTextII dTI = toolInst[sltName] as dvGenTextII;
                if (dTI != null)
                {
                    // The quote is taken through Clone rather than by sharing the other tool's
                    // reference.
                    TxtBs = dTI.TxtBs.Clone();
                    IsRemoveTail = dTI.IsRemoveTail;
                    CmdSeparator = dTI.CmdSeparator;
                    UtSeparator = dTI.UtSeparator;
                    IsUseTail = dTI.IsUseTail;
                    CmdTail = dTI.CmdTail;
                    IsUseHead = dTI.IsUseHead;
                    CmdHead = dTI.CmdHead;
                    IsTrsState = dTI.IsTrsState;
                    IsTrsNo = dTI.IsTrsNo;
                    TrsNoFormate = dTI.TrsNoFormate;
                    TrsState = dTI.TrsState;
                }
                dTI = null;
            }
            InitializeResultData();
        }

        /// <summary>
        /// Writes the same attribute names that LoadParameters reads, so a save followed by a load
        /// restores these settings.
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("IsRemoveTail", IsRemoveTail.ToString());
            xEl.SetAttribute("CmdSeparator", CmdSeparator.ToString());
            xEl.SetAttribute("UtSeparator", UtSeparator.ToString());
            xEl.SetAttribute("IsUseTail", IsUseTail.ToString());
            xEl.SetAttribute("CmdTail", CmdTail.ToString());
            xEl.SetAttribute("IsUseHead", IsUseHead.ToString());
            xEl.SetAttribute("CmdHead", CmdHead.ToString());
            xEl.SetAttribute("IsTrsState", IsTrsState.ToString());
            xEl.SetAttribute("IsTrsNo", IsTrsNo.ToString());
            xEl.SetAttribute("TrsNoFormate", TrsNoFormate.ToString());
            xEl.SetAttribute("TrsState", TrsState.ToString());
            // Exactly one child element, "A1", is written because the tool holds a single quote.
            XmlElement xE = xEl.OwnerDocument.CreateElement(Prefix + (1).ToString());
            xEl.AppendChild(xE);
            xE.SetAttribute("TlNameX", TxtBs.QtData.ToolName);
            xE.SetAttribute("RstNameX", TxtBs.QtData.ResultName);
            xE.SetAttribute("InstTxtX", TxtBs.QtData.InstanceTxt);
            xE.SetAttribute("IsForLoop", TxtBs.QtData.IsForLoop.ToString());
            xE.SetAttribute("Value", TxtBs.Value.ToString());
            xE.SetAttribute("address", TxtBs.address.ToString());
            xE.SetAttribute("Rate", TxtBs.Rate.ToString());
            xE.SetAttribute("IsUseRate", TxtBs.IsUseRate.ToString());
            // The enum is written as its integer so LoadParameters can cast it back.
            xE.SetAttribute("QType", Convert.ToInt32(TxtBs.QType).ToString());
            xE.SetAttribute("Offset", TxtBs.Offset.ToString());
            xE.SetAttribute("OK", TxtBs.OK.ToString());
            xE.SetAttribute("NG", TxtBs.NG.ToString());
            xE.SetAttribute("Format", TxtBs.sFormat.ToString());
        }

        /// <summary>
        /// Shows the settings form modally for this instance and disposes it afterwards. Returns
        /// true only when the dialog closes with OK.
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmGenTextII frm = new FrmGenTextII(this);
            // FormText is set before ShowDialog, so the form can read it while open.
            base.FormText = frmText;
            bool dr = (frm.ShowDialog() == DialogResult.OK);
            frm.Dispose();
            return dr;
        }

        /// <summary>
        /// Any quote that points at the tool named RmName is reset through Initialize. Both InQuote
        /// and TxtBs are checked.
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            if (InQuote.ToolName.Equals(RmName))
                InQuote.Initialize();
            if (TxtBs.QtData.ToolName.Equals(RmName))
                TxtBs.QtData.Initialize();
        }

        /// <summary>
        /// A newly added tool only needs its result entries registered.
        /// </summary>
        public override void InitializeAddTool()
        {
            InitializeResultData();
        }

        /// <summary>
        /// Only a quote marked IsForLoop follows the loop index, for example index 2 gives the
        /// instance text "[2]". Other quotes keep their instance text.
        /// </summary>
        public override void SetRoiInstanceIndex(int index)
        {
            InstIdx = index;
            if (TxtBs.QtData.IsForLoop == true)
                TxtBs.QtData.InstanceTxt = "[" + index.ToString() + "]";
        }
    }
}
