/*
 * Builds one delimited text record from a list of referenced tool results on each run, and writes
 * it to a text file on a thread-pool thread. Execute resolves each entry in TxtDict against
 * toolInst and formats it by QType, using DecPlaces decimals and CmdSeparator. It joins the pieces
 * into GenText and publishes them as a result. It then queues OnTimerSaveData when the tool is in
 * automatic mode or debug saving is on. OnTimerSaveData picks the file path and calls WriteData
 * under objLock; WriteData creates the folder, may add a header row built from the entry
 * descriptions, and appends the timestamped record. Settings and entries round-trip through
 * SaveParameters and LoadParameters as XML attributes and child elements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using BelnoTor.ToolBase;
using BelnoTor.DvEvaluate;
using System.IO;

namespace BelnoTor.DvSaveTxt
{
    /// <summary>
    /// Save-data tool: GenText and the result dictionary are shared between Execute on the caller's
    /// thread and the queued writer on a pool thread.
    /// </summary>
    public class dvSaveTxt : DvTsBase //用于保存数据的工具
    {
        /// <summary>
        /// Keys of the three published results; InitializeResultData stores true, the record text
        /// and the file path under them, in that order.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            保存数据,
            路径字符,
        }

        #region <属性信息>
        /// <summary>
        /// Appended after an entry's value, or after every element of an array entry, when
        /// IsUseEnter is set, so one record can span several lines.
        /// </summary>
        const string EnterStr = "\r\n";
        private const string Prifix = "A";
        /// <summary>
        /// Ordered entries to record; their order is the column order of both the record text and
        /// the header row.
        /// </summary>
        public List<StaCsvBase> TxtDict;   // 工具列表
        /// <summary>
        /// Holds PathBase items typed as object; each use casts them back. Their names are joined
        /// in list order to form the file path when IsFixPath is false.
        /// </summary>
        public List<object> PathLst;// 文件路径列表
        /// <summary>
        /// Default root of SaveDataPath and DebugDataPath, and the fallback root when none can be
        /// derived.
        /// </summary>
        public const string ROOT_PATH = "C:\\";
        /// <summary>
        /// Set only through SetRunStatus; read by Execute and again by the pool thread when it
        /// picks the target file.
        /// </summary>
        private bool IsAutoStatus;  //是否为自动运行状态
        /// <summary>
        /// Makes queued writes touch the file one at a time, so two close runs do not open the same
        /// file together.
        /// </summary>
        private readonly object objLock = new object(); //后台写文件依次进行

        public static string[] PropertyNames //返回属性结果
        {
            get { return Enum.GetNames(typeof(PropertyRst)); }
        }

        /// <summary>
        /// Cleared and rebuilt by every Execute; the queued writer receives the string as it stood
        /// at queue time.
        /// </summary>
        public string GenText { get; set; } // 录入的数值格式
        /// <summary>
        /// Upper bound used by the index checks in SetValue, InValue and UpdateInVarName.
        /// </summary>
        internal int VarCnt
        {
            get { return TxtDict.Count; }
        }
        /// <summary>
        /// Used as a plain string prefix in FixSaveDataPath, so it needs a trailing backslash, as
        /// the default C:\ has.
        /// </summary>
        public string SaveDataPath { get; set; } // 保存数据文件存要的路径
        internal bool IsFixPath { get; set; } //是否使用固定路径格式
        public bool IsSaveDebugData;// 是否保存Debug数据
        internal bool IsPathByTime { get; set; }
        /// <summary>
        /// Passed to StreamWriter as the opposite of append: when true, each write truncates the
        /// file and leaves only the header and the latest record.
        /// </summary>
        internal bool IsUseCover { get; set; }// 路径使用覆盖方式，而不是追加模式
        internal bool IsDisTimer { get; set; }// 不保存时间
        internal bool IsDisTitle { get; set; }// 不保存标题
        internal string DebugDataPath;// 保存Debug数据的路径
        /// <summary>
        /// Includes the leading dot, e.g. ".CSV".
        /// </summary>
        internal string FileSuffix { get; set; }// 文件后缀

        /// <summary>
        /// Numeric format built from DecPlaces; with 3 it is "f3", so 1.23456 is written as
        /// "1.235".
        /// </summary>
        string DecimalPlaces
        {
            get { return "f" + DecPlaces.ToString(); }
        }
        /// <summary>
        /// Placed after each value unless IsRemTail is set, and passed to point formatting to join
        /// coordinates.
        /// </summary>
        internal string CmdSeparator = ",";
        public int DecPlaces = 3; //小数点保留位数

        #endregion

        // 构造函数
        public dvSaveTxt(ToolProperty tPy) //构造函数
        {
            // Defaults: fixed daily file under C:\DvDatas, debug saving on, ".CSV" suffix.
            ToolPty = tPy;
            Name = tPy.ToolName;
            GenText = "";
            SaveDataPath = ROOT_PATH;
            DebugDataPath = ROOT_PATH + "DvDatas\\DebugDatas";
            TxtDict = new List<StaCsvBase>();
            PathLst = new List<object>();
            FileSuffix = ".CSV";
            IsFixPath = true;
            IsSaveDebugData = true;
        }
        /// <summary>
        /// 初始化结果信息
        /// </summary>
        public override void InitializeResultData()
        {
            // Rebuilds the result dictionary and then publishes the current GenText and the path
            // GenDataPath gives now; with a fixed path, that path contains today's date.
            ResultDataDictIni();
            ToolPty.ToolState = true;
            SetResultData(PropertyRst.判定值.ToString(), true);
            SetResultData(PropertyRst.保存数据.ToString(), GenText);
            SetResultData(PropertyRst.路径字符.ToString(), GenDataPath());
        }

        /// <summary>
        /// 初始化下拉菜单信息
        /// </summary>
        public void InitializeToolList(ComboBox uCbxCom)
        {
            // Fills the combo box only with tools of type EvaluateRect.
            base.InitializeToolList(uCbxCom, InQuote.Context, GenInToolList(ToolType.EvaluateRect));
        }
        /// <summary>
        /// 生成判定列表
        /// </summary>
        public List<EvaBase> GenListByEva(string evaName)
        {
            // Returns an empty list unless evaName names an existing EvaluateRect tool. Otherwise
            // it wraps each item of that tool's TxtList in a new EvaBase built from it.
            PropertyQuote qt = new PropertyQuote(evaName);
            List<EvaBase> lis = new List<EvaBase>(); //返回列表

            if (toolInst.ContainsKey(qt.ToolName) && toolInst[qt.ToolName].ToolPty.Type == ToolType.EvaluateRect)
            {
                int tskNo = toolInst[qt.ToolName].ToolPty.TskNo;
                foreach (EvaBase tx in (toolInst[qt.ToolName] as dvEvaluate).TxtList)
                {
                    lis.Add(new EvaBase(tx));
                }
            }
            return lis;
        }
        /// <summary>
        /// 设置输入及数据列表
        /// </summary>
        public void SetValue(int iDx, PropertyPath pty)
        {
            // An out-of-range index is ignored. The cloned quote is stored first because InValue
            // resolves it against toolInst to produce the display text kept in Value.
            if (iDx < 0 || iDx >= VarCnt) { return; }
            TxtDict[iDx].QtData = pty.Clone();
            TxtDict[iDx].Value = InValue(iDx);
        }
        /// <summary>
        /// 设置输入及数据列表
        /// </summary>
        public void SetPathValue(int iDx, PropertyPath pty)
        {
            // An out-of-range index is ignored; after the quote is set, GetPathName is called so
            // the item resolves its name against toolInst.
            if (iDx < 0 || iDx >= PathLst.Count) { return; }
            (PathLst[iDx] as PathBase).QtData = pty.Clone();
            (PathLst[iDx] as PathBase).GetPathName(toolInst);
        }
        /// <summary>
        /// 获取输入变量的显示值
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string InValue(int i)
        {
            // Returns empty for a bad index. For array types it shows only the first element,
            // always with 3 decimals rather than DecPlaces; e.g. float[]{1.5f, 2f} gives
            // "第一项：1.500".
            if (i < 0 || i >= VarCnt) { return string.Empty; }
            var dat = TxtDict[i].QtData.ValueObj(toolInst);
            // Value is set here from the quote's stored value, but the caller gets the formatted
            // text below; SetValue then overwrites Value with that text.
            TxtDict[i].Value = TxtDict[i].QtData.Value.ToString();
            switch (TxtDict[i].QType)
            {
                case QuoteType.FloatArray:  //1行N列格式的数值列表
                    return "第一项：" + ((float[])dat)[0].ToString("f3");

                case QuoteType.PointArray2: //N行2列格式的数值列表
                    return "第一项：" + ((PointF2[])dat)[0].ToString("f3", CmdSeparator);

                case QuoteType.PointArray3: //N行3列格式的数值列表
                    return "第一项：" + ((PointF3[])dat)[0].ToString("f3", CmdSeparator);

                default:
                    return dat.ToString();
            }
        }
        /// <summary>
        /// 添加一项name条目
        /// </summary>
        /// <param name="ID"></param>
        public void AddDictItem(int ID)
        {
            // An ID inside the list inserts a blank entry there and shifts later entries down. Any
            // ID at or past the end appends. With 3 entries, ID 1 lands at index 1 and ID 5 lands
            // at index 3.
            if (TxtDict.Count > ID)
            {
                TxtDict.Insert(ID, new StaCsvBase());
                return;
            }
            TxtDict.Add(new StaCsvBase());
        }
        /// <summary>
        /// 将变量重新输入设置，包括路径
        /// </summary>
        public void SetSaveDataPath()
        {
            // The root comes from GenDataPath, not from SaveDataPath itself. Any occurrence of
            // that root in SaveDataPath is replaced with C:\; e.g. root "D:\" turns "D:\Logs\"
            // into "C:\Logs\".
            string rootPath = GenPathRootAndCheck(SaveDataPath);
            if (!string.IsNullOrEmpty(rootPath))
            {
                SaveDataPath = SaveDataPath.Replace(rootPath, ROOT_PATH);
            }
            // The debug folder follows the derived root, not ROOT_PATH.
            DebugDataPath = rootPath + "DvDatas\\DebugDatas";
        }
        /// <summary>
        /// 固定保存数据路径
        /// </summary>
        private string FixSaveDataPath
        {
            get
            {
                // E.g. SaveDataPath "C:\", Name "Save1" and suffix ".CSV" give
                // C:\DvDatas\Save1\Data-<today as yyyy-MM-dd>.CSV, so the fixed mode starts a new
                // file each day.
                return SaveDataPath + "DvDatas\\" 
                       + Name + "\\Data-"
                       + DateTime.Now.ToString("yyyy-MM-dd")
                       + FileSuffix;
            }
        }
        public string ShowDataPath
        {
            get
            {
                // Returns only the folder part of the current target path; a null or empty path is
                // returned as is.
                string tstr = GenDataPath();
                if (string.IsNullOrEmpty(tstr)) { return tstr; }
                return System.IO.Path.GetDirectoryName(tstr); 
            }
        }
        /// <summary>
        /// 启动后台线程保存数据
        /// </summary>
        void StarSaveDataTimer()
        {
            // GenText is passed as the work item's state, so a later Execute that rebuilds GenText
            // does not change what this item writes.
            ThreadPool.QueueUserWorkItem(new WaitCallback(OnTimerSaveData), GenText);
        }
        /// <summary>
        /// Runs on a thread-pool thread. It writes the record text t that its run built, one write
        /// at a time. In automatic mode the file goes to the configured path; otherwise it goes to
        /// the daily debug file.
        /// </summary>
        private void OnTimerSaveData(object t)
        {
            string fPath; //最新路径
            if (IsAutoStatus)
            {
                fPath = GenDataPath();
            }
            else
            {
                fPath = DebugDataPath + "\\Data-"
                        + DateTime.Now.ToString("yyyy-MM-dd")
                        + FileSuffix;
            }
            // Published from the pool thread, so the path result can change after Execute has
            // already returned.
            SetResultData(PropertyRst.路径字符.ToString(), fPath);
            lock (objLock)
            {
                WriteData(fPath, (string)t);
            }
        }

        /// <summary>
        /// 进入路径保存前的路径处理措施
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        private string GenPathRootAndCheck(string _path)
        {
            // _path is only tested for emptiness; the root is taken from the current target path,
            // e.g. "D:\Data\a.csv" gives "D:\", and a rootless path falls back to C:\.
            if (string.IsNullOrEmpty(_path))
            {
                return ROOT_PATH;
            }
            string rootPath = GetPathRoot(GenDataPath());
            if (string.IsNullOrEmpty(rootPath)) { rootPath = ROOT_PATH; }
            return rootPath;
        }
        /// <summary>
        /// 获取路径的根
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        private string GetPathRoot(string _path)
        {
            if (string.IsNullOrEmpty(_path)) { return string.Empty; }
            // For a relative path this returns an empty string, which GenPathRootAndCheck replaces
            // with ROOT_PATH.
            return System.IO.Path.GetPathRoot(_path);
        }
        /// <summary>
        /// 创建文件目录
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool CreateDirectoryAndCheck(string filePath)
        {
            // True when the file's folder already exists or is created. False for an empty path or
            // when creation throws; that error is logged with the tool name and not rethrown.
            if (string.IsNullOrEmpty(filePath)) { return false; }
            string tmpStr = System.IO.Path.GetDirectoryName(filePath);
            bool isCheck = System.IO.Directory.Exists(tmpStr); //检测目录是否存在
            if (!isCheck)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(tmpStr); //创建目录
                    isCheck = true;
                }
                catch (Exception ex)
                {
                    DvBase.WriteLineLogErr(Name + ex.Message);
                    isCheck = false;
                }
            }
            return isCheck;
        }
        /// <summary>
        /// 具体写到文件
        /// </summary>
        /// <param name="saveData"></param>
        public void WriteData(string sPath, string saveData)
        {
            // Any I/O error is logged to the debug log with the tool name and swallowed, so a
            // failed write does not stop later runs.
            try
            {
                if(!CreateDirectoryAndCheck(sPath)) { return; }
                // 路径及文件是否存在？
                bool isNotExit = !File.Exists(sPath);
                // 处理文件内容
                using (StreamWriter sw = new StreamWriter(sPath, !IsUseCover, System.Text.Encoding.Default))
                {
                    // Each description is followed by a comma, so the header ends with a
                    // separator; unless IsDisTimer is set, a time column label is placed first.
                    var title = IsDisTimer ? GenDataTitle() 
                                           : string.Format("{0} ,{1} ", "时间", GenDataTitle());
                    if (!IsDisTitle)
                    {
                        // In cover mode the file was just truncated, so the header is rewritten on
                        // every write; in append mode it is written only when the file is new.
                        if (IsUseCover)
                        {
                            sw.WriteLine(title);
                        }
                        else if (isNotExit)
                        {
                            isNotExit = false;
                            sw.WriteLine(title);
                        }
                    }

                    // E.g. GenText "1.000,2.000," becomes "08:05:09:042,1.000,2.000, " with a time
                    // prefix and a trailing space.
                    var resultData = IsDisTimer ? saveData
                                                : string.Format("{0},{1} ", DateTime.Now.ToString("HH:mm:ss:fff"), saveData);
                    sw.WriteLine(resultData);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                DvBase.WriteLineDebug(ex.Message + " [" + Name + "]");
            }
        }
        /// <summary>
        /// 生成路径文件名
        /// </summary>
        /// <returns>路径文件名</returns>
        public string GenDataPath()
        {
            // Uses the fixed daily path unless IsFixPath is false, in which case the path is
            // assembled from PathLst.
            if (!IsFixPath)
            {
                return GenDefinePath();
            }
            return FixSaveDataPath;
        }
        /// <summary>
        /// 生成自定义文件名
        /// </summary>
        /// <returns>路径文件名</returns>
        private string GenDefinePath()
        {
            // Names are joined with no separator added. An empty list yields an empty path, which
            // CreateDirectoryAndCheck rejects, so nothing is written.
            string path = string.Empty;
            foreach (PathBase qt in PathLst)
            {
                path += qt.GetPathName(toolInst);
            }
            return path;
        }
        /// <summary>
        /// 生成记录数据的标题
        /// </summary>
        private string GenDataTitle()
        {
            // Built from every entry's Description, in TxtDict order, so it lines up with the
            // values Execute writes.
            string tmp = string.Empty;
            foreach (StaCsvBase qt in TxtDict)
            {
                tmp += qt.Description + ",";
            }
            return tmp;
        }
        /// <summary>
        /// 设置是为自动运行状态还是调试状态
        /// </summary>
        public void SetRunStatus(bool IsAuto)
        {
            // Decides both whether Execute queues a write and which file the queued write targets.
            IsAutoStatus = IsAuto;
        }
        //ROI存储器选值(仅用于自动测试)
        //输入for循环对象ROI运行序号值
        public override void SetRoiInstanceIndex(int index)
        {
            // Only entries flagged IsForLoop are changed; e.g. index 2 sets their InstanceTxt to
            // "[2]". Path items are not touched.
            InstIdx = index;
            foreach (StaCsvBase st in TxtDict)
            {
                if (st.QtData.IsForLoop) //使用变量
                {
                    st.QtData.InstanceTxt = $"[{index}]";
                }
            }
        }
        public override void Release()
        {
        }
        /// <summary>
        /// 更新输入变量的名称，功能等同于Release函数
        /// </summary>
        /// <param name="RmName">剔除名字</param>
        public override void UpdateInVarName(string RmName)
        {
            // Entries that refer to the removed tool are reset in place, not deleted, so the entry
            // count and column order stay the same.
            for (int i = 0; i < VarCnt; i++)
            {
                if (TxtDict[i].QtData.ToolName.Equals(RmName))
                {
                    TxtDict[i].QtData.Initialize();
                }
            }
            for (int j = 0; j < PathLst.Count; j++)
            {
                if ((PathLst[j] as PathBase).QtData.ToolName.Equals(RmName))
                {
                    (PathLst[j] as PathBase).QtData.Initialize();
                }
            } 
        }
        //返回要显示结果
        public override string ShowText
        {
            // Shows the record text from the last Execute.
            get { return GenText; }
        }
        /// <summary>
        /// 工具运行时刻
        /// </summary>
        public override void Execute()
        {
            // 0. 初始化变量，开始计时
            base.EspTime = 0.0f;
            // The stopwatch covers only building the record; the file write happens later on
            // another thread.
            swh.Reset();
            swh.Start();
            // Cleared before the null check, so with no tool instances the record stays empty, no
            // result is published and nothing is saved.
            GenText = string.Empty;
            if (toolInst == null) { return; }

            // 1. 输入错误判断最坏的情况
            PointF3 pt3 = default; //3-D
            // These scratch values are shared by all entries in the loop.
            PointF2 pt2 = default; //2-D
            float tflt = 0.0f; //浮点数
            object dat;
            foreach (StaCsvBase tx in TxtDict)
            {
                // The raw text of the resolved object is kept in Value; only the appended text is
                // formatted.
                dat = tx.QtData.ValueObj(toolInst); //获取变量的对象
                tx.Value = dat.ToString(); //输入数据
                switch (tx.QType)
                {
                    case QuoteType.FloatArray:  //1行N列格式的数值列表
                        // If the object is not the expected array, the entry adds nothing to the
                        // record, not even a separator.
                        if (dat is float[])
                        {
                            foreach (float src in dat as float[])
                            {
                                // E.g. float[]{1.2f, 3.4567f} with DecPlaces 3 and neither flag
                                // set appends "1.200,3.457,".
                                GenText += src.ToString(DecimalPlaces) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                            }
                        }
                        break;

                    case QuoteType.PointArray2: //N行2列格式的数值列表
                        if (dat is PointF2[])
                        {
                            foreach (PointF2 src in dat as PointF2[])
                            {
                                // Each point is written by its own ToString with the decimal
                                // format and CmdSeparator between coordinates, then followed by
                                // the usual tail.
                                GenText += src.ToString(DecimalPlaces, CmdSeparator) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                            }
                        }
                        break;

                    case QuoteType.PointArray3: //N行3列格式的数值列表
                        if (dat is PointF3[])
                        {
                            foreach (PointF3 src in dat as PointF3[])
                            {
                                GenText += src.ToString(DecimalPlaces, CmdSeparator) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                            }
                        }
                        break;

                    case QuoteType.Point3:  //3列格式的数值列表
                        // Whatever TryParse leaves in pt3 is written, even when parsing fails.
                        PointF3.TryParse(dat, ref pt3);
                        GenText += pt3.ToString(DecimalPlaces, CmdSeparator) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                        break;

                    case QuoteType.Point2:  //2列格式的数值列表
                        PointF2.TryParse(dat, ref pt2);
                        GenText += pt2.ToString(DecimalPlaces, CmdSeparator) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                        break;

                    case QuoteType.Single:  //浮点数值
                        // The value goes through its text form; if parsing fails, tflt becomes 0
                        // and "0.000" is written with 3 decimals.
                        float.TryParse(dat.ToString(), out tflt);
                        GenText += tflt.ToString(DecimalPlaces) + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                        break;

                    default:
                        // Other types are written with their plain ToString, with no decimal
                        // formatting.
                        GenText += dat.ToString() + (tx.IsRemTail ? "" : CmdSeparator) + (tx.IsUseEnter ? EnterStr : "");
                        break;
                }
            }
            //保存求取的结果
            SetResultData(PropertyRst.保存数据.ToString(), GenText);
            // 3. 判断文件保存的方式
            if (IsAutoStatus || IsSaveDebugData)
            {
                StarSaveDataTimer();
            }
            // 4. 工具的处理时间
            ToolPty.ToolState = true;
            swh.Stop();
            base.EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 复制工具
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            // Only the entries and DetectionNumber come from the named tool, with each entry
            // cloned. Path items and file settings keep their current values. A missing or
            // non-dvSaveTxt name changes nothing but the results.
            if (toolInst.ContainsKey(sltName)) //复制本方案中的工具(sltName)
            {
                dvSaveTxt tx = toolInst[sltName] as dvSaveTxt;
                if (tx != null)
                {
                    DetectionNumber = tx.DetectionNumber;
                    TxtDict = new List<StaCsvBase>();
                    foreach (StaCsvBase st in tx.TxtDict)
                    {
                        TxtDict.Add(st.Clone());
                    }
                }
                tx = null;
            }
            InitializeResultData();
        }

        /// <summary>
        ///  保存参数的设置
        /// </summary>
        /// <param name="xEl"></param>
        public override void SaveParameters(XmlElement xEl)
        {
            // Entries become child elements A0, A1, … in list order; QType is stored as its
            // integer value.
            int i = 0;
            foreach(StaCsvBase tx in TxtDict)
            {
                XmlElement el = xEl.OwnerDocument.CreateElement("A" + i++); //创建新元言
                xEl.AppendChild(el);
                el.SetAttribute("TlNameX", tx.QtData.ToolName);
                el.SetAttribute("RstNameX", tx.QtData.ResultName);
                el.SetAttribute("InstTxtX", tx.QtData.InstanceTxt);
                el.SetAttribute("ValueX", tx.QtData.Value.ToString());
                el.SetAttribute("IsForLoop", tx.QtData.IsForLoop.ToString());
                el.SetAttribute("Description", tx.Description);
                el.SetAttribute("IsUseEnter", tx.IsUseEnter.ToString());
                el.SetAttribute("IsRemTail", tx.IsRemTail.ToString());
                el.SetAttribute("QType", ((int)tx.QType).ToString());
            }
            xEl.SetAttribute("SaveDataPath", SaveDataPath);
            xEl.SetAttribute("IsSaveDebugData", IsSaveDebugData.ToString());
            xEl.SetAttribute("IsFixPath", IsFixPath.ToString());
            xEl.SetAttribute("IsUseCover", IsUseCover.ToString());
            xEl.SetAttribute("IsDisTimer", IsDisTimer.ToString());
            xEl.SetAttribute("IsDisTitle", IsDisTitle.ToString());
            xEl.SetAttribute("FileSuffix", FileSuffix);
            xEl.SetAttribute("CmdSeparator", CmdSeparator);
            xEl.SetAttribute("DecPlaces", DecPlaces.ToString());

            // Path items go under a single PathData child, handled by PathBase.
            XmlElement ePath = xEl.OwnerDocument.CreateElement("PathData"); //文件路径的变量
            xEl.AppendChild(ePath);
            PathBase.SaveParameters(ePath, PathLst);
        }
        /// <summary>
        ///  执行参数的读取
        /// </summary>
        /// <param name="xNode"></param>
        public override void LoadParameters(XmlNode xNode)
        {
            // Unknown attributes are ignored and missing ones keep their current values.
            // Convert.ToBoolean and Convert.ToInt32 throw on malformed text.
            for (int i = 0; i < xNode.Attributes.Count; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "SaveDataPath":
                        SaveDataPath = xNode.Attributes[i].Value;
                        break;

                    case "IsSaveDebugData":
                        IsSaveDebugData = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;

                    case "IsUseCover":
                        IsUseCover = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "IsDisTitle":
                        IsDisTitle = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "IsDisTimer":
                        IsDisTimer = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;

                    case "IsFixPath":
                        IsFixPath = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "DecPlaces":
                        DecPlaces = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "FileSuffix":
                        FileSuffix = xNode.Attributes[i].Value;
                        break;
                    case "CmdSeparator":
                        CmdSeparator = xNode.Attributes[i].Value;
                        break;
                    default:
                        break;
                }
            }
            foreach (XmlNode el in xNode.ChildNodes)
            {
                // "PathData" does not start with "A", so a child matches at most one of these two
                // checks.
                if (el.Name.StartsWith("PathData"))
                {
                    PathBase.LoadParameters(el, PathLst);
                }
                if (el.Name.StartsWith("A"))
                {
                    // Every other child whose name starts with "A" becomes an entry, appended
                    // after any entries already in TxtDict, in document order.
                    StaCsvBase st = new StaCsvBase();
                    int cnt = el.Attributes.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        switch (el.Attributes[i].Name)
                        {
                            case "TlNameX":
                                st.QtData.ToolName = el.Attributes[i].Value;
                                break;
                            case "RstNameX":
                                st.QtData.ResultName = el.Attributes[i].Value;
                                break;
                            case "InstTxtX":
                                st.QtData.InstanceTxt = el.Attributes[i].Value;
                                break;
                            case "ValueX":
                                // The stored value also seeds Value, so the entry has display text
                                // before any Execute.
                                st.QtData.Value = el.Attributes[i].Value;
                                st.Value = el.Attributes[i].Value;
                                break;
                            case "IsForLoop":
                                st.QtData.IsForLoop = Convert.ToBoolean(el.Attributes[i].Value);
                                break;
                            case "IsUseEnter":
                                st.IsUseEnter = Convert.ToBoolean(el.Attributes[i].Value);
                                break;
                            case "IsRemTail":
                                st.IsRemTail = Convert.ToBoolean(el.Attributes[i].Value);
                                break;
                            case "Description":
                                st.Description = el.Attributes[i].Value;
                                break;
                            case "QType":
                                st.QType = (QuoteType)Convert.ToInt32(el.Attributes[i].Value);
                                break;
                            default:
                                break;
                        }
                    }
                    TxtDict.Add(st);
                }
            }

            // Rebuilds the results so the path and record text match the loaded settings.
            InitializeResultData();
        }

        /// <summary>
        ///  设置参数变更
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            this.FormText = frmText;
            // Runs once so the dialog opens with a fresh record; this can also queue a file write
            // when automatic mode or debug saving is on.
            Execute();
            FrmSaveTxt frm = new FrmSaveTxt(this);
            // True only when the dialog closes with OK; the form is disposed either way.
            bool bRtn = frm.ShowDialog() == DialogResult.OK;
            frm.Dispose();
            return bRtn;
        }

        /// <summary>
        ///  初始化时的内容
        /// </summary>
        public override void InitializeAddTool()
        {
            // A newly added tool starts with the default results: true, empty record text and the
            // default path.
            InitializeResultData();
        }
    }
}
