/*
 * Counts, for each configured boolean reference, how many runs read true (OK), false (NG) and in
 * all, and derives the OK percentage. LoadParameters builds the entries from XML child elements,
 * and when IsRealSaveData is set, counts from a JSON file replace the XML counts. Execute may
 * first reset the counts on the state reference, then counts this run and publishes the figures to
 * the result slots and to DictStatistics. DictStatistics is what goes to the JSON file: Execute
 * writes it on a pool thread, and SaveParameters writes it on the caller's thread. Both writes
 * take turns with updates through objLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvStatistics
{
    public partial class dvStatistics : DvTsBase
    {


        #region 属性

        /// <summary>
        /// Execute compares the state reference against this value, and a match clears all counts;
        /// it defaults to true.
        /// </summary>
        public bool IsEqTrue;
        /// <summary>
        /// Read at the start of each Execute, before any entry is counted.
        /// </summary>
        public PropertyPath QtState;
        /// <summary>
        /// Position i of an entry ties it to result slot i, to XML element A{i} and to key Name.i
        /// in DictStatistics, so reordering the list remaps all three.
        /// </summary>
        internal List<StaCsvBase> TxtDict;


        /// <summary>
        /// Keyed "Name.index" and read or written only through the JSON file; updated under
        /// objLock.
        /// </summary>
        public Dictionary<string, StatisticsBase> DictStatistics;

        //主要处理文件通过计算之后，显示到结果列表上
        private void RefreshStaFromTxtDict()
        {
            // Pushes entry i's four figures into slot i of each result, then overwrites keys
            // Name.0 to Name.(n-1); keys already there beyond that range are left as they are.
            int i = 0;
            for (; i < TxtDict.Count;i++)
            {
                SetResultData(PropertyRst.OK.ToString(), i, TxtDict[i].Ok);
                SetResultData(PropertyRst.NG.ToString(), i, TxtDict[i].Ng);
                SetResultData(PropertyRst.All.ToString(), i, TxtDict[i].All);
                SetResultData(PropertyRst.良率.ToString(), i, TxtDict[i].OkPercent);
            }
            // The counter is reset because the second loop uses it again as the key suffix.
            i = 0;
            lock (objLock)
            {
                foreach (var item in TxtDict)
                {
                    string KeyName = Name + "." + i++.ToString();
                    DictStatistics[KeyName] = item.Copy();
                    // With no description the key itself becomes the display name, so entry 2 of a
                    // tool named S1 shows "S1.2".
                    DictStatistics[KeyName].UsName = string.IsNullOrEmpty(item.Description) ? KeyName : item.Description;
                }
            }
        }


        /// <summary>
        /// Bound used by UpdateInVarName's loop.
        /// </summary>
        internal int VarCnt { get { return TxtDict.Count; } }
        public bool IsRealSaveData { get; set; }


        /// <summary>
        /// SaveParameters names child elements A0, A1 and so on, while LoadParameters accepts any
        /// child name that starts with this letter.
        /// </summary>
        const string Prefix = "A";
        private readonly object objLock = new object(); //统计表的更新与后台写文件互斥


        /// <summary>
        /// Starts with no entries and DetectionNumber 0, so ShowText reports no rate until entries
        /// are loaded and InitializeResultData runs.
        /// </summary>
        public dvStatistics(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            IsEqTrue = true;

            QtState = new PropertyPath();
            TxtDict = new List<StaCsvBase>();
            DictStatistics = new Dictionary<string, StatisticsBase>();

            DetectionNumber = 0;
        }
        #endregion

        #region 基础

        /// <summary>
        /// Sets DetectionNumber from the current entry count, so it must run after TxtDict is
        /// filled; LoadParameters, DuplicateTool, InitializeAddTool and the dialog call it last.
        /// </summary>
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = true;
            DetectionNumber = TxtDict.Count;
          
            SetResultData(PropertyRst.判定值.ToString(), true);            
            SetResultData(PropertyRst.统计个数.ToString(), base.DetectionNumber);


            SetResultData(PropertyRst.OK.ToString(), GenInstanceDict(QuoteType.VARIABLE));
            SetResultData(PropertyRst.NG.ToString(), GenInstanceDict(QuoteType.VARIABLE));
            SetResultData(PropertyRst.All.ToString(), GenInstanceDict(QuoteType.VARIABLE));
            SetResultData(PropertyRst.良率.ToString(), GenInstanceDict(QuoteType.RESULT));

        }

        /// <summary>
        /// The index must be valid; the reference's current reading is stored as text in Value.
        /// </summary>
        public void SetListQuote(int i, PropertyPath qt)
        {
            TxtDict[i].QtData = qt;
            TxtDict[i].Value = qt.ValueB(toolInst).ToString();
        }

        /// <summary>
        /// Clears every entry and then republishes, so the result slots and DictStatistics both
        /// show the cleared figures.
        /// </summary>
        public void ClearData()
        {
            foreach (var item in TxtDict)
            {
                item.ClearStaScv();
            }

            RefreshStaFromTxtDict();
        }
        

        #endregion

        #region 执行

        /// <summary>
        /// The path arrives as object to fit WaitCallback. File.CreateText replaces any existing
        /// file. The lock is held for the whole serialization, so RefreshStaFromTxtDict cannot
        /// change the dictionary mid-write.
        /// </summary>
        private void OnWriteStatistics(object t)
        {
            lock (objLock)
            {
                using (StreamWriter writer = File.CreateText(string.Format("{0}", t)))
                {
                    writer.Write(DictionaryToJson(DictStatistics));
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// A missing or empty file leaves DictStatistics unchanged, so counts from the XML stay in
        /// effect.
        /// </summary>
        private void LoadStatisticsIni()
        {
            // For a tool named S1 this gives sFilePath\S1Statistics.jsn, the same form that
            // Execute and SaveParameters write.
            string sPt = string.Format("{0}\\{1}Statistics.jsn", sFilePath, Name);
            if (!File.Exists(sPt))
            {
                return;
            }
            // A malformed file throws out of JsonToDictionary and so out of LoadParameters; the ??
            // keeps the current dictionary when the deserializer returns null.
            using (StreamReader reader = new StreamReader(sPt))
            {
                //读取文件保存统计数据
                DictStatistics = JsonToDictionary(reader.ReadToEnd()) ?? DictStatistics;
                reader.Close();
            }
        }

        /// <summary>
        /// The rethrow carries only the message; the original exception type and its stack are
        /// dropped.
        /// </summary>
        private Dictionary<string, StatisticsBase> JsonToDictionary(string jsonData)
        {
            var serializer = new JavaScriptSerializer();
            try
            {
                return serializer.Deserialize<Dictionary<string, StatisticsBase>>(jsonData);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Same wrapping as JsonToDictionary: only the message survives.
        /// </summary>
        private string DictionaryToJson(Dictionary<string, StatisticsBase> dic)
        {
            var serializer = new JavaScriptSerializer();
            try
            {
                return serializer.Serialize(dic);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The reset check comes before counting, so the run that triggers a reset is counted as
        /// the first of the new series, for example All=1 and Ok=1 or Ng=1.
        /// </summary>
        public override void Execute()
        {
            EspTime = 0;

            swh.Reset(); swh.Start();

            if (QtState.ValueB(toolInst) == IsEqTrue)
            {
                ClearData();
            }

            foreach (var item in TxtDict)
            {
                // All is raised before the division below, so the divisor is at least 1.
                item.All++;

                // Each reference is read once per run, and Value keeps that reading as "True" or
                // "False".
                bool ok = item.QtData.ValueB(toolInst);
                if (ok)
                {
                    item.Ok++;
                }
                else
                {
                    item.Ng++;
                }

                // The 100F makes this float division; for example Ok=3 and All=4 give 75, where
                // integer division would give 0 before scaling.
                item.OkPercent = 100F * item.Ok / item.All;
                item.Value = ok.ToString();
            }


            // ToolState was set true in InitializeResultData and is not changed here.
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);
            SetResultData(PropertyRst.统计个数.ToString(), DetectionNumber);
            RefreshStaFromTxtDict();


            swh.Stop(); EspTime = swh.ElapsedMilliseconds;

            // 真正保存数据到文件
            if (IsRealSaveData)
            {
                string sPt = string.Format("{0}\\{1}Statistics.jsn", sFilePath, Name);
                // The file write runs on a pool thread; each run queues its own write, and the
                // writes and the updates of DictStatistics take turns, so each write stores the
                // counts as they stand then.
                ThreadPool.QueueUserWorkItem(new WaitCallback(OnWriteStatistics), sPt);
            }
        }

        public override void Release()
        {
        }

        /// <summary>
        /// Every attribute is optional, and a missing one keeps the constructor default. Child
        /// entries are appended in document order, which fixes their index, and TxtDict is not
        /// emptied first.
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            // 是否统计
            if (xNode.Attributes["IsRealSaveData"] != null)
                IsRealSaveData = Convert.ToBoolean(xNode.Attributes["IsRealSaveData"].Value);

            // Convert.ToBoolean accepts the "True"/"False" text that SaveParameters writes; other
            // text throws FormatException.
            if (xNode.Attributes["IsEqTrue"] != null)
                IsEqTrue = Convert.ToBoolean(xNode.Attributes["IsEqTrue"].Value);

            if (xNode.Attributes["TlNameQt"] != null)
                QtState.ToolName = xNode.Attributes["TlNameQt"].Value;

            if (xNode.Attributes["RstNameQt"] != null)
                QtState.ResultName = xNode.Attributes["RstNameQt"].Value;

            if (xNode.Attributes["InstTxtQt"] != null)
                QtState.InstanceTxt = xNode.Attributes["InstTxtQt"].Value;

            if (xNode.Attributes["ValueQt"] != null)
            {
                QtState.Value = xNode.Attributes["ValueQt"].Value;
            }


            foreach (XmlNode node in xNode.ChildNodes)
            {
                if (node.Name.StartsWith(Prefix))
                {
                    StaCsvBase sta = new StaCsvBase();


                    // Attribute names not listed below fall to default and are ignored.
                    int attriCnt = node.Attributes.Count;
                    for (int i = 0; i < attriCnt; i++)
                    {
                        switch (node.Attributes[i].Name)
                        {
                            case "TlName":
                                sta.QtData.ToolName = node.Attributes[i].Value;
                                break;
                            case "RstName":
                                sta.QtData.ResultName = node.Attributes[i].Value;
                                break;
                            case "InstTxt":
                                sta.QtData.InstanceTxt = node.Attributes[i].Value;
                                break;
                            case "Value":
                                sta.QtData.Value = node.Attributes[i].Value;
                                break;
                            case "IsForLoop":
                                sta.QtData.IsForLoop = Convert.ToBoolean(node.Attributes[i].Value);
                                break;

                            case "Description":
                                sta.Description = node.Attributes[i].Value;
                                break;

                            case "QType":
                                // The enum is stored as its integer, matching what SaveParameters
                                // writes.
                                sta.QType = (QuoteType)Convert.ToInt32(node.Attributes[i].Value);
                                break;

                            case "Ok":
                                sta.Ok = Convert.ToInt32(node.Attributes[i].Value);
                                break;

                            case "Ng":
                                sta.Ng = Convert.ToInt32(node.Attributes[i].Value);
                                break;

                            case "All":
                                sta.All = Convert.ToInt32(node.Attributes[i].Value);
                                break;

                            case "OkPercent":
                                sta.OkPercent = Convert.ToSingle(node.Attributes[i].Value);
                                break;

                            default: break;
                        }
                    }

                    TxtDict.Add(sta);

                }
            }

            // For matching keys, counts from the JSON file replace those from the XML. With XML
            // Ok=10 and JSON ProductOK=12, the entry gets 12, while entries with no key keep their
            // XML values.
            if (IsRealSaveData)
            {
                LoadStatisticsIni();

                for (int i = 0; i < TxtDict.Count; i++)
                {
                    string KeyName = Name + "." + i.ToString();
                    if (DictStatistics.ContainsKey(KeyName))
                    {                       
                        TxtDict[i].Ok = DictStatistics[KeyName].ProductOK;
                        TxtDict[i].Ng = DictStatistics[KeyName].ProductNG;
                        TxtDict[i].All = DictStatistics[KeyName].ProductTotal;
                        TxtDict[i].OkPercent = DictStatistics[KeyName].OKRate;
                    }
                }
            }

            // Run last so DetectionNumber and the result slots match the loaded entries.
            InitializeResultData();
        }

        /// <summary>
        /// Copies the settings only when sltName names a dvStatistics tool; otherwise this tool
        /// keeps its own. The entries go into a fresh list of Clone() results, so the source's list
        /// object is not shared, and result data is rebuilt in either case.
        /// </summary>
        public override void DuplicateTool(string sltName)
        {

            if (toolInst.ContainsKey(sltName))
            {
                dvStatistics t = toolInst[sltName] as dvStatistics;
                if (t != null)
                {
                    IsEqTrue = t.IsEqTrue;
                    IsRealSaveData = t.IsRealSaveData;

                    QtState = t.QtState.Clone();

                    TxtDict = new List<StaCsvBase>();
                    foreach (var item in t.TxtDict)
                    {
                        TxtDict.Add(item.Clone());
                    }

                }
                t = null;
            }

            InitializeResultData();
        }
        /// <summary>
        /// Element names A0, A1 and so on follow list order, which is the order LoadParameters
        /// restores.
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            // 是否统计
            xEl.SetAttribute("IsRealSaveData", IsRealSaveData.ToString());
            xEl.SetAttribute("IsEqTrue", IsEqTrue.ToString());


            xEl.SetAttribute("TlNameQt", QtState.ToolName);
            xEl.SetAttribute("RstNameQt", QtState.ResultName);
            xEl.SetAttribute("InstTxtQt", QtState.InstanceTxt);
            xEl.SetAttribute("ValueQt", QtState.Value.ToString());


            int i = 0;
            foreach (var item in TxtDict)
            {
                XmlElement xEl2 = xEl.OwnerDocument.CreateElement(Prefix + i++.ToString());
                xEl.AppendChild(xEl2);

                xEl2.SetAttribute("TlName", item.QtData.ToolName);
                xEl2.SetAttribute("RstName", item.QtData.ResultName);
                xEl2.SetAttribute("InstTxt", item.QtData.InstanceTxt);
                xEl2.SetAttribute("Value", item.QtData.Value.ToString());
                xEl2.SetAttribute("IsForLoop", item.QtData.IsForLoop.ToString());

                xEl2.SetAttribute("Description", item.Description);

                xEl2.SetAttribute("QType", ((int)item.QType).ToString());

                xEl2.SetAttribute("Ok", item.Ok.ToString());
                xEl2.SetAttribute("Ng", item.Ng.ToString());
                xEl2.SetAttribute("All", item.All.ToString());

                xEl2.SetAttribute("OkPercent", item.OkPercent.ToString());
            }


            // This write runs on the caller's thread and waits on objLock while a queued
            // pool-thread write holds it.
            if (IsRealSaveData)
            {
                string sPt = string.Format("{0}\\{1}Statistics.jsn", sFilePath, Name);
                OnWriteStatistics(sPt);
            }
        }

        /// <summary>
        /// Result data is rebuilt only when the dialog closes with OK and reports a change; the
        /// dialog is disposed after a normal close either way.
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmStatistics dlg = new FrmStatistics(this);
            FormText = frmText;
            bool isTrue = dlg.ShowDialog() == DialogResult.OK;
            if (isTrue && dlg.IsModify)
            {
                InitializeResultData();
            }

            dlg.Dispose();
            return isTrue;
        }
        /// <summary>
        /// Any reference, whether the state reference or an entry's, that points at the tool named
        /// RmName is reset through Initialize.
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            // 动态参数
            if (QtState.ToolName.Equals(RmName))
            {
                QtState.Initialize();
            }

            for (int i = 0; i < VarCnt; i++)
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
        /// The base reset runs first, then the counts are zeroed and republished.
        /// </summary>
        public override void InitializeClearData()
        {
            base.InitializeClearData();
            ClearData();
        }

        #endregion

    }

}
