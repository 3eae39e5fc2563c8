/*
 * Queues sets of values read from other tools and hands them back later as numbered outputs,
 * either in arrival order or by looking up an ID. Execute reads each configured item into a
 * dictionary keyed by the item's Key and adds it to a list or to an ID-keyed dictionary.
 * CommonMethods removes one entry and publishes its values as 堆栈值0, 堆栈值1 and so on, together with
 * the whole entry and the name it was stored under. Both methods take objLock before touching the
 * shared containers, and both republish the current list of stack names. The configuration is
 * persisted in XML, and the outputs are reset to typed defaults whenever it is loaded, copied or
 * added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.DvEvaluate;
using BelnoTor.ToolBase;

namespace BelnoTor.DvPutStack
{
    public class dvStack : DvTsBase
    {
        #region 枚举

        /// <summary>
        /// Each member's ToString() text is used directly as a result name, so renaming a member
        /// changes the published result names.
        /// </summary>
        public enum PropertyRst
        {
            判定值 = 0,
            出栈数据 = 1,
            栈名数组 = 2,
            出栈名称 = 3,
            堆栈值 = 4,
        }

        #endregion

        #region 成员
        /// <summary>
        /// These are the items read on each Execute. Each item's Key becomes the dictionary key of
        /// a stored entry, and ShowPropertyDlg renumbers the keys to 0..n-1.
        /// </summary>
        internal List<QtDataBase> DataList;
        internal Dictionary<string, object> DataStack;
        /// <summary>
        /// Selects the mode. When true, entries are stored in StackDict under an ID read through
        /// InImage. When false, they are appended to StackLst.
        /// </summary>
        internal bool isByStackID;
        /// <summary>
        /// Entries are appended at the end and popped from index 0, so in list mode the oldest
        /// entry comes out first.
        /// </summary>
        internal List<Dictionary<string, object>> StackLst;
        /// <summary>
        /// Storing a second entry under an ID that already exists replaces the first one.
        /// </summary>
        internal Dictionary<string, Dictionary<string, object>> StackDict;
        /// <summary>
        /// SetDataListIni applies this type to every item, and it is saved and loaded as an
        /// integer.
        /// </summary>
        internal QuoteType QType;

        /// <summary>
        /// This value is only saved, loaded and copied here.
        /// </summary>
        public int StackNumber = 1;
        public bool IsNeedClear = false;

        /// <summary>
        /// Guards StackLst and StackDict between Execute, which pushes, and CommonMethods, which
        /// pops.
        /// </summary>
        object objLock = new object();

        /// <summary>
        /// Holds the ID used for the most recent push in ID mode.
        /// </summary>
        string _curStackId = string.Empty;

        /// <summary>
        /// Published as the popped name whenever a pop finds nothing to return.
        /// </summary>
        public const string EmptyStackId = "堆栈为空";
        /// <summary>
        /// This is the same text as PropertyRst.出栈数据. GenStackNames lists it first, and
        /// RefreshInCpkForShow takes it to mean the last popped entry.
        /// </summary>
        const string FirstStackName = "出栈数据";
        #endregion

        #region 构造— 析构
        public dvStack(ToolProperty tPy)
        {
            // InitialValue is 4 (堆栈值). In PropertyNames, position 4 is 堆栈值0, the first per-item
            // output.
            ToolPty = tPy;
            Name = tPy.ToolName;
            StackNumber = 1;
            _curStackId = string.Empty;
            isByStackID = false;
            InImage = new PropertyPath();
            DataStack = new Dictionary<string, object>();
            DataList = new List<QtDataBase>();
            StackLst = new List<Dictionary<string, object>>();
            StackDict = new Dictionary<string, Dictionary<string, object>>();
            QType = QuoteType.Bool;

            FoundNumber = 0;
            RstIsValid = true;

            //准备输出的类型
            //由上一道工序的工具提供，设定的List<QtDataBase> 的QType  这个Qtype 以第一个为准
            InitialValue = (int)PropertyRst.堆栈值;
        }

        #endregion

        #region 私有函数

        //返回指定类型的初值
        private object GenDataIni(QuoteType qt)
        {
            switch (qt)
            {
                case QuoteType.Bool: return false;
                case QuoteType.Int:
                // Int falls through to Float, so an Int item also starts as the float value 0.0f.
                case QuoteType.Float: return 0.0f;
                case QuoteType.PointF2: return new PointF2();
                case QuoteType.PointF3: return new PointF3();
            }
            // Any type not listed above starts as an empty string.
            return string.Empty;
        }

        private void SetResult(int i, object objV)
        {
            // For example, i = 2 produces the result name 堆栈值2.
            SetResultData((PropertyRst.堆栈值).ToString() + i.ToString(), objV);
        }

        //设置结果集因工序不同需要的初值
        private void SetResultIni()
        {
            //结果集（输出值）根据上一道工序的类型决定
            for (int i = 0; i < DataList.Count; i++)
            {
                // Each output takes the default for its own item's type, unlike SetDataListIni,
                // which forces a single shared type.
                SetResult(i, GenDataIni(DataList[i].QType));
            }
        }

        internal void SetDataListIni()
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                // Overwrites every item's type with the tool-level QType and then resets the
                // matching output to that type's default.
                DataList[i].QType = QType;
                SetResult(i, GenDataIni(QType));
            }
        }
        #endregion

        #region 继承的函数
        // 格式： 1：所有工序和其中工具的名称
        public void InitializeToolListByTask(ComboBox uCbxCom)
        {
            // The combo box is filled from the tools of type PutStack, using the Context quote
            // form.
            InitializeToolList(uCbxCom, InQuote.Context, this.GenInToolList(ToolType.PutStack));
        }

        public void InitializeToolListByEva(ComboBox uCbxCom)
        {
            InitializeToolList(uCbxCom, InQuote.Context, this.GenInToolList(ToolType.EvaluateRect));
        }

        public List<QtDataBase> GenListByTask(string tskName)
        {
            // The quote text is parsed, and only its ToolName is used to find the referenced tool.
            PropertyQuote ppQt = new PropertyQuote(tskName);
            List<QtDataBase> lstPath = new List<QtDataBase>();

            //先从名称得到工序
            if (toolInst.ContainsKey(ppQt.ToolName))
            {
                //根据工序将此工序中的拍照工具全部加入
                int tskNo = toolInst[ppQt.ToolName].ToolPty.TskNo;

                foreach (DvTsBase tb in toolInst.Values)
                {
                    if (tb.ToolPty.TskNo == tskNo)
                    {
                        if (tb.ToolPty.Type == ToolType.EvaluateRect)
                        {
                            QtDataBase qtp = new QtDataBase(QuoteType.Bool);
                            qtp.Description = tb.ToolPty.UsName;
                            qtp.QtData = new PropertyPath();
                            qtp.QtData.ToolName = tb.Name;
                            // Only the first result name of each evaluation tool is referenced.
                            qtp.QtData.ResultName = tb.ResultNames[0];
                            // Because each item is inserted at the front, the list ends up in the
                            // reverse of toolInst enumeration order.
                            lstPath.Insert(0, qtp);
                        }
                    }
                }
            }
            return lstPath;
        }

        public List<QtDataBase> GenListByEva(string EvaName)
        {
            PropertyQuote ppQt = new PropertyQuote(EvaName);
            List<QtDataBase> lstPath = new List<QtDataBase>();
            //先从名称得到工序
            if (toolInst.ContainsKey(ppQt.ToolName))
            {
                DvTsBase toolEva = toolInst[ppQt.ToolName];
                // The cast on the next lines is reached only when the tool's type is EvaluateRect.
                if (toolInst[ppQt.ToolName].ToolPty.Type == ToolType.EvaluateRect)
                {
                    int i = 0;
                    foreach (EvaBase eb in ((dvEvaluate)toolEva).TxtList)
                    {
                        QtDataBase qtp = new QtDataBase(QuoteType.Bool);
                        qtp.Description = eb.ToolDesc;
                        qtp.QtData = new PropertyPath();
                        qtp.QtData.ToolName = toolEva.Name;
                        // Entry i maps to ResultNames[InitialValue + i]. For example, with
                        // InitialValue 3, the entries take ResultNames[3], [4] and [5].
                        qtp.QtData.ResultName = toolEva.ResultNames[toolEva.InitialValue + i++];
                        lstPath.Insert(0, qtp);
                    }
                }
            }
            return lstPath;
        }

        private void UpdateTxtDictIndex()
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                // Keys must match positions. PropertyNames and CommonMethods number the outputs by
                // position, while SetResultOutIni names them by Key.
                DataList[i].Key = i.ToString();
            }
        }

        internal string[] GenStackNames()
        {
            List<string> stackNames = new List<string>();
            // The first name always refers to the last popped entry, not to a stored entry.
            stackNames.Add(FirstStackName);
            if (isByStackID)
            {
                foreach (string s in StackDict.Keys)
                {
                    stackNames.Add(s);
                }
            }
            else
            {
                for (int i = 0; i < StackLst.Count; i++)
                {
                    // In list mode the names are current positions, so "0" always means the entry
                    // that the next pop returns.
                    stackNames.Add(i.ToString());
                }
            }
            return stackNames.ToArray();
        }

        internal void RefreshInCpkForShow(string _stackName = FirstStackName)
        {
            Dictionary<string, object> stackData = null;
            // StartsWith means any name that begins with 出栈数据 selects the last popped entry.
            if (_stackName.StartsWith(FirstStackName))
            {
                stackData = GetResultData(PropertyRst.出栈数据.ToString()) as Dictionary<string, object>;
            }
            else
            {
                if (isByStackID)
                {
                    if (StackDict.ContainsKey(_stackName))
                    {
                        stackData = StackDict[_stackName];
                    }
                }
                else
                {
                    int si;
                    // A name that does not parse, or an index outside 0..Count-1, leaves stackData
                    // null, and then nothing is updated.
                    if (int.TryParse(_stackName, out si) && si >= 0 && si < StackLst.Count)
                    {
                        stackData = StackLst[si];
                    }
                }
            }

            if (stackData != null)
            {
                foreach (QtDataBase db in DataList)
                {
                    if (stackData.ContainsKey(db.Key))
                    {
                        // Only items whose Key appears in the chosen entry receive a display
                        // value, and items without a match keep their old text.
                        db.Value = stackData[db.Key].ToString();
                    }
                }
            }
        }

        public void OnStackClear()
        {
            StackLst.Clear();
            StackDict.Clear();
            // After clearing, the name list holds only 出栈数据.
            SetResultData(PropertyRst.栈名数组.ToString(), GenStackNames());
        }

        private void SetResultOutIni()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (QtDataBase db in DataList)
            {
                // Builds a default entry so that 出栈数据 and every 堆栈值 output hold typed values
                // before the first pop.
                dict[db.Key] = GenDataIni(db.QType);
                SetResultData((PropertyRst.堆栈值).ToString() + db.Key, dict[db.Key]);
            }
            SetResultData(PropertyRst.出栈数据.ToString(), dict);
        }

        public override void CommonMethods(object t)
        {
            lock (objLock)
            {
                //栈号栈没有用户选择，固定0为stackid, 1为 key
                string stackName = t.ToString();
                // i numbers the outputs. If the popped entry has fewer values than there are
                // items, the higher outputs keep their previous values.
                int i = 0;
                if (isByStackID)
                {
                    //t对应 isByStackID ? stackID：stackName；
                    if (StackDict.ContainsKey(stackName))
                    {
                        foreach (object o in StackDict[stackName].Values)
                        {
                            // Each value is published as it was read from its item's source.
                            // Outputs are numbered by the order in which the popped dictionary
                            // yields its values, not by key.
                            SetResult(i++, o);
                        }
                        //为显示部分提供数据
                        SetResultData((PropertyRst.出栈数据).ToString(), StackDict[stackName]);
                        // The popped ID is published, and ShowText displays it.
                        SetResultData(PropertyRst.出栈名称.ToString(), stackName);
                        StackDict.Remove(stackName);
                        // This flag is cleared only when an entry was actually popped. An empty
                        // pop leaves it unchanged.
                        RstIsValid = false;
                    }
                    else
                    {
                        SetResultData(PropertyRst.出栈名称.ToString(), EmptyStackId);
                    }
                }
                else
                {
                    // t is ignored in list mode, and the oldest entry is always taken.
                    if (StackLst.Count > 0)
                    {
                        foreach (object o in StackLst[0].Values)
                        {
                            SetResult(i++, o);
                        }
                        //为显示部分提供数据
                        SetResultData(PropertyRst.出栈数据.ToString(), StackLst[0]);
                        // "0" is the position the entry held before it was removed.
                        SetResultData(PropertyRst.出栈名称.ToString(), "0");
                        StackLst.RemoveAt(0);
                        RstIsValid = false;
                    }
                    else
                    {
                        SetResultData(PropertyRst.出栈名称.ToString(), EmptyStackId);
                    }
                }
                // The names are republished even when nothing was popped, so the name list always
                // matches the containers.
                SetResultData(PropertyRst.栈名数组.ToString(), GenStackNames());
            }
            // The base call runs after the lock has been released.
            base.CommonMethods(t);
        }

        public override void Release()
        { }

        public override void InitializeResultData()
        {
            // The reset state reports a true judgment and an empty stack name.
            SetResultData(PropertyRst.判定值.ToString(), true);
            SetResultData(PropertyRst.出栈名称.ToString(), EmptyStackId);
            SetResultData(PropertyRst.栈名数组.ToString(), GenStackNames());
            SetResultOutIni();
        }

        public string[] PropertyNames
        {
            get
            {
                List<string> pNames = new List<string>();
                pNames.Add(PropertyRst.判定值.ToString());
                pNames.Add((PropertyRst.出栈数据).ToString());
                pNames.Add((PropertyRst.栈名数组).ToString());
                pNames.Add(PropertyRst.出栈名称.ToString());
                // One output name is added per item, for example three items give 堆栈值0 to 堆栈值2,
                // matching SetResult's numbering.
                for (int i = 0; i < DataList.Count; i++)
                {
                    pNames.Add((PropertyRst.堆栈值).ToString() + i.ToString());
                }
                return pNames.ToArray();
            }
        }

        public override void UpdateInVarName(string RmName)
        {
            // Any reference to the tool named RmName is reset, both in the ID source and in each
            // item.
            if (InImage.ToolName.Equals(RmName))
                InImage.Initialize();
            foreach (QtDataBase db in DataList)
            {
                if (db.QtData.ToolName.Equals(RmName))
                {
                    db.QtData.Initialize();
                }
            }
        }

        public override string ShowText //用于工具树中工具状态显示识别
        {
            get
            {
                // Shows the last popped name, or 堆栈为空 after a reset or an empty pop.
                return this.GetResultString(PropertyRst.出栈名称.ToString());
            }
        }

        public override void Execute()
        {
            base.EspTime = 0;
            swh.Reset();
            swh.Start();
            //读取数据  
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (QtDataBase db in DataList)
            {
                // All values are read before the lock is taken, so reading from other tools never
                // holds objLock.
                dict[db.Key] = db.QtData.ValueObj(toolInst);
            }
            
            lock(objLock)
            {
                //新工件的数据来了，放进堆栈
                if (isByStackID)
                {
                    // The ID is read as text from InImage each time, so the same ID overwrites its
                    // earlier entry.
                    _curStackId = InImage.ValueS(toolInst);
                    StackDict[_curStackId] = dict;
                }
                else
                {
                    StackLst.Add(dict);
                }
                SetResultData(PropertyRst.栈名数组.ToString(), GenStackNames());
            }           

            // Pushing always ends in a true judgment.
            ToolPty.ToolState = true;
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);

            swh.Stop();
            base.EspTime = swh.ElapsedMilliseconds;
        }

        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                dvStack tt = toolInst[sltName] as dvStack;
                if (tt != null)
                {
                    // Only the configuration is copied. The other tool's stored entries are not.
                    this.InImage = tt.InImage.Clone();
                    this.StackNumber = tt.StackNumber;
                    this.isByStackID = tt.isByStackID;
                    this.QType = tt.QType;
                    if (this.DataList == null)
                        this.DataList = new List<QtDataBase>();
                    foreach (QtDataBase db in tt.DataList)
                    {
                        // Clones are appended to any items already present, without clearing
                        // first.
                        this.DataList.Add(db.Clone());
                    }
                }
                tt = null;
            }
            // This runs even when no dvStack named sltName exists, so the outputs are reset in
            // either case.
            this.InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("StackNumber", this.StackNumber.ToString());
            xEl.SetAttribute("isByStackID", this.isByStackID.ToString());
            xEl.SetAttribute("TlName", this.InImage.ToolName);
            xEl.SetAttribute("RstName", this.InImage.ResultName);
            xEl.SetAttribute("InstTxt", this.InImage.InstanceTxt);
            // The type is written as its integer value, which is what LoadParameters reads back.
            xEl.SetAttribute("QType", ((int)QType).ToString());

            XmlElement xQt = xEl.OwnerDocument.CreateElement("QtData");
            xEl.AppendChild(xQt);
            // The items are written under a child element named QtData.
            QtDataBase.SaveParameters(xQt, DataList);
        }

        public override void LoadParameters(XmlNode xNode)
        {
            //第一级为属性
            int atCount = xNode.Attributes.Count;
            for (int i = 0; i < atCount; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "StackNumber":
                        // Convert throws on text that is not a valid number or boolean, and the
                        // load then stops at that attribute.
                        this.StackNumber = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "isByStackID":
                        this.isByStackID = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                    case "TlName":
                        this.InImage.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        this.InImage.ResultName = xNode.Attributes[i].Value;
                        break;
                    // Both attribute names load into InstanceTxt, and any other attribute names
                    // are ignored.
                    case "Inst":
                    case "InstTxt":
                        InImage.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "QType":
                        this.QType = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                }
            }

            foreach (XmlNode qNode in xNode.ChildNodes)
            {
                // Every child whose name starts with QtData is loaded into DataList.
                if (qNode.Name.StartsWith("QtData"))
                {
                    QtDataBase.LoadParameters(qNode, DataList);
                }
            }
            // The outputs are rebuilt from the loaded items so that their types match.
            InitializeResultData();
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmStack frmP = new FrmStack(this);
            FormText = frmText;
            bool isNew = (frmP.ShowDialog() == DialogResult.OK);
            if (isNew)
            {
                // Keys are renumbered only when the dialog returns OK.
                UpdateTxtDictIndex();
            }
            frmP.Dispose();
            return isNew;
        }

        public override void InitializeAddTool()
        {
            // A newly added tool starts with the same reset outputs as a loaded one.
            InitializeResultData();
        }
        #endregion
    }
}
